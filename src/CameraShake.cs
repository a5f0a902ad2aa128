/*
 * While enabled, listens for the camera-shake event and jitters this object's local position in a
 * coroutine; m_ShakeOffset holds the offset currently applied so each step and the end can remove
 * it exactly.
 */
using System.Collections;
using UnityEngine;
using MineNix;

public class CameraShake : MonoBehaviour
{
    private void OnEnable()
    {
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Effect_CameraShake, OnStartShake);
    }
    private UnityEngine.Vector3 m_ShakeOffset = Vector3.zero;

    /// <summary>
    /// 晃动协程
    /// </summary>
    /// <param name="duration">时间</param>
    /// <param name="magnitude">力度</param>
    IEnumerator ShakeCoroutine(GameObject _camera, float duration, float magnitude)
    {
        float elapsed = 0.0f;
        while (elapsed < duration)
        {
            // Undo the previous frame's offset first, so the jitter never drifts away from the
            // base position.
            _camera.transform.localPosition -= m_ShakeOffset;
            m_ShakeOffset = Random.insideUnitSphere * magnitude;

            _camera.transform.localPosition += m_ShakeOffset;

            // Time advances a fixed 0.02 per frame, not real time, so 0.3 lasts about 15 frames.
            elapsed += 0.02f;

            yield return 0;
        }
        _camera.transform.localPosition -= m_ShakeOffset;
        m_ShakeOffset = Vector3.zero;
    }
    private void OnDisable()
    {
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Effect_CameraShake, OnStartShake);
    }
    private void StartShake(GameObject target, float duration, float magnitude)
    {
        StartCoroutine(ShakeCoroutine(target, duration, magnitude));
    }
    public void OnStartShake(object data)
    {
        StartShake(gameObject, 0.3f, 0.15f); ;
    }
}
