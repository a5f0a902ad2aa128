/*
 * Moves the object along a list of waypoints, or to a single point, and calls a callback when it
 * arrives. OnStartMove turns the list's offsets into world positions and places the object on the
 * first one. Update then walks it from point to point, and after each arrival a coroutine picks
 * the next point or ends the run. Both modes share the target and the callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SLGRoleWay : MonoBehaviour
{
   public List<Vector3> m_MoveVect=new List<Vector3>();


    Vector3 endPrs;

    bool isRuning = false;
    int curIndex = 0;
    public void OnStartMove(Action callBack)
    {
        if (m_MoveVect.Count > 0)
        {
            for (int i=0;i< m_MoveVect.Count; i++)
            {
                Vector3 newPos = m_MoveVect[i];
                // Each offset is added to the parent's world position and written back into the
                // list; for example, a parent at (10, 0, 5) with an offset of (1, 0, 2) gives (11,
                // 0, 7).
                m_MoveVect[i] = CreateWorldPosToParentPos(this.transform, newPos);
            }
            this.gameObject.transform.position = m_MoveVect[0]; 
            // With curIndex at 0, the first target is the point just placed on, so Update reaches
            // it at once and the coroutine advances to index 1.
            endPrs = m_MoveVect[curIndex]; 
            isRuning = true;
            endCall = callBack;
        }
    }

    public void OnStartOneMove(Action callBack,Vector3 movePos)
    {
        isSingleMovoing = true;
        endPrs = movePos;
        endCall = callBack;
    }

    Vector3 CreateWorldPosToParentPos(Transform tf, Vector3 moveV)
    {
        return tf.parent.position + moveV;
    }
    IEnumerator IsRunEnd0(float makeTime)
    {
        yield return new WaitForSeconds(makeTime);
        isRuning = true;
        if (curIndex < m_MoveVect.Count - 1)
        {
            curIndex++;
        }
        else
        {
            isRuning = false;
            endCall();
        }
        endPrs = m_MoveVect[curIndex];
        StopCoroutine(IsRunEnd0(0));
    }
    /// <summary>
    /// 速度
    /// </summary>
    const float speed= 6f;
    Action endCall;
    bool isSingleMovoing = false;
    void Update()
    {
        if (isRuning)
        {
            if (Vector3.Distance(this.gameObject.transform.position, endPrs)>0.05f)
            {
                // Distance is tested and the step is applied in world space, matching the waypoints.
                this.gameObject.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, endPrs, Time.deltaTime* speed);
            }
            else
            {
                this.gameObject.transform.position = endPrs;
                isRuning = false;
                StartCoroutine(IsRunEnd0(0));
            }
        }
        if (isSingleMovoing)
        {
            // Unlike the path, the single move compares and steps in local space, stops within
            // 0.05 of the target and does not snap onto it.
            if (Vector3.Distance(this.gameObject.transform.localPosition, endPrs) > 0.05f)
            {
                this.gameObject.transform.localPosition = Vector3.MoveTowards(this.gameObject.transform.localPosition, endPrs, Time.deltaTime * speed);
            }
            else
            {
                isSingleMovoing = false;
                endCall();
            }
        }
    }
}
