/*
 * Drives a player's state cycle in three phases: a timed state skill, then a default phase that
 * drains stamina at a fixed interval, then a fatigue skill once stamina runs out. StateInit must
 * run first to subscribe the stamina-restore handler and fetch the stats modules. StartState
 * begins a cycle, and the completion callbacks DelayState and TiredFinish, handed to the skill
 * controller, advance it. Update polls three flags to count timers down and to publish progress
 * through one shared Reading. m_NowSkillId tracks the active skill so that each phase change can
 * remove it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using MineNix;

public class PlayerStateCtrl
:
MonoBehaviour
{
    //技能管理
    public SkillCtrl m_SkillCtrl;
    //角色
    public PlayerChildCtrl m_ChildCtrl;
    //配置管理
    public AbilityCtrl m_AbilityCtrl;
    //玩家当前体力
    private float m_NowPlayerDurable;
    //体力消耗间隔
    private float m_TimeSpend = 1f;
    //记录技能Id 便于最后结束技能
    private int m_NowSkillId;
    //记录状态Id 便于最后结束状态
    private int m_NowStateId;
    //当前状态体力上限
    private float m_PlayerStateDurable;
    //每次消耗的体力
    private float m_AllPlayerDurable;
    //状态技能总时长
    private float m_TimeTmp;
    //状态技能剩余时长
    private float m_TimeText;
    //疲劳总时长
    private float m_TiredTimeTmp;
    //疲劳剩余时长
    private float m_TiredTimeText;
    //记录上次消耗时间
    private float m_LastTime;
    //是否在消耗体力
    private bool m_LogoutType = false;
    //是否显示状态技能进度
    private bool m_IsOutTime;
    //是否处于疲劳
    private bool m_IsTouch;
    //章节进度管理
    private ChapterProgressManager tableMnger;
    //数据处理类
    private UnitStatsProvider codeAnalyzeMnger;

    /// <summary>
    /// Reused for every progress message. Count tags the phase (1 state skill, 2 stamina, 3
    /// fatigue) and Level carries the fraction, so both are rewritten before each send.
    /// </summary>
    private readonly Reading sendMessage = new Reading();

    void Update()
    {
        // True only after DelayState, which sets m_PlayerStateDurable before turning this on, so
        // the division below uses the state's maximum. Level is the share used up: 25 left of 100
        // gives 0.75.
        if (m_LogoutType == true)
        {
            sendMessage.Count = 2;
            sendMessage.Level = 1f - m_NowPlayerDurable / m_PlayerStateDurable;
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_RoleNowDurable, m_NowPlayerDurable);
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_StateProgress, sendMessage);
            //每隔一段时间 提交一次体力消耗
            if (Time.time - m_LastTime > m_TimeSpend)
            {
                // Moving the mark to the current time drains m_AllPlayerDurable once per interval
                // rather than once per frame; with m_TimeSpend 1, a frame 1.02 s after the last
                // drain triggers the next one.
                m_LastTime = Time.time;
                OnConsumeDurable(m_AllPlayerDurable);
                //体力不够 直接进入疲劳
                if (m_NowPlayerDurable <= 0f)
                {
                    // OnConsumeDurable clamps at zero, so this catches exhausted stamina.
                    // EnterTired turns m_LogoutType off, so it fires once.
                    EnterTired();
                }
            }
        }
        //显示状态技能进度
        if (m_IsOutTime == true)
        {
            ShowOutProgress();
        }

        //显示疲劳进度
        if (m_IsTouch == true)
        {
            TireOutProgress();
        }
    }

    /// <summary>
    /// state skill progress
    /// </summary>
    void ShowOutProgress()
    {
        // Counts down by frame time and clamps at zero so Level never goes negative. With
        // m_TimeTmp 10 and 4 s left, Level is 0.4, falling toward 0.
        m_TimeText -= Time.deltaTime;
        if (m_TimeText < 0f)
        {
            m_TimeText = 0;
        }
        sendMessage.Count = 1;
        sendMessage.Level = m_TimeText / m_TimeTmp;
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_StateProgress, sendMessage);
    }

    /// <summary>
    /// fatigue progress
    /// </summary>
    void TireOutProgress()
    {
        // Reports the elapsed share instead of the remaining one: with 8 s total and 2 s left,
        // Level is 0.75, rising toward 1.
        m_TiredTimeText -= Time.deltaTime;
        if (m_TiredTimeText < 0f)
        {
            m_TiredTimeText = 0;
        }
        sendMessage.Count = 3;
        sendMessage.Level = 1f - m_TiredTimeText / m_TiredTimeTmp;
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_StateProgress, sendMessage);
    }

    private void AddDurableFinish(object obj)
    {
        // The restore amount sums the event's EffectNum, the stamina base for the current state
        // and the ability bonus, then clamps to the state maximum. For example, 20 + 5 + 0 added
        // to 90 of 100 gives 115, stored as 100.
        WorkItem activityRoleData = (WorkItem)obj;
        var abExtraTime = m_AbilityCtrl.GJLDKHFCAHL.NNEJDJCIGLJ;
        var setTime = activityRoleData.Entry.EffectNum + codeAnalyzeMnger.GetStaminaBaseOrZero(m_NowStateId) + abExtraTime;
        m_NowPlayerDurable += setTime;
        Debug.Log("增加体力=" + setTime);
        if (m_NowPlayerDurable > m_PlayerStateDurable)
        {
            m_NowPlayerDurable = m_PlayerStateDurable;
        }
    }

    public void StateInit()
    {
        // OnDestroy removes this handler. codeAnalyzeMnger must be set here before StartState or
        // AddDurableFinish use it.
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Skill_AddDurableNum, AddDurableFinish);
        codeAnalyzeMnger = ManagerLocator.DataStore.GetModule<UnitStatsProvider>();
        tableMnger = ManagerLocator.DataStore.GetModule<ChapterProgressManager>();
        // Zero means no active skill, so the first StartState removes nothing.
        m_NowSkillId = 0;
    }

    /// <summary>
    /// commit durable
    /// </summary>
    /// <param name="value"></param>
    public void OnConsumeDurable(float value)
    {
        m_NowPlayerDurable -= value;
        if (m_NowPlayerDurable < 0f)
        {
            m_NowPlayerDurable = 0f;
        }
    }

    public void StartState(int id)
    {
        // Clearing first removes the previous state's skill while m_NowSkillId still holds it, and
        // stops stamina drain from an earlier cycle.
        OnStopAllState();
        Debug.Log("开始状态，服装ID=" + id);
        m_NowStateId = id;
        var currentId = Singleton<ConfigTable10>.Instance.GetRecordById(id).NHEPACKLJNA;
        var extraTime = codeAnalyzeMnger.GetManaOrZero(m_NowStateId);
        Debug.Log("额外增加时间=" + extraTime);
        // Turns the fatigue display off and the state-skill countdown on. DelayState is passed as
        // the skill's completion callback.
        m_IsTouch = false;
        m_IsOutTime = true;
        OnFreedSkill(currentId, () =>
        {
            DelayState();
        }, extraTime);
        // The countdown total is the longest duration in the skill's group plus the same extra
        // time given to the skill controller, for example 7 + 3 = 10 s.
        m_TimeTmp = GetStateSkillTime(currentId) + extraTime;
        m_TimeText = m_TimeTmp;
    }

    /// <summary>
    /// freed state skill
    /// </summary>
    /// <param name="currentId"></param>
    /// <param name="action"></param>
    /// <param name="des"></param>
    private void OnFreedSkill(int currentId, Action action, int des = 0)
    {
        // Stored so that OnStopState can later remove this skill and the skills it freed.
        m_NowSkillId = currentId;
        m_SkillCtrl.OnFreedSkill(m_NowSkillId, EventCategory.state, des, action);
    }

    /// <summary>
    /// 状态技能结束后 进入默认状态 开始消耗体力
    /// </summary>
    private void DelayState()
    {
        m_IsOutTime = false;
        // Removes the state skill before the default skill replaces it in m_NowSkillId.
        OnStopState();
        var currentId = Singleton<ConfigTable10>.Instance.GetRecordById(m_NowStateId).EBCCJEKCNJE;
        OnFreedSkill(currentId, null, 0);
        // Stamina starts full: the current value and the maximum both take GetStateDurable, and
        // the character supplies the per-interval cost.
        m_NowPlayerDurable = GetStateDurable(m_NowStateId);
        m_PlayerStateDurable = m_NowPlayerDurable;
        m_AllPlayerDurable = m_ChildCtrl.GetAllDurable();
        Debug.Log("进入默认状态，总耐力=" + m_AllPlayerDurable);
        // Restarting the mark here gives a full interval before the first drain.
        m_LastTime = Time.time;
        m_LogoutType = true;
    }

    /// <summary>
    /// state durable
    /// </summary>
    /// <returns></returns>
    private float GetStateDurable(int id)
    {
        // The int cast truncates the config value before the armor bonus is added: 80.7 and 20
        // give 100.
        int baseDurable = (int)Singleton<EntryTable2>.Instance.FindEntryAbility(id).MHMBEGHOAFC;
        int extraDurable = codeAnalyzeMnger.GetArmorBase(id);
        return baseDurable + extraDurable;
    }

    /// <summary>
    /// longest skill time of the group
    /// </summary>
    /// <returns></returns>
    private float GetStateSkillTime(int id)
    {
        // Keeps the maximum ContinuedTime over the group. Durations 3, 7 and 5 give 7, and an
        // empty group gives 0.
        float extraTime = 0;
        foreach (var tmpId in Singleton<ConfigStore>.Instance.GetSkillEntry(id).CLDJANAFKDJ)
        {
            var idTmp = Singleton<ConfigTable12>.Instance.ReadRecordById(tmpId);
            if (extraTime < idTmp.ContinuedTime)
            {
                extraTime = idTmp.ContinuedTime;
            }
        }
        return extraTime;
    }

    void EnterTired()
    {
        // Removes the default skill and stops the drain before the fatigue skill is freed, so no
        // stamina is consumed during fatigue.
        OnStopState();
        Debug.Log("进入疲劳状态");
        m_LogoutType = false;
        var currentId = Singleton<ConfigTable10>.Instance.GetRecordById(m_NowStateId).OOBKFDNJFFP;
        ManagerLocator.VoiceManagerAccess.ShowShort(1010);
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_StartFatigue, true);
        var extraTime = codeAnalyzeMnger.GetAttackOrZero(m_NowStateId);

        // Uses the same longest-duration rule as the state skill, plus an extra time from the
        // stats module.
        m_TiredTimeTmp = GetStateSkillTime(currentId) + extraTime;
        m_TiredTimeText = m_TiredTimeTmp;
        m_IsTouch = true;
        OnFreedSkill(currentId, () =>
        {
            TiredFinish();
        }, extraTime);
    }

    /// <summary>
    /// fatigue skill call back
    /// </summary>
    void TiredFinish()
    {
        // Ends the fatigue countdown and applies fatigue damage through the character using the
        // ability value. It then sends false, closing the fatigue that EnterTired opened with
        // true.
        m_IsTouch = false;
        var isTouch = m_ChildCtrl.m_AbilityCtrl.NCEINDPONHJ;
        m_ChildCtrl.OnHurt(isTouch, EffectKind.fatigue);
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_StartFatigue, false);
    }

    void OnDestroy()
    {
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Skill_AddDurableNum, AddDurableFinish);
    }

    public void OnStopAllState()
    {
        // Removes the active skill and zeroes stamina and ids. m_IsOutTime and m_IsTouch are left
        // alone; StartState sets them itself.
        OnStopState();
        m_LogoutType = false;
        m_NowPlayerDurable = 0f;
        m_AllPlayerDurable = 0f;
        m_NowStateId = 0;
        m_NowSkillId = 0;
    }

    /// <summary>
    /// stop current skill
    /// </summary>
    private void OnStopState()
    {
        Debug.Log("m_NowSkillId=" + m_NowSkillId);
        // Zero marks no active skill, as after StateInit or OnStopAllState.
        if (m_NowSkillId != 0)
        {
            Debug.Log("停止技能=" + m_NowSkillId);
            RemoveStateSkill(m_NowSkillId);
        }
    }

    /// <summary>
    /// remove state skill and its freed skills
    /// </summary>
    /// <param name="id"></param>
    private void RemoveStateSkill(int id)
    {
        Debug.Log("移除状态技能=" + id);
        // Besides the skill itself, removes every non-zero FreedSkillId listed by the entries in
        // its group.
        m_SkillCtrl.RemoveOneSkill(EventCategory.state, id);
        foreach (var tmpId in Singleton<ConfigStore>.Instance.GetSkillEntry(id).CLDJANAFKDJ)
        {
            var accelerTmp = Singleton<ConfigTable12>.Instance.ReadRecordById(tmpId).FreedSkillId;
            if (accelerTmp != 0)
            {
                m_SkillCtrl.RemoveOneSkill(EventCategory.state, accelerTmp);
            }
        }
    }
}
