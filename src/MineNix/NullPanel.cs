/*
 * Makes a panel whose overrides each forward to one UIPanelBase method, usually one with a
 * different name, and drop the incoming data by always passing null. Every forwarding call uses
 * base., which binds non-virtually to the inherited implementation. So no override here ever
 * reaches another override of this class, and no call loop can form inside it. The effect is a
 * remapping: a caller that invokes ShowOnOpen through a UIPanelBase reference runs the inherited
 * ShowOnFocus instead. Nothing is stored, so instances carry no state of their own.
 */
using UnityEngine;

namespace MineNix
{
    /// <summary>
    /// Adds no fields; all of its behaviour comes from which inherited method each override routes
    /// to.
    /// </summary>
    public class NullPanel : UIPanelBase
    {
        /// <summary>
        /// The argument is ignored on every path in this class, and a null is handed on in its
        /// place, so the inherited code never receives caller data through these overrides.
        /// </summary>
        public override void ShowUI2(object data)
        {
            base.ShowOnOpen(null);
        }
        public override void PrepareUI()
        {
            base.OnPanelShown();
        }
        public override void OnItemSelected(object data)
        {
            base.ShowPanel(null);
        }
        public override void RefreshUI()
        {
            base.OnPanelLoaded();
        }
        public override void OnButtonClicked(object data)
        {
            base.ShowOnFocus(null);
        }
        public NullPanel()
        {
        }
        public override void OnLanguageChanged(object data)
        {
            base.HideOnLeave(null);
        }
        public override void OnSceneUnloaded(object data)
        {
            base.ShowOnResume(null);
        }
        public override void BindUIData(object data)
        {
            base.HideOnExit(null);
        }
        public override void OnGameStarted()
        {
            base.OnPanelClosing();
        }
        public override void OnPlayerJoined(object data)
        {
            base.EnterUI(null);
        }
        public override void OnUIHidden(object data)
        {
            base.ShowOnFocus(null);
        }
        public override void OnSceneLoaded()
        {
            base.OnPanelShown();
        }
        /// <summary>
        /// LeaveUI, EnterUI and ShowPanel forward to their own inherited versions, so they behave
        /// as if not overridden, except that EnterUI and ShowPanel replace their argument with
        /// null.
        /// </summary>
        public override void LeaveUI()
        {
            base.LeaveUI();
        }
        public override void OnAccountUnlinked(object data)
        {
            base.EnterUI(null);
        }
        public override void ClearUI()
        {
            base.OnPanelPause();
        }
        public override void OnDataChanged(object data)
        {
            base.ShowOnRefresh(null);
        }
        public override void OnGameResumed()
        {
            base.LeaveUI();
        }
        public override void OnNetworkChanged(object data)
        {
            base.ShowOnResume(null);
        }
        public override void OnPanelEnabled()
        {
            base.OnPanelDestroyed();
        }
        public override void OnFocusGained(object data)
        {
            base.ShowOnResume(null);
        }
        public override void HidePanel(object data)
        {
            base.ShowOnRefresh(null);
        }
        public override void OnAccountLinked(object data)
        {
            base.HideOnClose(null);
        }
        public override void ReloadUI()
        {
            base.OnPanelHidden();
        }
        public override void OnTutorialStarted(object data)
        {
            base.HideOnExit(null);
        }
        public override void OnTutorialFinished(object data)
        {
            base.ShowOnResume(null);
        }
        public override void OnCancelRequested()
        {
            base.LeaveUI();
        }
        public override void OnPurchaseCompleted(object data)
        {
            base.HideOnClose(null);
        }
        public override void OnFocusLost(object data)
        {
            base.HidePanel(null);
        }
        public override void OnLoadRequested()
        {
            base.OnPanelClosing();
        }
        public override void OnUpdateTick()
        {
            base.OnPanelShown();
        }
        public override void PauseUI(object data)
        {
            base.HideOnDisable(null);
        }
        /// <summary>
        /// Virtual calls to OnPanelPause land here and reach OnPanelClosing, but ClearUI calls
        /// base.OnPanelPause directly and so gets the inherited pause behaviour instead of this
        /// remap.
        /// </summary>
        public override void OnPanelPause()
        {
            base.OnPanelClosing();
        }
        public override void OnAnimationEnd()
        {
            base.OnPanelFocus();
        }
        public override void OnLayoutChanged()
        {
            base.OnPanelDisabled();
        }
        /// <summary>
        /// OnLayoutChanged uses base.OnPanelDisabled, so only virtual calls from outside see this
        /// rerouting to OnPanelLoaded.
        /// </summary>
        public override void OnPanelDisabled()
        {
            base.OnPanelLoaded();
        }
        public override void EnterUI(object data)
        {
            base.EnterUI(null);
        }
        public override void OnBackPressed()
        {
            base.LeaveUI();
        }
        /// <summary>
        /// base.ShowOnOpen skips the ShowOnOpen override below, so this path runs the inherited
        /// open logic, while a virtual ShowOnOpen call runs ShowOnFocus.
        /// </summary>
        public override void OnUIShown(object data)
        {
            base.ShowOnOpen(null);
        }
        public override void OnGameEnded()
        {
            base.OnPanelFocus();
        }
        public override void OnPlayerLeft()
        {
            base.OnPanelOpened();
        }
        public override void OnTimerElapsed()
        {
            base.OnPanelShown();
        }
        public override void OnRewardGranted()
        {
            base.OnPanelFocus();
        }
        /// <summary>
        /// PauseUI and OnRewardRevoked both call base.HideOnDisable, so only external virtual calls
        /// are redirected to ShowOnResume here.
        /// </summary>
        public override void HideOnDisable(object data)
        {
            base.ShowOnResume(null);
        }
        public override void OnRewardRevoked(object data)
        {
            base.HideOnDisable(null);
        }
        public override void ShowOnOpen(object data)
        {
            base.ShowOnFocus(null);
        }
        public override void ResumeUI(object data)
        {
            base.ShowOnResume(null);
        }
        public override void HideUI(object data)
        {
            base.ShowOnResume(null);
        }
        public override void OnSubmitRequested(object data)
        {
            base.ShowOnOpen(null);
        }
        public override void OnErrorShown(object data)
        {
            base.ShowPanel(null);
        }
        /// <summary>
        /// Maps an exit-hide request to the inherited EnterUI; BindUIData and OnTutorialStarted
        /// bypass this remap by calling base.HideOnExit.
        /// </summary>
        public override void HideOnExit(object data)
        {
            base.EnterUI(null);
        }
        public override void OnEnterForeground(object data)
        {
            base.ShowOnResume(null);
        }
        public override void UnbindUIData(object data)
        {
            base.ShowOnFocus(null);
        }
        public override void OnThemeChanged()
        {
            base.OnPanelEnabled();
        }
        public override void OnOrientationChanged(object data)
        {
            base.EnterUI(null);
        }
        public override void OnPanelFocus()
        {
            base.OnPanelHidden();
        }
        /// <summary>
        /// Reached by virtual ShowOnRefresh calls only; OnDataChanged and HidePanel call the
        /// inherited ShowOnRefresh and never arrive here.
        /// </summary>
        public override void ShowOnRefresh(object data)
        {
            base.HideOnLeave(null);
        }
        public override void OnStateEntered()
        {
            base.OnPanelResume();
        }
        public override void ShowPanel(object data)
        {
            base.ShowPanel(null);
        }
        public override void OnHelpRequested()
        {
            base.OnPanelShown();
        }
        /// <summary>
        /// PrepareUI, OnSceneLoaded, OnUpdateTick, OnTimerElapsed and OnHelpRequested call
        /// base.OnPanelShown, so they keep the inherited shown behaviour. Only a virtual
        /// OnPanelShown call from outside is turned into OnPanelHidden.
        /// </summary>
        public override void OnPanelShown()
        {
            base.OnPanelHidden();
        }
    }
}
