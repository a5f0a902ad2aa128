using UnityEngine;
using UnityEngine.UI;
using LitJson;
using MineNix;

/// <summary>
/// 道具图标
/// </summary>
public class PropsIcon : MonoBehaviour
{
    public int m_ItemId = 0;
    [SerializeField]
    public Image m_IconImage;
    public Text m_IconNumText;
    public Button m_IconBtn;
    int ItemIdx1;
    int ItemIdx2;
    /// <summary>
    /// Must run before the button is tapped, or the popup receives zero name and description ids.
    /// The num string is displayed as given, without parsing.
    /// </summary>
    public void SetItemInfo(int itemId, string num)
    {
        m_ItemId = itemId;
        var itemData = Singleton<GameConfigTable3>.Instance.GetRecordByKey(m_ItemId);
        ItemIdx1 = itemData.Name;
        ItemIdx2 = itemData.Describe;
        m_IconImage.sprite = ResourceLoadHelper.LoadResUiSpriteByRow(m_ItemId);
        m_IconNumText.text = num;
    }
    #region 添加,移除按钮监听方法
    private void OnEnable()
    {
        // Subscribing on enable and removing on disable keeps exactly one listener across repeated
        // activation.
        m_IconBtn.onClick.AddListener(jumpToItemInfoTip);
    }
    private void OnDisable()
    {
        m_IconBtn.onClick.RemoveListener(jumpToItemInfoTip);
    }
    #endregion
    #region 按钮调用方法
    /// <summary>
    /// 跳转到物品提示
    /// </summary>
    private void jumpToItemInfoTip()
    {
        // A fresh payload per tap, so the popup never shares state between taps.
        IconArgs iconArgs = new IconArgs();
        iconArgs.Level = ItemIdx1;
        iconArgs.Count = ItemIdx2;
        UIManager.Instance().ShowUI(PanelType.ItemInfoTipPanel, iconArgs);
    }
    #endregion
}
