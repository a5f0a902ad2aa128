/*
 * Drives the in-run HUD. EnterUI subscribes this panel's handlers to game messages and wires the
 * stop button, then InitPanel shows the start panel and hides the game panel. The first StartTouch
 * message swaps the two panels and broadcasts StartGameRun. After that, distance messages update
 * the shared BattleUnit, may pay skill gold and report task progress, and role changes can start a
 * favor timer whose completion adds a friend. LeaveUI removes every subscription that EnterUI
 * made.
 */
using UnityEngine.EventSystems;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System.Security.Cryptography;
using MineNix;



public class MainCityPanel : UIPanelBase
{
	public GameObject m_GamePanel;
	public GameObject m_StartPanel;
	public NewFriendUI m_NewFriendUIObj;
    public NewFitUI m_NewFitUI;

	public Text m_GoldText;
    public Text m_DistanceText;
    public GameObject m_DistanceWord;
	public BulletScreenUI m_BulletScreen;
    public Button m_StopBtn;
    public OperationCtrl m_TouchCtrl;
    public BattleStopUI m_StopPanelObj;
    public GameObject m_TempPanel;
    BattleUnit dataManager;

    public MoveFavorUI m_MoveFavorUI;
    public GameObject m_FatigueObj;
    public GameObject m_ExpressionUI;
    public GameObject m_EffectNode;

    bool m_IsDistanceShown = true;

    #region 事件触发器方法

    /// <summary>
    /// Wraps a single callback in an EventTrigger entry, creating the TriggerEvent first so that
    /// AddListener has an event to attach to.
    /// </summary>
    EventTrigger.Entry CreateEntry(EventTriggerType eventType, UnityAction<BaseEventData> callback)
    {
        EventTrigger.Entry entry = new EventTrigger.Entry
        {
            eventID = eventType,
            callback = new EventTrigger.TriggerEvent()
        };
        entry.callback.AddListener(callback);
        return entry;
    }
    #endregion

    void PlayAlertEffect()
    {
        // The effect prefab is parented under m_EffectNode, and DelayDestroy is given a 2.6 second
        // delay.
        GameObject Obj = GameObject.Instantiate(ResManager.Instance().LoadRes<GameObject>("UIPrefab/jingti"), m_EffectNode.transform);
        Obj.AddComponent<DelayDestroy>().DelayTime(2.6f);
    }

    void OnStartTouch(object param)
    {
        // Unsubscribes itself, so only the first StartTouch after each EnterUI starts the run;
        // LeaveUI removes it too in case no touch ever came.
        MessageManager.Instance().Remove(GameEventId.Event_Game_StartTouch, OnStartTouch);
        m_StartPanel.GetComponent<MainCityStartPanel>().OnCloseCityStartPanel();
        m_StartPanel.SetActive(false);
        m_GamePanel.SetActive(true);
        // While the current novice step is unfinished, the pause button stays hidden.
        if (!GetModule<NoviceGuideController>().IsCurrentNoviceDone())
        {
            m_StopBtn.gameObject.SetActive(false);
        }
        m_BulletScreen.OnStartBullet();
        MessageManager.Instance().SendMessage(GameEventId.Event_Game_StartGameRun);
    }

    void OnDistanceUpdate(object distance)
    {
        // The payload must be a boxed float, because unboxing a boxed int to float throws; for
        // example, 12.6 rounds to 12 → 13.
        int a = Mathf.RoundToInt((float)distance);
        dataManager.Scale = a;
        // The skill bonus is paid only when a new segment is reached and a skill exists; lengthRatio
        // needs at least two entries, and index 1 is the gold amount.
        if (dataManager.TryAdvanceSegment(a) && dataManager.HasSkill())
        {
            // The skill bonus is paid only when a new segment is reached and a skill exists.
            // lengthRatio needs at least two entries, and index 1 is the gold amount.
            int c = dataManager.Skill.lengthRatio[1];
            ManagerLocator.CatalogAccess.AddBattleGold(c);
        }
        // The label shows MaxScale, the best value reached, rather than the value just assigned.
        m_DistanceText.text = dataManager.MaxScale.ToString();
        CountedRecord record = new CountedRecord();
        record.Count = (int)dataManager.MaxScale;
        // The task record pairs the best distance with the current stage id.
        record.Id = GetModule<ChapterProgressManager>().CurrentStage;
        MessageManager.Instance().SendMessage(GameEventId.Event_Task_DistanceNum, record);
    }

    void OnBattleGoldUpdate(object goldNum)
    {
        // The payload must be a boxed int.
        int a =(int)goldNum;
        m_GoldText.text = a.ToString() ;
    }

    // 进入UI调用的接口
    public override void EnterUI(object param = null)
    {
		//注册事件
		base.EnterUI(param);

        MessageManager.Instance().Register(GameEventId.Event_Game_BattleGoldUpdate, OnBattleGoldUpdate);
        MessageManager.Instance().Register(GameEventId.Event_Game_NowDisable, OnDistanceUpdate);
        MessageManager.Instance().Register(GameEventId.Event_Game_ChangeRole, OnChangeRole);
        MessageManager.Instance().Register(GameEventId.Event_Game_OneDeath, OnOneDeath);
        MessageManager.Instance().Register(GameEventId.Event_Game_WaitDeath, OnWaitDeath);
        MessageManager.Instance().Register(GameEventId.Event_Game_TopDis, OnTopDistance);
        MessageManager.Instance().Register(GameEventId.Event_Game_StartTouch, OnStartTouch);
        MessageManager.Instance().Register(GameEventId.Event_Game_GotoHeaven, OnGotoHeaven);
        // This listener is added on each EnterUI and removed in LeaveUI, which keeps the two calls
        // balanced across re-entries.
        m_StopBtn.onClick.AddListener(OnClickStop);
        InitPanel();
    }

	void OnClickStop()
	{
        m_StopPanelObj.OnStopUIInit();
    }

    // 退出UI时调用
    public override void LeaveUI()
    {
		//反注册事件
		base.LeaveUI();
		m_StopBtn.onClick.RemoveListener(OnClickStop);
        MessageManager.Instance().Remove(GameEventId.Event_Game_BattleGoldUpdate, OnBattleGoldUpdate);
        MessageManager.Instance().Remove(GameEventId.Event_Game_NowDisable, OnDistanceUpdate);
        MessageManager.Instance().Remove(GameEventId.Event_Game_ChangeRole, OnChangeRole);
        MessageManager.Instance().Remove(GameEventId.Event_Game_OneDeath, OnOneDeath);
        MessageManager.Instance().Remove(GameEventId.Event_Game_WaitDeath, OnWaitDeath);
        MessageManager.Instance().Remove(GameEventId.Event_Game_TopDis, OnTopDistance);
        MessageManager.Instance().Remove(GameEventId.Event_Game_StartTouch, OnStartTouch);
        MessageManager.Instance().Remove(GameEventId.Event_Game_GotoHeaven, OnGotoHeaven);
    }

	void OnFavorComplete(int friendId)
	{
        m_MoveFavorUI.gameObject.SetActive(false);
        ManagerLocator.DataStore.GetModule<FriendsSystem>().AddNewFriend(friendId);
        // Expression code 2 is used here and code 1 in OnTopDistance.
        m_ExpressionUI.GetComponent<ShowExpressionUI>().OnReady(2);
        m_NewFriendUIObj.NewFriendUIInit(friendId);
        // Reports the new friend's id to the shared BattleUnit.
        dataManager.RecordCountChecked(friendId);
    }

    void OnOneDeath(object param)
    {
        HideFavorUI();
    }

    void OnChangeRole(object param)
    {
        // The payload must be a PlacedObject, or the cast throws.
        PlacedObject placedObject = (PlacedObject)param;

        // Any favor timer left from the previous role is stopped before the new role is examined.
        HideFavorUI();
        // For Kind above 1, action is taken only while the novice guide is unfinished. The handler
        // then unsubscribes, so later role changes open no favor UI until EnterUI registers it
        // again.
        if (placedObject.Kind > 1)
        {
            if (!GetModule<NoviceGuideController>().IsCurrentNoviceDone())
            {
                StartCoroutine(WaitFitInit(0.5f));
                MessageManager.Instance().Remove(GameEventId.Event_Game_ChangeRole, OnChangeRole);
                return;
            }
        }
        else if (!ManagerLocator.DataStore.GetModule<FriendsSystem>().IsFriend(placedObject.Id))
        {
            // FriendTime is read only when the friend table has an entry for this id.
            ConfigItem config = Singleton<ConfigTable7>.Instance.GetCostume(placedObject.Id);
            if (Singleton<FriendConfigTable>.Instance.HasEntry(placedObject.Id))
            {
                float friendTime = config.FriendTime;
                // A zero or negative time shows no favor UI.
                if (friendTime > 0f)
                {
                    m_MoveFavorUI.gameObject.SetActive(true);
                    m_MoveFavorUI.OnShowFavorUI(friendTime, OnFavorComplete, placedObject.Id);
                }
            }
        }
    }

    void OnWaitDeath(object param)
    {
        HideFavorUI();
    }

    void OnGotoHeaven(object flag)
    {
        // The payload must be a bool. False hides the bullet screen, the distance text and its
        // label.
        m_IsDistanceShown = (bool)flag;
        m_BulletScreen.gameObject.SetActive(m_IsDistanceShown);
        m_DistanceText.gameObject.SetActive(m_IsDistanceShown);
        m_DistanceWord.SetActive(m_IsDistanceShown);
    }

    void OnTopDistance(object param)
	{
        m_ExpressionUI.GetComponent<ShowExpressionUI>().OnReady(1);
    }

    void InitPanel()
    {
        m_TouchCtrl.OperationInit();
        m_MoveFavorUI.gameObject.SetActive(false);
        // dataManager is fetched here, and OnDistanceUpdate and OnFavorComplete dereference it, so
        // those events must arrive after EnterUI has run InitPanel.
        dataManager = MineNix.DataManager.Instance().GetModule<BattleUnit>();
        m_StartPanel.GetComponent<MainCityStartPanel>().OnCityStartPanelInit();
        m_StartPanel.SetActive(true);
        m_GamePanel.SetActive(false);
        m_NewFriendUIObj.gameObject.SetActive(false);
        m_NewFitUI.gameObject.SetActive(false);
        // The temp panel's visibility follows the active game manager's Enabled flag.
        m_TempPanel.SetActive(ManagerLocator.ActiveGameManager.Enabled);
    }

    void HideFavorUI()
    {
        // Stops the timer before hiding the object.
        m_MoveFavorUI.OnStopFavorUI();
        m_MoveFavorUI.gameObject.SetActive(false);
    }

    IEnumerator WaitFitInit(float time)
    {
        // Waits the given seconds, 0.5 from OnChangeRole, before initialising the fit UI.
        yield return new WaitForSeconds(time);
        m_NewFitUI.FitInit();
    }
}
