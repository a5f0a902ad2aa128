/*
 * Fills and shows a panel from node config entry 1 (title, role icon, description) while calling
 * the time manager's stop, and sends the OK button to the lose panel.
 */
using MineNix;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class NewFitUI : MonoBehaviour
{
    
    public Button m_OkBtn;
    public Text m_TitleText;
    public Image m_RoleImage;
    public Text m_RoleDes;


    /// <summary>
    /// Adding here and removing in OnDisable keeps at most one ShowLoseUI listener across repeated
    /// show and hide cycles.
    /// </summary>
    private void OnEnable()
    {
        m_OkBtn.onClick.AddListener(ShowLoseUI);
    }

    private void OnDisable()
    {
        m_OkBtn.onClick.RemoveListener(ShowLoseUI);
    }



    void ShowLoseUI()
    {
        ManagerBase<UIManager>.Instance().ShowUI(PanelType.LosePanel, null);
    }





    public void FitInit()
    {
        // Activating first runs OnEnable, so the OK button is wired before the panel is filled.
        gameObject.SetActive(true);
        ManagerBase<TimeMgr>.Instance().OnShowStop();
        NodeConfig t = Singleton<NodeConfigTable>.Instance.GetNodeByKey(1);

        Sprite s = ResourceLoadHelper.LoadRoleIconSprite(t.IconPath);

        string des = LocalizedTextLookup.GetText(t.DesId);

        m_TitleText.text = LocalizedTextLookup.GetText(t.TitleDesId);
        m_RoleImage.sprite = s;
        m_RoleDes.text = des;

    }
}
