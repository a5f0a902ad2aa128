/*
 * Once FollowCameraInit snaps it onto m_CameraParent, eases this object toward that parent's
 * position each frame.
 */
using UnityEngine;

public class FollowCamera : MonoBehaviour
{
    public GameObject m_CameraParent;
    private bool m_IsFollowing;
    private float Speed = 2f;
    public void FollowCameraInit()
    {
        m_IsFollowing = true;
        transform.position = m_CameraParent.transform.position;
    }
    private void SmoothFollow()
    {
        // Factor 2 × 0.02 = 0.04 closes 4% of the remaining gap per frame.
        transform.position = Vector3.Lerp(transform.position, m_CameraParent.transform.position, Speed * 0.02f);
    }
    private void Update()
    {
        if (m_IsFollowing == true)
        {
            SmoothFollow();
        }
    }
}
