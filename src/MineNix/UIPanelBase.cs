/*
 * Turns panel actions on a Unity UI object into calls on a UIManager and a DataManager that it
 * holds. One of the manager-setting methods must run first. After that, every open-style method
 * passes its PanelType and payload to uiManager.ShowUI, every close-style method calls
 * uiManager.CloseUI(false), and GetModule reads modules through dataManager. Show and hide methods
 * toggle the component's own GameObject, and all Get...Canvas methods return the Canvas on that
 * same object. The long tail of empty virtual hooks is for subclasses to override, and no method
 * here calls any of them.
 */
using UnityEngine;

namespace MineNix
{
	/// <summary>
	/// As a MonoBehaviour this is a component on a GameObject, and base.gameObject in every member
	/// is that host object. SetActive and GetComponent therefore act on the object this script sits
	/// on, never on its children.
	/// </summary>
	public class UIPanelBase : MonoBehaviour
	{
		/// <summary>
		/// Target of every ShowUI and CloseUI forwarder. It stays null until one of the
		/// manager-setting methods runs, and any forwarder called before then throws
		/// NullReferenceException.
		/// </summary>
		private UIManager uiManager;

		/// <summary>
		/// Read only by GetModule&lt;T&gt;. It is assigned together with uiManager by every base
		/// setter, so after a base setter runs both hold whatever that call passed.
		/// </summary>
		private DataManager dataManager;

		/// <summary>
		/// Returns the Canvas on the host GameObject, or logs an error and returns null. Every
		/// Get...Canvas method does the same lookup on the same object, so all of them return the
		/// same component and differ only in the logged text. Unity's overloaded != treats a
		/// destroyed Canvas as null, so that case also takes the logging branch, and callers must
		/// handle a null result.
		/// </summary>
		public Canvas GetBoxRatioCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"boxRatio");
			return null;
		}

		/// <summary>
		/// Parameterless hook, separate from the OnPanelOpened(object) overload further down, so
		/// overriding one leaves the other empty. OnPanelPause, OnPanelResume, OnPanelShown and
		/// OnPanelHidden are split the same way.
		/// </summary>
		public virtual void OnPanelOpened()
		{
		}

		/// <summary>
		/// Activates the host GameObject, which brings back its active children and enabled
		/// components. The data argument is ignored, so an override that needs the payload must use
		/// it itself. ShowOnResume, ShowOnFocus, ShowOnOpen, ShowOnRefresh and EnterUI do exactly
		/// the same.
		/// </summary>
		public virtual void ShowPanel(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		public Canvas GetNameCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"name");
			return null;
		}

		/// <summary>
		/// Passes panelType and data unchanged to uiManager.ShowUI, which decides what opens and
		/// how data is used. OpenChildPanel, OpenOverlayPanel, PushPanel, ShowNestedUI,
		/// SendToPanel, ShowUI, OpenMessagePanel and the confirm methods are identical. All of them
		/// throw NullReferenceException if no manager setter has run yet.
		/// </summary>
		public void OpenSubPanel(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		/// <summary>
		/// ClearBlocker, ClearOverlay and ClearMask all make the same CloseUI(false) call.
		/// </summary>
		public void ClearBlocker()
		{
			uiManager.CloseUI(false);
		}

		public Canvas GetAssetBundleCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)".assetbundle");
			return null;
		}

		/// <summary>
		/// Deactivating the host GameObject hides all of its children and stops Unity callbacks
		/// such as Update on its components until it is shown again. The data argument is ignored.
		/// HideOnLeave, HideOnClose, HideOnExit and HideOnDisable behave identically.
		/// </summary>
		public virtual void HidePanel(object data = null)
		{
			base.gameObject.SetActive(value: false);
		}

		public virtual void OnPanelUpdated()
		{
		}

		public void OpenChildPanel(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public virtual void HideOnLeave(object data = null)
		{
			base.gameObject.SetActive(value: false);
		}

		public Canvas GetNodeCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"node");
			return null;
		}

		public Canvas GetIdCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"id");
			return null;
		}

		public virtual void OnPanelRefresh()
		{
		}

		public Canvas GetAtlasCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"AtlasUI/ResUISprites");
			return null;
		}

		public virtual void OnPanelFocus()
		{
		}

		public void OpenOverlayPanel(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public Canvas GetGoldCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"gold");
			return null;
		}

		public virtual void OnPanelPause()
		{
		}

		public void PushPanel(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public void ShowNestedUI(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public virtual void HideOnClose(object data = null)
		{
			base.gameObject.SetActive(value: false);
		}

		/// <summary>
		/// ResetFocus, ResetCursor, ResetInput and ResetScroll all make the same CloseUI(false)
		/// call.
		/// </summary>
		public void ResetFocus()
		{
			uiManager.CloseUI(false);
		}

		public virtual void OnPanelClosing()
		{
		}

		public Canvas GetDescCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"des");
			return null;
		}

		/// <summary>
		/// Makes the same CloseUI(false) call as the Reset... group described above, though it is
		/// not listed there.
		/// </summary>
		public void ResetNavigation()
		{
			uiManager.CloseUI(false);
		}

		public virtual void OnPanelResume()
		{
		}

		public virtual void OnPanelDestroyed()
		{
		}

		/// <summary>
		/// Stores both references. InitPanel, BindManagers, AssignManagers, AttachManagers,
		/// LinkManagers, ConnectManagers and WireManagers do exactly the same. A later call
		/// replaces earlier references. An override that skips base leaves the fields as they were.
		/// </summary>
		public virtual void SetManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public virtual void HideOnExit(object data = null)
		{
			base.gameObject.SetActive(value: false);
		}

		public Canvas GetWeightsCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"weights");
			return null;
		}

		public void ResetCursor()
		{
			uiManager.CloseUI(false);
		}

		public virtual void HideOnDisable(object data = null)
		{
			base.gameObject.SetActive(value: false);
		}

		public void ResetInput()
		{
			uiManager.CloseUI(false);
		}

		/// <summary>
		/// Delegates to dataManager.GetModule&lt;T&gt;, so the result comes from the DataManager
		/// most recently passed to a setter. It throws NullReferenceException before any setter has
		/// run.
		/// </summary>
		public T GetModule<T>() where T : ModuleBase
		{
			return dataManager.GetModule<T>();
		}

		public Canvas GetSetFailedCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"设置失败");
			return null;
		}

		/// <summary>
		/// Empty in the base, unlike the hide methods. It does not deactivate the GameObject.
		/// </summary>
		public virtual void LeaveUI()
		{
		}

		public void ResetScroll()
		{
			uiManager.CloseUI(false);
		}

		public void ClearOverlay()
		{
			uiManager.CloseUI(false);
		}

		public void SendToPanel(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public virtual void InitPanel(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public virtual void OnPanelHidden()
		{
		}

		/// <summary>
		/// ConfirmPanel and the OpenConfirm... methods all pass panelType and data to the same
		/// ShowUI call.
		/// </summary>
		public void ConfirmPanel(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public Canvas GetPostCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"POST");
			return null;
		}

		public virtual void BindManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public virtual void AssignManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public virtual void ShowOnResume(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		public virtual void AttachManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public virtual void OnPanelShown()
		{
		}

		/// <summary>
		/// Forwards to the manager method of the same name. ShowUI2 further down is an unrelated
		/// empty hook.
		/// </summary>
		public void ShowUI(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public void OpenConfirmDialog(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public virtual void LinkManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public void OpenConfirmPopup(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public virtual void ShowOnFocus(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		public virtual void ConnectManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public Canvas GetCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"UI脚本没有在总结点上");
			return null;
		}

		public virtual void EnterUI(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		public virtual void OnPanelLoaded()
		{
		}

		public virtual void OnPanelEnabled()
		{
		}

		public virtual void ShowOnOpen(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		public Canvas GetDashCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"-");
			return null;
		}

		public virtual void WireManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public void OpenMessagePanel(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public void ClearMask()
		{
			uiManager.CloseUI(false);
		}

		public virtual void OnPanelDisabled()
		{
		}

		/// <summary>
		/// Like ResetNavigation and the methods grouped in the summaries above, this always passes
		/// false. uiManager is private, so a subclass reaches the manager's close only through
		/// these methods and cannot choose the argument.
		/// </summary>
		public void CloseUI()
		{
			uiManager.CloseUI(false);
		}

		public void OpenConfirmBox(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public virtual void ShowOnRefresh(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		/// <summary>
		/// Hooks the panels override; the base does nothing for them.
		/// </summary>
		public virtual void BindUIData(object data = null)
		{
		}

		/// <summary>
		/// Like BindUIData, this and every member after it is empty in the base. No method in this
		/// class calls them, so an override has effect only where other code invokes it on the
		/// panel.
		/// </summary>
		public virtual void ClearUI()
		{
		}

		/// <summary>
		/// Unrelated to the non-virtual CloseUI above. This is an empty hook and closes nothing.
		/// </summary>
		public virtual void CloseUI2()
		{
		}

		public virtual void DestroyUI()
		{
		}

		public virtual void HideLoseResult(object data = null)
		{
		}

		/// <summary>
		/// Unlike HidePanel, this leaves the GameObject active, so an override must deactivate it
		/// itself if hiding is wanted.
		/// </summary>
		public virtual void HideUI(object data = null)
		{
		}

		public virtual void Initialize(object data = null)
		{
		}

		public virtual void OnAccountLinked(object data = null)
		{
		}

		public virtual void OnAccountUnlinked(object data = null)
		{
		}

		public virtual void OnAchieveSubscribe()
		{
		}

		public virtual void OnAnimationEnd()
		{
		}

		public virtual void OnBackPressed()
		{
		}

		public virtual void OnBattleGoldCleanup()
		{
		}

		public virtual void OnBattleGoldUnsubscribe()
		{
		}

		public virtual void OnBonusSubscribe()
		{
		}

		public virtual void OnButtonClicked(object data = null)
		{
		}

		public virtual void OnCancelRequested()
		{
		}

		public virtual void OnChangeRoleSubscribe(object data = null)
		{
		}

		public virtual void OnCleanupUI()
		{
		}

		public virtual void OnCoJoinUnsubscribe()
		{
		}

		public virtual void OnDataChanged(object data = null)
		{
		}

		public virtual void OnDataCleanup()
		{
		}

		public virtual void OnDataLoadedCleanup()
		{
		}

		public virtual void OnDestroyUI()
		{
		}

		public virtual void OnDetachSecondary()
		{
		}

		public virtual void OnDisposeUI()
		{
		}

		public virtual void OnDuplicateInit(object data = null)
		{
		}

		public virtual void OnEnterForeground(object data = null)
		{
		}

		public virtual void OnEnterInitFeatured(object data = null)
		{
		}

		public virtual void OnEnterInitPrimary(object data = null)
		{
		}

		public virtual void OnEnterInitRecent(object data = null)
		{
		}

		public virtual void OnEnterInitShowAll(object data = null)
		{
		}

		public virtual void OnEnterPauseTipLine0(object data = null)
		{
		}

		public virtual void OnEnterRefreshFeatured(object data = null)
		{
		}

		public virtual void OnEnterRefreshPinned(object data = null)
		{
		}

		public virtual void OnEnterRefreshPrimary(object data = null)
		{
		}

		public virtual void OnEnterRefreshSecondary(object data = null)
		{
		}

		public virtual void OnEnterRefreshUnread(object data = null)
		{
		}

		public virtual void OnEnterSetAll(object data = null)
		{
		}

		public virtual void OnEnterSetFeatured(object data = null)
		{
		}

		public virtual void OnEnterSetPinned(object data = null)
		{
		}

		public virtual void OnEnterSetPinnedAll(object data = null)
		{
		}

		public virtual void OnEnterSetRecent(object data = null)
		{
		}

		public virtual void OnEnterSetSecondary(object data = null)
		{
		}

		public virtual void OnEnterShowAll(object data = null)
		{
		}

		public virtual void OnEnterShowTipLine0(object data = null)
		{
		}

		public virtual void OnErrorShown(object data = null)
		{
		}

		public virtual void OnExitUI()
		{
		}

		public virtual void OnFocusGained(object data = null)
		{
		}

		public virtual void OnFocusLost(object data = null)
		{
		}

		public virtual void OnGameEnded()
		{
		}

		public virtual void OnGameResumed()
		{
		}

		public virtual void OnGameStarted()
		{
		}

		public virtual void OnGoldAchieveSubscribe()
		{
		}

		public virtual void OnHelpRequested()
		{
		}

		public virtual void OnHideUI()
		{
		}

		public virtual void OnIceUnsubscribe()
		{
		}

		public virtual void OnIceUpdateSubscribe()
		{
		}

		public virtual void OnInfluenceSubscribe(object data = null)
		{
		}

		public virtual void OnItemSelected(object data = null)
		{
		}

		public virtual void OnLanguageChanged(object data = null)
		{
		}

		public virtual void OnLanguageSubscribe(object data = null)
		{
		}

		public virtual void OnLayoutChanged()
		{
		}

		public virtual void OnLoadFinishSubscribe()
		{
		}

		public virtual void OnLoadRequested()
		{
		}

		public virtual void OnMainSceneSubscribe(object data = null)
		{
		}

		public virtual void OnMoveCountChanged(object data = null)
		{
		}

		public virtual void OnNetworkChanged(object data = null)
		{
		}

		public virtual void OnNodeRegister(object data = null)
		{
		}

		public virtual void OnNpcSubscribe()
		{
		}

		public virtual void OnOrientationChanged(object data = null)
		{
		}

		public virtual void OnPanelActivated(object data = null)
		{
		}

		public virtual void OnPanelBlurred()
		{
		}

		public virtual void OnPanelCleanup()
		{
		}

		public virtual void OnPanelDeactivated(object data = null)
		{
		}

		public virtual void OnPanelDestroy()
		{
		}

		public virtual void OnPanelDispose()
		{
		}

		public virtual void OnPanelFocused(object data = null)
		{
		}

		public virtual void OnPanelHidden(object data = null)
		{
		}

		public virtual void OnPanelInit(object data = null)
		{
		}

		public virtual void OnPanelOpened(object data = null)
		{
		}

		public virtual void OnPanelPause(object data = null)
		{
		}

		/// <summary>
		/// A third pause hook beside OnPanelPause() and OnPanelPause(object). Each is overridden
		/// independently.
		/// </summary>
		public virtual void OnPanelPause2()
		{
		}

		public virtual void OnPanelReleased()
		{
		}

		public virtual void OnPanelResume(object data = null)
		{
		}

		public virtual void OnPanelShown(object data = null)
		{
		}

		public virtual void OnPanelStart(object data = null)
		{
		}

		public virtual void OnPanelStop(object data = null)
		{
		}

		public virtual void OnPauseTipLine0(object data = null)
		{
		}

		public virtual void OnPauseUI()
		{
		}

		public virtual void OnPlayerJoined(object data = null)
		{
		}

		public virtual void OnPlayerLeft()
		{
		}

		public virtual void OnProgressionSubscribe()
		{
		}

		public virtual void OnPurchaseCompleted(object data = null)
		{
		}

		public virtual void OnRefreshTip(object data = null)
		{
		}

		public virtual void OnRefreshTipLine1(object data = null)
		{
		}

		public virtual void OnReleaseUI()
		{
		}

		public virtual void OnRemoteConfigSubscribe(object data = null)
		{
		}

		public virtual void OnReplayTipLine0(object data = null)
		{
		}

		public virtual void OnReplayTipLine1(object data = null)
		{
		}

		public virtual void OnResumeInitRecent(object data = null)
		{
		}

		public virtual void OnResumeRefreshAll(object data = null)
		{
		}

		public virtual void OnResumeRefreshRecent(object data = null)
		{
		}

		public virtual void OnResumeRefreshUnread(object data = null)
		{
		}

		public virtual void OnResumeSetAll(object data = null)
		{
		}

		public virtual void OnResumeShowRecent(object data = null)
		{
		}

		public virtual void OnRewardGranted()
		{
		}

		public virtual void OnRewardRevoked(object data = null)
		{
		}

		public virtual void OnRewardSubscribe()
		{
		}

		public virtual void OnRoleUnlockCleanup()
		{
		}

		public virtual void OnSceneLoaded()
		{
		}

		public virtual void OnSceneUnloaded(object data = null)
		{
		}

		public virtual void OnSetObjSubscribe(object data = null)
		{
		}

		public virtual void OnShowTipLine1(object data = null)
		{
		}

		public virtual void OnSlgStartSubscribe()
		{
		}

		public virtual void OnSoundSubscribe(object data = null)
		{
		}

		public virtual void OnStartGameSubscribe()
		{
		}

		public virtual void OnStateEntered()
		{
		}

		public virtual void OnSubmitRequested(object data = null)
		{
		}

		public virtual void OnThemeChanged()
		{
		}

		public virtual void OnThrowFlyUnsubscribe()
		{
		}

		public virtual void OnTimerElapsed()
		{
		}

		public virtual void OnTransitionSubscribe()
		{
		}

		public virtual void OnTutorialFinished(object data = null)
		{
		}

		public virtual void OnTutorialStarted(object data = null)
		{
		}

		public virtual void OnUIHidden(object data = null)
		{
		}

		public virtual void OnUIShown(object data = null)
		{
		}

		public virtual void OnUnfocusPinned()
		{
		}

		public virtual void OnUnityPlayerSubscribe(object data = null)
		{
		}

		public virtual void OnUnloadCleanup()
		{
		}

		public virtual void OnUnloadUI()
		{
		}

		public virtual void OnUnlockRoleSubscribe(object data = null)
		{
		}

		public virtual void OnUpdateTick()
		{
		}

		public virtual void OnUserUpdateSubscribe()
		{
		}

		public virtual void OnWeChatLoginSubscribe(object data = null)
		{
		}

		public virtual void OpenLoseUI(object data = null)
		{
		}

		/// <summary>
		/// Overloaded by PauseUI(object) below. Each is a separate virtual and needs its own
		/// override.
		/// </summary>
		public virtual void PauseUI()
		{
		}

		public virtual void PauseUI(object data = null)
		{
		}

		public virtual void PrepareUI()
		{
		}

		public virtual void RefreshUI()
		{
		}

		public virtual void ReloadUI()
		{
		}

		public virtual void ResumeFromState(object data = null)
		{
		}

		public virtual void ResumeUI(object data = null)
		{
		}

		public virtual void ShowLoseResult(object data = null)
		{
		}

		public virtual void ShowRevivalOptions(object data = null)
		{
		}

		/// <summary>
		/// Does not activate the GameObject and does not reach the UIManager, unlike ShowPanel and
		/// ShowUI.
		/// </summary>
		public virtual void ShowUI2(object data = null)
		{
		}

		/// <summary>
		/// Empty like BindUIData. The base keeps no bound data, so there is nothing here to
		/// release.
		/// </summary>
		public virtual void UnbindUIData(object data = null)
		{
		}
	}
}
