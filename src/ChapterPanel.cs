/*
 * Chapter selection screen. On entry it hooks up the back, achievement and statistic buttons and
 * fills the chapter scroll with the visible chapters. On leave it unhooks the same buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class ChapterPanel : UIPanelBase
{
    public ChapterScroll m_ChapterScrollObj;

    public Button m_AchievementBtn;
    public Button m_AtatisticBtn;
    public Button m_BackBtn;

    public override void EnterUI(object ICIGDJPDHCK = null)
    {
        base.EnterUI(ICIGDJPDHCK);
        m_BackBtn.onClick.AddListener(OnBackClick);
        m_AchievementBtn.onClick.AddListener(OnAchievementClick);
        m_AtatisticBtn.onClick.AddListener(OnStatisticClick);
        InitChapterScroll();

    }
    /// <summary>
    /// Removes exactly the three handlers added in EnterUI, so entering again does not stack
    /// duplicate click handlers.
    /// </summary>
    public override void LeaveUI()
    {
        base.LeaveUI();
        m_AchievementBtn.onClick.RemoveListener(OnAchievementClick);
        m_AtatisticBtn.onClick.RemoveListener(OnStatisticClick);
        m_BackBtn.onClick.RemoveListener(OnBackClick);

    }
    private void OnBackClick()
    {
        CloseUI();
    }

    private void OnAchievementClick()
    {
        ShowUI(PanelType.AchieveRewardPanel, null);

    }

    private void OnStatisticClick()
    {
        ShowUI(PanelType.AtatisticPanel, null);

    }

    /// <summary>
    /// Runs on every EnterUI, so the scroll is rebuilt from the table each time the panel opens.
    /// </summary>
    private void InitChapterScroll()
    {
        System.Collections.Generic.Dictionary<int, ChapterData> a = Singleton<ChapterTable>.Instance.GetVisibleChapterMap();
        m_ChapterScrollObj.OnScrollInit(a);
    }

}
