/*
 * Shows one role's detail panel: love level, income, work state and the cost to raise its level.
 * It lets the player despatch the role, clear its fatigue with an item, or upgrade it.
 * ClothStoreRoleInfoInit must run first, because it loads the role id, config row, data modules
 * and role record that every refresh and button handler reads. Each action changes the data
 * modules and then redraws the panel through UpdateRoleInfo or UpdateLoveInfo. A friend-number
 * update event also redraws it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class ClothStoreRoleInfo : MonoBehaviour
{
    public Button m_BackBtn;
    public Button m_DespatchBtn;
    public Text m_FriendDes;
    public Text m_FriendLv;
    public Text m_IncomeText;
    public Text m_StateText;
    public Image m_FriendImage;
    public Text m_FriendMoneyNum;
    public PropsIcon m_PropsItemIcon;
    public PropsIcon m_PropsLoveIcon;
    public Button m_FatigueBtn;
    public Button m_LvDesBtn;
    public Button m_UpBtn;

    private int roleId;
    private ClothStoreDespatch parentNode;
    private ItemStockController commonInfo;
    private FriendsSystem gameData;
    private FriendsObj roleData;
    private FriendInfo roleLvInfo;

    private int friendMoneyColletionId;

    private int needItemId;
    private int needItemNum;
    private int loveBuffid;

    /// <summary>
    /// Item ids used directly: one clears fatigue, the other is the second material needed to
    /// upgrade love level.
    /// </summary>
    private const int FatiguePropsID = 4400012;
    private const int LovePropsID = 4400011;

    /// <summary>
    /// Pairs with OnDestroy, which removes this event registration and every click listener added
    /// here.
    /// </summary>
    void Start()
    {
        MessageManager.Instance().Register(GameEventId.Event_Data_FriendNumUpdate, FatigueItemUpdate);
        m_DespatchBtn.onClick.AddListener(DespatchRole);
        m_FatigueBtn.onClick.AddListener(OnUseFatigueReduce);
        m_LvDesBtn.onClick.AddListener(LvDesBtn);
        m_BackBtn.onClick.AddListener(OnCloseBtn);
        m_UpBtn.onClick.AddListener(UpLoveLvBtn);
    }

    /// <summary>
    /// The confirm tip is shown only if at least one fatigue item is owned; the tip text includes
    /// the total owned count.
    /// </summary>
    void OnUseFatigueReduce()
    {
        if (commonInfo.CheckEnoughWithTip(FatiguePropsID, 1))
        {
            int itemTotalNum = commonInfo.GetOwnedCount(FatiguePropsID);
            string message = string.Format(LocalizedTextLookup.GetText(15217), itemTotalNum);
            UIManager.Instance().ShowTip(message, ConfirmUseItemHandler, () => { });
        }
    }

    void ConfirmUseItemHandler()
    {
        // Setting the fatigue end to 0 lets UpdateRoleState treat the role as not fatigued, unless
        // it is also hanging.
        gameData.SetFatigueEnd(roleId, 0);
        commonInfo.UseItem(FatiguePropsID, 1);
        UpdateRoleInfo();
    }

    void UpdateLoveInfo()
    {
        // Level 10 is handled as the top level: the upgrade costs and button are hidden. Any other
        // level reads the next ability and the per-level cost arrays.
        var lv = roleData.lv;
        string content = "";
        if (lv == 10)
        {
            m_PropsItemIcon.gameObject.SetActive(false);
            m_PropsLoveIcon.gameObject.SetActive(false);
            m_UpBtn.gameObject.SetActive(false);
            content = LocalizedTextLookup.GetText(15218);
        }
        else
        {
            m_PropsItemIcon.gameObject.SetActive(true);
            m_PropsLoveIcon.gameObject.SetActive(true);
            m_UpBtn.gameObject.SetActive(true);

            // FriendAbilities is indexed by lv, but the cost arrays use lv - 1. For lv 3, it reads
            // FriendAbilities[3] and index 2 of UpLoveNums, UpMoneyNums and UpItemNums, so lv must
            // be at least 1 here.
            var lvInfoId = roleLvInfo.FriendAbilities[lv];
            content = LocalizedTextLookup.GetText(Singleton<AbilityTable>.Instance.ReadEntry(lvInfoId).Description);

            needItemNum = roleLvInfo.UpLoveNums[lv - 1];
            friendMoneyColletionId = roleLvInfo.UpMoneyNums[lv - 1];
            m_FriendMoneyNum.text = friendMoneyColletionId.ToString();

            needItemId = roleLvInfo.FriendItem;
            var itemNum = commonInfo.GetOwnedCount(needItemId);

            loveBuffid = roleLvInfo.UpItemNums[lv - 1];
            // loveBuffid holds the required count of FriendItem, not a buff id; the icon shows
            // owned/required, for example "4/10".
            m_PropsItemIcon.SetItemInfo(needItemId, itemNum + "/" + loveBuffid);

            var loveBuffNum = commonInfo.GetOwnedCount(LovePropsID);
            m_PropsLoveIcon.SetItemInfo(LovePropsID, loveBuffNum + "/" + needItemNum);
        }

        m_FriendDes.text = content;
        m_FriendLv.text = lv + "";
        m_IncomeText.text = "+" + gameData.GetTotalAttribute(roleData.friendsId);

    }

    /// <summary>
    /// Ignores the event payload and redraws both love info and work state.
    /// </summary>
    void FatigueItemUpdate(object parameter)
    {
        UpdateRoleInfo();
    }

    public void UpdateRoleInfo()
    {
        UpdateLoveInfo();

        UpdateRoleState();
    }

    /// <summary>
    /// 工作状态
    /// </summary>
    public void UpdateRoleState()
    {
        var content = "";
        var shopId = Singleton<ConfigTable7>.Instance.GetCostume(roleId).ShopId;

        // Both times at 0 means the role is idle, so only the despatch button is shown.
        if (roleData.startHangTime == 0 && roleData.endFatigueTime == 0)
        {
            content = LocalizedTextLookup.GetText(15212);

            m_FatigueBtn.gameObject.SetActive(false);
            m_DespatchBtn.gameObject.SetActive(true);

        }
        else
        {
            m_DespatchBtn.gameObject.SetActive(false);
            var serverTime = UnixTimeUtil.GetEpochSpanSeconds();
            long distance = 0;
            if (roleData.startHangTime != 0)
            {
                m_FatigueBtn.gameObject.SetActive(false);

                content = LocalizedTextLookup.GetText(15213);
                distance = DataManager.Instance().GetModule<BuildModule>().GetRoleFinishTime(shopId, roleId) - serverTime;
            }
            // This check runs after the hang check, so if both times are set, the fatigue text and
            // countdown replace the hang ones.
            if (roleData.endFatigueTime != 0)
            {
                m_FatigueBtn.gameObject.SetActive(true);

                content = LocalizedTextLookup.GetText(15214) + "     ";
                distance = DataManager.Instance().GetModule<FriendsSystem>().GetFatigueEndTime(roleId) - serverTime;

            }
            // A finish time already passed is clamped to zero. For example, finish 900 and server
            // 940 gives -40, which becomes 0.
            if (distance < 0)
            {
                distance = 0;

            }
            var timeInfo = UnixTimeUtil.FormatClockText(distance, 1);


            content = content + "\n" + string.Format(LocalizedTextLookup.GetText(15215), timeInfo);
        }

        m_StateText.text = string.Format(LocalizedTextLookup.GetText(15216), content);

    }

    void OnCloseBtn()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Passes the description of every ability level, in config order, to the result panel.
    /// </summary>
    void LvDesBtn()
    {
        List<string> parms = new List<string>();
        foreach (var desId in roleLvInfo.FriendAbilities)
        {
            var desInfo = Singleton<AbilityTable>.Instance.ReadEntry(desId);
            parms.Add(LocalizedTextLookup.GetText(desInfo.Description));
        }
        UIManager.Instance().ShowUI(PanelType.UpResultPanel, parms);
    }

    /// <summary>
    /// The parent panel handles the despatch and receives only this role's id.
    /// </summary>
    void DespatchRole()
    {
        parentNode.OnSendRole(roleId);
    }

    private void OnDestroy()
    {
        MessageManager.Instance().Remove(GameEventId.Event_Data_FriendNumUpdate, FatigueItemUpdate);
        m_DespatchBtn.onClick.RemoveListener(DespatchRole);
        m_FatigueBtn.onClick.RemoveListener(OnUseFatigueReduce);
        m_LvDesBtn.onClick.RemoveListener(LvDesBtn);
        m_BackBtn.onClick.RemoveListener(OnCloseBtn);
        m_UpBtn.onClick.RemoveListener(UpLoveLvBtn);
    }

    /// <summary>
    /// itemEnough is computed first, and the &amp;&amp; runs the material check before reading it,
    /// so both missing-item tips can appear together.
    /// </summary>
    void UpLoveLvBtn()
    {
        // 提示升级对应物品
        bool itemEnough = commonInfo.CheckEnoughWithTip(LovePropsID, needItemNum);
        if (commonInfo.CheckEnoughWithTip(needItemId, loveBuffid) && itemEnough)
        {
            PlayerController opMoneyModule = DataManager.Instance().GetModule<PlayerController>();
            // Gold is checked and both materials are checked again before anything is spent.
            // Spending runs only when all three pass.
            if (opMoneyModule.CheckGoldWithTip(friendMoneyColletionId) && commonInfo.CheckEnoughWithTip(needItemId, loveBuffid) && commonInfo.CheckEnoughWithTip(LovePropsID, needItemNum))
            {
                opMoneyModule.SpendGoldFromData(friendMoneyColletionId);
                commonInfo.UseItem(needItemId, loveBuffid);
                commonInfo.UseItem(LovePropsID, needItemNum);
                // After the upgrade, only the love section is redrawn; the work state text is left
                // as it was.
                gameData.UpgradeNpcFriend(roleId);
                //升级ui
                UpdateLoveInfo();
            }
        }
    }

    /// <summary>
    /// Must run before any button is used. It loads the config row and the role record keyed by
    /// chooseId, then shows the panel and fills it.
    /// </summary>
    public void ClothStoreRoleInfoInit(int chooseId, ClothStoreDespatch clothStoreDespatch)
    {
        roleId = chooseId;
        parentNode = clothStoreDespatch;
        roleLvInfo = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(chooseId);
        gameData = DataManager.Instance().GetModule<FriendsSystem>();
        commonInfo = DataManager.Instance().GetModule<ItemStockController>();
        roleData = gameData.Friends[roleId];

        gameObject.SetActive(true);
        m_FriendImage.sprite = ResourceLoadHelper.LoadRoleIconSpriteByIndex(roleId);
        UpdateRoleInfo();

    }

}
