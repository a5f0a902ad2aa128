/*
 * Toggles Unity's shared default logger on and off from a UI button and keeps a label showing its
 * state. OnEnable hooks the click, caches the logger and refreshes the label; each click flips
 * logEnabled, then refreshes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwitchBtn : MonoBehaviour
{
    public Button m_SwitchBtn;
    public Text m_SwitchText;
    private ILogger m_Logger;

    private void OnEnable()
    {
        m_SwitchBtn.onClick.AddListener(OnSwitchClick);

        // Must be set before RefreshSwitchText, which reads logEnabled from it.
        m_Logger = Debug.unityLogger;
        RefreshSwitchText();
    }

    private void OnSwitchClick()
    {
        if (m_Logger.logEnabled)
        {
            m_Logger.logEnabled = false;
        }
        else
        {
            m_Logger.logEnabled = true;
        }

        RefreshSwitchText();
    }

    private void RefreshSwitchText()
    {
        if (m_Logger.logEnabled)
        {
            m_SwitchText.text = "已开启";
        }
        else
        {
            m_SwitchText.text = "已关闭";
        }
    }

    private void OnDisable()
    {
        // Pairs with the AddListener in OnEnable so re-enabling doesn't register the handler
        // twice.
        m_SwitchBtn.onClick.RemoveListener(OnSwitchClick);
    }
}
