/*
 * Picks one horizontal movement controller for a player mover from the active game settings, and
 * picks again whenever the role-control update event fires. InitHorizontalMoveCtrl stores the
 * mover and hides the previously chosen controller object. It then activates either the panning or
 * the acceleration controller and passes it m_VecObj's right axis as the move direction. The event
 * subscription lasts only while this component is enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class RoleHorizontalMoveCtrl : MonoBehaviour
{
    public PlayerRotationCtrl m_PlayerRotationCtrl;
    public PlayerPanningCtrl m_PlayerPanningCtrl;
    public AccelerationMoveCtrl m_AccelerationMoveCtrl;

    public GameObject m_VecObj;

    /// <summary>
    /// Object of the controller activated last time, so the next init can hide it before showing
    /// another.
    /// </summary>
    private GameObject _plog;

    private PlayerMoveCtrl _plam;

    private void OnEnable()
    {
        MessageManager.Instance().Register(GameEventId.Event_Game_RoleCtrlUpdate, OnRoleCtrlUpdate);
    }

    private void OnDisable()
    {
        MessageManager.Instance().Remove(GameEventId.Event_Game_RoleCtrlUpdate, OnRoleCtrlUpdate);
    }

    private void OnRoleCtrlUpdate(object data)
    {
        // Reuses the stored mover, so InitHorizontalMoveCtrl must have run once before this event
        // arrives.
        InitHorizontalMoveCtrl(_plam);
    }

    public void InitHorizontalMoveCtrl(PlayerMoveCtrl moveCtrl)
    {
        _plam = moveCtrl;

        //玩家们所设置的按键模式
        GameSettings settings = DataManager.Instance().GetModule<GameSettingsController>().ActiveSettings;

        if (_plog != null)
        {
            _plog.SetActive(false);
        }

        //判断是手指触摸还是点击触摸
        if (settings.m_TouchType == GuideType.Finger)
        {
            if (settings.m_MoveType == ControlParam.panning)
            {
                m_PlayerPanningCtrl.gameObject.SetActive(true);
                m_PlayerPanningCtrl.InitPanning(_plam, m_VecObj.transform.right);
                _plog = m_PlayerPanningCtrl.gameObject;
            }
            else if (settings.m_MoveType == ControlParam.acceleration)
            {
                m_AccelerationMoveCtrl.gameObject.SetActive(true);
                m_AccelerationMoveCtrl.InitAccelerationMove(_plam, m_VecObj.transform.right);
                _plog = m_AccelerationMoveCtrl.gameObject;
            }
        }
        else if (settings.m_TouchType == GuideType.UI)
        {
            // UI touch always uses panning, whatever move type is set.
            m_PlayerPanningCtrl.gameObject.SetActive(true);
            m_PlayerPanningCtrl.InitPanning(_plam, m_VecObj.transform.right);
            _plog = m_PlayerPanningCtrl.gameObject;

        }
    }
}
