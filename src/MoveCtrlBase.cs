/*
 * Gives derived behaviours one place to hand a role object to the scene controller's
 * SetRoleBorders. The component holds a player object and a ScenesCtrl reference, both public so
 * Unity serializes them and they can be set in the Inspector. Each protected Apply helper, whether
 * named for role or scene borders, passes its argument unchanged to m_ScenesCtrl.SetRoleBorders
 * and returns nothing, so the helpers differ only in name. m_ScenesCtrl has to be assigned before
 * any helper runs, or the call throws a NullReferenceException.
 */
using UnityEngine;


/// <summary>
/// 移动到指定位置
/// </summary>
public class MoveCtrlBase : MonoBehaviour
{
    /// <summary>
    /// Public and serialized by Unity, so it can be wired in the Inspector or set by a subclass.
    /// </summary>
    public GameObject m_MovePlayer;
    /// <summary>
    /// Each Apply helper dereferences this without a null check, so it must be set before any
    /// helper is called; otherwise that helper throws a NullReferenceException.
    /// </summary>
    public ScenesCtrl m_ScenesCtrl;

    /// <summary>
    /// Protected, so only subclasses call it; the role goes through as given with no null check
    /// here, so how a null role is handled rests with SetRoleBorders.
    /// </summary>
    protected void ApplyRoleBordersFirst(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    /// <summary>
    /// Same body as ApplyRoleBordersFirst; the ordinal in the name does not change the call, so
    /// choosing one of these helpers over another has no effect on the result.
    /// </summary>
    protected void ApplyRoleBordersSecond(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    /// <summary>
    /// Like the ApplyRoleBorders* helpers, every ApplySceneBorders* helper forwards the role to
    /// SetRoleBorders, the distance check of the role against the current land node.
    /// </summary>
    protected void ApplySceneBordersFirst(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersThird(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersFourth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersFifth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    /// <summary>
    /// The Scene variants also forward to SetRoleBorders rather than to a separate scene-level
    /// method, so they behave exactly like the Role variants.
    /// </summary>
    protected void ApplySceneBordersSecond(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersSixth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersThird(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersSeventh(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersFourth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersFifth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersSixth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersEighth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersNinth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersTenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersEleventh(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersTwelfth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    /// <summary>
    /// Returns nothing; any effect on the role comes only from what SetRoleBorders does with it.
    /// </summary>
    protected void ApplySceneBordersSeventh(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersEighth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersNinth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersTenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersThirteenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersEleventh(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersTwelfth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersThirteenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersFourteenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersFifteenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    /// <summary>
    /// A subclass that calls several of these helpers in a row invokes SetRoleBorders once per
    /// call, on the same ScenesCtrl instance each time.
    /// </summary>
    protected void ApplyRoleBordersSixteenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersSeventeenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersEighteenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersNineteenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersTwentieth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersFourteenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersTwentyFirst(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersFifteenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersTwentySecond(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplyRoleBordersTwentyThird(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    protected void ApplySceneBordersSixteenth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }

    /// <summary>
    /// Adding another helper means repeating this one-line forward to m_ScenesCtrl.SetRoleBorders.
    /// </summary>
    protected void ApplyRoleBordersTwentyFourth(GameObject role)
    {
        m_ScenesCtrl.SetRoleBorders(role);
    }
}
