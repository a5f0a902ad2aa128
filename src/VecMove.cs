/*
 * While enabled, moves the object each frame along m_GotoVec, scaled by m_Speed and TimeMgr's
 * GetObjMoveTime value.
 */
using UnityEngine;

public class VecMove : MonoBehaviour
{
    public float m_Speed = 0.1f;

    //方向
    public Vector3 m_GotoVec = Vector3.down;

    private bool m_IsMoving = false;

    private void Update()
    {
        if (m_IsMoving)
        {
            // Translate with no space argument moves in local space.
            transform.Translate(m_GotoVec * MineNix.ManagerBase<TimeMgr>.Instance().GetObjMoveTime() * m_Speed);
        }
    }

    void OnEnable()
    {
        m_IsMoving = true;
    }

    private void OnDisable()
    {
        m_IsMoving = false;
    }
}
