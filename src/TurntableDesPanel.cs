/*
 * On start, fills the content container with six copies of a template, each showing one config
 * item's icon and localized description, and hides the panel when the back button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 转盘介绍
/// </summary>
public class TurntableDesPanel : MonoBehaviour
{
    public GameObject m_ContetObj;
    public GameObject m_DesObj;
    public Button m_BackBtn;

    void Start()
    {
        var PanelModel = Singleton<ConfigTableManager>.Instance.GetAllItems();
        // The lookup uses i + 1, so the items shown are those at 1 through 6.
        for (int i = 0; i < 6; i++)
        {
            GameObject item = Instantiate(m_DesObj, m_ContetObj.transform);
            // Each copy is activated because it is cloned from m_DesObj along with its active
            // state.
            item.SetActive(true);
            item.GetComponent<ImageAndText>().m_Image.sprite = ResourceLoadHelper.LoadResUiSpriteByKey(PanelModel[i + 1].Icon);
            item.GetComponent<ImageAndText>().m_Text.text = LocalizedTextLookup.GetText(PanelModel[i + 1].Description);
        }

        m_BackBtn.onClick.AddListener(OnBackBtnClick);
    }

    private void OnBackBtnClick()
    {
        // The panel is hidden, not destroyed, so Start does not run again when it is shown again,
        // and the items are not added twice.
        gameObject.SetActive(false);
    }
}
