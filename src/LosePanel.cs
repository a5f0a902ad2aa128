/*
 * Ties a lose panel's lifecycle callbacks to battle state and a task-list object. Each override
 * that takes an optional parameter runs one base panel step with that argument, then moves the
 * BattleUnit module into battle, out of it or into its special state, and finally has the
 * CompleteTask component on m_CompleteTask either show completion or reset its gift image.
 * Parameterless overrides only forward to a base method.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class LosePanel : UIPanelBase
{
    public override void HideLoseResult(object _aparam = null)
    {
        base.HideOnDisable(_aparam);

        // This LeaveBattle call pairs with StartBattle in OpenLoseUI, so an open followed by this
        // hide leaves the module out of battle.
        GetModule<BattleUnit>().LeaveBattle();

        // GetComponent runs on every call, so if m_CompleteTask is unassigned or has no
        // CompleteTask component, this line throws after the battle state has already changed.
        m_CompleteTask.GetComponent<CompleteTask>().OnGiftImageInit();
    }

    public override void OpenLoseUI(object _aparam = null)
    {
        base.EnterUI(_aparam);

        GetModule<BattleUnit>().StartBattle();

        m_CompleteTask.GetComponent<CompleteTask>().OnShowComplete();
    }

    public override void OnPanelStop(object _aparam = null)
    {
        base.HidePanel(_aparam);

        GetModule<BattleUnit>().EnterSpecialState();

        m_CompleteTask.GetComponent<CompleteTask>().OnShowComplete();
    }
    
    public override void EnterUI(object _aparam = null)
    {
        // The base prefix calls the base implementation non-virtually, so it does not loop back
        // into this override.
        base.EnterUI(_aparam);

        GetModule<BattleUnit>().LeaveBattle();

        m_CompleteTask.GetComponent<CompleteTask>().OnShowComplete();
    }

    /// <summary>
    /// A call with no arguments binds to this overload, not to OnPanelShown(object), because C#
    /// prefers the candidate that omits no optional parameters.
    /// </summary>
    public override void OnPanelShown()
    {
        base.OnPanelShown();
    }

    public override void OnPanelBlurred()
    {
        // This goes straight to the base LeaveUI and skips this class's own LeaveUI override.
        base.LeaveUI();
    }

    public override void OnPanelResume(object _aparam = null)
    {
        base.EnterUI(_aparam);

        GetModule<BattleUnit>().EnterSpecialState();

        m_CompleteTask.GetComponent<CompleteTask>().OnShowComplete();
    }

    public override void OnPanelDestroy()
    {
        base.OnPanelResume();
    }

    public override void ShowLoseResult(object _aparam = null)
    {
        base.ShowOnRefresh(_aparam);

        GetModule<BattleUnit>().EnterSpecialState();

        m_CompleteTask.GetComponent<CompleteTask>().OnShowComplete();
    }

    public override void OnPanelHidden(object _aparam = null)
    {
        base.HideOnClose(_aparam);

        GetModule<BattleUnit>().LeaveBattle();

        m_CompleteTask.GetComponent<CompleteTask>().OnGiftImageInit();
    }

    public override void OnPanelDeactivated(object _aparam = null)
    {
        base.ShowPanel(_aparam);

        GetModule<BattleUnit>().EnterSpecialState();

        // Deactivation shows the panel yet hides pending tasks.
        m_CompleteTask.GetComponent<CompleteTask>().OnGiftImageInit();
    }

    public override void OnPanelFocus()
    {
        base.LeaveUI();
    }

    public override void OnPanelOpened(object _aparam = null)
    {
        base.EnterUI(_aparam);

        GetModule<BattleUnit>().StartBattle();

        m_CompleteTask.GetComponent<CompleteTask>().OnGiftImageInit();
    }

    public override void OnPanelShown(object _aparam = null)
    {
        base.ShowPanel(_aparam);

        GetModule<BattleUnit>().LeaveBattle();

        m_CompleteTask.GetComponent<CompleteTask>().OnShowComplete();
    }

    public override void OnPanelReleased()
    {
        base.OnPanelResume();
    }

    public override void DestroyUI()
    {
        base.OnPanelClosing();
    }

    public override void LeaveUI()
    {
        // Without the base prefix this call would recurse until the stack overflows.
        base.LeaveUI();
    }

    /// <summary>
    /// Only this parameterless form just enables the panel; the overload that takes an argument
    /// also starts battle.
    /// </summary>
    public override void OnPanelOpened()
    {
        base.OnPanelEnabled();
    }

    public override void OnPanelStart(object _aparam = null)
    {
        base.ShowOnFocus(_aparam);

        GetModule<BattleUnit>().EnterSpecialState();

        m_CompleteTask.GetComponent<CompleteTask>().OnGiftImageInit();
    }

    public override void OnPanelHidden()
    {
        base.OnPanelClosing();
    }

    public override void OnPanelActivated(object _aparam = null)
    {
        base.HideOnLeave(_aparam);

        GetModule<BattleUnit>().EnterSpecialState();

        m_CompleteTask.GetComponent<CompleteTask>().OnShowComplete();
    }

    public override void OnPanelCleanup()
    {
        base.OnPanelDestroyed();
    }

    public override void CloseUI2()
    {
        base.OnPanelFocus();
    }

    public override void OnPanelPause(object _aparam = null)
    {
        // This shares its base step with ShowLoseResult but starts battle and resets the gift
        // image instead.
        base.ShowOnRefresh(_aparam);

        GetModule<BattleUnit>().StartBattle();

        m_CompleteTask.GetComponent<CompleteTask>().OnGiftImageInit();
    }

    public override void OnPanelFocused(object _aparam = null)
    {
        // This matches OnPanelPause except for its base step.
        base.HideOnExit(_aparam);

        GetModule<BattleUnit>().StartBattle();

        m_CompleteTask.GetComponent<CompleteTask>().OnGiftImageInit();
    }

    //タスクリスト更新
    public GameObject m_CompleteTask;

}
