/*
 * Fills a bulletin scroll list with person summaries and wires the panel's close button to one of
 * several small actions. Each enter, resume or show hook calls a base hook, adds one private
 * handler to m_CloseBtn.onClick, and then passes a Dictionary<int, PersonSummary> to
 * m_BulletinScroll.OnScrollInit. That dictionary comes from UserDataController through
 * GetPendingEntries, GetFilteredEntries, GetAllEntries or the Entries property. Each exit, pause
 * or teardown hook calls a base hook and removes one handler. The button's listener list is the
 * only state these hooks share, so which handlers are live depends on the order in which the
 * framework calls the hooks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class BulletinPanel : UIPanelBase
{
    /// <summary>
    /// Receives every dictionary the showing hooks fetch. It is public, so Unity serializes it; if
    /// it is unassigned, each showing hook throws a NullReferenceException only after its base call
    /// and listener add have already run.
    /// </summary>
    public BulletinScroll m_BulletinScroll;
    /// <summary>
    /// Its onClick event is the listener list every hook edits. UnityEvent keeps duplicates, so
    /// running OnEnterSetAll and then OnResumeSetAll with no removal in between adds
    /// ClearBlockerOnClick twice, and one click then calls ClearBlocker twice.
    /// </summary>
    public Button m_CloseBtn;
    /// <summary>
    /// ClearBlockerOnClick and ClearBlockerOnClose both call ClearBlocker but are separate
    /// delegates. RemoveListener matches by method, so removing one leaves the other subscribed.
    /// </summary>
    private void ClearBlockerOnClick() {
        ClearBlocker();
    }
    /// <summary>
    /// Removing a handler that is not on the list leaves the list unchanged. ResetScrollOnPress is
    /// added by HidePanel and OnResumeShowRecent.
    /// </summary>
    public override void OnDisposeUI() {
        base.OnPanelFocus();
        m_CloseBtn.onClick.RemoveListener(ResetScrollOnPress);
    }
    /// <summary>
    /// This is one of three ResetScroll wrappers, the others being ResetScrollOnClose and
    /// ResetScrollOnPress, and each must be removed by its own name.
    /// </summary>
    private void ResetScrollOnClick() {
        ResetScroll();
    }
    /// <summary>
    /// The dictionary comes from GetPendingEntries and is passed to OnScrollInit; HidePanel passes
    /// the same source the same way.
    /// </summary>
    public override void OnEnterShowAll(object ICIGDJPDHCK = null) {
        // ICIGDJPDHCK is handed to the base hook unchanged, and the body does not read it.
        base.EnterUI(ICIGDJPDHCK);
        // The listener is added before the data is fetched, so if GetModule or OnScrollInit
        // throws, the handler stays subscribed without the list being filled.
        m_CloseBtn.onClick.AddListener(ResetCursorOnClick);
        Dictionary<int, PersonSummary> pending = GetModule<UserDataController>().GetPendingEntries();
        m_BulletinScroll.OnScrollInit(pending);
    }
    public override void ShowOnFocus(object ICIGDJPDHCK = null) {
        base.HideOnDisable(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(OnCloseBtnClick);
        // The filtered source is used by ShowOnFocus, OnEnterRefreshUnread, OnResumeRefreshUnread
        // and OnEnterRefreshPinned.
        Dictionary<int, PersonSummary> filtered = GetModule<UserDataController>().GetFilteredEntries();
        m_BulletinScroll.OnScrollInit(filtered);
    }
    public override void HidePanel(object ICIGDJPDHCK = null) {
        base.ShowOnOpen(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetScrollOnPress);
        Dictionary<int, PersonSummary> pending = GetModule<UserDataController>().GetPendingEntries();
        m_BulletinScroll.OnScrollInit(pending);
    }
    /// <summary>
    /// Added by ShowOnFocus, OnEnterInitShowAll, OnEnterSetPinnedAll and EnterUI, and removed by
    /// OnPanelFocus, OnPauseUI and LeaveUI. CloseOnClick also calls CloseUI, but it is a different
    /// delegate, added by OnResumeRefreshUnread.
    /// </summary>
    private void OnCloseBtnClick() {
        CloseUI();
    }
    public override void OnPanelFocus() {
        base.OnPanelPause();
        m_CloseBtn.onClick.RemoveListener(OnCloseBtnClick);
    }
    private void CloseOnClick() {
        CloseUI();
    }
    public override void OnResumeRefreshAll(object ICIGDJPDHCK = null) {
        base.ShowOnFocus(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetScrollOnClose);
        Dictionary<int, PersonSummary> pending = GetModule<UserDataController>().GetPendingEntries();
        m_BulletinScroll.OnScrollInit(pending);
    }
    public override void OnEnterRefreshUnread(object ICIGDJPDHCK = null) {
        base.HideOnExit(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ClearBlockerOnClose);
        Dictionary<int, PersonSummary> filtered = GetModule<UserDataController>().GetFilteredEntries();
        m_BulletinScroll.OnScrollInit(filtered);
    }
    private void ResetInputOnClick() {
        ResetInput();
    }
    public override void OnEnterSetRecent(object ICIGDJPDHCK = null) {
        base.ShowPanel(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetInputOnPress);
        // GetAllEntries is the source most hooks use. OnScrollInit takes it in the same shape as
        // the pending and filtered sets.
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        m_BulletinScroll.OnScrollInit(all);
    }
    public override void OnResumeShowRecent(object ICIGDJPDHCK = null) {
        base.HideOnDisable(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetScrollOnPress);
        Dictionary<int, PersonSummary> pending = GetModule<UserDataController>().GetPendingEntries();
        m_BulletinScroll.OnScrollInit(pending);
    }
    public override void OnResumeRefreshUnread(object ICIGDJPDHCK = null) {
        base.ShowOnFocus(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(CloseOnClick);
        Dictionary<int, PersonSummary> filtered = GetModule<UserDataController>().GetFilteredEntries();
        m_BulletinScroll.OnScrollInit(filtered);
    }
    public override void OnEnterSetAll(object ICIGDJPDHCK = null) {
        base.ShowPanel(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ClearBlockerOnClick);
        // The Entries property is read directly here, as it is in ShowOnOpen, OnEnterSetPinnedAll,
        // EnterUI and OnResumeSetAll.
        var dic = GetModule<UserDataController>().Entries;
        m_BulletinScroll.OnScrollInit(dic);
    }
    public override void OnPauseUI() {
        base.OnPanelDisabled();
        m_CloseBtn.onClick.RemoveListener(OnCloseBtnClick);
    }
    /// <summary>
    /// Added by OnResumeRefreshAll, OnEnterInitRecent and OnEnterInitFeatured, and removed by
    /// OnHideUI.
    /// </summary>
    private void ResetScrollOnClose() {
        ResetScroll();
    }
    public override void OnDestroyUI() {
        // OnDestroyUI, OnCleanupUI and OnReleaseUI all remove ResetInputOnClose. After the first
        // removal, the later ones find nothing to remove.
        base.OnPanelUpdated();
        m_CloseBtn.onClick.RemoveListener(ResetInputOnClose);
    }
    public override void OnResumeRefreshRecent(object ICIGDJPDHCK = null) {
        base.ShowOnFocus(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetScrollOnClick);
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        m_BulletinScroll.OnScrollInit(all);
    }
    /// <summary>
    /// Added by OnEnterShowAll, OnResumeInitRecent and OnEnterRefreshPrimary, and removed only by
    /// OnExitUI.
    /// </summary>
    private void ResetCursorOnClick() {
        ResetCursor();
    }
    public override void OnHideUI() {
        base.OnPanelDisabled();
        m_CloseBtn.onClick.RemoveListener(ResetScrollOnClose);
    }
    public override void OnEnterInitRecent(object ICIGDJPDHCK = null) {
        base.HidePanel(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetScrollOnClose);
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        // OnScrollInit is the one way the scroll list is started from a dictionary.
        m_BulletinScroll.OnScrollInit(all);
    }
    public override void OnResumeInitRecent(object ICIGDJPDHCK = null) {
        base.ShowOnFocus(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetCursorOnClick);
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        m_BulletinScroll.OnScrollInit(all);
    }
    public override void OnCleanupUI() {
        base.OnPanelUpdated();
        m_CloseBtn.onClick.RemoveListener(ResetInputOnClose);
    }
    public override void ShowOnOpen(object ICIGDJPDHCK = null) {
        base.ShowOnRefresh(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ClearBlockerOnClose);
        var data = GetModule<UserDataController>().Entries;
        m_BulletinScroll.OnScrollInit(data);
    }
    public override void OnEnterInitShowAll(object ICIGDJPDHCK = null) {
        base.HideOnLeave(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(OnCloseBtnClick);
        Dictionary<int, PersonSummary> pending = GetModule<UserDataController>().GetPendingEntries();
        m_BulletinScroll.OnScrollInit(pending);
    }
    public override void OnEnterSetFeatured(object ICIGDJPDHCK = null) {
        base.HideOnLeave(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ClearOverlayOnClick);
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        m_BulletinScroll.OnScrollInit(all);
    }
    public override void OnEnterSetPinned(object ICIGDJPDHCK = null) {
        base.ShowPanel(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ClearBlockerOnClick);
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        m_BulletinScroll.OnScrollInit(all);
    }
    /// <summary>
    /// Added by OnEnterSetFeatured, OnEnterRefreshPinned and OnEnterRefreshFeatured, and removed by
    /// OnUnfocusPinned and OnDetachSecondary.
    /// </summary>
    private void ClearOverlayOnClick() {
        ClearOverlay();
    }
    public override void OnReleaseUI() {
        base.OnPanelOpened();
        m_CloseBtn.onClick.RemoveListener(ResetInputOnClose);
    }
    public override void OnEnterInitFeatured(object ICIGDJPDHCK = null) {
        base.HideOnLeave(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetScrollOnClose);
        Dictionary<int, PersonSummary> pending = GetModule<UserDataController>().GetPendingEntries();
        m_BulletinScroll.OnScrollInit(pending);
    }
    public override void OnUnloadUI() {
        base.OnPanelLoaded();
        m_CloseBtn.onClick.RemoveListener(ResetInputOnPress);
    }
    public override void OnEnterRefreshPinned(object ICIGDJPDHCK = null) {
        base.HideOnClose(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ClearOverlayOnClick);
        Dictionary<int, PersonSummary> filtered = GetModule<UserDataController>().GetFilteredEntries();
        m_BulletinScroll.OnScrollInit(filtered);
    }
    public override void OnEnterSetPinnedAll(object ICIGDJPDHCK = null) {
        base.ShowPanel(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(OnCloseBtnClick);
        var dic = GetModule<UserDataController>().Entries;
        m_BulletinScroll.OnScrollInit(dic);
    }
    public override void OnEnterRefreshFeatured(object ICIGDJPDHCK = null) {
        base.HideOnExit(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ClearOverlayOnClick);
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        m_BulletinScroll.OnScrollInit(all);
    }
    public override void OnPanelDestroyed() {
        base.OnPanelPause();
        m_CloseBtn.onClick.RemoveListener(ClearBlockerOnClose);
    }
    /// <summary>
    /// This is a separate delegate from ResetInputOnClick and ResetInputOnPress, though all three
    /// call ResetInput.
    /// </summary>
    private void ResetInputOnClose() {
        ResetInput();
    }
    /// <summary>
    /// LeaveUI and EnterUI call their own base counterparts. The other overrides call a base hook
    /// with a different name, so the base behaviour that runs is the one named on each override's
    /// first line, not the one the override's own name suggests.
    /// </summary>
    public override void LeaveUI() {
        base.LeaveUI();
        m_CloseBtn.onClick.RemoveListener(OnCloseBtnClick);
    }
    public override void OnExitUI() {
        base.OnPanelRefresh();
        m_CloseBtn.onClick.RemoveListener(ResetCursorOnClick);
    }
    /// <summary>
    /// Added by OnEnterRefreshUnread and ShowOnOpen, and removed by OnPanelDestroyed.
    /// </summary>
    private void ClearBlockerOnClose() {
        ClearBlocker();
    }
    public override void OnEnterRefreshPrimary(object ICIGDJPDHCK = null) {
        base.ShowOnOpen(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetCursorOnClick);
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        m_BulletinScroll.OnScrollInit(all);
    }
    public override void OnUnfocusPinned() {
        base.OnPanelDestroyed();
        m_CloseBtn.onClick.RemoveListener(ClearOverlayOnClick);
    }
    public override void OnEnterInitPrimary(object ICIGDJPDHCK = null) {
        base.HideOnClose(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ClearBlockerOnClick);
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        m_BulletinScroll.OnScrollInit(all);
    }
    /// <summary>
    /// Added by OnEnterSetRecent and OnEnterSetSecondary, and removed by OnUnloadUI.
    /// </summary>
    private void ResetInputOnPress() {
        ResetInput();
    }
    public override void OnEnterRefreshSecondary(object ICIGDJPDHCK = null) {
        base.HideOnExit(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetInputOnClick);
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        m_BulletinScroll.OnScrollInit(all);
    }
    /// <summary>
    /// This shows the full Entries dictionary and makes the button close the panel through
    /// OnCloseBtnClick, which LeaveUI removes again.
    /// </summary>
    public override void EnterUI(object ICIGDJPDHCK = null) {
        base.EnterUI(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(OnCloseBtnClick);
        var dic = GetModule<UserDataController>().Entries;
        m_BulletinScroll.OnScrollInit(dic);
    }
    public override void OnDetachSecondary() {
        base.OnPanelOpened();
        m_CloseBtn.onClick.RemoveListener(ClearOverlayOnClick);
    }
    /// <summary>
    /// Added by HidePanel and OnResumeShowRecent, and removed by OnDisposeUI.
    /// </summary>
    private void ResetScrollOnPress() {
        ResetScroll();
    }
    public override void OnEnterSetSecondary(object ICIGDJPDHCK = null) {
        base.ShowPanel(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ResetInputOnPress);
        Dictionary<int, PersonSummary> all = GetModule<UserDataController>().GetAllEntries();
        m_BulletinScroll.OnScrollInit(all);
    }
    /// <summary>
    /// This uses the same handler and source as OnEnterSetAll, so if both run, ClearBlockerOnClick
    /// is on the button twice.
    /// </summary>
    public override void OnResumeSetAll(object ICIGDJPDHCK = null) {
        base.HideOnDisable(ICIGDJPDHCK);
        m_CloseBtn.onClick.AddListener(ClearBlockerOnClick);
        var dic = GetModule<UserDataController>().Entries;
        m_BulletinScroll.OnScrollInit(dic);
    }
}
