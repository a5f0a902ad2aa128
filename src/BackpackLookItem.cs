/*
 * Shows a detail panel for one item. InitItemInfo activates the panel, then fills in its name,
 * description, icon and owned count from the config record, localized text and stock data. The
 * back button hides the panel again.
 */
using UnityEngine.UI;
using UnityEngine;
using MineNix;

public class BackpackLookItem : MonoBehaviour
{
    public Image m_ItemIcon;
    public Text m_ItemNum;
    public Text m_ItemDes;
    public Button m_BackBtn;
    public Text m_NameText;
    

    private void OnDisable()
    {
        m_BackBtn.onClick.RemoveListener(CloseSelf);
    }

    /// <summary>
    /// Adding the listener here and removing it in OnDisable keeps repeated openings from stacking
    /// duplicate CloseSelf handlers.
    /// </summary>
    private void OnEnable()
    {
        m_BackBtn.onClick.AddListener(CloseSelf);
    }

    public void InitItemInfo(int id)
    {
        this.gameObject.SetActive(true);

        ItemRecord itemInfo = Singleton<GameConfigTable3>.Instance.GetRecordByKey(id);
        string des = LocalizedTextLookup.GetText(itemInfo.Describe);
        m_ItemDes.text = des;
        m_ItemNum.text = "" + ManagerBase<DataManager>.Instance().GetModule<ItemStockController>().GetOwnedCount(id);
        m_ItemIcon.sprite = ResourceLoadHelper.LoadResUiSpriteByRow(id);
        m_NameText.text = LocalizedTextLookup.GetText(itemInfo.Name);
    }

    void CloseSelf()
    {
        this.gameObject.SetActive(false);
    }
}
