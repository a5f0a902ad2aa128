/*
 * Moves the object in world space from a start point toward an end point at m_Speed units per
 * second, one Update step per frame, then snaps it to the end and runs the callback once.
 */
using System;
using UnityEngine;

public class DiantiMove : MonoBehaviour
{
    private Vector3 m_Pos;

    private float m_Speed = 2;

    private bool isMove;

    private Action m_Callback;

    public void SetDiantiPos(Vector3 tmpPos)
    {
        // This sets the local position, while OnDianTiMove works in world position.
        gameObject.transform.localPosition = tmpPos;
    }

    public void OnDianTiMove(Vector3 startLocation, Vector3 endLocation, Action c = null)
    {
        m_Pos = endLocation;
        m_Callback = c;

        gameObject.transform.position = startLocation;
        isMove = true;
    }

    void Update()
    {
        if (isMove)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, m_Pos, m_Speed * Time.deltaTime);

            // isMove is cleared before the callback runs, so a callback that starts a new move is
            // not cancelled.
            if (Vector3.Distance(gameObject.transform.position, m_Pos) < 0.05f)
            {
                gameObject.transform.position = m_Pos;

                isMove = false;

                m_Callback?.Invoke();

            }
        }
    }
}
