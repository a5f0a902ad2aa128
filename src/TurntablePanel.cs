/*
 * Runs a prize wheel with six slots. A draw starts in OnBackMessage, either directly when a free
 * draw is left or when the turntable ad event arrives. It picks a target slot, then Update spins
 * the pointer and slows it each frame until its Z angle lands in that slot's window.
 * ShowDrawResult then shows the prize and refreshes the draw count and the chest progress. The
 * chest part reads its next threshold entry from a table, and OnOpenChestClick reuses that cached
 * entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

/// <summary>
/// 转盘界面
/// </summary>
public class TurntablePanel : UIPanelBase
{
    /// <summary>
    /// 转盘指针
    /// </summary>
    public GameObject m_PointerObj;
    public Button m_BackBtn;    //返回按钮
    public Button m_ExtractBtn;   //抽取奖品按钮
    public Button m_ManualBtn;   //规则按钮
    public List<GameObject> m_ItemList; //转盘物品
    public Text m_NumText;   //宝箱开启次数显示
    public GameObject m_GetItemPanel; // 获得物品面板
    public GameObject m_TurntResultPane; //转盘说明面板
    public GameObject m_ProhibitPanel; //禁止点击面板
    public Text m_SurplusExtractText; //剩余抽取次数
    public Slider m_AllExtractSlider;  //宝箱开启进度条
    public Button m_RewardInfoBtn;   //奖励情况按钮
    public GameObject m_RewardInfoPanel; //奖励情况面板
    public Button m_ChestBtn;  //宝箱按钮
    public Button m_OpenChestBtn; //开启宝箱按钮
    public GameObject m_OpenObj; //开启宝箱状态物品
    public Material m_GreyMaterial;
    public GameObject m_FirstFreeShow;
    public GameObject m_AdImage;    //广告标识

    /// <summary>
    /// Keyed by slot 1 to 6. UpdateRotate stops the pointer when its Z angle lies strictly between
    /// Y and X, so slot 1 stops between 20 and 56 degrees.
    /// </summary>
    private Dictionary<int, Vector3Data> BaseItemPos; //转盘默认位置信息
    private bool IsTurnStart = false;                   //转盘是否开始
    private Vector3Data TargetItem;            //转盘结果奖品物品

    private int TargetIndex;
    private float CurrentAngle;
    /// <summary>
    /// Degrees per second. OnBackMessage resets it to this value before each spin.
    /// </summary>
    private float RotateSpeed = 2000f;
    /// <summary>
    /// Subtracted once per frame, not scaled by time.
    /// </summary>
    private float SpeedDecay = 10f;
    private PlayerRecordService RecordService;
    /// <summary>
    /// Next chest threshold entry, cached by RefreshChestInfo for OnOpenChestClick.
    /// </summary>
    private ItemRecord2 ChestRecord;

    /// <summary>
    /// 界面打开
    /// </summary>
    /// <param name="args"></param>
    public override void EnterUI(System.Object args = null)
    {
        // Each listener added here is removed in LeaveUI, so reopening the panel does not stack
        // handlers.
        base.EnterUI(args);
        m_BackBtn.onClick.AddListener(OnBackClick);
        m_ExtractBtn.onClick.AddListener(OnExtractClick);
        m_ManualBtn.onClick.AddListener(OnManualClick);
        m_RewardInfoBtn.onClick.AddListener(OnRewardInfoClick);
        m_OpenChestBtn.onClick.AddListener(OnOpenChestClick);
        m_RewardInfoPanel.GetComponent<Button>().onClick.AddListener(OnRewardInfoPanelClick);
        MessageManager.Instance().Register(GameEventId.Event_Ad_Turntable, OnBackMessage);
        InitPanel();
    }

    private void InitPanel()
    {
        RecordService = ManagerLocator.DataStore.GetModule<PlayerRecordService>();
        m_ProhibitPanel.SetActive(false);
        BaseItemPos = new Dictionary<int, Vector3Data>();
        BaseItemPos.Add(1, new Vector3Data(56, 20, 13));
        BaseItemPos.Add(2, new Vector3Data(130, 79, -49));
        BaseItemPos.Add(3, new Vector3Data(179, 142, -106));
        BaseItemPos.Add(4, new Vector3Data(253, 201, -164.4f));
        BaseItemPos.Add(5, new Vector3Data(300, 264, 136));
        BaseItemPos.Add(6, new Vector3Data(359, 320, 76));
        foreach (var item in Singleton<ConfigTableManager>.Instance.GetAllItems())
        {
            // Config keys are used as 1-based indexes into m_ItemList, so every key must fall
            // between 1 and the list's count.
            m_ItemList[item.Key - 1].GetComponent<Image>().sprite = ResourceLoadHelper.LoadResUiSpriteByKey(item.Value.Icon);
        }
        RefreshExtractInfo();
        RefreshChestInfo();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public override void LeaveUI()
    {
        base.LeaveUI();
        m_BackBtn.onClick.RemoveListener(OnBackClick);
        m_ExtractBtn.onClick.RemoveListener(OnExtractClick);
        m_ManualBtn.onClick.RemoveListener(OnManualClick);
        m_RewardInfoBtn.onClick.RemoveListener(OnRewardInfoClick);
        m_OpenChestBtn.onClick.RemoveListener(OnOpenChestClick);
        m_RewardInfoPanel.GetComponent<Button>().onClick.RemoveListener(OnRewardInfoPanelClick);
        MessageManager.Instance().Remove(GameEventId.Event_Ad_Turntable, OnBackMessage);
    }

    /// <summary>
    /// 返回按钮
    /// </summary>
    private void OnBackClick()
    {
        CloseUI();
    }

    /// <summary>
    /// 转盘结果显示 广告免费抽取
    /// </summary>
    /// <param name="args"></param>
    private void OnBackMessage(System.Object args)
    {
        // Restores full speed, since the last spin left it at 20.
        RotateSpeed = 2000f; //默认速度
        List<IdValuePair> plist = new List<IdValuePair>();
        Dictionary<int, ShopItem> list = Singleton<ConfigTableManager>.Instance.GetAllItems();
        bool newUser = false;
        if (ManagerLocator.DataStore.GetModule<FriendsSystem>().IsFriend(2009902))
        {
            newUser = true;
        }
        else
        {
            newUser = false;
        }
        // Unless the friend check passes, the draw made when the total count is 49 always lands on
        // slot 6.
        if (!newUser && RecordService.GetAllExtractCount() == 49)
        {
            TargetIndex = 6;
        }
        else
        {
            foreach (var item in list)
            {
                int tmpProbability = item.Value.Weight;
                if (newUser && item.Key == 6)
                {
                    // When the check passes, slot 6 gets zero weight and so cannot be picked.
                    tmpProbability = 0;
                }
                IdValuePair smodel = new IdValuePair(item.Key, (float)tmpProbability);
                plist.Add(smodel);
            }
            TargetIndex = ChanceRoller.PickWeightedId(plist);
        }
        ManagerLocator.VoiceManagerAccess.ShowShort(1019);
        // The picked id must be a key from 1 to 6, or the lookup throws.
        TargetItem = BaseItemPos[TargetIndex];
        IsTurnStart = true;
        // Blocks other clicks until ShowDrawResult hides it again.
        m_ProhibitPanel.SetActive(true);
        // The draw is spent when the spin starts, before the result is shown.
        RecordService.ConsumeExtract();
    }

    /* 更新剩余抽取次数 */
    private void RefreshExtractInfo()
    {
        int productId = RecordService.GetNowExtractNum();
        if (RecordService.GetExtractFreeLeft() > 0)
        {
            m_AdImage.SetActive(false);
            m_FirstFreeShow.SetActive(true);
        }
        else
        {
            m_FirstFreeShow.SetActive(false);
            m_AdImage.SetActive(true);
            // With no free draw and no count left, the shown count is clamped to 0, and the button
            // is greyed and disabled.
            if (productId <= 0)
            {
                productId = 0;
                m_ExtractBtn.GetComponent<Image>().material = m_GreyMaterial;
                m_ExtractBtn.interactable = false;
                int channel = 9000109;
                this.GetModule<ResourceCache>().ReleaseEntriesAndNotifyRed(channel);
                this.GetModule<ResourceCache>().NotifySlgRed();
            }
        }
        // Localized text 15804 is used as a format string with the remaining count as its
        // argument.
        m_SurplusExtractText.text = string.Format(LocalizedTextLookup.GetText(15804), productId);
    }

    /// <summary>
    /// 完成动画旋转
    /// </summary>
    private void Update()
    {
        UpdateRotate();
    }

    /// <summary>
    /// 旋转显示结果
    /// </summary>
    private void UpdateRotate()
    {
        if (IsTurnStart)
        {
            //只在Z轴顺时针旋转
            m_PointerObj.transform.Rotate(new Vector3(0, 0, -1) * RotateSpeed * Time.deltaTime);
            // Going from 2000 down by 10 per frame, the speed reaches 500 after 150 frames and
            // stays at 20 from frame 198 on.
            if (RotateSpeed > 20)
            {
                RotateSpeed -= SpeedDecay;
            }
            // Stopping is only tested once the speed is 500 or less, so every spin lasts at least
            // 150 frames.
            if (RotateSpeed <= 500)
            {
                // localEulerAngles.z is kept in the 0 to 360 range, matching the degree windows in
                // BaseItemPos.
                CurrentAngle = m_PointerObj.transform.localEulerAngles.z;
                if (CurrentAngle > TargetItem.Y && CurrentAngle < TargetItem.X)
                {
                    IsTurnStart = false;
                    ShowDrawResult(TargetIndex);
                }
            }
        }
    }

    /// <summary>
    /// 抽取按钮
    /// </summary>
    private void OnExtractClick()
    {
        if (!IsTurnStart)
        {
            // A free draw skips the ad and starts the spin at once.
            if (RecordService.GetExtractFreeLeft() > 0)
            {
                Debug.Log("免费抽取");
                OnBackMessage(null);
                return;
            }
            bool isFree = false;
            // When no ad reward is granted, the turntable ad is loaded. The spin itself starts
            // through the registered Event_Ad_Turntable handler.
            AdMgr.Instance().ShowReward("YOUR_TURNTABLE_AD_SLOT_ID", out isFree);
            if (!isFree)
            {
                AdMgr.Instance().LoadTurntable();
            }
        }
    }

    /// <summary>
    /// 规则按钮
    /// </summary>
    private void OnManualClick()
    {
        m_TurntResultPane.SetActive(true);
    }

    /// <summary>
    /// 关闭奖励情况面板
    /// </summary>
    private void OnRewardInfoPanelClick()
    {
        m_RewardInfoPanel.SetActive(false);
    }

    /// <summary>
    /// 显示转盘结果
    /// </summary>
    /// <param name="exampleNum"></param>
    private void ShowDrawResult(int exampleNum)
    {
        // TargetIndex is the slot the spin stopped in.
        m_GetItemPanel.GetComponent<TurntableDrawGet>().OnInit(exampleNum);
        // Both refreshes run after the spin, so the counts shown include the draw just made.
        RefreshExtractInfo();
        RefreshChestInfo();
        m_ProhibitPanel.SetActive(false);
    }

    /* 更新宝箱状态和进度 */
    private void RefreshChestInfo()
    {
        // Status 1 shows the opening state, 2 shows the chest button and 3 hides both. Any other
        // value leaves both as they were.
        switch (RecordService.GetStageStatus())
        {
            case 1:
                m_ChestBtn.gameObject.SetActive(false);
                m_OpenObj.gameObject.SetActive(true);
                break;
            case 2:
                m_ChestBtn.gameObject.SetActive(true);
                m_OpenObj.gameObject.SetActive(false);
                break;
            case 3:
                m_ChestBtn.gameObject.SetActive(false);
                m_OpenObj.gameObject.SetActive(false);
                break;
        }
        int numCount = RecordService.GetNumCount();
        // Looks up the entry after the number of chests already counted. Its Id is the total draw
        // count needed.
        ChestRecord = Singleton<EntryTable>.Instance.FindEntry01(numCount + 1);
        if (ChestRecord != null)
        {
            int needNum = ChestRecord.Id;
            int allNum = RecordService.GetAllExtractCount();
            // With 30 draws toward a threshold of 50, the slider reads 0.6 and the text reads
            // "30/50".
            m_AllExtractSlider.value = (float)allNum / (float)needNum;
            m_NumText.text = allNum + "/" + needNum;
            return;
        }
        // With no further entry, the slider keeps its last value.
        m_NumText.text = "MAX";
    }

    /// <summary>
    /// 奖励情况按钮
    /// </summary>
    private void OnRewardInfoClick()
    {
        m_RewardInfoPanel.SetActive(true);
    }

    /* 开启宝箱 */
    private void OnOpenChestClick()
    {
        // Uses the entry cached by the last RefreshChestInfo, so that refresh must have found one.
        m_GetItemPanel.GetComponent<TurntableChestGet>().OnInit(ChestRecord.Id);        //打开宝箱获取宝箱物品
        RecordService.GrantRewardAndCount(ChestRecord.Node);           //发放宝箱奖励
        // Refreshing moves ChestRecord on to the next threshold and updates the chest state.
        RefreshChestInfo();
    }
}
