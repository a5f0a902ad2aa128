/*
 * A Unity UI panel shows and edits the active game settings taken from the GameSettingsController
 * module. On enable it hooks every toggle and slider to a handler, fetches the module, and then
 * pushes the stored settings into the controls. Pushing the settings fires those same handlers, so
 * the labels and settings are rewritten through the normal edit path. Each slider maps to one
 * settings field on a 0–100 scale. Each of the two toggle pairs picks one mode and shows its
 * matching sub-panel. OnDisable removes the runtime listeners so that a later enable does not
 * register them twice.
 */
using UnityEngine;
using MineNix;
using UnityEngine.UI;

public class SetGameDetailNumPanel : MonoBehaviour {

    public Toggle m_LeftRightToggle;
    public Toggle m_SpeedToggle;

    public Slider m_LeftRightOneSlider;
    public Slider m_LeftRightTwoSlider;
    public Slider m_LeftRightThreeSlider;

    public Text m_LeftRightOneText;
    public Text m_LeftRightTwoText;
    public Text m_LeftRightThreeText;

    public Slider m_PanningSpeedSlider;
    public Text m_PanningSpeedText;
    
    public Toggle m_JumpOneToggle;
    public Toggle m_JumpTwoToggle;

    public Slider m_JumpLenghtSlider;
    public Slider m_JumpTimeSlider;

    public Text m_SetSlipLenghtNum;
    public Text m_SetSlipTimeNum;

    public GameObject m_AccSetObj;
    public GameObject m_PanningObj;
    public GameObject m_SlipObj;
    
    /// <summary>
    /// Refetched on every enable, before any control is set, because every handler writes through
    /// it.
    /// </summary>
    GameSettingsController m_DetailsModule;

    void OnEnable()
    {
        // Listeners are added before the controls are filled in. Assigning Slider.value or
        // Toggle.isOn then invokes these handlers whenever the value actually changes, which keeps
        // the labels in step. If the stored value equals the current slider value, no event fires
        // and that label keeps its old text.
        m_LeftRightToggle.onValueChanged.AddListener(OnStraightLineClick);
        m_SpeedToggle.onValueChanged.AddListener(OnSpeedToggleClick);

        
        m_LeftRightOneSlider.onValueChanged.AddListener(OnLeftRightOneSliderValueChangeFun);
        m_LeftRightTwoSlider.onValueChanged.AddListener(OnLeftRightTwoSliderValueChangeFun);
        m_LeftRightThreeSlider.onValueChanged.AddListener(OnLeftRightThreeSliderValueChangeFun);
        m_PanningSpeedSlider.onValueChanged.AddListener(OnPanningSpeedSliderValueChangeFun);
        m_JumpOneToggle.onValueChanged.AddListener(OnJumpOneToggleClick);
        m_JumpTwoToggle.onValueChanged.AddListener(OnJumpTwoToggleClick);
        m_JumpLenghtSlider.onValueChanged.AddListener(OnJumpLenghtSliderValueChangeFun);
        m_JumpTimeSlider.onValueChanged.AddListener(OnJumpTimeSliderValueChangeFun);

        m_DetailsModule = DataManager.Instance().GetModule<GameSettingsController>();
        // Sliders are filled before the mode toggles, so every field is loaded before the mode
        // choice rewrites m_MoveType and m_JumpType.
        SetValueWithDataDetailsFun();
    }
    
    void SetValueWithDataDetailsFun()
    {
        PlatingDirectionSpeedFun();
        SetSpeedAccelerationLimitFun();
        StraightLineInfluenceFun();
        BackLineParameterFun();
        SetSlipIsPanningFun();
        SetJumpParabolaOrArcOrLine();
        SetCamaraJumpType();
    }

    #region 设置数值

    #region 设置横向滑动

    void SetSpeedAccelerationLimitFun()
    {
        m_LeftRightOneSlider.minValue = 0f;
        m_LeftRightOneSlider.maxValue = 100f;
        float date = m_DetailsModule.ActiveSettings.m_AcceleraLimit;
        // Both the 0–100 range and the constants 5 and 3 have to match the pair passed to
        // LerpScaled100 in OnLeftRightOneSliderValueChangeFun. Otherwise reopening the panel would
        // show a different position than the one saved.
        m_LeftRightOneSlider.value = GeometryMath.RoundedRatio100(date, 5f, 3f);
    }

    void StraightLineInfluenceFun()
    {
        m_LeftRightTwoSlider.minValue = 0f;
        m_LeftRightTwoSlider.maxValue = 100f;
        float date = m_DetailsModule.ActiveSettings.m_Influence;
        // The pair 0.4 and 0.1 is shared with OnLeftRightTwoSliderValueChangeFun, and
        // BackLineParameterFun uses the same pair for m_BackNum.
        m_LeftRightTwoSlider.value = GeometryMath.RoundedRatio100(date, 0.4f, 0.1f);
    }

    void BackLineParameterFun()
    {
        m_LeftRightThreeSlider.minValue = 0f;
        m_LeftRightThreeSlider.maxValue = 100f;
        float date = m_DetailsModule.ActiveSettings.m_BackNum;
        m_LeftRightThreeSlider.value = GeometryMath.RoundedRatio100(date, 0.4f, 0.1f);
    }

    void PlatingDirectionSpeedFun()
    {
        m_PanningSpeedSlider.minValue = 0f;
        m_PanningSpeedSlider.maxValue = 100f;
        float date = m_DetailsModule.ActiveSettings.m_PanningSpeedNum;
        // The pair 1.5 and 0.5 has to stay matched with OnPanningSpeedSliderValueChangeFun.
        m_PanningSpeedSlider.value = GeometryMath.RoundedRatio100(date, 1.5f, 0.5f);
    }

    #endregion

    /// <summary>
    /// Loads two sliders. The pairs 300/100 and 8/3 are mirrored by the jump length and jump time
    /// handlers.
    /// </summary>
    void SetSlipIsPanningFun()
    {
        m_JumpLenghtSlider.minValue = 0f;
        m_JumpLenghtSlider.maxValue = 100f;
        float date = m_DetailsModule.ActiveSettings.m_JumpNum;
        m_JumpLenghtSlider.value = GeometryMath.RoundedRatio100(date, 300f, 100f);
        m_JumpTimeSlider.minValue = 0f;
        m_JumpTimeSlider.maxValue = 100f;
        float fCouldQietDate = m_DetailsModule.ActiveSettings.m_FramesNum;
        m_JumpTimeSlider.value = GeometryMath.RoundedRatio100(fCouldQietDate, 8f, 3f);
    }

    //判断顶部面板跳跃类型
    void SetCamaraJumpType()
    {
        // Only InputMode.sliding selects the second toggle; any other stored value falls to the
        // click toggle. Turning a toggle on writes m_JumpType back, so this call also normalises
        // the stored mode to one of the two values.
        if (m_DetailsModule.ActiveSettings.m_JumpType == InputMode.sliding)
        {
            SetJumpToggleStateFun(m_JumpTwoToggle, true);
            SetJumpToggleStateFun(m_JumpOneToggle, false);
        }
        else
        {
            SetJumpToggleStateFun(m_JumpTwoToggle, false);
            SetJumpToggleStateFun(m_JumpOneToggle, true);
        }
    }

    //判断顶部面板横向类型
    void SetJumpParabolaOrArcOrLine()
    {
        // Only ControlParam.panning selects the speed toggle; anything else selects the left-right
        // toggle, which stores ControlParam.acceleration.
        if (m_DetailsModule.ActiveSettings.m_MoveType== ControlParam.panning)
        {
            SetToggleStateFun(m_SpeedToggle, true);
            SetToggleStateFun(m_LeftRightToggle, false);
        }
        else
        {
            SetToggleStateFun(m_SpeedToggle, false);
            SetToggleStateFun(m_LeftRightToggle, true);
        }
    }

    #endregion


    #region 点击方面

    //设置横向滑动类型  打开直线 
    void OnStraightLineClick(bool isOn)
    {
        // Setting isOn to the value the event just reported raises no further event, so this
        // handler does not recurse.
        SetToggleStateFun(m_LeftRightToggle, isOn);
    }

    //设置横向滑动类型的速度 打开关闭
    void OnSpeedToggleClick(bool isOn)
    {
        SetToggleStateFun(m_SpeedToggle, isOn);
    }

    //设置平移速度中的跳跃类型  打开点击
    void OnJumpOneToggleClick(bool isOn)
    {
        SetJumpToggleStateFun(m_JumpOneToggle, isOn);
    }

    //设置平移速度中的跳跃类型  打开滑艇
    void OnJumpTwoToggleClick(bool isOn)
    {
        SetJumpToggleStateFun(m_JumpTwoToggle, isOn);
    }


    //设置横向滑动类型
    void SetToggleStateFun(Toggle toggle, bool isOn)
    {
        // Only turning a toggle on changes settings and swaps the acceleration and panning
        // sub-panels. Turning one off just hides its marker. The code puts the pair in no
        // ToggleGroup, so if the user clears both, m_MoveType keeps its last value.
        toggle.isOn = isOn;
        if (isOn==true)
        {
            // Child index 1 is treated as the toggle's "selected" visual, so each toggle needs at
            // least two children.
            toggle.transform.GetChild(1).gameObject.SetActive(true);
            if (toggle==m_LeftRightToggle)
            {
                m_AccSetObj.SetActive(true);
                m_PanningObj.SetActive(false);
                m_DetailsModule.ActiveSettings.m_MoveType = ControlParam.acceleration;
            }
            else
            {
                m_AccSetObj.SetActive(false);
                m_PanningObj.SetActive(true);
                m_DetailsModule.ActiveSettings.m_MoveType = ControlParam.panning;
            }
        }
        else
        {
            toggle.transform.GetChild(1).gameObject.SetActive(false);
        }
    }

    //运动类型  点击 滑艇
    void SetJumpToggleStateFun(Toggle toggle, bool isOn)
    {
        // This works like SetToggleStateFun but for the jump pair. Only the sliding option shows
        // m_SlipObj, because the length and time sliders apply only to that mode.
        toggle.isOn = isOn;
        if (isOn == true)
        {
            toggle.transform.GetChild(1).gameObject.SetActive(true);
            if (toggle==m_JumpOneToggle)
            {
                m_SlipObj.SetActive(false);
                m_DetailsModule.ActiveSettings.m_JumpType = InputMode.click;
            }
            else
            {
                m_SlipObj.SetActive(true);
                m_DetailsModule.ActiveSettings.m_JumpType = InputMode.sliding;
            }
        }
        else
        {
            toggle.transform.GetChild(1).gameObject.SetActive(false);
        }
    }

    #endregion


    #region 滑动条方面

    void OnLeftRightOneSliderValueChangeFun(float num)
    {
        // Mathf.Round gives whole numbers, so the label and the saved value use integer steps;
        // halves round to even, so 2.5 becomes 2.
        float realData = Mathf.Round(num);
        m_LeftRightOneText.text = realData.ToString();
        // Stores the mapped value rather than the raw 0–100 slider value. The same 5/3 pair is
        // used when loading in SetSpeedAccelerationLimitFun.
        m_DetailsModule.ActiveSettings.m_AcceleraLimit = GeometryMath.LerpScaled100(realData, 5f, 3f);
    }

    void OnLeftRightTwoSliderValueChangeFun(float num)
    {
        float realData = Mathf.Round(num);
        m_LeftRightTwoText.text = realData.ToString();
        m_DetailsModule.ActiveSettings.m_Influence = GeometryMath.LerpScaled100(realData, 0.4f, 0.1f);
    }

    void OnLeftRightThreeSliderValueChangeFun(float num)
    {
        float realData = Mathf.Round(num);
        m_LeftRightThreeText.text = realData.ToString();
        m_DetailsModule.ActiveSettings.m_BackNum = GeometryMath.LerpScaled100(realData, 0.4f, 0.1f);
    }

    void OnPanningSpeedSliderValueChangeFun(float num)
    {
        float realData = Mathf.Round(num);
        m_PanningSpeedText.text = realData.ToString();
        m_DetailsModule.ActiveSettings.m_PanningSpeedNum =GeometryMath.LerpScaled100(realData, 1.5f, 0.5f);
    }

    //点击跳跃/滑艇的时候 第一个滑动条的改变的值
    void OnJumpLenghtSliderValueChangeFun(float num)
    {
        float realData = Mathf.Round(num);
        m_SetSlipLenghtNum.text = realData.ToString();
        m_DetailsModule.ActiveSettings.m_JumpNum =GeometryMath.LerpScaled100(realData, 300f, 100f);
    }

    //点击跳跃/滑艇的时候 第二个滑动条的改变的值
    void OnJumpTimeSliderValueChangeFun(float num)
    {
        float realData = Mathf.Round(num);
        m_SetSlipTimeNum.text = realData.ToString();
        // The cast to int truncates toward zero, so any fractional frame count from the mapping is
        // dropped. Loading then reads back that truncated value, so the slider may not return to
        // the exact position the user left it at.
        m_DetailsModule.ActiveSettings.m_FramesNum = (int)GeometryMath.LerpScaled100(realData, 8f, 3f);
    }
    #endregion


    void OnDisable()
    {
        // RemoveAllListeners clears only listeners added from script, which are the ones added in
        // OnEnable. Listeners set in the Inspector stay attached.
        m_LeftRightToggle.onValueChanged.RemoveAllListeners();
        m_SpeedToggle.onValueChanged.RemoveAllListeners();

        m_JumpOneToggle.onValueChanged.RemoveAllListeners();
        m_JumpTwoToggle.onValueChanged.RemoveAllListeners();

        m_LeftRightOneSlider.onValueChanged.RemoveAllListeners();
        m_LeftRightTwoSlider.onValueChanged.RemoveAllListeners();
        m_LeftRightThreeSlider.onValueChanged.RemoveAllListeners();

        m_PanningSpeedSlider.onValueChanged.RemoveAllListeners();

        m_JumpLenghtSlider.onValueChanged.RemoveAllListeners();
        m_JumpTimeSlider.onValueChanged.RemoveAllListeners();
    }
}
