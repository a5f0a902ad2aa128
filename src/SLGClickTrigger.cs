/*
 * Drags a 2D scene camera vertically and turns taps on scene objects into clicks. OnStartRay
 * enables it, takes the game controller and sets the upper camera limit from it. While enabled,
 * each frame a press of the first touch outside UI starts a drag. The camera then follows the
 * pointer, and a release raycasts at the pointer and notifies the hit building only if the camera
 * never moved.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SLGClickTrigger : MonoBehaviour
{
    //SLG
    public Camera m_ScenesCamera;
    private SLGGameCtrl m_SLGGameCtrl;
    /// <summary>
    /// True from press until release while a drag is active.
    /// </summary>
    private bool isMovingCamera;
    /// <summary>
    /// Set once the pointer moves during a drag, so a drag is never treated as a click.
    /// </summary>
    private bool m_IsMoveCamera;

    private Vector3 m_Position;
    private Vector3 m_PositionLast;
    private Vector3 m_CameraLastPosition;
    private bool m_CanMoveCamera;
    private float m_CameraMaxY;


    public void OnStartRay(SLGGameCtrl SLGGameCtrl)
    {
        m_SLGGameCtrl = SLGGameCtrl;
        IsTriggerEnabled = true;
        m_CameraMaxY = m_SLGGameCtrl.ScenesAllHeight();
    }

    public void SetCameraOrigin()
    {
        m_ScenesCamera.transform.position = new Vector3(0, 0, -10);
    }

    public void SetBuildHeight(float alt)
    {
        m_CameraMaxY = alt;
    }

    private void Update()
    {
        if (IsTriggerEnabled)
        {
            UpdateDragAndClick();
        }
    }

    //SLG
    private void UpdateDragAndClick()
    {
        if (Input.touchCount > 0)
        {
            if (!EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began && Input.GetMouseButtonDown(0))
                {
                    m_CameraLastPosition = m_ScenesCamera.transform.position;
                    m_PositionLast = m_ScenesCamera.ScreenToWorldPoint(
                        new Vector3(Input.mousePosition.x,
                        Input.mousePosition.y, 0));
                    isMovingCamera = true;
                }
                if (Input.GetMouseButtonUp(0) && isMovingCamera)
                {
                    RaycastHit2D hit2D = Physics2D.Raycast((Vector2)m_ScenesCamera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (hit2D.collider != null && !m_IsMoveCamera)
                    {
                        // Assumes the hit collider has a parent carrying SLGBuildBase.
                        hit2D.collider.transform.parent.GetComponent<SLGBuildBase>().OnClickTrigger();
                    }
                    isMovingCamera = false;
                    m_IsMoveCamera = false;
                }
            }
        }
        if (isMovingCamera)
        {
            Vector3 m_PositionNow = m_ScenesCamera.ScreenToWorldPoint(new Vector3(
                Input.mousePosition.x,
                Input.mousePosition.y, 0));
            Vector3 offset = m_PositionNow - m_PositionLast;
            if (offset != Vector3.zero && !m_IsMoveCamera)
            {
                m_IsMoveCamera = true;
            }
            // Subtracting makes the scene follow the finger: a 2-unit upward move moves the camera
            // from y=5 to y=3, clamped to 0..m_CameraMaxY.
            float i = (m_ScenesCamera.transform.position - offset).y;
            if (i < 0)
            {
                i = 0;
            }
            if (i > m_CameraMaxY)
            {
                i = m_CameraMaxY;
            }
            // X and Z stay pinned to the SetCameraOrigin values.
            m_ScenesCamera.transform.position = new Vector3(0,i, -10);
            // Resampled after the camera moves, so the next offset measures only new finger
            // motion.
            m_PositionLast = m_PositionNow = m_ScenesCamera.ScreenToWorldPoint(new Vector3(
                Input.mousePosition.x,
                Input.mousePosition.y, 0));
        }
    }

    public bool IsTriggerEnabled
    {
        get { return m_CanMoveCamera; }
        set { m_CanMoveCamera = value; }
    }
}
