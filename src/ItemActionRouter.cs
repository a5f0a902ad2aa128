/*
 * Routes callback payloads of type object to one of three kinds of handler. WorkItem handlers
 * either pass the item straight to OnComplete, or first log a label with the item's Tracker, ask
 * the TimeMgr singleton to drop what is stored under the key Tracker+Priority+Version (through
 * RemoveTimerEntries or RemoveTimeObj), and then hand the same payload to a Relay method.
 * GameObject handlers call OnTargetAction with the SceneItem field, not with the target, and then
 * call one method on the target's ScenesItemBase component. The rest take any payload and do
 * nothing. Every handler is virtual, so overriding a shared Relay method changes every handler
 * that forwards to it.
 */
using UnityEngine;
using MineNix;


/// <summary>
/// Nothing in the class assigns the three public fields, so a caller must set OnComplete before any
/// WorkItem handler runs and OnTargetAction before any GameObject handler runs; invoking an
/// unassigned delegate throws NullReferenceException.
/// </summary>
public class ItemActionRouter
{
    /// <summary>
    /// Every GameObject handler passes this to OnTargetAction; the GameObject that arrived as data
    /// is never given to that callback.
    /// </summary>
    public SkillEffectAction SceneItem;
    /// <summary>
    /// Last step of every WorkItem path, including those that first clear a TimeMgr key; it
    /// receives the payload after the cast to WorkItem.
    /// </summary>
    public System.Action<object> OnComplete;
    /// <summary>
    /// Invoked before the ScenesItemBase call in each GameObject handler, so its listeners run even
    /// when the component step afterwards throws.
    /// </summary>
    public System.Action<object> OnTargetAction;

    /// <summary>
    /// The cast is the only check on data: a payload that is not a WorkItem throws
    /// InvalidCastException here, before OnComplete is reached. RelayTwo through RelayEighteen have
    /// this same body.
    /// </summary>
    public virtual void RelayOne(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    /// <summary>
    /// Shares RelaySix with TrackNodeAndRelay, so an override of RelaySix changes what both do
    /// after their TimeMgr call.
    /// </summary>
    public virtual void TrackInfoAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("info" + item.Tracker);
        // The key is built by concatenating Tracker, then Priority, then Version, in that order.
        // It must match the key the timer was registered under, or the removal finds nothing. Tracker
        // goes in by name, as SkillCtrl registers it: "state" with Priority 3 and Version 2 gives
        // "state32". Different fields can run together into the same key, for example Priority 32
        // with Version 1 and Priority 3 with Version 21.
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        // The removal is requested before the relay, so when OnComplete runs TimeMgr has already
        // been asked to clear this key; swapping these two lines would let listeners react before
        // that request is made.
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelaySix(data);
    }


    public virtual void RelayTwo(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    /// <summary>
    /// Accepts any payload, including null, and ignores it; NoOpTwo through NoOpFifteen are the
    /// same.
    /// </summary>
    public virtual void NoOpOne(object data)
    {
    }


    /// <summary>
    /// data must be a GameObject or the cast throws InvalidCastException. If the target has no
    /// ScenesItemBase, the call on the GetComponent result fails, but only after OnTargetAction has
    /// already run. InvokeTargetThenIdleB has the same body.
    /// </summary>
    public virtual void InvokeTargetThenIdleA(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportWaitDeath();
    }


    public virtual void RelayThree(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    /// <summary>
    /// Same steps as InvokeTargetThenJahilB and InvokeTargetThenJahilC: callback with SceneItem,
    /// then ReportRoleJump on the target's component.
    /// </summary>
    public virtual void InvokeTargetThenJahilA(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportRoleJump();
    }


    /// <summary>
    /// Uses RemoveTimeObj rather than RemoveTimerEntries. Every Remove…TimeAndRelay handler here,
    /// and OnVerified, calls RemoveTimeObj, while every Track… handler calls RemoveTimerEntries,
    /// each with the same key format.
    /// </summary>
    public virtual void RemoveLeftUpTimeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("LeftUp" + item.Tracker);
        // Numbers are not padded: Priority 0 with Version 5 appends "05", while Priority 10 with
        // Version 5 appends "105" after the tracker name.
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        RelayThirteen(data);
    }


    public virtual void RemoveSharedImageTimeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("SharedImg_{0}.png" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        // RelayFourteen is shared with TrackFriendAbilityListAndRelay, TrackTypeAndRelay and
        // TrackLimitSpeedAndRelay, which clear their key through RemoveTimerEntries instead.
        RelayFourteen(data);
    }


    /// <summary>
    /// Forwards to RelaySeven, the same relay RemoveTableErrorTimeAndRelay uses; both clear their
    /// key through RemoveTimeObj.
    /// </summary>
    public virtual void RemoveBackpackPanelTimeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("UILayer/BackpackPanel" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        RelaySeven(data);
    }


    /// <summary>
    /// One of three handlers ending in RelayNine, with TrackProgressionFailAndRelay and
    /// TrackStoneEffectAndRelay.
    /// </summary>
    public virtual void TrackFallDeathAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("掉落死亡" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelayNine(data);
    }


    /// <summary>
    /// Reached from RemoveRoleSkinTimeAndRelay and OnVerified, each after requesting RemoveTimeObj
    /// for the item's key.
    /// </summary>
    public virtual void RelayFour(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    public virtual void InvokeTargetThenJahilB(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportRoleJump();
    }


    /// <summary>
    /// Ends in RelaySeventeen, as do TrackIdCardAndRelay and TrackAlbumAndRelay.
    /// </summary>
    public virtual void TrackHeightAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("height" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelaySeventeen(data);
    }


    /// <summary>
    /// Same body as InvokeTargetThenMkeoB.
    /// </summary>
    public virtual void InvokeTargetThenMkeoA(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().NotifyServerListRequest();
    }


    public virtual void NoOpTwo(object data)
    {
    }


    /// <summary>
    /// A null data casts to GameObject without error, so OnTargetAction still runs and the
    /// GetComponent call on the null target then throws NullReferenceException.
    /// </summary>
    public virtual void InvokeTargetThenIpeo(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportJumpAchievement();
    }


    public virtual void NoOpThree(object data)
    {
    }


    public virtual void InvokeTargetThenIdleB(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportWaitDeath();
    }


    public virtual void NoOpFour(object data)
    {
    }


    /// <summary>
    /// Apart from the log label, identical to OnVerified: RemoveTimeObj for the item's key, then
    /// RelayFour.
    /// </summary>
    public virtual void RemoveRoleSkinTimeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("Role/Skin/" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        RelayFour(data);
    }


    public virtual void RelayFive(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    /// <summary>
    /// Calls NotifyStatusUpdate on the target's component only after OnTargetAction has returned.
    /// </summary>
    public virtual void InvokeTargetThenFcdo(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().NotifyStatusUpdate();
    }


    /// <summary>
    /// Second handler feeding RelaySeven, alongside RemoveBackpackPanelTimeAndRelay.
    /// </summary>
    public virtual void RemoveTableErrorTimeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("读表有问题，已有id" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        RelaySeven(data);
    }


    /// <summary>
    /// Same body as InvokeTargetThenSelfDeadB; listeners of OnTargetAction receive SceneItem before
    /// the target's SelfDead is called.
    /// </summary>
    public virtual void InvokeTargetThenSelfDeadA(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().SelfDead();
    }


    public virtual void NoOpFive(object data)
    {
    }


    /// <summary>
    /// Called from TrackInfoAndRelay and TrackNodeAndRelay.
    /// </summary>
    public virtual void RelaySix(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    /// <summary>
    /// Called from RemoveBackpackPanelTimeAndRelay and RemoveTableErrorTimeAndRelay.
    /// </summary>
    public virtual void RelaySeven(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    /// <summary>
    /// Same steps as TrackHeightAndRelay apart from the log label, both ending in RelaySeventeen.
    /// </summary>
    public virtual void TrackIdCardAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("idcard" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelaySeventeen(data);
    }


    public virtual void NoOpSix(object data)
    {
    }


    public virtual void NoOpSeven(object data)
    {
    }


    public virtual void RelayEight(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    /// <summary>
    /// Called from TrackFallDeathAndRelay, TrackProgressionFailAndRelay and
    /// TrackStoneEffectAndRelay, each after RemoveTimerEntries.
    /// </summary>
    public virtual void RelayNine(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    public virtual void NoOpEight(object data)
    {
    }


    /// <summary>
    /// Same steps as TrackInfoAndRelay apart from the log label.
    /// </summary>
    public virtual void TrackNodeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("node" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelaySix(data);
    }


    public virtual void RelayTen(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    /// <summary>
    /// Same body as InvokeTargetThenAlobB.
    /// </summary>
    public virtual void InvokeTargetThenAlobA(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportBuildAndVideo();
    }


    /// <summary>
    /// Forwards to RelayFourteen after RemoveTimerEntries for the item's key.
    /// </summary>
    public virtual void TrackFriendAbilityListAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("friendAbilityList" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelayFourteen(data);
    }


    public virtual void NoOpNine(object data)
    {
    }


    public virtual void NoOpTen(object data)
    {
    }


    /// <summary>
    /// Same body as InvokeTargetThenOpcgB.
    /// </summary>
    public virtual void InvokeTargetThenOpcgA(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().NotifyRoleStateChange();
    }


    /// <summary>
    /// The only handler here that forwards to RelayTwo.
    /// </summary>
    public virtual void RemoveFriendItemTimeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("friendItem" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        RelayTwo(data);
    }


    /// <summary>
    /// The only handler here that forwards to RelayTwelve.
    /// </summary>
    public virtual void TrackTaskStagePanelAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("UILayer/TaskStagePanel" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelayTwelve(data);
    }


    public virtual void RelayEleven(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    public virtual void InvokeTargetThenAlobB(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportBuildAndVideo();
    }


    public virtual void RelayTwelve(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    public virtual void NoOpEleven(object data)
    {
    }


    public virtual void InvokeTargetThenJahilC(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportRoleJump();
    }


    public virtual void RelayThirteen(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    public virtual void InvokeTargetThenMkeoB(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().NotifyServerListRequest();
    }


    /// <summary>
    /// Shares RelayFifteen with RemoveBaseTypeTimeAndRelay even though that handler clears its key
    /// through RemoveTimeObj instead.
    /// </summary>
    public virtual void TrackEquipListAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("equipList" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelayFifteen(data);
    }


    public virtual void RemoveBaseTypeTimeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("base移除类型===" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        RelayFifteen(data);
    }


    public virtual void RelayFourteen(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    public virtual void RelayFifteen(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    public virtual void InvokeTargetThenOpcgB(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().NotifyRoleStateChange();
    }


    public virtual void NoOpTwelve(object data)
    {
    }


    /// <summary>
    /// The only handler here that forwards to RelayTen.
    /// </summary>
    public virtual void RemoveTriggerTypeTimeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("triggerType" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        RelayTen(data);
    }


    public virtual void TrackAlbumAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("获取相册" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelaySeventeen(data);
    }


    public virtual void RelaySixteen(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    /// <summary>
    /// Performs no check of its own: it logs, requests RemoveTimeObj for the item's key and
    /// forwards to RelayFour, the same steps as RemoveRoleSkinTimeAndRelay.
    /// </summary>
    public virtual void OnVerified(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("GameAnalytics/Settings" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        RelayFour(data);
    }


    /// <summary>
    /// Forwards to RelayFourteen after RemoveTimerEntries for the item's key.
    /// </summary>
    public virtual void TrackTypeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("type" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelayFourteen(data);
    }


    public virtual void NoOpThirteen(object data)
    {
    }


    public virtual void NoOpFourteen(object data)
    {
    }


    /// <summary>
    /// The log text is fixed; nothing here examines progression values. The handler only logs,
    /// clears entries under the key and forwards to RelayNine.
    /// </summary>
    public virtual void TrackProgressionFailAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("Validation fail - progression event: 03 found but 01+02 are invalid. Progression must be set as either 01, 01+02 or 01+02+03." + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelayNine(data);
    }


    public virtual void RelaySeventeen(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    /// <summary>
    /// InvokeTargetThenEhpnoA through InvokeTargetThenEhpnoD share this body.
    /// </summary>
    public virtual void InvokeTargetThenEhpnoA(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportRoleChange();
    }


    /// <summary>
    /// Calls ReportRoleDeath on the target's component after OnTargetAction.
    /// </summary>
    public virtual void InvokeTargetThenGbemj(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportRoleDeath();
    }


    /// <summary>
    /// Calls ReportAbilityAndPhoto on the target's component after OnTargetAction.
    /// </summary>
    public virtual void InvokeTargetThenDeabg(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportAbilityAndPhoto();
    }


    public virtual void InvokeTargetThenEhpnoB(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportRoleChange();
    }


    public virtual void InvokeTargetThenSelfDeadB(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().SelfDead();
    }


    public virtual void InvokeTargetThenEhpnoC(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportRoleChange();
    }


    public virtual void InvokeTargetThenEhpnoD(object data)
    {
        GameObject target = ((GameObject)data);
        OnTargetAction(SceneItem);
        target.GetComponent<ScenesItemBase>().ReportRoleChange();
    }


    /// <summary>
    /// The fourth handler forwarding to RelayFourteen.
    /// </summary>
    public virtual void TrackLimitSpeedAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("limitSpeed" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelayFourteen(data);
    }


    /// <summary>
    /// Ends in RelayNine, like TrackFallDeathAndRelay.
    /// </summary>
    public virtual void TrackStoneEffectAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("GamePrefab/ResEffect/stone-boomboom3" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimerEntries(timerKey);
        RelayNine(data);
    }


    /// <summary>
    /// The only handler here that forwards to RelayThree.
    /// </summary>
    public virtual void RemoveStatusSkillTimeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("移除状态技能=" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        RelayThree(data);
    }


    public virtual void RelayEighteen(object data)
    {
        WorkItem item = ((WorkItem)data);
        OnComplete(item);
    }


    public virtual void NoOpFifteen(object data)
    {
    }


    /// <summary>
    /// The only handler here that forwards to RelaySixteen.
    /// </summary>
    public virtual void RemoveVoiceSoundTimeAndRelay(object data)
    {
        WorkItem item = ((WorkItem)data);
        Debug.Log("Voice/Sound/" + item.Tracker);
        string timerKey = item.Tracker.ToString() + item.Priority + item.Version;
        ManagerBase<TimeMgr>.Instance().RemoveTimeObj(timerKey);
        RelaySixteen(data);
    }
}
