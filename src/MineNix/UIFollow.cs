/*
 * Pins this UI element above a world object each frame by projecting the target through the main
 * camera, then back onto the canvas plane through the UI camera.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MineNix
{
    public class UIFollow : MonoBehaviour
    {
        public Camera testCamera;
        public Canvas testCanvas;
        public GameObject testGOj;
        Vector3 screenPos;

        Vector3 worldPos;
        Vector3 canvasPos;

        void Start()
        {
            // Runs once only; LateUpdate keeps the element tracking later movement.
            BloodMove(testGOj, testCamera, testCanvas);
        }

        void LateUpdate()
        {
            BloodMove(testGOj, testCamera, testCanvas);
        }

        public UIFollow()
        {

        }

        public void BloodMove(GameObject target, Camera uiCamera, Canvas canvas)
            {
            //主角丢了

            if (null == target)
            {

                Debug.Log("人物丢了");
                return;
            }
            // The tracked point sits 2 units above the target's pivot in world Y.
            screenPos = Camera.main.WorldToScreenPoint(new Vector3(target.transform.position.x, target.transform.position.y + 2.0f, target.transform.position.z));
            // Depth is replaced by planeDistance so the unprojected point lands on the canvas
            // plane.
            screenPos = new Vector3(screenPos.x, screenPos.y, canvas.planeDistance);
            worldPos = uiCamera.ScreenToWorldPoint(screenPos);
            canvasPos = canvas.transform.worldToLocalMatrix.MultiplyPoint(worldPos);
            // Needs a RectTransform on this object; the z component is dropped.
            gameObject.GetComponent<RectTransform>().anchoredPosition = canvasPos;
        }

    }


}
