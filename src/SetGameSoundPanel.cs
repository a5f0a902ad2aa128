/*
 * Connects a settings panel's two volume sliders and two touch-type toggles to the active game
 * settings and to VoiceManager. OnEnable subscribes the handlers and then calls OnSetSoundInit.
 * That method fetches the settings controller, fixes both slider ranges at 0 to 100, loads the
 * stored volumes and syncs the toggles. OnDisable removes the listeners again. Slider handlers
 * round the value and divide it by 100, then write the result to both the audio manager and the
 * settings.
 */
using MineNix;
using System.Runtime;
using UnityEngine;
using UnityEngine.UI;

public class SetGameSoundPanel : MonoBehaviour
{
    public Toggle m_HandToggle;
    public Toggle m_UIToggle;
    public Slider m_BGMSlider;
    public Slider m_SoundSlider;
    public Text m_BGMSetNum;
    public Text m_SoundSetNum;
    /// <summary>
    /// Assigned in OnSetSoundInit and read by every handler, so it must be set before any slider or
    /// toggle changes.
    /// </summary>
    private GameSettingsController m_SettingsController;

    private void OnSoundSliderChanged(float value)
    {
        // Keeps whole steps only; for example, 57.6 rounds to 58, which shows "58" and stores a
        // volume of 0.58.
        value =
            Mathf.Round(value);
        var volume = value / 100;
        m_SoundSetNum.text = "" + value;
        VoiceManager.Instance().LongVolume =
volume;
        m_SettingsController.ActiveSettings.m_SoundNum = volume;
    }

    private void OnBGMSliderChanged(float value)
    {
        value =
            Mathf.Round(value);
        var volume = value / 100;
        m_BGMSetNum.text = "" + value;
        VoiceManager.Instance().
Volume = volume;
        m_SettingsController.ActiveSettings.m_BGMNum = volume;
    }

    private void OnUIToggleChanged(bool isOn)
    {
        SetToggle(m_UIToggle, isOn);
    }

    private void RefreshToggles()
    {
        if (m_SettingsController.ActiveSettings.m_TouchType == GuideType.Finger)
        {
            SetToggle(m_HandToggle, true);
            SetToggle(m_UIToggle, false);
        }

        else
        {
            SetToggle(m_HandToggle, false);
            SetToggle(m_UIToggle, true);
        }
    }

    void OnDisable()
    {
        m_HandToggle.onValueChanged.RemoveAllListeners();
        m_UIToggle.onValueChanged.RemoveAllListeners();
        m_BGMSlider.onValueChanged.RemoveAllListeners();
        m_SoundSlider.onValueChanged.RemoveAllListeners();
    }

    public void OnSetSoundInit()
    {
        // Fetched before the slider values are set, because setting them can fire the
        // already-subscribed handlers, which write into these settings.
        m_SettingsController = DataManager.Instance().GetModule<GameSettingsController>();

        m_BGMSlider.maxValue = 100f;
        m_BGMSlider.minValue = 0f;

        m_SoundSlider.maxValue = 100f;
        m_SoundSlider.minValue = 0f;

        // Stored volumes use a 0 to 1 range, so 0.58 becomes 58 on the slider.
        m_BGMSlider.value = m_SettingsController.ActiveSettings.m_BGMNum * 100f;

        m_SoundSlider.value = m_SettingsController.ActiveSettings.m_SoundNum *
                              100f;

        RefreshToggles();
    }

    private void SetToggle(Toggle toggle, bool isOn)
    {
        toggle.isOn =
            isOn;

        // Only the toggle being switched on decides the touch type; switching one off leaves the
        // setting unchanged.
        if (isOn)
        {
            // The child at index 1 is shown or hidden to match the toggle's state.
            toggle.transform.GetChild(1).gameObject.SetActive(true);
            if (toggle ==
m_HandToggle)
            {
                m_SettingsController.ActiveSettings.m_TouchType =
                    GuideType.Finger;
            }

            else
            {
                m_SettingsController.ActiveSettings.m_TouchType =
                    GuideType.UI;
            }
        }

        else
        {
            toggle.transform.
GetChild(1).gameObject.SetActive(false);
        }
    }

    private void OnHandToggleChanged(bool isOn)
    {
        SetToggle(m_HandToggle, isOn);
    }

    void OnEnable()
    {
        m_HandToggle.onValueChanged.AddListener(OnHandToggleChanged);
        m_UIToggle.onValueChanged.AddListener(OnUIToggleChanged);
        m_BGMSlider.onValueChanged.AddListener(OnBGMSliderChanged);
        m_SoundSlider.onValueChanged.AddListener(OnSoundSliderChanged);
        // Runs after subscribing, so loading the slider values can also push the stored volumes to
        // VoiceManager.
        OnSetSoundInit();
    }
}
