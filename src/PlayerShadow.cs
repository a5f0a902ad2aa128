/*
 * Shrinks this shadow each frame as the tracked role's shadow point rises above it, measured
 * against the current ability's height. Any of the many setter methods stores the role; Update
 * does nothing until one has been called. Every setter writes the same field, so the most recent
 * call wins.
 */
using UnityEngine;
public class PlayerShadow : MonoBehaviour
{
    float DistanceAbove;
    PlayerChildCtrl m_ThisRoleCtrl;
    Vector3 m_ShadowScale = Vector3.one;
    /// <summary>
    /// Fraction of full scale below which x and y never shrink.
    /// </summary>
    float MinShadowScale = 0.5f;
    public void SetPlayerChild(PlayerChildCtrl roleCtrl)
    {
        m_ThisRoleCtrl = roleCtrl;
    }
    private void Update()
    {
        if (m_ThisRoleCtrl != null)
        {
            {
                // Positive when the shadow point is above this object; a negative value makes the
                // formula exceed full size, and the clamp caps it.
                DistanceAbove = m_ThisRoleCtrl.m_MainRoleCtrl.m_ShadowPos.transform.position.y - gameObject.transform.position.y;
                float MaxY = m_ThisRoleCtrl.RolePlayer.m_AbilityCtrl.CurrentAbility.Height;
                // X and y fall linearly with height and are clamped to between half and full size,
                // while z stays fixed. For example, with DistanceAbove 2 and MaxY 4, x becomes 1 −
                // 0.5 = 0.5, which is the minimum.
                transform.localScale = new Vector3(Mathf.Clamp(m_ShadowScale.x - (DistanceAbove / MaxY) * m_ShadowScale.x, m_ShadowScale.x * MinShadowScale, m_ShadowScale.x), Mathf.Clamp(m_ShadowScale.y - (DistanceAbove / MaxY) * m_ShadowScale.y, m_ShadowScale.y * MinShadowScale, m_ShadowScale.y), m_ShadowScale.z);
            }
        }
    }
    public void AssignPlayerChild(PlayerChildCtrl RoleCtrl)
    {
        m_ThisRoleCtrl = RoleCtrl;
    }
    public void BindPlayerChild(PlayerChildCtrl Role)
    {
        m_ThisRoleCtrl = Role;
    }
    public void AttachPlayerChild(PlayerChildCtrl RoleCtrl)
    {
        m_ThisRoleCtrl = RoleCtrl;
    }
    public void ReplacePlayerChild(PlayerChildCtrl RoleCtrl)
    {
        m_ThisRoleCtrl = RoleCtrl;
    }
    public void LinkPlayerChild(PlayerChildCtrl Role)
    {
        m_ThisRoleCtrl = Role;
    }
    public void SetChildOwner(PlayerChildCtrl Role)
    {
        m_ThisRoleCtrl = Role;
    }
    public void RegisterPlayerChild(PlayerChildCtrl obj)
    {
        m_ThisRoleCtrl = obj;
    }
    public void TrackPlayerChild(PlayerChildCtrl roleChild)
    {
        m_ThisRoleCtrl = roleChild;
    }
    public void InitPlayerChild(PlayerChildCtrl obj)
    {
        m_ThisRoleCtrl = obj;
    }
    public void SetChildSource(PlayerChildCtrl roleChild)
    {
        m_ThisRoleCtrl = roleChild;
    }
    public void SetChildTarget(PlayerChildCtrl RoleCtrl)
    {
        m_ThisRoleCtrl = RoleCtrl;
    }
    public void SetChildReference(PlayerChildCtrl parentCtrl)
    {
        m_ThisRoleCtrl = parentCtrl;
    }
    public void ShowInit(PlayerChildCtrl management)
    {
        m_ThisRoleCtrl = management;
    }
    public void SetChildFollower(PlayerChildCtrl Role)
    {
        m_ThisRoleCtrl = Role;
    }
    public void SetChildLeader(PlayerChildCtrl Role)
    {
        m_ThisRoleCtrl = Role;
    }
}
