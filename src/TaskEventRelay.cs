/*
 * Turns incoming handler calls into game messages and then hands control to ItemActionRouter. Most
 * handlers fill a new MessagePayload with either a fixed amount or the FIDIDLJNKIP value of the
 * argument's WorkItem Entry. They send it through the MessageManager singleton by SendMessage or
 * DispatchClientMessage, then call a base relay or NoOp method with the same argument. The
 * remaining handlers only forward to a differently named base method. Every base call is
 * non-virtual, so it reaches the ItemActionRouter version and skips any override declared in this
 * class.
 */
using UnityEngine;

/// <summary>
/// Every handler takes its argument as object. Those that read it cast it to WorkItem, so any other
/// type throws InvalidCastException and null throws NullReferenceException on item.Entry, in both
/// cases before any message is sent.
/// </summary>
public class TaskEventRelay : ItemActionRouter
{
    /// <summary>
    /// Sends Event_Game_Hinder with IsActive true and a fixed Amount of 165; the argument is used
    /// only to pass it on to RelayNine.
    /// </summary>
    public virtual void OnSkillBeginActivated(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = 165f;
        // The message goes out before the base relay, so if sending throws, RelayNine is never
        // reached.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Hinder, payload);
        base.RelayNine(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Adds nothing of its own; the argument goes straight to the base TrackTypeAndRelay.
    /// </summary>
    public virtual void ForwardStageStart(object FPOOLLBKNNJ)
    {
        base.TrackTypeAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnStateResetNotified(object FPOOLLBKNNJ)
    {
        // The cast runs before the payload is built, so a wrong argument type fails without
        // sending Event_Game_ShowNextLevelScore.
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        // Amount is read from the WorkItem's Entry at send time; for example, an Entry whose
        // FIDIDLJNKIP is 3 yields a payload with Amount 3 and IsActive false.
        payload.Amount = item.Entry.FIDIDLJNKIP;
        // DispatchClientMessage is a separate MessageManager entry point from SendMessage, and
        // each handler here is fixed to one of the two.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_ShowNextLevelScore, payload);
        base.NoOpThirteen(FPOOLLBKNNJ);
    }
    public virtual void ForwardStageStop(object FPOOLLBKNNJ)
    {
        base.RemoveLeftUpTimeAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnBoostDeactivated(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = 1257f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Task_CollectGold, payload);
        base.RelayEleven(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Sends Net_ServerList with IsActive true and the entry's FIDIDLJNKIP as Amount, then
    /// continues in base NoOpTwo.
    /// </summary>
    public virtual void OnServerListRequested(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Net_ServerList, payload);
        base.NoOpTwo(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Any virtual call to RemoveStatusSkillTimeAndRelay on this class ends up in the base
    /// TrackFriendAbilityListAndRelay instead.
    /// </summary>
    public override void RemoveStatusSkillTimeAndRelay(object FPOOLLBKNNJ)
    {
        base.TrackFriendAbilityListAndRelay(FPOOLLBKNNJ);
    }
    /// <summary>
    /// As an override, this runs whenever NoOpEleven is invoked on a TaskEventRelay. It sends
    /// Event_Game_NowKeyCount, then continues in base NoOpThree rather than base NoOpEleven.
    /// </summary>
    public override void NoOpEleven(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_NowKeyCount, payload);
        base.NoOpThree(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Sends Net_ServerListFinish by SendMessage and then still runs base NoOpSeven, extending the
    /// base behavior. OnServerListEnded sends the same id through DispatchClientMessage with
    /// IsActive false and a fixed 1280.
    /// </summary>
    public override void NoOpSeven(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Net_ServerListFinish, payload);
        base.NoOpSeven(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Fixed-amount handler that sends Event_Task_MissRock with IsActive true and Amount 1267.
    /// OnRockBroken and OnGameStateProgressed have the same shape and also end in base RelayEight.
    /// </summary>
    public virtual void OnRockMissed(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = 1267f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Task_MissRock, payload);
        base.RelayEight(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Shares Event_Game_GotoHeaven with OnHeavenReached, but uses DispatchClientMessage and
    /// continues in base NoOpThree instead of NoOpNine.
    /// </summary>
    public virtual void OnHeavenEntered(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_GotoHeaven, payload);
        base.NoOpThree(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Override of NoOpSix that sends SceneItem_Sand_AddSpeed and then passes to base NoOpOne.
    /// Handlers that call base.NoOpSix bypass this message.
    /// </summary>
    public override void NoOpSix(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.SceneItem_Sand_AddSpeed, payload);
        base.NoOpOne(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Sends Skill_AbsorGold with IsActive true and the entry amount, then keeps the base NoOpTen
    /// behavior. RelayFifteen sends the same id with IsActive false and Amount 0.
    /// </summary>
    public override void NoOpTen(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Skill_AbsorGold, payload);
        base.NoOpTen(FPOOLLBKNNJ);
    }
    public virtual void OnRoleControlUpdated(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_RoleCtrlUpdate, payload);
        base.NoOpThree(FPOOLLBKNNJ);
    }
    public virtual void ForwardLevelEnd(object FPOOLLBKNNJ)
    {
        base.TrackInfoAndRelay(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Same shape as OnRockMissed, but with IsActive false and Amount 399 for Event_Task_BreakRock.
    /// </summary>
    public virtual void OnRockBroken(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = 399f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Task_BreakRock, payload);
        base.RelayEight(FPOOLLBKNNJ);
    }
    /// <summary>
    /// ForwardRoundStart, ForwardRetry and the RemoveFriendItemTimeAndRelay override all end in
    /// base TrackAlbumAndRelay.
    /// </summary>
    public virtual void ForwardRoundStart(object FPOOLLBKNNJ)
    {
        base.TrackAlbumAndRelay(FPOOLLBKNNJ);
    }
    /// <summary>
    /// OnGamePanelEnded sends the same SLG_GamePanelStart id. The two payloads differ only in
    /// IsActive, which is true here and false there.
    /// </summary>
    public virtual void OnGamePanelStarted(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.SLG_GamePanelStart, payload);
        base.NoOpThree(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Sends Event_Karsa_Head_StartPush by SendMessage with IsActive false and Amount 1387.
    /// OnFlagSetWithSpeed sends the same id by DispatchClientMessage with IsActive true and Amount
    /// 1109.
    /// </summary>
    public virtual void OnLandingSpeedReset(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = 1387f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Karsa_Head_StartPush, payload);
        base.RelaySeventeen(FPOOLLBKNNJ);
    }
    public virtual void OnServerListEnded(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = 1280f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Net_ServerListFinish, payload);
        base.RelayThirteen(FPOOLLBKNNJ);
    }
    /// <summary>
    /// ForwardPause, ForwardInit and the RemoveStatusSkillTimeAndRelay override all land in base
    /// TrackFriendAbilityListAndRelay.
    /// </summary>
    public virtual void ForwardPause(object FPOOLLBKNNJ)
    {
        base.TrackFriendAbilityListAndRelay(FPOOLLBKNNJ);
    }
    /// <summary>
    /// ForwardResume, ForwardNotify and ForwardRestore all land in base TrackLimitSpeedAndRelay.
    /// </summary>
    public virtual void ForwardResume(object FPOOLLBKNNJ)
    {
        base.TrackLimitSpeedAndRelay(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Overrides only to call the base version, so its behavior matches ItemActionRouter's own
    /// RemoveBaseTypeTimeAndRelay.
    /// </summary>
    public override void RemoveBaseTypeTimeAndRelay(object FPOOLLBKNNJ)
    {
        base.RemoveBaseTypeTimeAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnTrackGoalReached(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_ShowBoard, payload);
        base.NoOpFive(FPOOLLBKNNJ);
    }
    public virtual void OnLandingStarted(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Landing, payload);
        base.NoOpTwo(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Ends in base NoOpSeven, a non-virtual call that skips this class's NoOpSeven override and
    /// its Net_ServerListFinish message.
    /// </summary>
    public virtual void OnRoleStateChanged(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Task_Fly, payload);
        base.NoOpSeven(FPOOLLBKNNJ);
    }
    /// <summary>
    /// ForwardReset and ForwardBegin both go to base TrackNodeAndRelay.
    /// </summary>
    public virtual void ForwardReset(object FPOOLLBKNNJ)
    {
        base.TrackNodeAndRelay(FPOOLLBKNNJ);
    }
    public virtual void ForwardSceneLoad(object FPOOLLBKNNJ)
    {
        base.RemoveSharedImageTimeAndRelay(FPOOLLBKNNJ);
    }
    public virtual void ForwardScoreUpdate(object FPOOLLBKNNJ)
    {
        base.TrackProgressionFailAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnTaskCountUpdated(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Data_TaskCount, payload);
        base.NoOpFourteen(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Calls base RemoveFriendItemTimeAndRelay directly, so the override below that redirects to
    /// TrackAlbumAndRelay is not involved. ForwardCheck does the same.
    /// </summary>
    public virtual void ForwardQuit(object FPOOLLBKNNJ)
    {
        base.RemoveFriendItemTimeAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnHeavenReached(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_GotoHeaven, payload);
        base.NoOpNine(FPOOLLBKNNJ);
    }
    public virtual void ForwardRetry(object FPOOLLBKNNJ)
    {
        base.TrackAlbumAndRelay(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Every virtual call to RelayFifteen sends Skill_AbsorGold with IsActive false and Amount 0
    /// before running the base RelayFifteen.
    /// </summary>
    public override void RelayFifteen(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = 0f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Skill_AbsorGold, payload);
        base.RelayFifteen(FPOOLLBKNNJ);
    }
    public virtual void ForwardInit(object FPOOLLBKNNJ)
    {
        base.TrackFriendAbilityListAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnGameStateProgressed(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = 1540f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_StateProgress, payload);
        base.RelayEight(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Any virtual call to RemoveFriendItemTimeAndRelay on this class is redirected to base
    /// TrackAlbumAndRelay. ForwardQuit and ForwardCheck bypass this by calling the base method
    /// directly.
    /// </summary>
    public override void RemoveFriendItemTimeAndRelay(object FPOOLLBKNNJ)
    {
        base.TrackAlbumAndRelay(FPOOLLBKNNJ);
    }
    public virtual void ForwardCheck(object FPOOLLBKNNJ)
    {
        base.RemoveFriendItemTimeAndRelay(FPOOLLBKNNJ);
    }
    public virtual void ForwardNotify(object FPOOLLBKNNJ)
    {
        base.TrackLimitSpeedAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnGameOverNotified(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_GameOver, payload);
        base.NoOpThirteen(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Redirects virtual calls to base TrackFallDeathAndRelay. ForwardRelease calls
    /// base.TrackTaskStagePanelAndRelay and so does not take this path.
    /// </summary>
    public override void TrackTaskStagePanelAndRelay(object FPOOLLBKNNJ)
    {
        base.TrackFallDeathAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnFlagSetWithSpeed(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = 1109f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Karsa_Head_StartPush, payload);
        base.RelayTwelve(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Redirects virtual TrackEquipListAndRelay calls to base RemoveLeftUpTimeAndRelay, the same
    /// target as ForwardStageStop and ForwardSuspend.
    /// </summary>
    public override void TrackEquipListAndRelay(object FPOOLLBKNNJ)
    {
        base.RemoveLeftUpTimeAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnRoundEndNotified(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_Score, payload);
        base.NoOpFive(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Sends Test_SetDetectedFrames with the entry amount, then continues in base NoOpOne, as the
    /// NoOpSix override does.
    /// </summary>
    public virtual void OnDetectedFramesSet(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Test_SetDetectedFrames, payload);
        base.NoOpOne(FPOOLLBKNNJ);
    }
    public virtual void ForwardSuspend(object FPOOLLBKNNJ)
    {
        base.RemoveLeftUpTimeAndRelay(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Ends in base NoOpFifteen; it is the only handler here that uses it.
    /// </summary>
    public virtual void OnStartTouched(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_StartTouch, payload);
        base.NoOpFifteen(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Overrides RelaySixteen, but after sending Event_Game_RoleNowSpeed with IsActive false and
    /// Amount 1655 it continues in base RelayEight, not base RelaySixteen.
    /// </summary>
    public override void RelaySixteen(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = 1655f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_RoleNowSpeed, payload);
        base.RelayEight(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Shares base NoOpFourteen with OnTaskCountUpdated, but uses DispatchClientMessage with
    /// IsActive true.
    /// </summary>
    public virtual void OnHouseCreated(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Achieve_CreatHouse, payload);
        base.NoOpFourteen(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Goes to the base TrackTaskStagePanelAndRelay, not to this class's override of it.
    /// </summary>
    public virtual void ForwardRelease(object FPOOLLBKNNJ)
    {
        base.TrackTaskStagePanelAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnSpeedBoostStarted(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = 420f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Task_SpeedUp, payload);
        base.RelayTwelve(FPOOLLBKNNJ);
    }
    public virtual void OnNowSpeedCleared(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = 1111f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_RoleSpeedClear, payload);
        base.RelayFive(FPOOLLBKNNJ);
    }
    public virtual void OnPanelFlagSet(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = 415f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_PanelFlag, payload);
        base.RelaySeven(FPOOLLBKNNJ);
    }
    /// <summary>
    /// The only handler here that reaches base RemoveVoiceSoundTimeAndRelay.
    /// </summary>
    public virtual void ForwardHold(object FPOOLLBKNNJ)
    {
        base.RemoveVoiceSoundTimeAndRelay(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Continues in base NoOpSix, bypassing the NoOpSix override and its SceneItem_Sand_AddSpeed
    /// message. OnSceneActionCleared and OnGamePanelEnded do the same.
    /// </summary>
    public virtual void OnShortLoadFinished(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_ShortLoadFinish, payload);
        base.NoOpSix(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Sends Event_Game_RoleProgress with IsActive true and Amount 375, then relays through base
    /// RelayThirteen, which OnServerListEnded also uses.
    /// </summary>
    public virtual void OnCoinBoostStarted(object FPOOLLBKNNJ)
    {
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = 375f;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_RoleProgress, payload);
        base.RelayThirteen(FPOOLLBKNNJ);
    }
    public virtual void ForwardRestore(object FPOOLLBKNNJ)
    {
        base.TrackLimitSpeedAndRelay(FPOOLLBKNNJ);
    }
    public virtual void OnActionSignaled(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = true;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.SLG_GamePanleScoreUp, payload);
        base.NoOpFour(FPOOLLBKNNJ);
    }
    public virtual void OnSceneActionCleared(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Scene_ActionClear, payload);
        base.NoOpSix(FPOOLLBKNNJ);
    }

    /// <summary>
    /// Does no setup of its own beyond the implicit ItemActionRouter constructor call.
    /// </summary>
    public TaskEventRelay()
    {
    }

    public virtual void ForwardBegin(object FPOOLLBKNNJ)
    {
        base.TrackNodeAndRelay(FPOOLLBKNNJ);
    }
    /// <summary>
    /// Sends the same SLG_GamePanelStart id as OnGamePanelStarted with IsActive false, then ends in
    /// base NoOpSix rather than NoOpThree.
    /// </summary>
    public virtual void OnGamePanelEnded(object FPOOLLBKNNJ)
    {
        WorkItem item = (WorkItem)FPOOLLBKNNJ;
        MessagePayload payload = new MessagePayload();
        payload.IsActive = false;
        payload.Amount = item.Entry.FIDIDLJNKIP;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().DispatchClientMessage(GameEventId.SLG_GamePanelStart, payload);
        base.NoOpSix(FPOOLLBKNNJ);
    }
}
