/*
 * Drives the end-of-run results panel, with three entry points for a cleared run, a
 * record-breaking run and a failed run. Each entry point caches the data modules, sets the energy
 * text and sends a result message. It then resets which child sections are visible and starts a
 * chained animation: info, then love, then money, then the bullet-screen button, with the back
 * button following after a 0.3 second delay. A double-click on the trigger panel skips straight to
 * the final state. Start wires the buttons and a bullet-sent message, and OnDestroy removes the
 * same delegates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class SettlementImage : MonoBehaviour
{
    /// <summary>
    /// Result sections that the animation chain turns on one by one; every entry point first resets
    /// their visibility.
    /// </summary>
    public GameObject m_InfoObj;
    public GameObject m_LoveObj;
    public GameObject m_MoneyObj;
    public GameObject m_BackObj;

    public Button m_CloseBtn;

    public GameObject m_NewImage;
    public Text m_NowMoneyNum;
    public Text m_NowLoveNum;
    public Button m_AgainBtn;
    public Button m_BulletScreenBtn;
    public Text m_EnergyNum;

    /// <summary>
    /// Must carry a BulletScreenImage component, which OnBulletScreen fetches on each click.
    /// </summary>
    public GameObject m_SendPanel;

    /// <summary>
    /// Must carry a DoubleClickBtn whose click runs OnMsgoneStop to skip the animations.
    /// </summary>
    public GameObject m_TriggerPanel;

    /// <summary>
    /// Info, Love and RoleInfo are refreshed by every entry point; of the three, only Info is read
    /// in this class.
    /// </summary>
    private BattleUnit Info;

    private ChapterProgressManager Love;

    private PlayerController RoleInfo;

    // Use this for initialization
    void Start()
    {
        m_CloseBtn.onClick.AddListener(OnCloseBtn);
        m_AgainBtn.onClick.AddListener(OnAgainGameBtn);
        m_TriggerPanel.GetComponent<DoubleClickBtn>().ClickHandler.AddListener(OnMsgoneStop);
        // The same method group is removed in OnDestroy, so the manager stops calling this object
        // once it is destroyed.
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_SendBulletSuccess, OnUpdataBullet);
        m_BulletScreenBtn.onClick.AddListener(OnBulletScreen);
    }

    private void OnDestroy()
    {
        m_CloseBtn.onClick.RemoveListener(OnCloseBtn);
        m_AgainBtn.onClick.RemoveListener(OnAgainGameBtn);
        m_TriggerPanel.GetComponent<DoubleClickBtn>().ClickHandler.RemoveListener(OnMsgoneStop);
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_SendBulletSuccess, OnUpdataBullet);
        m_BulletScreenBtn.onClick.RemoveListener(OnBulletScreen);
    }

    //  距离游戏通关结束后调用用初始化数据
    public void SettlementInitData()
    {
        #region 广告

        // The ad is attempted only when the challenge total equals exactly this value. If
        // ShowReward reports false through isOn, LoadVideoTime is called instead.
        if (ManagerLocator.DataStore.GetModule<PlayerRecordService>().GetChallengesTotal() == 11)
        {
            bool isOn = false;
            ManagerBase<AdMgr>.Instance().ShowReward("YOUR_CHALLENGE_AD_SLOT_ID", out isOn);
            if (!isOn)
            {
                ManagerBase<AdMgr>.Instance().LoadVideoTime();
            }
        }

        #endregion

        // The object is activated before anything else, because Unity cannot start a coroutine on
        // an inactive object, and OnMoneyEnd later starts one.
        gameObject.SetActive(true);
        ManagerBase<TimeMgr>.Instance().OnGameOver();
        Info = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>();
        Love = ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>();
        RoleInfo = ManagerBase<DataManager>.Instance().GetModule<PlayerController>();
        m_EnergyNum.text = 5.ToString();
        TypedObjectPair topdisData = new TypedObjectPair(AchievementKind.distanceNum, (int)Info.MaxScale);
        // Unlike the other two paths, the cleared path reports through Event_BattleTask with the
        // distance kind.
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, topdisData);

        // Only the trigger panel starts visible here. InfoStart then turns the info section on,
        // and the chain reveals the rest, so back appears only after the delay or a skip.
        m_TriggerPanel.SetActive(true);
        m_InfoObj.SetActive(false);
        m_LoveObj.SetActive(false);
        m_MoneyObj.SetActive(false);
        m_BackObj.SetActive(false);
        m_BulletScreenBtn.gameObject.SetActive(false);
        InfoStart();
    }

    //  破纪录通关结束后调用用初始化数据
    public void OpenSettlement()
    {
        #region 广告

        if (ManagerLocator.DataStore.GetModule<PlayerRecordService>().GetChallengesTotal() == 33)
        {
            bool isOn = true;
            ManagerBase<AdMgr>.Instance().ShowReward("YOUR_CHALLENGE_AD_SLOT_ID", out isOn);
            if (!isOn)
            {
                ManagerBase<AdMgr>.Instance().LoadVideoTime();
            }
        }

        #endregion

        gameObject.SetActive(true);
        ManagerBase<TimeMgr>.Instance().OnGameOver();
        Info = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>();
        Love = ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>();
        RoleInfo = ManagerBase<DataManager>.Instance().GetModule<PlayerController>();
        m_EnergyNum.text = 1.ToString();
        TypedObjectPair topdisData = new TypedObjectPair(AchievementKind.recordNum, (int)Info.MaxScale);
        // The record path uses DispatchClientMessage with Event_Game_TopDis rather than
        // SendMessage.
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_TopDis, topdisData);

        m_TriggerPanel.SetActive(true);
        // Money and back are shown immediately on this path, so the back button is usable before
        // the chain finishes.
        m_InfoObj.SetActive(true);
        m_LoveObj.SetActive(false);
        m_MoneyObj.SetActive(true);
        m_BackObj.SetActive(true);
        m_BulletScreenBtn.gameObject.SetActive(false);
        InfoStart();
    }

    //  游戏失败结束后调用初始化数据
    public void OpenFailedSettlement()
    {
        #region 广告

        if (ManagerLocator.DataStore.GetModule<PlayerRecordService>().GetChallengesTotal() == -51)
        {
            bool isOn = false;
            ManagerBase<AdMgr>.Instance().ShowReward("YOUR_CHALLENGE_AD_SLOT_ID", out isOn);
            if (!isOn)
            {
                ManagerBase<AdMgr>.Instance().LoadVideoTime();
            }
        }

        #endregion

        gameObject.SetActive(true);
        // The failed path calls BeginShowSequence where the other two paths call OnGameOver.
        ManagerBase<TimeMgr>.Instance().BeginShowSequence();
        Info = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>();
        Love = ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>();
        RoleInfo = ManagerBase<DataManager>.Instance().GetModule<PlayerController>();
        m_EnergyNum.text = 1.ToString();
        TypedObjectPair topdisData = new TypedObjectPair(AchievementKind.breakRock, (int)Info.GetMaxScale());
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_GameOver, topdisData);

        // The trigger panel is off, so skipping is not possible on a failure. The bullet button is
        // visible from the start.
        m_TriggerPanel.SetActive(false);
        m_InfoObj.SetActive(true);
        m_LoveObj.SetActive(false);
        m_MoneyObj.SetActive(true);
        m_BackObj.SetActive(true);
        m_BulletScreenBtn.gameObject.SetActive(true);
        InfoStart();
    }


    #region  开始动画

    /// <summary>
    /// 开始动画
    /// </summary>
    private void InfoStart()
    {
        m_InfoObj.SetActive(true);
        // LoveStart is passed as the completion callback, which forms the chain info → love →
        // money → OnMoneyEnd.
        m_InfoObj.GetComponent<SettlementInfoImage>().InfoInit(LoveStart);
    }

    /// <summary>
    /// 爱心移动
    /// </summary>
    private void LoveStart()
    {
        // Hiding the trigger panel here means a double-click can only skip while the info stage is
        // running.
        m_TriggerPanel.SetActive(false);
        m_LoveObj.SetActive(true);
        m_LoveObj.GetComponent<SettlementLoveImage>().LoveInit(MoneyStart);
    }

    private void MoneyStart()
    {
        m_MoneyObj.SetActive(true);
        m_MoneyObj.GetComponent<SettlementMoneyImage>().MoneyInit(OnMoneyEnd);
    }

    /// <summary>
    /// 金币动画结束后显示弹幕按钮 延时显示返回按钮
    /// </summary>
    private void OnMoneyEnd()
    {
        m_BulletScreenBtn.gameObject.SetActive(true);
        // If a skip happens during this delay, StopAllCoroutines cancels it and OnMsgoneStop shows
        // back itself.
        StartCoroutine(CheckTimeStart(0.3f, OBShow));
    }

    #endregion

    #region 点击短按钮

    /// <summary>
    /// 直接运动到到终点处
    /// </summary>
    private void OnMsgoneStop()
    {
        // Only coroutines on this component are stopped. Each section's OnShowAll is relied on to
        // jump its own animation to its end state.
        StopAllCoroutines();
        m_InfoObj.GetComponent<SettlementInfoImage>().OnShowAll();
        m_LoveObj.GetComponent<SettlementLoveImage>().OnShowAll();
        m_MoneyObj.GetComponent<SettlementMoneyImage>().OnShowAll();
        m_BulletScreenBtn.gameObject.SetActive(true);
        m_BackObj.SetActive(true);
    }

    #endregion

    #region 显示按钮

    private void OBShow()
    {
        m_BackObj.SetActive(true);
    }

    #endregion

    /// <summary>
    /// 关闭按钮
    /// </summary>
    private void OnCloseBtn()
    {
        // Switches the game state first and then shows the white loading panel over the
        // transition.
        ManagerBase<ChangeState>.Instance().OnChangeState(GameState.SLGState);
        ManagerBase<UIManager>.Instance().ShowUI(PanelType.WhiteLoadPanel, null);
    }

    /// <summary>
    /// 再来一局按钮 针对燃料不足的状态做的优化 防止小概率出现的 多次点击闪退问题 41 新需求 燃料不足是无法继续游戏的
    /// </summary>
    private void OnAgainGameBtn()
    {
        // If the energy check fails, nothing happens at all: no loading panel and no restart
        // message.
        if (ManagerBase<DataManager>.Instance().GetModule<PlayerController>().HasEnergyToSpend(5))
        {
            ManagerBase<UIManager>.Instance().ShowUI(PanelType.WhiteLoadPanel, null);
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_AgainGame);
        }
    }

    #region 弹幕

    /// <summary>
    /// 弹幕按钮
    /// </summary>
    public void OnBulletScreen()
    {
        // OnBulletScreenHide is handed over as the callback that runs when playback ends.
        m_SendPanel.GetComponent<BulletScreenImage>().OnBulletScreenInit(OnBulletScreenHide);
    }

    /// <summary>
    /// 弹幕播放完毕之后隐藏出弹幕按钮
    /// </summary>
    private void OnBulletScreenHide()
    {
        m_BulletScreenBtn.gameObject.SetActive(false);
    }

    /// <summary>
    /// 发送弹幕成功后 扣除每日弹幕次数
    /// </summary>
    /// <param name="newObject"></param>
    private void OnUpdataBullet(object newObject)
    {
        // The payload is ignored, and each success event lowers the daily count by one.
        ManagerLocator.DataStore.GetModule<PlayerRecordService>().DecrementDailyBuller();
    }

    #endregion

    #region 倒计时

    /// <summary>
    /// 协程延时执行回调
    /// </summary>
    /// <param name="_time"></param>
    /// <param name="_end"></param>
    private IEnumerator CheckTimeStart(float _time, System.Action _end)
    {
        // WaitForSeconds uses scaled time, so a Time.timeScale of 0 would hold the callback back.
        yield return new WaitForSeconds(_time);
        _end();
    }

    #endregion
}
