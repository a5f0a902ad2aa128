/*
 * Turns the player by a tilt angle that arrives with each run event and rebroadcasts a filtered
 * swing angle. InitRotate must run first, because it stores the move controller and registers
 * OnRotate; OnDisable unregisters it.
 */
using UnityEngine;
using MineNix;

public class PlayerRotationCtrl : MoveCtrlBase
{
    private PlayerMoveCtrl playerMove;
    private float m_sDeltaAngle;
    private float m_sNextAngle;
    private float m_sResultAngle;

    private Vector3 m_sLastPos = Vector3.zero;

    private float FilterSwingAngle(float value)
    {
        Vector3 dir = transform.position - m_sLastPos;
        // Each call measures movement since the previous call, then saves the position for the
        // next one.
        m_sLastPos = transform.position;
        if (Vector3.Distance(playerMove.TargetOffset, dir.normalized) < 0.01f)
        {
            value = 0;
        }
        if (Vector3.Distance(playerMove.TargetOffset, dir.normalized) > 20)
        {
            value = 20;
        }
        return value;
    }

    void OnDisable()
    {
        MessageManager.Instance().Remove(GameEventId.Event_Game_Run, OnRotate);
    }

    public void OnRotate(object data)
    {
        float playerAngle = (float)data;
        // Outside the run state the tilt and the last broadcast stay as they were.
        if (playerMove.CurrentState != PlayerState.run)
        {
            return;
        }

        if (playerAngle == 0)
        {
            m_sResultAngle = Mathf.Lerp(m_sResultAngle, 0, 0.3f);

            m_sDeltaAngle = 0.01f;

            // Zero input eases the angle 30% toward zero per event and snaps it to zero at 0.01 or
            // below, e.g. 0.01 becomes 0.007, and 0.007 minus 0.01 is negative. A negative angle
            // snaps to zero at once.
            if ((m_sResultAngle - m_sDeltaAngle) <= 0)
            {
                m_sResultAngle = 0;
            }
        }
        else
        {
            m_sResultAngle = playerAngle;
        }

        m_sResultAngle = Mathf.Clamp(m_sResultAngle, -55, 55);

        m_sNextAngle = playerMove.DefaultAngle + m_sResultAngle;
        playerMove.SetPlayerRotation(m_sNextAngle);

        // The filtered value is written back, so the next event's easing starts from it.
        m_sResultAngle = FilterSwingAngle(m_sResultAngle);
        MessageManager.Instance().SendMessage(GameEventId.Event_Game_SwingAngle, m_sResultAngle);
    }

    public void InitRotate(PlayerMoveCtrl _playerCtrl)
    {
        playerMove = _playerCtrl;
        m_sResultAngle = 0;
        m_sNextAngle = 0;
        MessageManager.Instance().Register(GameEventId.Event_Game_Run, OnRotate);
    }
}
