/*
 * Shows a daily sign-in panel with one item per record of RecordTable3, plus a button that claims
 * the day's reward through a rewarded ad. EnterUI hooks up the buttons and the ad event, and then
 * builds the items. When the ad event arrives, the panel grants the next day's reward and rebuilds
 * the items from PlayerRecordService counts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class DailySigninPanel : UIPanelBase
{
    public GameObject m_IsGetObj;
    public Button m_BackBtn;
    public Button m_GetBtn;
    public GameObject m_GetPanel;
    public GameObject m_DayPanel;
    public GameObject m_GreyObj;

    public GameObject m_DailyItemObj;
    public GameObject m_DailyObjPosF;


    private Dictionary<int, TableRecord> dailyList;
    private PlayerRecordService followPlayerModule;

    private List<GameObject> dailyObjList;

    public override void EnterUI(object userData = null)
    {
        base.EnterUI(userData);
        // Each listener and registration here is undone in LeaveUI, so entering the panel again
        // does not add duplicates.
        m_BackBtn.onClick.AddListener(OnReturn);
        m_GetBtn.onClick.AddListener(CloseByCoin);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Ad_DayShowVideo, OnGetRewardHandle);

        InitPanel();
    }

    public override void LeaveUI()
    {
        base.LeaveUI();
        m_BackBtn.onClick.RemoveListener(OnReturn);
        m_GetBtn.onClick.RemoveListener(CloseByCoin);
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Ad_DayShowVideo, OnGetRewardHandle);
    }

    //关闭签到界面
    private void OnReturn()
    {
        CloseUI();
    }

    private void OnGetRewardHandle(object param)
    {
        int isGetNum = followPlayerModule.GetDailyGetNumLimited();
        // The day to claim is one past the count already signed in, so with 2 days done this is
        // record 3.
        int curSigninNum = followPlayerModule.GetAllDailyNum() + 1;

        // Ad events that arrive after today's claim is used up grant nothing.
        if (isGetNum > 0)
        {
            // The claim is marked complete before RefreshState reads the counts, so the rebuilt
            // items show it as used.
            followPlayerModule.CompleteDailyGet();
            GetReward(curSigninNum);
            RefreshState();
        }
    }

    //签到按钮状态
    private void RefreshState()
    {
        // isSelect is true once no claims remain today, which greys out the get button.
        bool isSelect = followPlayerModule.GetDailyGetNumLimited() <= 0;

        m_GetBtn.gameObject.SetActive(!isSelect);
        m_GreyObj.gameObject.SetActive(isSelect);

        int finishSigninNum = followPlayerModule.GetAllDailyNum();
        int curSigninNum = 0;
        if (dailyObjList != null && dailyObjList.Count > 0)
        {
            // Items from the previous build are destroyed before new ones are made, so a refresh
            // does not stack copies.
            for (int i = dailyObjList.Count - 1; i >= 0; i--)
            {
                Destroy(dailyObjList[i]);
            }
        }
        dailyObjList = new List<GameObject>();
        foreach (var cur in dailyList)
        {
            // Item i goes under child i of m_DailyObjPosF, so it needs at least as many children
            // as there are records.
            Transform parent = m_DailyObjPosF.transform.GetChild(curSigninNum);
            GameObject obj = GameObject.Instantiate(m_DailyItemObj, parent);

            obj.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            obj.SetActive(true);
            dailyObjList.Add(obj);
            DailyItemObj item = obj.GetComponent<DailyItemObj>();
            bool signin = false;
            bool next = false;
            // finishSigninNum counts down by one per item. With 2 done and a claim left, items 0
            // and 1 are past, and item 2 (count 0) is next and marked to sign in. Once the claim
            // is used up, item 1 (count 1) is marked instead.
            if (finishSigninNum > 0)
            {
                if (isSelect && finishSigninNum == 1)
                {
                    signin = true;
                }
                next = false;
            }
            else
            {
                if (!isSelect && finishSigninNum == 0)
                {
                    signin = true;
                }
                next = true;
            }
            item.DailyItemInit(next, cur.Key, signin);
            finishSigninNum -= 1;

            curSigninNum++;
        }
    }

    private void GetReward(int index) 
    {
        //每日奖励领取
        TableRecord item = Singleton<RecordTable3>.Instance.GetRecord(index);
        // A describe value of 3 grants a friend and shows a role panel; any other value opens the
        // draw panel for that day.
        if (item.describe == 3)
        {
            ManagerLocator.DataStore.GetModule<FriendsSystem>().AddNewFriend(item.itemNum);
            ManagerLocator.DataStore.GetModule<AbilityTimeModule>().RebuildAbilityTimesByTeam();

            List<PanelRequest> data = new List<PanelRequest>();
            PanelRequest node = new PanelRequest();
            node.Target = PanelType.GetRoleShowPanel;
            node.Payload = item.itemNum;
            data.Add(node);
            ManagerBase<UIManager>.Instance().StartShowNext(data);
        }
        else 
        {
            m_GetPanel.GetComponent<DailyDrawGet>().OnInit(index);
        }
    }

    #region 广告领取
    private void CloseByCoin()
    {
        bool isFined = false;
        //广告领取
        ManagerBase<AdMgr>.Instance().ShowReward("YOUR_SIGN_IN_AD_SLOT_ID", out isFined);
        // A false flag makes the ad manager load the day-show ad.
        if (!isFined)
        {
            ManagerBase<AdMgr>.Instance().LoadDayShow();
        }
    }
    #endregion

    private void InitPanel() 
    {
        followPlayerModule = this.GetModule<PlayerRecordService>();
        dailyList = Singleton<RecordTable3>.Instance.GetRecords();

        RefreshState();
    }
}
