/*
 * Drives the upgrade panel for one store building, chosen by index. OnStoreUpInit must run before
 * anything else: it caches the player record, the building's runtime object, its config row and
 * output item, then fills the output info, the level-dependent cost and next-ability text, and the
 * collect-button state. While enabled, the panel listens to its buttons and to an ad-income event.
 * An upgrade redraws the level view and closes the UI, and the income event decrements a daily
 * store counter and opens a collect panel for this index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 商店升级
/// </summary>
public class ClothStoreUp : MonoBehaviour
{
    public Button m_LvUpBtn;     //升级按钮
    public PropsIcon m_GifthBtn;     //赠送
    public Button m_ClothBtn;       //物品
    public Text m_MoneyNumText;
    public Text m_StoreLvText;
    public Text m_StoreKindText;
    public Text m_StoreDesText;
    public PropsIcon m_GetItemObj;
    public Text m_IncomeTime;
    public Text m_OutputNum;
    public Text m_BuildFeatures;
    public Text m_EndTime;
    public Slider m_LaveTimeSilider;
    public Button m_GetOneAllBtn;

    /// <summary>
    /// The same index selects the runtime building, the config store id, the friends group and the
    /// player record entry, so all four must line up.
    /// </summary>
    private int m_Index;
    private ConfigRow2 m_NowStoreData;       //当前商店静态数据
    private BuildModule m_StoreCloth;
    private BuildObj m_GameShopData;
    private ItemRecord m_NowStoreItem;
    /// <summary>
    /// Counter that moves the slider in tenths on each UpdateTime call, independent of the
    /// remaining time.
    /// </summary>
    private int update;
    private PlayerRecordService m_PlayerRecord;

    #region 初始化
    public void OnStoreUpInit(int index)
    {
        m_PlayerRecord = ManagerLocator.DataStore.GetModule<PlayerRecordService>();
        m_Index = index;
        m_StoreCloth = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BuildModule>();
        m_GameShopData = m_StoreCloth.BuildObjects[m_Index];       //运行数据
        m_NowStoreData = Singleton<GameConfigTable2>.Instance.FindStoreById(index);
        m_NowStoreItem = Singleton<GameConfigTable3>.Instance.GetRecordByKey(m_NowStoreData.ItemId);
        ShowStoreInfo();
        RefreshStoreLevel();
        RefreshGetAllState();
    }
    #endregion

    #region 执行方法
    public void UpdateTime()
    {
        // Remaining seconds are the configured hang time minus the seconds since start. For
        // example, TimeHang 3600 with a start 1000 s ago gives 2600. A negative result leaves the
        // text and slider unchanged.
        long timeLaveTime = m_NowStoreData.TimeHang - (UnixTimeUtil.GetNowUnixSeconds() - m_GameShopData.startTime);
        if (timeLaveTime >= 0)
        {
            update++;
            // Wraps after 10, so the slider steps 0.1, 0.2 … 1.0, then 0.
            if (update > 10)
            {
                update = 0;
            }
            string str = LocalizedTextLookup.GetText(15220);
            m_EndTime.text = string.Format(str, UnixTimeUtil.FormatClockText(timeLaveTime, 1));
            m_LaveTimeSilider.value = update / 10f;
        }
    }

    //商品信息
    private void ShowStoreInfo()
    {
        string str = LocalizedTextLookup.GetText(15219);
        m_IncomeTime.text = string.Format(str, UnixTimeUtil.ToHourCount(m_NowStoreData.TimeHang));
        m_OutputNum.text = "" + m_NowStoreData.ItemNum;
        m_BuildFeatures.text = LocalizedTextLookup.GetText(m_NowStoreItem.Name);
        m_GetItemObj.SetItemInfo(m_NowStoreData.ItemId, "");
    }

    private void RefreshStoreLevel()
    {
        int dropLevel = m_GameShopData.lv;
        string str = "";
        // Level 10 is handled as the top level: the upgrade and cost-item views are hidden and
        // text 15218 replaces the next-ability description.
        if (dropLevel == 10)
        {
            m_LvUpBtn.gameObject.SetActive(false);
            m_GifthBtn.gameObject.SetActive(false);
            str = LocalizedTextLookup.GetText(15218);
        }
        else
        {
            // Cost lists are indexed by the current level, while AbilityList is read at level+1,
            // so it needs one more entry. At level 3 this reads CostList[3] and AbilityList[4].
            m_MoneyNumText.text = "" + m_NowStoreData.CostList[dropLevel];
            int abilityId = m_NowStoreData.AbilityList[dropLevel + 1];

            str = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(abilityId).Description);

            int costItemId = m_NowStoreData.CostItemList[dropLevel];
            int ownedCount = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<ItemStockController>().GetOwnedCount(costItemId);
            int count = m_NowStoreData.CostItemNumList[dropLevel];

            // Shows owned versus required count of the cost item, e.g. "2/5".
            m_GifthBtn.SetItemInfo(costItemId, ownedCount + "/" + count);
        }
        m_StoreLvText.text = "" + dropLevel;

        // Collected count comes from this index's friends group, shown against the number of
        // entries in ClothList.
        int havNum = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<FriendsSystem>().GroupFriends[m_Index].Count;
        int allum = m_NowStoreData.ClothList.Count;
        m_StoreKindText.text = "<color=#B85959>" + havNum + "</color>" + "/" + allum;
        m_StoreDesText.text = str;

        UpdateTime();
    }

    private void RefreshGetAllState()
    {
        // Stock available hides the timer slider and shows the collect button; otherwise the
        // reverse.
        if (m_PlayerRecord.HasStoreStock(m_Index))
        {
            m_LaveTimeSilider.gameObject.SetActive(false);
            m_GetOneAllBtn.gameObject.SetActive(true);
        }
        else
        {
            m_LaveTimeSilider.gameObject.SetActive(true);
            m_GetOneAllBtn.gameObject.SetActive(false);
        }
    }
    #endregion

    #region 按钮监听
    private void OnLvUpClick()
    {
        // Only upgrades when the module allows it; the level view is redrawn before the UI is
        // closed.
        if (m_StoreCloth.CanUpgradeBuild(m_Index))
        {
            m_StoreCloth.UpgradeBuild(m_Index);
            RefreshStoreLevel();
            MineNix.ManagerBase<MineNix.UIManager>.Instance().CloseUI(false);
        }
    }

    private void OnClothClick()
    {
        List<string> dd = new List<string>();
        bool dj = true;
        // The first AbilityList entry is skipped through the dj flag, so the listed descriptions
        // match those RefreshStoreLevel reads at level+1.
        foreach (int item in m_NowStoreData.AbilityList)
        {
            if (dj)
            {
                dj = false;
                continue;
            }
            int descId = Singleton<AbilityTable3>.Instance.FindBuildingAbility(item).Description;
            dd.Add(LocalizedTextLookup.GetText(descId));
        }
        MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.UpResultPanel, dd);  //升级结果
    }

    private void OnGetAllClick()
    {
        bool flag;
        // ShowReward reports through the flag; when it comes back false, LoadNowIncome is called
        // instead.
        MineNix.ManagerBase<MineNix.AdMgr>.Instance().ShowReward("YOUR_NOW_INCOME_AD_SLOT_ID", out flag);
        if (!flag) { MineNix.ManagerBase<MineNix.AdMgr>.Instance().LoadNowIncome(); }
    }
    #endregion

    #region 监听
    /// <summary>
    /// Handler for Event_Ad_NowIncome; its argument is not used. The message carries the store
    /// index in Amount.
    /// </summary>
    private void OnNowIncome(object obj)
    {
        m_PlayerRecord.DecrementStoreDaily(m_Index);
        StatusFlags2 upMSg = new StatusFlags2();
        upMSg.Amount = m_Index;
        upMSg.IsActive = true;
        RefreshGetAllState();
        MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.StoreGetPanel, upMSg);  //商店获取面板
    }
    #endregion

    #region 监听开启结束
    private void OnEnable()
    {
        // Added here and removed in OnDisable so a disabled panel ignores clicks and events, and
        // re-enabling does not add duplicate listeners.
        m_LvUpBtn.onClick.AddListener(OnLvUpClick);
        m_ClothBtn.onClick.AddListener(OnClothClick);
        m_GetOneAllBtn.onClick.AddListener(OnGetAllClick);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Ad_NowIncome, OnNowIncome);
    }

    private void OnDisable()
    {
        m_LvUpBtn.onClick.RemoveListener(OnLvUpClick);
        m_ClothBtn.onClick.RemoveListener(OnClothClick);
        m_GetOneAllBtn.onClick.RemoveListener(OnGetAllClick);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Ad_NowIncome, OnNowIncome);
    }
    #endregion
}
