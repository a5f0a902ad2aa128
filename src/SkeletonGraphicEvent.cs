/*
 * Exposes one public End method, which only writes a debug log message.
 */
using UnityEngine;
using Spine.Unity;
using Spine;

/// <summary>
/// 当Spine动画播放完成后执行相关操作
/// </summary>
public class SkeletonGraphicEvent : MonoBehaviour
{
    public void End()
    {
        Debug.Log("触发播放完成");
    }
}
