/*
 * Slides a scenery object along the world x axis: OnMoveInit places it and sets a target
 * moveDistance away, then Update steps it toward that target each frame until within 0.05 units.
 */
using UnityEngine;

/// <summary>
/// 移动的景物
/// </summary>
public class SLGBirdMove : MonoBehaviour
{
    private Vector3 m_StartPos;
    private Vector3 m_TargetPos;
    private bool m_IsMoving;
    public float m_MoveSpeed = 12;
    
    void Update()
    {
        if (m_IsMoving)
        {
            if (Mathf.Abs(Vector3.Distance(gameObject.transform.position, m_TargetPos)) > 0.05f)
            {
                // At the default speed 12 and a deltaTime of 0.0167 (60 fps), each step is about
                // 0.2 units; MoveTowards never overshoots the target.
                float deltaMoveSpeed = Time.deltaTime * m_MoveSpeed;                
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, m_TargetPos, deltaMoveSpeed);
            }
            else
            {
                m_IsMoving = false;
            }
        }
    }

    public void OnMoveInit(Vector3 startPos, float moveDistance)
    {
        gameObject.transform.position = startPos;
        m_StartPos = startPos;
        // Only x shifts, so a negative moveDistance moves the object left.
        m_TargetPos = new Vector3(m_StartPos.x + moveDistance, m_StartPos.y, m_StartPos.z);
        StartMove();
    }

    private void StartMove()
    {
        gameObject.transform.position = m_StartPos;
        m_IsMoving = true;
    }
}
