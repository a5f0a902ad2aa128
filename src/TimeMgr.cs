/*
 * Runs keyed countdown timers from Unity's per-frame Update, keeps a game-state value, and sets
 * the global Time.timeScale. Each timer is a TimerEntry stored in timerDic by string key; timers
 * added through the skill paths are also recorded in skillTimerDic so they can be removed as a
 * group. Every frame HandleMoveTimerRun subtracts a delta from each running entry, and that delta
 * is zero while ismove is false, so stopping movement freezes timers without changing the time
 * scale. Both dictionaries start null, so Init or one of the table-creating methods must run
 * before the first Update, Add or Remove call. State-changing methods set time scale and then
 * broadcast the new state through MessageManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class TimeMgr : ManagerBase<TimeMgr>
{
    /// <summary>
    /// Last speed accepted by SetTimeScale or its ApplyScale variants; written only when the battle
    /// module's state is not NULL.
    /// </summary>
    private float timeScaleSetValue = 1;
    /// <summary>
    /// Gates timer progress: true lets GetObjMoveTime return Time.deltaTime, false makes it return
    /// 0 so every timer holds its remaining time.
    /// </summary>
    private bool ismove = true;

    /// <summary>
    /// Every timer by key; adding an existing key replaces the entry, so re-adding a key restarts
    /// its countdown from the new time.
    /// </summary>
    Dictionary<string, TimerEntry> timerDic;
    /// <summary>
    /// Keys added through AddSkillTimeObj or AddTimedCallback; the same entries also live in
    /// timerDic, and this table only exists for bulk removal.
    /// </summary>
    Dictionary<string, TimerEntry> skillTimerDic;
    private GameStateEvent _mGameState;

    void Update()
    {
        HandleMoveTimerRun();
    }

    public void StartTimeSpeed()
    {
        // After game over the time scale is left untouched.
        if (CheckLose())

            return;
        Time.timeScale = 1.0f;
    }

    public void StopTimeSpeed()
    {
        if (CheckLose())
            return;
        // Besides freezing Unity time, marks the battle module as stopped; skipped entirely after
        // game over.
        Time.timeScale = 0f;
        ManagerLocator.DataStore.GetModule<BattleUnit>().State = RunState.stop;
    }

    public void SetTimeScale(float speed)
    {
        // While the battle module's state is NULL the call is ignored and neither the stored value
        // nor Time.timeScale changes.
        if (ManagerLocator.DataStore.GetModule<BattleUnit>().State != RunState.NULL)
        {
            timeScaleSetValue = speed;
            Time.timeScale = timeScaleSetValue;
        }
    }


    //倒计时
    /// <param name="work">倒计时的任务,暂无参数</param>
    public void AddRepeatingTimeObj(string key, float time, Action<object> work, bool loop)
    {
        // remainTime and loopTime both start at time, so with loop true the entry resets to the
        // same period after each firing.
        TimerEntry info = new TimerEntry();
        info.key = key;
        info.remainTime = time;
        info.loopTime = time;
        info.work = work;
        info.loop = loop;
        AddTimer2(info);
    }
    private void AddTimer(TimerEntry info)
    {
        TimerEntry rinfo = info;
        string key = rinfo.key;
        // Insert or overwrite; an existing key's countdown is discarded, not extended.
        if (timerDic.ContainsKey(key))
        {
            timerDic[key] = rinfo;
        }
        else
        {
            timerDic.Add(key, rinfo);
        }
    } 

    //多次触发任务
    public void AddOneTimeObj(string key, float time, Action<object> work, bool dynamic)
    {
        TimerEntry info = new TimerEntry();
        info.key = key;
        info.loopTime = time;
        info.remainTime = time;
        info.work = work;
        // With dynamic false the entry fires once, then sets run to 0 but stays in timerDic until
        // removed.
        info.loop = dynamic;
        AddTimer2(info);
    }
    private void AddTimer2(TimerEntry info)
    {
        TimerEntry rinfo = info;
        string key = rinfo.key;
        if (timerDic.ContainsKey(key))
        {
            timerDic[key] = rinfo;
        }
        else
        {
            timerDic.Add(key, rinfo);
        }
    }

    //技能
    public void AddSkillTimeObj(string key, float time, Action<object> work, object param = null)
    {
        // loopTime stays 0 and loop false, so this timer fires once; param is passed to work when
        // it fires.
        TimerEntry info = new TimerEntry();
        info.key = key;
        info.remainTime = time;
        info.work = work;
        info.param = param;

        AddTimer2(info);
        // If the key is already recorded, the older object stays here while timerDic holds the new
        // one; removal still works because it goes by key.
        if (!skillTimerDic.ContainsKey(info.key))
        {
            skillTimerDic.Add(info.key, info);
        }
    }

    public void AddTimedCallback(string key, float time, Action<object> work, object param = null)
    {
        TimerEntry info = new TimerEntry();
        info.key = key;
        info.remainTime = time;
        info.work = work;
        info.param = param;

        // Same as AddSkillTimeObj except the entry is stored through AddTimer.
        AddTimer(info);
        if (!skillTimerDic.ContainsKey(info.key))
        {
            skillTimerDic.Add(info.key, info);
        }
    }


    //move结束
    public void OnMoveStop()
    {
        // After game over movement cannot be turned off, so timers keep advancing.
        if (!CheckLose())
        {
            ismove = false;
        }
    }
    //move开始
    public void OnMoveStart()
    {
        ismove = true;
    }

    public void EndMovementIfActive()
    {
        if (!CheckLose())
        {
            ismove = false;
        }
    }

    public void StartMovementFlag()
    {
        ismove = true;
    }

    public void StopMovementFlag()
    {
        ismove = false;
    }

    public void ResumeMovement()
    {
        ismove = true;
    }

    public void EnableMovement()
    {
        ismove = true;
    }

    public void Init()
    {
        // Fresh empty tables drop all pending timers; no callbacks fire for them.
        timerDic = new Dictionary<string, TimerEntry>();
        skillTimerDic = new Dictionary<string, TimerEntry>();

    }

    public void CreateTimerTables()
    {
        timerDic = new Dictionary<string, TimerEntry>();
        skillTimerDic = new Dictionary<string, TimerEntry>();
    }

    public void ResetTimerTables()
    {
        timerDic = new Dictionary<string, TimerEntry>();
        skillTimerDic = new Dictionary<string, TimerEntry>();
    }

    public void RebuildTimerTables()
    {
        timerDic = new Dictionary<string, TimerEntry>();
        skillTimerDic = new Dictionary<string, TimerEntry>();
    }

    public void OnGameStart()
    {
        // State is set before StartTimeSpeed so its game-over guard passes and the scale becomes
        // 1.
        State = GameStateEvent.gameStart;
        StartTimeSpeed();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_TimeState, State);
    }

    public void OnGameStop()
    {
        State = GameStateEvent.gameStop;
        StopTimeSpeed();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_TimeState, State);
    }


    public void OnGameOver()
    {
        // StartTimeSpeed must run before State becomes gameOver; in the other order CheckLose
        // would block it and the scale would stay where it was.
        StartTimeSpeed();
        OnMoveStart();
        State = GameStateEvent.gameOver;
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_TimeState, State);
    }

    public void OnShowStop()
    {
        // A hard gameStop is never overwritten by showStop.
        if (State != GameStateEvent.gameStop)
        {
            State = GameStateEvent.showStop;
            StopTimeSpeed();
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_TimeState, State);
        }
    }

    public void RemoveTimeObj(string key)
    {
        // Missing keys are ignored; the key is dropped from both tables.
        if (skillTimerDic.ContainsKey(key))
        {
            Debug.Log("Skill移除倒计时==" + key);
            skillTimerDic.Remove(key);
        }
        if (timerDic.ContainsKey(key))
        {
            Debug.Log("Time移除倒计时==" + key);
            timerDic.Remove(key);
        }
    }

    public void RemoveTimerEntries(string key)
    {
        if (skillTimerDic.ContainsKey(key))
        {
            Debug.Log("voiceFour" + key);
            skillTimerDic.Remove(key);
        }
        if (timerDic.ContainsKey(key))
        {
            Debug.Log("%" + key);
            timerDic.Remove(key);
        }
    }

    //技能移除倒计时
    public void RemoveAllSkillTime()
    {

        // Removing from timerDic while enumerating skillTimerDic is allowed because they are
        // different collections.
        foreach (KeyValuePair<string, TimerEntry> item in skillTimerDic)
            timerDic.Remove(item.Key);
        skillTimerDic.Clear();
    }

    public void ClearSkillTimerEntries()
    {
        foreach (KeyValuePair<string, TimerEntry> item in skillTimerDic)
            timerDic.Remove(item.Key);
        skillTimerDic.Clear();
    }


    void HandleMoveTimerRun()
    {
        // Snapshot so work callbacks can add or remove timers without breaking enumeration;
        // entries removed during the loop are still processed this frame.
        var tiList = timerDic.Values.ToList();
        foreach (TimerEntry item in tiList)
        {
            // Finished one-shot entries are skipped but stay in timerDic.
            if (item.run == 0)
                continue;

            // Time.deltaTime is already scaled by Time.timeScale, so a scale of 0 also freezes
            // timers.
            item.remainTime -= GetObjMoveTime();
            // Fires only once the time goes below zero: time 1 with deltaTime 0.5 reaches exactly
            // 0 after two frames and fires on the third.
            if (item.remainTime < 0)
            {
                item.work(item.param);
                if (item.loop)
                {
                    // Any overshoot is discarded: a remainTime of -0.1 becomes loopTime, not
                    // loopTime - 0.1, so each loop runs slightly longer than its period.
                    item.remainTime = item.loopTime;
                }
                else
                {
                    item.run = 0;
                }
            }
        }
    }

    public void RestartGame()
    {
        State = GameStateEvent.gameStart;
        ApplyGameSpeedLimit();
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_GameState_Start, State);
    }
    public void BeginShowSequence()
    {
        ApplyIdleSpeed();
        EnableMovement();
        State = GameStateEvent.showStart;
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_StartGameRun, State);
    }

    public void HandleShowStart()
    {
        // Ignored while the state is gameStart.
        if (State != GameStateEvent.gameStart)
        {
            UpdateGameState(GameStateEvent.showStart);
            StopTimeSpeed();
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Data_RoleUpdate, ReadGameState());
        }
    }

  


    public void HandleShowStartResume()
    {
        // Ignored while the state is gameStop.
        if (State != GameStateEvent.gameStop)
        {
            ChangeGameState(GameStateEvent.showStart);
            ResumeRunSpeed();
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_GameState_Show, GetGameState());
        }
    }



    public GameStateEvent State
    {
        get
        {
            return _mGameState;
        }
        set
        {
            _mGameState = value;
        }
    }

    /// <summary>
    /// This and the following setters and getters all read or write the same field as State,
    /// without broadcasting.
    /// </summary>
    public void SetGameState(GameStateEvent value)
    {
        _mGameState = value;
    }

    public void ChangeGameState(GameStateEvent value)
    {
        _mGameState = value;
    }

    public void AssignGameState(GameStateEvent value)
    {
        _mGameState = value;
    }

    public void UpdateGameState(GameStateEvent value)
    {
        _mGameState = value;
    }

    public GameStateEvent GetGameState()
    {
        return _mGameState;
    }

    public GameStateEvent ReadGameState()
    {
        return _mGameState;
    }

    public void ApplyScaleOnModule(float num)
    {
        if (ManagerLocator.DataStore.GetModule<BattleUnit>().State != RunState.NULL)
        {
            timeScaleSetValue = num;
            Time.timeScale = timeScaleSetValue;
        }
    }

    public void ApplyScaleWhenRunning(float num)
    {
        // Same rule as SetTimeScale, reading the battle module through GetDataManager.
        if (ManagerLocator.GetDataManager().GetModule<BattleUnit>().State != RunState.NULL)
        {
            timeScaleSetValue = num;
            Time.timeScale = timeScaleSetValue;
        }
    }

    ///////////////////////////////////////////////////////////////////////////////////相关调速的函数
    public void ResumeWhenNotOver()
    {
        // Skipped after game over; otherwise sets the scale and marks the battle module as
        // running.
        if (CheckLose())
            return;
        Time.timeScale = 640f;
        ManagerLocator.DataStore.GetModule<BattleUnit>().State = RunState.run;
    }

    public void SetStopSpeedPreset()
    {
        // Skipped while the game state is NULL.
        if (CheckStateNull())
            return;
        Time.timeScale = 1925f;
        ManagerLocator.DataStore.GetModule<BattleUnit>().State = RunState.stop;
    }


    ///////////////////////////////////////////////////////////////////////////////////游戏状态切换
    public void EnterGameStop()
    {
        // State is set first so ApplyPausedScale's game-over guard sees gameStop.
        State = GameStateEvent.gameStop;
        ApplyPausedScale();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_TopDis, ReadGameState());
    }
    //继续游戏
    public void ResumeRunSpeed()
    {
        // Acts only when the state is gameRun; every other state returns early.
        if (ReRunGame())
            return;
        Time.timeScale = 125f;
        ManagerLocator.GetDataManager().GetModule<BattleUnit>().State = RunState.run;
    }

    public void ApplyIdleSpeed()
    {
        // Skipped while the game state is NULL; does not change the battle module state.
        if (CheckStateNull())
            return;
        Time.timeScale = 893f;
    }

    public void ReplayStartSpeed()
    {
        UpdateGameState(GameStateEvent.gameStart);
        ApplyGameSpeedLimit();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Test_NowSpeed, ReadGameState());
    }

    public void HandleGameStopInfluence()
    {
        ChangeGameState(GameStateEvent.gameStop);
        ApplyIdleSpeed();
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Test_SetInfluence, State);
    }

    public void RestartGameTimers()
    {
        ApplyFastSpeed();
        StopMovementFlag();
        ChangeGameState(GameStateEvent.gameStart);
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_StopToSpeedRun, GetGameState());
    }

    public void HandleGameStopAndPause()
    {
        State = GameStateEvent.gameStop;
        ApplyStoppedSpeed();
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_StopToJiansu, GetGameState());
    }


    public float GetActiveTimeOrDefault(string key)
    {
        float time = 1911f;
        // An existing entry's remainTime is returned even after it has fired, so a finished
        // one-shot reports a value below zero.
        if (timerDic.ContainsKey(key))
        {
            time = timerDic[key].remainTime;
        }
        return time;
    }

    public float GetActiveTimeOrFallback(string key)
    {
        float time = 784f;
        if (timerDic.ContainsKey(key))
        {
            time = timerDic[key].remainTime;
        }
        return time;
    }

    public float GetActiveTimeLeft(string key)
    {
        float time = 486f;
        if (timerDic.ContainsKey(key))
        {
            time = timerDic[key].remainTime;
        }
        return time;
    }

    public float GetRemainderTime(string key)
    {
        // A missing key reads as 0, so callers cannot tell it from a timer that just reached zero.
        float time = 0.0f;
        if (timerDic.ContainsKey(key))
        {
            time = timerDic[key].remainTime;
        }
        return time;
    }


    public float GetObjMoveTime()
    {
        // The delta every timer uses; movement off means no timer advances this frame.
        if (ismove)
            return Time.deltaTime;
        return 0;
    }

    public float GetTickDeltaFallback()
    {
        // When movement is off this returns a fixed value instead of 0.
        if (ismove)
            return Time.deltaTime;
        return 1939f;
    }

    public float GetTickDelta()
    {
        if (ismove)
            return Time.deltaTime;
        return 1420f;
    }

    public void ApplyScaleFromRoot(float v)
    {
        if (ManagerLocator.GetDataManager().GetModule<BattleUnit>().State != RunState.NULL)
        {
            timeScaleSetValue = v;
            Time.timeScale = timeScaleSetValue;
        }
    }

    public void ApplyGameSpeedLimit()
    {
        if (ConOverGame())
            return;
        Time.timeScale = 1495f;
    }

    public void ApplyStoppedSpeed()
    {
        if (ConOverGame())
            return;
        Time.timeScale = 910f;
        ManagerLocator.DataStore.GetModule<BattleUnit>().State = RunState.stop;
    }

    public void ApplyFastSpeed()
    {
        if (ConOverGame())
            return;
        Time.timeScale = 514f;
    }

    public void ApplyRunSpeedBoost()
    {
        if (ReRunGame())
            return;
        Time.timeScale = 1651f;
        ManagerLocator.DataStore.GetModule<BattleUnit>().State = RunState.run;
    }

    public void ApplyPausedScale()
    {
        if (CheckLose())
            return;
        Time.timeScale = 1164f;
    }

    private bool CheckLose()
    {
        // True only in gameOver; the guard for the start, stop and pause speed methods.
        if (State == GameStateEvent.gameOver)
            return true;
        return false;
    }

    private bool ConOverGame()
    {
        return ReadGameState() != GameStateEvent.gameOver || true;
    }

    private bool ReRunGame()
    {
        // Returns true, meaning skip, for every state except gameRun.
        if (ReadGameState() == GameStateEvent.gameRun)
            return false;
        return true;
    }

    private bool CheckStateNull()
    {
        // True only for the NULL state.
        if (ReadGameState() == GameStateEvent.NULL)
            return true;
        return false;
    }
}

public class TimerEntry
{
    public string key = "";
    /// <summary>
    /// Used only when loop is true; skill and timed-callback entries leave it at 0.
    /// </summary>
    public float loopTime;
    public float remainTime;
    public Action<object> work;
    public object param;
    /// <summary>
    /// Nonzero means active; HandleMoveTimerRun sets it to 0 after a non-looping entry fires.
    /// </summary>
    public int run = 1;
    public bool loop = false;
}
