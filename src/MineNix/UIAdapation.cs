/*
 * Lays out a UI canvas as a fixed 1920x1080 world-space surface and fits the orthographic UI
 * camera to the screen's aspect ratio. Init compares height/width with 0.5625 (1080/1920). Taller
 * screens get a camera size that grows with the ratio so the full width stays visible. Wider
 * screens keep size 540 so the full height fits. For either mismatch, AddEdgeMasks places two mask
 * copies over the strips exposed past the canvas edges.
 */
using UnityEngine;

namespace MineNix
{
    public class UIAdapation : MonoBehaviour
    {
        public GameObject m_UIAdaptationObj;
        
        /// <summary>
        /// Does nothing when the prefab is unassigned. With pivot (0.5, 0), each rotation turns the
        /// mask's bottom toward the canvas edge, so it extends outward. Tall screens get bottom
        /// (180°) and top (0°) masks; wide screens get right (-90°) and left (90°) masks.
        /// </summary>
        private void AddEdgeMasks(bool isTallScreen, GameObject parent)
        {
            if (null == m_UIAdaptationObj)
            {
                return;
            }
            GameObject gameObject = GameObject.Instantiate(m_UIAdaptationObj);
            gameObject.transform.SetParent(parent.gameObject.transform);
            gameObject.transform.localScale = Vector3.one;
            if (isTallScreen)
            {
                gameObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0);
                gameObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0);
                gameObject.GetComponent<RectTransform>().pivot=new Vector2(0.5f,0);
                gameObject.transform.localRotation = Quaternion.Euler(Vector3.forward*180);
            }
            else
            {
                gameObject.GetComponent<RectTransform>().anchorMax = new Vector2(1,0.5f);
                gameObject.GetComponent<RectTransform>().anchorMin = new Vector2(1,0.5f);
                gameObject.GetComponent<RectTransform>().pivot=new Vector2(0.5f,0);
                gameObject.transform.localRotation = Quaternion.Euler(Vector3.forward*-90);
            }
            gameObject.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
            
            GameObject gameObject1 = GameObject.Instantiate(m_UIAdaptationObj);
            gameObject1.transform.SetParent(parent.gameObject.transform);
            gameObject1.transform.localScale = Vector3.one;
            if (isTallScreen)
            {
                gameObject1.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,1);
                gameObject1.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,1);
                gameObject1.GetComponent<RectTransform>().pivot=new Vector2(0.5f,0);
                gameObject1.transform.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else
            {
                gameObject1.GetComponent<RectTransform>().anchorMax = new Vector2(0,0.5f);
                gameObject1.GetComponent<RectTransform>().anchorMin = new Vector2(0,0.5f);
                gameObject1.GetComponent<RectTransform>().pivot=new Vector2(0.5f,0);
                gameObject1.transform.localRotation = Quaternion.Euler(Vector3.forward*90);
            }
            gameObject1.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
        }
        
        public void Init(Canvas canvas, Camera uiCamera)
        {
            // With scale one and world space, one canvas unit equals one world unit, so the camera
            // sizes below are in canvas pixels.
            canvas.renderMode = RenderMode.WorldSpace;
            canvas.gameObject.GetComponent<RectTransform>().localPosition = Vector3.zero;
            canvas.gameObject.GetComponent<RectTransform>().localRotation = Quaternion.identity;
            canvas.gameObject.GetComponent<RectTransform>().localScale = Vector3.one;
            canvas.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(1920, 1080, 0);
            
            if (0.5625f < Screen.height  * 1f/Screen.width )
            {
                // Keeps width at 1920 units. For example, a 2048x1536 screen gives a ratio of
                // 0.75, so the size is 0.75 × 960 = 720, the visible height is 1440 and the
                // visible width is 1920.
                uiCamera.orthographicSize = ( (Screen.height * 1f) / Screen.width )*(1920f/2);
                AddEdgeMasks(true, canvas.gameObject);
            }
            if (0.5625f > Screen.height  * 1f/Screen.width )
            {
                // 540 is half of 1080, so the height fits exactly and extra width shows at the
                // sides.
                uiCamera.orthographicSize = 540;
                AddEdgeMasks(false, canvas.gameObject);
            }
            // Only an exactly 16:9 ratio reaches here, so no masks are added.
            if (0.5625f == Screen.height  * 1f/Screen.width )
            {
                uiCamera.orthographicSize = 540;
            }
        }
    }
}
