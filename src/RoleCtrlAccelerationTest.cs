/*
 * Displays test readouts for touch movement, current speed and set speed count on three UI Text
 * fields, each filled from a string message sent through MessageManager. Handlers are subscribed
 * while the component is enabled and removed when it is disabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;


public class RoleCtrlAccelerationTest : MonoBehaviour
{
    public Text m_TouchText;
    public Text m_NowSpeedText;
    public Text m_SetSpeedNumText;

    #region Unity回调
    private void OnEnable()
    {
        MessageManager.Instance().Register(GameEventId.Test_TouchMove, OnTouchMove);
        MessageManager.Instance().Register(GameEventId.Test_NowSpeed, OnNowSpeed);
        MessageManager.Instance().Register(GameEventId.Test_SpeedNum, OnSpeedNum);
    }
    /// <summary>
    /// Removal uses the same event ids and handlers registered in OnEnable, so subscriptions stay
    /// matched across repeated enable/disable cycles.
    /// </summary>
    private void OnDisable()
    {
        MessageManager.Instance().Remove(GameEventId.Test_TouchMove, OnTouchMove);
        MessageManager.Instance().Remove(GameEventId.Test_NowSpeed, OnNowSpeed);
        MessageManager.Instance().Remove(GameEventId.Test_SpeedNum, OnSpeedNum);
    }
    #endregion

    #region Event消息注册
    private void OnTouchMove(object data)
    {
        // The direct cast requires a string payload; any other type throws InvalidCastException.
        string text = (string)data;
        m_TouchText.text = text;
    }

    private void OnNowSpeed(object data)
    {
        string text = (string)data;
        m_NowSpeedText.text = text;
    }

    private void OnSpeedNum(object data)
    {
        string text = (string)data;
        m_SetSpeedNumText.text = text;
    }
    #endregion
}
