/*
 * Shows a reward claim panel. EnterUI takes a StatusFlags2 argument and uses its Amount as the
 * store id. It reads the count into itemId from BuildModule, using GetRewardTotal when IsActive
 * and GetCollectedReward otherwise, and loads the sprite from the store config. Claiming passes
 * the id and count to CollectSlgIncome and closes the panel.
 */
using UnityEngine;
using MineNix;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 通用预奖励面板
/// </summary>
public class StoreGetPanel : UIPanelBase
{

    public GameObject m_OneObj;
    public GameObject m_TwoObj;
    public Button m_OneGetBtn;
    public Button m_OneGetThree;
    public Button m_ThreeGetOneBtn;

    public Image m_ItemImage;
    public Text m_ItemNumText;
	int DatatType;
	int imageIndex;
	int itemId;
    BuildModule buildModule;

    public override void EnterUI(object args = null)
    {
        base.EnterUI(args);

        m_OneGetBtn.onClick.AddListener(OnOneGetClick);
        m_ThreeGetOneBtn.onClick.AddListener(OnOneGetClick);
        m_OneGetThree.onClick.AddListener(OnOneGetThreeClick);

        buildModule = DataManager.Instance().GetModule<BuildModule>();

        m_OneObj.SetActive(true);
        m_TwoObj.SetActive(false);

        // args must be a StatusFlags2, or the cast throws.
        StatusFlags2 data = (StatusFlags2)args;
        DatatType = data.Amount;

        if (data.IsActive)
        {
            itemId =
            (int)buildModule.GetRewardTotal
            (DatatType);
            ShowTwoObj();
        }
        else
        {
            itemId = buildModule.GetCollectedReward(DatatType);
        }

        imageIndex = Singleton<GameConfigTable2>.Instance.FindStoreById(DatatType).ItemId;
        m_ItemImage.sprite = ResourceLoadHelper.LoadResUiSpriteByRow(imageIndex);

        ShowItemNum();
    }

    public override void LeaveUI()
    {
        base.LeaveUI();

        // These removals pair with the listeners added in EnterUI, so each entry leaves one
        // handler per button.
        m_OneGetBtn.onClick.RemoveListener(OnOneGetClick);
        m_ThreeGetOneBtn.onClick.RemoveListener(OnOneGetClick);
        m_OneGetThree.onClick.RemoveListener(OnOneGetThreeClick);
    }

    /// <summary>
    /// 一键领取
    /// </summary>
    private void OnOneGetClick()
    {
        buildModule.CollectSlgIncome(DatatType, itemId);
        CloseUI();
    }

    private void OnOneGetThreeClick()
    {
        m_OneObj.SetActive(false);
        m_TwoObj.SetActive(true);
        // This triples the current count, e.g. 5 becomes 15. OnOneGetClick then collects the
        // tripled value.
        itemId = itemId * 3;
        ShowItemNum();
    }

    private void ShowTwoObj()
    {
        m_OneObj.SetActive(false);
        m_TwoObj.SetActive(true);
    }

    private void ShowItemNum()
    {
        m_ItemNumText.text = "x" + itemId;
    }
}
