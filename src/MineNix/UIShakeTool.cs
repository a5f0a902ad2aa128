/*
 * Moves the object back and forth along its own up axis, one small step per physics tick, with
 * testOffset counting progress and isShakePositive holding the direction between ticks.
 */
using UnityEngine;

namespace MineNix
{
    /// <summary>
    ///振动工具，仅振动，无逻辑处理
    /// </summary>
    public class UIShakeTool : MonoBehaviour
    {
        /// <summary>
        /// 测试偏移
        /// </summary>
        private float testOffset = 0f;

        /// <summary>
        /// The is shake positive.
        /// </summary>
        private bool isShakePositive = true;

        /// <summary>
        /// The offset.
        /// </summary>
        private float offset = 0.1f;

        /// <summary>
        /// The test offset total.
        /// </summary>
        private int testOffsetTotal = 1;

        private void FixedUpdate()
        {
            if (isShakePositive)
            {
                if (testOffset < testOffsetTotal)
                {
                    // Each step moves 0.1 × offset = 0.01 units while testOffset rises by 0.1, so
                    // about ten steps reach testOffsetTotal of 1 and travel roughly 0.1 units.
                    transform.position = transform.position + transform.up.normalized * 0.1f * offset;
                    testOffset += (transform.up.normalized).magnitude * 0.1f;
                }
                else
                {
                    // The tick that flips direction moves nothing.
                    isShakePositive = false;
                }
            }
            else
            {
                if (testOffset > 0f)
                {
                    // Retraces the same step size downward, bringing the object back near its
                    // starting point.
                    transform.position = transform.position - transform.up.normalized * 0.1f * offset;
                    testOffset -= (transform.up.normalized).magnitude * 0.1f;
                }
                else
                {
                    isShakePositive = true;
                }
            }
        }
    }
}
