/*
 * Sends the input field's number as a test speed message when the button is clicked, listening
 * only while the component is enabled.
 */
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class StopTestUI : MonoBehaviour
{
    public InputField m_Test;
    public Button m_SpeedNum;
    void OnDisable()
    {
        m_SpeedNum.onClick.RemoveListener(OnSpeedButtonClick);
    }
    void OnEnable()
    {
        m_SpeedNum.onClick.AddListener(OnSpeedButtonClick);
    }
    void OnSpeedButtonClick()
    {
        // Empty or non-numeric text sends no message.
        if (float.TryParse(m_Test.text, out var value))
        {
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Test_SetSpeed, value);
        }
    }
}
