/*
 * Moves a heart image from a fixed offset up to its local origin over a duration scaled by two
 * boost values, then briefly shows a flash image and passes the stored tag to a callback.
 * OnShowFavorUI sets the start position and speed and starts movement; Update steps the heart each
 * frame and, on arrival, schedules the flash's end after 0.7 seconds. OnStopFavorUI halts movement
 * and cancels that pending call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MoveFavorUI : MonoBehaviour
{
    /// <summary>
    /// 遮罩
    /// </summary>
    public GameObject m_ImageMask;

    /// <summary>
    /// 好感度心形图片
    /// </summary>
    public GameObject m_HeartImage;

    /// <summary>
    /// 闪烁
    /// </summary>
    public GameObject m_ShanImage;

    /// <summary>
    /// 红闪图片
    /// </summary>
    public GameObject m_redImage;

    private bool _isMove = false;

    private float _flySpeed;

    private Vector3 _endPos;

    private Action<int> _callback;

    private int _tag;

    /// <summary>
    /// 移动好感度
    /// </summary>
    public void OnShowFavorUI(float time, Action<int> callback, int tag)
    {
        _callback = callback;
        _tag = tag;
        _endPos = new Vector3(0, -96, 0);
        m_HeartImage.transform.localPosition = _endPos;
        float loveTime = ManagerLocator.AbilityModule.NEGGBBGFGIM(BoostType.loveTime);
        float loveTime1 = ManagerLocator.CatalogAccess.BFDJFMHMALO.CEOODEICAHJ;
        // Both values are subtracted from 1 and clamped to 0.3–2; for example 0.2 and 0.1 give
        // 0.7, turning 10 seconds into 7.
        float loveTime2 = Mathf.Clamp(1 - loveTime - loveTime1,0.3f,2f);
        Debug.Log("本需时间="+time + "loveTime加成=" + loveTime);
        // The factor is applied only when loveTime or loveTime1 is non-zero.
        if (time != 0 && (loveTime!=0 || loveTime1!=0)) 
        {
            time = time * loveTime2;
        }
        Debug.Log("loveTime实际时间=" + time);
        // The start y is -96, so speed is 96 / time units per second.
        _flySpeed = -m_HeartImage.transform.localPosition.y / time;
        m_ShanImage.SetActive(false);
        m_ImageMask.SetActive(true);
        _isMove = true;
    }

    public void OnStopFavorUI()
    {
        _isMove = false;
        // Cancelling the pending invoke stops the flash from ending and the callback from firing.
        CancelInvoke();
    }

    private void Update()
    {
        if (_isMove)
        {
            m_HeartImage.transform.localPosition = Vector3.MoveTowards(
                m_HeartImage.transform.localPosition, Vector3.zero, _flySpeed * Time.deltaTime);
            m_redImage.transform.position = m_ImageMask.transform.position;
            // Exact equality holds because MoveTowards returns the target itself once it is within
            // one step.
            if (m_HeartImage.transform.localPosition == Vector3.zero)
            {
                _isMove = false;
                m_ImageMask.SetActive(false);
                m_ShanImage.SetActive(true);
                // The method is found by its name string, so renaming it breaks this call.
                Invoke("AELHLLHCMLG", 0.7f);
            }
        }
    }

    private void AELHLLHCMLG()
    {
        m_ShanImage.SetActive(false);
        _callback(_tag);
    }
}
