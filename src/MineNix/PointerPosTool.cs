/*
 * Gives the mouse offset from a UI object in screen pixels by projecting the object's position
 * through its parent Canvas's world camera and subtracting it from the mouse position.
 */
using UnityEngine;

namespace MineNix{
    public  class PointerPosTool:MonoBehaviour{
        public static Vector2 GetMouseToObjDisBySceenPos(UnityEngine.GameObject target){
            Camera m_CurrentCam=null;
            UIManager uiManager=ManagerBase<UIManager>.Instance();
            if(m_CurrentCam==null){
                m_CurrentCam=target.GetComponentInParent<Canvas>().worldCamera;
            }else{
                m_CurrentCam=uiManager.GetUICamera();
            }
            var objScreenPos=(Vector2)m_CurrentCam.WorldToScreenPoint(target.transform.position);
            // Example: with the object projected to (100,50) and the mouse at (130,40), this
            // returns (30,-10).
            return  (Vector2)Input.mousePosition-objScreenPos;
        }
        public static Vector2 GetMousePosToUI()
        {
            return Vector2.zero;
        }
    }
}
