/*
 * Makes a panel that reacts to game events through the shared MessageManager, reached via
 * ManagerBase<MessageManager>.Instance(). Each override first calls one inherited panel method,
 * passing null where it takes data, and then touches the message table once. Overrides that take
 * data log a tag and add a handler, while parameterless ones remove one. Handlers log a tag, run
 * one panel lifecycle method and then switch the GameObject on or off, and some of those lifecycle
 * calls land on overrides here that remove further handlers. The central pair is EnterUI adding
 * OnLoadFinish for Event_ShortLoadFinish and LeaveUI taking it off again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MineNix
{
    /// <summary>
    /// Holds no fields. Its only state is the handlers left in MessageManager and the GameObject's
    /// active flag, so the order in which overrides run decides which events it still answers.
    /// </summary>
    public class ShortLoad : UIPanelBase
    {
        public override void OnCoJoinUnsubscribe()
        {
            base.OnPanelLoaded();
            // Casting a negative integer to GameEventId compiles whether or not the enum names
            // that value, and the number is passed to MessageManager unchanged.
            ManagerBase<MessageManager>.Instance().Remove((GameEventId)(-11), new System.Action<object>(HandleDifficultyChanged));
        }
        public override void OnRemoteConfigSubscribe(object data)
        {
            base.ShowOnOpen(null);
            print("getRemoteConfigsContentAsString");
            ManagerBase<MessageManager>.Instance().AddClientCallback((GameEventId)(-108), new System.Action<object>(HandleCustomDimensionsConfigured));
        }
        public override void HidePanel(object data)
        {
            // base.EnterUI is the inherited method, not the EnterUI override in this class, so
            // OnLoadFinish is not registered through this path.
            base.EnterUI(null);
            print("读表有问题，已有id");
            ManagerBase<MessageManager>.Instance().AddClientCallback((GameEventId)(-112), new System.Action<object>(HandleDashEvent));
        }
        public override void OnLoadFinishSubscribe()
        {
            base.OnPanelRefresh();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared((GameEventId)(-58), new System.Action<object>(OnLoadFinish));
        }
        public override void HideOnClose(object data)
        {
            base.ShowPanel(null);
            print("h");
            ManagerBase<MessageManager>.Instance().AddClientCallback(GameEventId.Event_Achieve_RoleDead, new System.Action<object>(HandleLoopToggle));
        }
        /// <summary>
        /// This is the only place here that registers OnLoadFinish for Event_ShortLoadFinish;
        /// without it, that event does not reach this panel's handler.
        /// </summary>
        public override void EnterUI(object data)
        {
            base.EnterUI(null);
            print("注册短load");
            // A new delegate is built on each call. Delegates over the same method and instance
            // compare equal under Delegate.Equals, and a later Remove that builds another new
            // delegate can only find this entry through that equality.
            ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_ShortLoadFinish, new System.Action<object>(OnLoadFinish));
        }
        public override void OnNpcSubscribe()
        {
            base.OnPanelFocus();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared((GameEventId)(-31), new System.Action<object>(HandleEmptyEvent));
        }
        public override void OnMoveCountChanged(object data)
        {
            base.HidePanel(null);
            print("m_MoveNum===");
            ManagerBase<MessageManager>.Instance().AddClientCallback(GameEventId.Event_Data_FriendNumUpdate, new System.Action<object>(HandleAnswerRight));
        }
        public override void OnDataLoadedCleanup()
        {
            base.OnPanelUpdated();
            ManagerBase<MessageManager>.Instance().Remove((GameEventId)(-115), new System.Action<object>(OnLoadFinish));
        }
        /// <summary>
        /// HandleToggleOn reaches this override. The base.OnPanelPause here is the inherited
        /// method, not the OnPanelPause override below, so that override's removal does not run on
        /// this path.
        /// </summary>
        public override void OnPanelLoaded()
        {
            base.OnPanelPause();
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_StartGameRun, new System.Action<object>(HandleProgressionEvent));
        }
        public override void OnSlgStartSubscribe()
        {
            base.OnPanelDisabled();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared(GameEventId.SLG_StartGame, new System.Action<object>(HandleWidthChanged));
        }
        /// <summary>
        /// Runs the inherited leave logic first and then drops the Event_ShortLoadFinish handler.
        /// Once the panel has left, a further short-load finish no longer runs OnLoadFinish until
        /// EnterUI adds it again.
        /// </summary>
        public override void LeaveUI()
        {
            base.LeaveUI();
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_ShortLoadFinish, new System.Action<object>(OnLoadFinish));
        }
        public override void OnSetObjSubscribe(object data)
        {
            base.ShowPanel(null);
            print("SetObj");
            ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-62), new System.Action<object>(HandleBuffUpdated));
        }
        public override void OnTransitionSubscribe()
        {
            base.OnPanelFocus();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared(GameEventId.Land_IsTransition, new System.Action<object>(HandleDataUpdated));
        }
        public override void OnThrowFlyUnsubscribe()
        {
            base.OnPanelRefresh();
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Achieve_ThrowFly, new System.Action<object>(HandleClothesListChanged));
        }
        public override void OnRewardSubscribe()
        {
            base.OnPanelResume();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared((GameEventId)(-14), new System.Action<object>(HandleBuffUpdated));
        }
        public override void OnUnloadCleanup()
        {
            base.OnPanelDestroyed();
            ManagerBase<MessageManager>.Instance().Remove((GameEventId)(-86), new System.Action<object>(HandleBuffUpdated));
        }
        public override void OnGoldAchieveSubscribe()
        {
            base.OnPanelResume();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared(GameEventId.Event_Achieve_GetGold, new System.Action<object>(HandleLoopToggle));
        }
        /// <summary>
        /// Reached from HandleClothesListChanged, whose OnPanelPause call dispatches here. The
        /// inherited OnPanelOpened runs first, and then HandleWidthChanged is taken off event -28.
        /// </summary>
        public override void OnPanelPause()
        {
            base.OnPanelOpened();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared((GameEventId)(-28), new System.Action<object>(HandleWidthChanged));
        }
        public override void OnRoleUnlockCleanup()
        {
            base.OnPanelHidden();
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_UnlockRole, new System.Action<object>(HandleRewardItemShown));
        }
        /// <summary>
        /// base.ShowOnRefresh skips the ShowOnRefresh override in this class, so this path adds
        /// HandleNewLine for Event_Data_UserUpdate only, not the handler that override adds.
        /// </summary>
        public override void OnDuplicateInit(object data)
        {
            base.ShowOnRefresh(null);
            print("init duplicate type dictionary {0}");
            ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.Event_Data_UserUpdate, new System.Action<object>(HandleNewLine));
        }
        public override void OnNodeRegister(object data)
        {
            base.ShowOnResume(null);
            print("node");
            ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Achieve_UnlockNpc, new System.Action<object>(HandleAchieveIdChanged));
        }
        /// <summary>
        /// base.HideOnClose bypasses this class's HideOnClose, so HandleLoopToggle is not added on
        /// this path.
        /// </summary>
        public override void ShowOnRefresh(object data)
        {
            base.HideOnClose(null);
            print("被删掉了");
            ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-11), new System.Action<object>(HandleCustomDimensionsConfigured));
        }
        public override void OnUnityPlayerSubscribe(object data)
        {
            base.ShowOnRefresh(null);
            print("com.unity3d.player.UnityPlayer");
            ManagerBase<MessageManager>.Instance().Register((GameEventId)(-82), new System.Action<object>(OnLoadFinish));
        }
        public override void OnIceUpdateSubscribe()
        {
            base.OnPanelShown();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared((GameEventId)110, new System.Action<object>(HandleIcePhysicalChanged));
        }
        public override void OnProgressionSubscribe()
        {
            // base.LeaveUI is the inherited version, so unlike a virtual LeaveUI call this does
            // not remove OnLoadFinish from Event_ShortLoadFinish.
            base.LeaveUI();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared((GameEventId)(-107), new System.Action<object>(HandleProgressionEvent));
        }
        public override void OnChangeRoleSubscribe(object data)
        {
            base.HideOnDisable(null);
            print("_instance:");
            ManagerBase<MessageManager>.Instance().AddClientCallback(GameEventId.Event_Game_ChangeRole, new System.Action<object>(HandleClothesListChanged));
        }
        public override void OnUserUpdateSubscribe()
        {
            base.OnPanelPause();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared((GameEventId)(-48), new System.Action<object>(HandleClothesListChanged));
        }
        public override void OnLanguageSubscribe(object data)
        {
            base.HideOnExit(null);
            print("-");
            ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-26), new System.Action<object>(OnLoadFinish));
        }
        public override void OnSoundSubscribe(object data)
        {
            // base.HideOnDisable is the inherited method, so the HandleAnswerRight subscription
            // made in this class's HideOnDisable does not happen here; OnChangeRoleSubscribe
            // behaves the same way.
            base.HideOnDisable(null);
            print("s");
            ManagerBase<MessageManager>.Instance().AddClientCallback((GameEventId)(-15), new System.Action<object>(HandleDashEvent));
        }
        public override void OnDataCleanup()
        {
            base.OnPanelRefresh();
            ManagerBase<MessageManager>.Instance().Remove((GameEventId)(-48), new System.Action<object>(HandleCustomDimensionsConfigured));
        }
        public override void OnMainSceneSubscribe(object data)
        {
            base.ShowOnOpen(null);
            print("MainScenes");
            ManagerBase<MessageManager>.Instance().AddClientCallback((GameEventId)(-97), new System.Action<object>(HandleLoopToggle));
        }
        public override void OnAchieveSubscribe()
        {
            base.OnPanelShown();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared((GameEventId)(-4), new System.Action<object>(HandleAchieveIdChanged));
        }
        public override void OnIceUnsubscribe()
        {
            base.OnPanelDestroyed();
            ManagerBase<MessageManager>.Instance().Remove((GameEventId)(-68), new System.Action<object>(HandleIcePhysicalChanged));
        }
        public override void OnBattleGoldUnsubscribe()
        {
            base.OnPanelDisabled();
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_BattleGoldUpdate, new System.Action<object>(HandleAchieveIdChanged));
        }
        public override void OnWeChatLoginSubscribe(object data)
        {
            base.HideOnClose(null);
            print("OnCLickWeChatLogin");
            ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-108), new System.Action<object>(HandleBuffUpdated));
        }
        public override void OnStartGameSubscribe()
        {
            base.OnPanelFocus();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared((GameEventId)(-118), new System.Action<object>(HandleProgressionEvent));
        }
        public override void OnBonusSubscribe()
        {
            base.OnPanelDisabled();
            ManagerBase<MessageManager>.Instance().RemoveClientListenerWhenShared((GameEventId)(-9), new System.Action<object>(HandleEmptyEvent));
        }
        public override void HideOnExit(object data)
        {
            // As in OnMoveCountChanged, base.HidePanel reaches the inherited version, so the
            // HandleDashEvent subscription in this class's HidePanel is not made here.
            base.HidePanel(null);
            print("SystemAbility");
            ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-60), new System.Action<object>(HandleClothesListChanged));
        }
        /// <summary>
        /// Worked trace: an event dispatched to HandleAchieveIdChanged, HandleDashEvent or
        /// HandleLoopToggle calls OnPanelShown and lands here. The inherited OnPanelClosing runs
        /// and HandleWidthChanged is removed from event -31, and only after that does the handler
        /// set the GameObject's active flag.
        /// </summary>
        public override void OnPanelShown()
        {
            base.OnPanelClosing();
            ManagerBase<MessageManager>.Instance().Remove((GameEventId)(-31), new System.Action<object>(HandleWidthChanged));
        }
        public override void OnInfluenceSubscribe(object data)
        {
            base.EnterUI(null);
            print("https://eid.shumaidata.com");
            ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.Test_SetInfluence, new System.Action<object>(HandleAnswerRight));
        }
        public override void OnBattleGoldCleanup()
        {
            base.OnPanelLoaded();
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_BattleGoldUpdate, new System.Action<object>(HandleCustomDimensionsConfigured));
        }
        public override void OnUnlockRoleSubscribe(object data)
        {
            base.HideOnClose(null);
            print("isLoop");
            ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_UnlockRole, new System.Action<object>(HandleToggleOn));
        }
        public override void HideOnDisable(object data)
        {
            base.ShowOnOpen(null);
            print("/");
            ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-35), new System.Action<object>(HandleAnswerRight));
        }
        /// <summary>
        /// The inherited OnPanelEnabled runs before HandleProgressionEvent is removed from
        /// Event_Game_TopDis.
        /// </summary>
        public override void OnPanelHidden()
        {
            base.OnPanelEnabled();
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_TopDis, new System.Action<object>(HandleProgressionEvent));
        }

        /// <summary>
        /// Takes the same path as OnLoadFinish: LeaveUI dispatches to the override above, which
        /// removes OnLoadFinish from Event_ShortLoadFinish, and then the object is switched off.
        /// </summary>
        public void HandleResourceLoaded(object data)
        {
            print("res");
            LeaveUI();
            // SetActive comes after the lifecycle call, so that call runs while the GameObject
            // still has its previous active state. Deactivating also deactivates its children in
            // the hierarchy.
            gameObject.SetActive(false);
        }
        /// <summary>
        /// Every handler here ignores the incoming data; only the fact that the event fired
        /// matters.
        /// </summary>
        public void HandleDifficultyChanged(object data)
        {
            print("difficultyM");
            OnPanelResume();
            gameObject.SetActive(true);
        }
        public void HandleAchieveIdChanged(object data)
        {
            print("achieveId");
            OnPanelShown();
            gameObject.SetActive(false);
        }
        /// <summary>
        /// OnPanelResume, OnPanelFocus, OnPanelDisabled, OnPanelRefresh, OnPanelUpdated,
        /// OnPanelOpened and OnPanelDestroyed have no override in this class, so handlers that call
        /// them reach the inherited code directly.
        /// </summary>
        public void HandleAnswerRight(object data)
        {
            print("isRight");
            OnPanelFocus();
            gameObject.SetActive(true);
        }
        public void HandleRewardItemShown(object data)
        {
            print("rewardItem3");
            OnPanelResume();
            gameObject.SetActive(true);
        }
        public void HandleCustomDimensionsConfigured(object data)
        {
            print("configureAvailableCustomDimensions02");
            OnPanelDisabled();
            gameObject.SetActive(true);
        }
        public void HandleDashEvent(object data)
        {
            print("-");
            OnPanelShown();
            gameObject.SetActive(false);
        }
        /// <summary>
        /// Handler for Event_ShortLoadFinish, added by EnterUI and also by OnUnityPlayerSubscribe
        /// and OnLanguageSubscribe under other event ids. Calling LeaveUI virtually reaches the
        /// override in this class, so the panel unsubscribes from Event_ShortLoadFinish before the
        /// object is deactivated.
        /// </summary>
        public void OnLoadFinish(object data)
        {
            print("fffff");
            LeaveUI();
            gameObject.SetActive(false);
        }
        public void HandleIcePhysicalChanged(object data)
        {
            print("icePhysicalNum");
            OnPanelDisabled();
            gameObject.SetActive(false);
        }
        public void HandleNewLine(object data)
        {
            print("\n");
            OnPanelRefresh();
            gameObject.SetActive(false);
        }
        public void HandleBuffUpdated(object data)
        {
            print("新持续性buff=");
            OnPanelRefresh();
            gameObject.SetActive(false);
        }
        public void HandleWidthChanged(object data)
        {
            print("w");
            OnPanelUpdated();
            gameObject.SetActive(false);
        }
        /// <summary>
        /// Logs an empty string. Its OnPanelHidden call dispatches to this class's override, so
        /// HandleProgressionEvent is removed from Event_Game_TopDis before the object is switched
        /// off.
        /// </summary>
        public void HandleEmptyEvent(object data)
        {
            print("");
            OnPanelHidden();
            gameObject.SetActive(false);
        }
        /// <summary>
        /// OnPanelPause dispatches to this class's override, so this handler removes
        /// HandleWidthChanged from event -28 and then switches the object on.
        /// </summary>
        public void HandleClothesListChanged(object data)
        {
            print("clothesList");
            OnPanelPause();
            gameObject.SetActive(true);
        }
        public void HandleProgressionEvent(object data)
        {
            print("addProgressionEvent");
            OnPanelOpened();
            gameObject.SetActive(true);
        }
        public void HandleLoopToggle(object data)
        {
            print("isLoop");
            OnPanelShown();
            gameObject.SetActive(true);
        }
        public void HandleMoneyUpdate(object data)
        {
            print("upMoneyNum");
            OnPanelDestroyed();
            gameObject.SetActive(false);
        }
        public void HandlePlaybackFinished(object data)
        {
            print("触发播放完成");
            OnPanelDisabled();
            gameObject.SetActive(true);
        }
        public void HandleDataUpdated(object data)
        {
            print("data");
            OnPanelDisabled();
            gameObject.SetActive(false);
        }
        /// <summary>
        /// OnPanelLoaded dispatches to this class's override, which drops HandleProgressionEvent
        /// from Event_Game_StartGameRun; the object is then switched off.
        /// </summary>
        public void HandleToggleOn(object data)
        {
            print("isOn");
            OnPanelLoaded();
            gameObject.SetActive(false);
        }
    }
}
