/*
 * Relates a point to a left and a right boundary, each marked by start and end objects, through
 * GeometryMath calls.
 */
using UnityEngine;

public class LandColiderCtrl : MonoBehaviour
{
    public GameObject m_LeftStart;
    public GameObject m_LeftEnd;
    public GameObject m_RightStart;
    public GameObject m_RightEnd;

    /// <summary>
    /// Only the chosen side's start marker is used, with its up vector as the direction. The end
    /// markers play no part here.
    /// </summary>
    public Vector3 GetLinePos( Vector3 pos , bool isLeft)
    {
        Vector3 a;
        if ( isLeft ) {
            a = GeometryMath.ProjectOntoLine(m_LeftStart.transform.position, pos, m_LeftStart.transform.up);
        } else {
            a = GeometryMath.ProjectOntoLine(m_RightStart.transform.position, pos, m_RightStart.transform.up);
        }
        return a;
    }

    public bool IsPosOnLineOut( Vector3 pos , out bool isLeft)
    {
        float a = GeometryMath.ChordSideSign(m_LeftStart.transform.position, pos, m_LeftEnd.transform.position);
        float b = GeometryMath.ChordSideSign(m_RightStart.transform.position, pos, m_RightEnd.transform.position);
        // The cast truncates toward zero, so -0.5 becomes 0 and fails; only values of -1 or less
        // pass. Left is tested first, so it wins when both pass.
        if( (int)a < 0 ) {
            isLeft = true;
            return true;
        }
        if( (int)b > 0 ) {
            isLeft = false;
            return true;
        }
        // As an out parameter, isLeft must be set on every path; false carries no meaning here.
        isLeft = false;
        return false;
    }

}
