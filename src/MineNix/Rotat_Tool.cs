/*
 * Turns its object about the Z axis by a steadily decreasing angle each frame.
 */
using UnityEngine;

namespace MineNix{
    public class Rotat_Tool : MonoBehaviour {
        /// <summary>
        /// Degrees per second; at 75 and 60 fps, each frame subtracts 1.25.
        /// </summary>
        public float m_RotateSpeed= 75f;
        //旋转角度
        private float m_Angle;
    
        //每帧调用
        void Update() {
            //旋转
            m_Angle -= Time.deltaTime * m_RotateSpeed;
            //让旋转的角度赋值给Z轴
            transform.eulerAngles = new Vector3(0, 0, m_Angle);
        }
    }
}
