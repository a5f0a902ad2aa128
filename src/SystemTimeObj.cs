/*
 * Shows one timed ability as a clickable cell whose image fills as its time runs out. UIInit loads
 * the config and timing, then registers getTimeMesssage with TimeMgr, keyed by the ability id.
 * Each callback recomputes the remaining seconds from the Unix clock and sets the fill. At zero it
 * asks SystemTimeUI to remove the entry and hides the tip. UIInit must run before destruction,
 * because cleanup uses the button it stores.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 系统逻辑cell
/// </summary>
public class SystemTimeObj : MonoBehaviour
{
    public Image m_AbilityImage;
    public GameObject m_TimeTipObj;
    public GameObject m_TimeSchedule;

    int m_iAbilityID;
    /// <summary>
    /// 总时间(秒)
    /// </summary>
    long m_iAllTime;
    /// <summary>
    /// 移除时间(秒)
    /// </summary>
    long m_iRemoveTime;
    /// <summary>
    /// 开始计时间(秒)
    /// </summary>
    long m_iStartTime;

    SystemTimeUI m_SystemTimeUI;
    Image m_Image;
    Button m_btmButton;

    int m_iType;

    void isSetOpenType()
    {
        m_TimeTipObj.SetActive(true);
        m_TimeTipObj.GetComponent<SystemTimeTipObj>().ShowTimeInit(this, m_iType);
    }

    /// <summary>
    /// 删除时间
    /// </summary>
    private void OnDestroy()
    {
        delSystemTimeObj();
    }

    public void UIInit(SystemAbilityTime abilityTime, SystemTimeUI timeUI)
    {
        m_btmButton = GetComponent<Button>();
        m_btmButton.onClick.AddListener(isSetOpenType);

        m_Image = m_TimeSchedule.GetComponent<Image>();
        m_SystemTimeUI = timeUI;
        TaskConfig config = Singleton<DataTableManager>.Instance.FindEntry(abilityTime.systemOnceId);
        m_AbilityImage.sprite = ResourceLoadHelper.LoadResUiSpriteByKey(config.Icon);
        m_iAbilityID = config.Id;
        m_iStartTime = abilityTime.startTime;
        m_iAllTime = abilityTime.allTime;
        // This can be negative if the time already ran out, so the first callback removes the
        // cell.
        long passTime = UnixTimeUtil.GetEpochSpanSeconds() - m_iStartTime;
        m_iRemoveTime = m_iAllTime - passTime;
        m_iType = config.Name;

        // The key must match the one removed in delSystemTimeObj.
        MineNix.ManagerBase<TimeMgr>.Instance().AddOneTimeObj("SystemTimeObj" + m_iAbilityID, 1, getTimeMesssage, true);
    }

    private void setTimeImage(float fillAmount)
    {
        m_Image.fillAmount = fillAmount;
    }

    void getTimeMesssage(object obj)
    {
        // The countdown and the bar are both recomputed from the clock on each tick, so they stay
        // in step.
        long passTime = UnixTimeUtil.GetEpochSpanSeconds() - m_iStartTime;

        long leftTime = m_iAllTime - passTime;
        m_iRemoveTime = leftTime;
        // Dividing by 1.0f forces float division. For example, with 100 total and 25 left the fill
        // is 1 - 0.25 = 0.75.
        float progress = 1.0f - leftTime / 1.0f / m_iAllTime;

        setTimeImage(progress);
        if (m_iRemoveTime <= 0)
        {
            m_SystemTimeUI.RemoveOneObj(m_iAbilityID);
            m_TimeTipObj.SetActive(false);
        }
    }

    public string GetRemainTimeNum()
    {
        // Returns an empty string if the formatter yields null.
        return UnixTimeUtil.FormatClockText(m_iRemoveTime, 2) ?? "";
    }

    private void delSystemTimeObj()
    {
        MineNix.ManagerBase<TimeMgr>.Instance().RemoveTimeObj("SystemTimeObj" + m_iAbilityID);

        m_btmButton.onClick.RemoveListener(isSetOpenType);
    }
}
