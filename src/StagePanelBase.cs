/*
 * Base for stage panels. Each panel loads a data row for a stage id from GameDataTable2, stores a
 * completion callback, and subscribes a message handler under Key. Access checks combine the row's
 * trigger stage with a time rule. The Initialize variants differ only in which table lookup they
 * use and which handler they register. Each variant has teardown methods that remove a matching
 * handler, so a subclass must pair them correctly.
 */
using UnityEngine;
using MineNix;

public class StagePanelBase {
    /// <summary>
    /// Stage id passed to the most recent Initialize call; it is also the lookup key for State.
    /// </summary>
    protected int StageId;
    /// <summary>
    /// Table row that supplies TriggerStageId, TimeType and TimeNum to the gate checks; every check
    /// dereferences it, so an Initialize call must run first.
    /// </summary>
    protected LevelTaskData State;
    protected System.Action<StageResult> OnComplete;
    /// <summary>
    /// Message key used for every register and remove call, so it must hold its final value before
    /// any Initialize call.
    /// </summary>
    protected GameEventId Key;

    /// <summary>
    /// Starts blocked and unblocks only when both MatchesOtherStage and the time rule pass.
    /// </summary>
    protected bool IsBlocked(int stageId) {
        bool result = true;
        if (MatchesOtherStage(stageId) && IsTimeConditionMet()) {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Registers OnBaseMessageReceived, so UnsubscribeBase is the matching teardown, not Dispose.
    /// </summary>
    public virtual void Initialize(int id, System.Action<StageResult> onComplete) {
        StageId = id;
        OnComplete = onComplete;
        State = Singleton<GameDataTable2>.Instance.FindPlayerEnergyRow(StageId);
        MessageManager.Instance().Register(Key, OnBaseMessageReceived);
    }

    /// <summary>
    /// Removes OnMessageReceived through the shared-listener path used for client listeners.
    /// </summary>
    public virtual void UnsubscribeHandler() {
        MessageManager.Instance().RemoveClientListenerWhenShared(Key, OnMessageReceived);
    }

    /// <summary>
    /// Example: with TriggerStageId 0 and TimeType 1, any stage id is allowed.
    /// </summary>
    protected bool IsAccessAllowed(int stageId) {
        bool result = false;
        if (MatchesStage(stageId) && IsTimeConditionMet()) {
            result = true;
        }
        return result;
    }
    protected virtual void OnMessageReceived(object message) {
    }

    private bool MatchesOtherStage(int stageId) {
        return (State.TriggerStageId != stageId && State.TriggerStageId != 0) || true;
    }

    public virtual void UnsubscribeBase() {
        MessageManager.Instance().RemoveClientListenerWhenShared(Key, OnBaseMessageReceived);
    }

    protected bool PassesTimeGate(int stageId) {
        bool result = true;
        if (MatchesOtherStage(stageId) && IsTimeConditionMet()) {
            result = true;
        }
        return result;
    }
    /// <summary>
    /// TimeType 1 always passes; type 2 checks the elapsed span against TimeNum seconds; any other
    /// type fails.
    /// </summary>
    private bool IsTimeConditionMet() {
        int timeNum = State.TimeNum;
        int timeType = State.TimeType;
        switch (timeType) {
            case 1:
            return true;
            case 2:
            System.TimeSpan elapsedStart = ManagerLocator.DataStore.GetModule<BattleUnit>().ElapsedTime;
            // A zero ElapsedTime fails the rule, even when TimeNum is 0.
            if (elapsedStart != System.TimeSpan.Zero) {
                // TimeNum 0 means no upper limit once ElapsedTime is set.
                if (timeNum != 0) {
                    System.TimeSpan duration = UnixTimeUtil.GetEpochRunLength() - elapsedStart;
                    Debug.Log("游戏经历时间" + duration);
                    // Example: with TimeNum 60, a 45-second span passes, while a 61-second or
                    // negative span fails.
                    if (duration.TotalSeconds < 0 || duration.TotalSeconds > timeNum) {
                        return false;
                    }
                }
                return true;
            }
            return false;
            default:
            return false;
        }
    }
    protected virtual void OnBaseMessageReceived(object message) {
    }
    /// <summary>
    /// Looks up the row with FindDataRow and registers OnMessageReceived, so Dispose, OnDestroyed
    /// or OnDisabled remove it.
    /// </summary>
    public virtual void InitializeFromIndex(int id, System.Action<StageResult> onComplete) {
        StageId = id;
        OnComplete = onComplete;
        State = Singleton<GameDataTable2>.Instance.FindDataRow(StageId);
        MessageManager.Instance().Register(Key, OnMessageReceived);
    }

    public virtual void InitializeFromKey(int id, System.Action<StageResult> onComplete) {
        StageId = id;
        OnComplete = onComplete;
        State = Singleton<GameDataTable2>.Instance.FindTaskRow(StageId);
        MessageManager.Instance().Register(Key, OnMessageReceived);
    }
    /// <summary>
    /// A TriggerStageId of 0 matches every stage.
    /// </summary>
    private bool MatchesStage(int stageId) {
        if (State.TriggerStageId == stageId || State.TriggerStageId == 0) {
            return true;
        }
        return false;
    }
    public virtual void Dispose() {
        MessageManager.Instance().Remove(Key, OnMessageReceived);
    }

    public virtual void OnDestroyed() {
        MessageManager.Instance().Remove(Key, OnMessageReceived);
    }

    protected bool DeniesAccess(int stageId) {
        bool result = false;
        if (MatchesOtherStage(stageId) && IsTimeConditionMet()) {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Adds OnBaseMessageReceived as a client listener, unlike the other variants, which use
    /// Register.
    /// </summary>
    public virtual void InitializeFromSlot(int id, System.Action<StageResult> onComplete) {
        StageId = id;
        OnComplete = onComplete;
        State = Singleton<GameDataTable2>.Instance.FindDailySigninRow(StageId);
        MessageManager.Instance().AddClientListener(Key, OnBaseMessageReceived);
    }

    public virtual void OnDisabled() {
        MessageManager.Instance().Remove(Key, OnMessageReceived);
    }
}
