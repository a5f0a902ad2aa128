/*
 * Drives the death screen that offers a revival. Each of the four entry points (Initialize,
 * EnterUI, ResumeFromState, ShowRevivalOptions) wires the three buttons to handlers. Each then
 * picks one of four layouts by asking NoviceGuideController about tutorial progress. LOADAD and
 * LOADBOTH start a countdown that Update advances once per second, ending the game through
 * OnCloseBtnClick at zero. The revive handlers act at once when GameManager is Enabled. Otherwise
 * they request a revival ad from AdMgr and act only in a successful callback.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

//重生复活界面
public class RevivalPanel : UIPanelBase
{
    public Button m_CloseBtn;
    public Text m_CloseText;
    public Button m_IsRevivalBtn;
    public Button m_IsNoviceBtn;
    public Text m_TipText;
    public GameObject m_DeadAdTip;

    /// <summary>
    /// Time.time of the last countdown tick; Update measures the interval from it and resets it
    /// after every tick.
    /// </summary>
    private float m_time;
    /// <summary>
    /// Set true only by LOADAD and LOADBOTH; while false, Update does nothing, so the countdown is
    /// frozen.
    /// </summary>
    private bool m_TimeFlag = false;
    private float m_interval = 1f;
    /// <summary>
    /// Seconds left on the countdown; the counting layouts reset it to 5 each time they run, so
    /// re-entering restarts the count.
    /// </summary>
    private float totalTime = 5f;//总时间

    /// <summary>
    /// Shows the ad-based layout once the tutorial check passes; otherwise it shows the layout
    /// where only the ad tip is visible.
    /// </summary>
    public override void Initialize(object param = null)
    {
        base.HideOnClose(param);
        m_CloseBtn.onClick.AddListener(OnCloseBtnClick);
        m_IsRevivalBtn.onClick.AddListener(OnRevivalWithCallbackClick);
        m_IsNoviceBtn.onClick.AddListener(OnNoviceBtnClick);
        if (this.GetModule<NoviceGuideController>().IsFifthDoneOrMissing())
        {
            LOADAD();
        }
        else
        {
            LOADSPEC();
        }
    }

    public override void EnterUI(object param = null)
    {
        base.EnterUI(param);
        m_CloseBtn.onClick.AddListener(OnCloseBtnClick);
        m_IsRevivalBtn.onClick.AddListener(OnIsRevivalBtnClick);
        m_IsNoviceBtn.onClick.AddListener(OnNoRevivalBtnClick);
        if (this.GetModule<NoviceGuideController>().IsCurrentNoviceDone())
        {
            LOADAD();
        }
        else
        {
            LOADFF();
        }
    }

    private void LOADAD()
    {
        // A nonzero freeReviva ability shows the free button in place of the ad button and hides
        // the ad tip; a zero value shows the ad button and tip instead.
        if (ManagerLocator.AbilityModule.GetAbilityOrDefault0(BoostType.freeReviva) != 0f)
        {
            m_IsRevivalBtn.gameObject.SetActive(false);
            m_IsNoviceBtn.gameObject.SetActive(true);
            m_DeadAdTip.SetActive(false);
        }
        else
        {
            m_IsRevivalBtn.gameObject.SetActive(true);
            m_IsNoviceBtn.gameObject.SetActive(false);
            m_DeadAdTip.SetActive(true);
        }

        m_TipText.text = LocalizedTextLookup.GetText(13006);
        // Starts the five-tick countdown and shows its first value at once.
        m_time = Time.time;
        m_TimeFlag = true;
        totalTime = 5f;
        m_CloseText.gameObject.SetActive(true);
        ShowTimeNum();
    }

    /// <summary>
    /// Writes the remaining count as text, so 5 shows "5", and plays entry 1014 through the voice
    /// manager; it runs at start and on every tick.
    /// </summary>
    private void ShowTimeNum()
    {
        m_CloseText.text = "" + totalTime;
        ManagerLocator.VoiceManagerAccess.ShowShort(1014);
    }


    //复活
    private void ClickRevive(bool success, string message)
    {
        if (success)
        {
            Debug.LogWarning("end");
            NoRevive();
        }
    }

    /// <summary>
    /// With GameManager Enabled, the player revives without an ad; otherwise an ad is requested,
    /// and AwardEnd revives only after a successful view.
    /// </summary>
    private void OnIsRevivalBtnClick()
    {
        if (ManagerBase<GameManager>.Instance().Enabled)
        {
            RevivabPlayer();
            return;
        }
        ManagerBase<AdMgr>.Instance().LoadRevivalAd(AwardEnd);
    }

    private void OnNoRevivalBtnClick()
    {
        RevivabPlayer();
    }

    private void OnNoviceBtnClick()
    {
        RevivabPlayer();
    }

    /// <summary>
    /// Same gate as OnIsRevivalBtnClick, but the result goes to NoRevive, either directly or
    /// through NoStart.
    /// </summary>
    private void OnRevivalWithCallbackClick()
    {
        if (ManagerBase<GameManager>.Instance().Enabled)
        {
            NoRevive();
            return;
        }
        ManagerBase<AdMgr>.Instance().LoadRevivalAd(NoStart);
    }

    public override void OnPanelHidden()
    {
        base.OnPanelResume();
        m_CloseBtn.onClick.RemoveListener(OnCloseBtnClick);
        m_IsRevivalBtn.onClick.RemoveListener(OnRevivalWithCallbackClick);
        m_IsNoviceBtn.onClick.RemoveListener(OnNoviceBtnClick);
    }

    public override void LeaveUI()
    {
        base.LeaveUI();
        m_CloseBtn.onClick.RemoveListener(OnCloseBtnClick);
        m_IsRevivalBtn.onClick.RemoveListener(OnIsRevivalBtnClick);
        m_IsNoviceBtn.onClick.RemoveListener(OnNoRevivalBtnClick);
    }

    /// <summary>
    /// Example: if started at t=10, the first tick happens once Time.time passes 11, taking
    /// totalTime from 5 to 4. After five ticks it reaches 0, ticking stops and the game-over path
    /// runs. Because m_time resets to the current time after each tick, a slow frame delays later
    /// ticks rather than catching up.
    /// </summary>
    private void Update()
    {
        if (m_TimeFlag)
        {
            if (Time.time - m_time > m_interval)
            {
                totalTime--;
                ShowTimeNum();
                if (totalTime <= 0)
                {
                    m_TimeFlag = false;
                    OnCloseBtnClick();
                }
                m_time = Time.time;
            }
        }
    }

    /// <summary>
    /// Reached by the close button or by the expired countdown; it calls TimeMgr.OnGameStart and
    /// then broadcasts game over.
    /// </summary>
    private void OnCloseBtnClick()
    {
        ManagerBase<TimeMgr>.Instance().OnGameStart();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_GameOver);
    }

    public override void ResumeFromState(object param = null)
    {
        base.HideOnExit(param);
        m_CloseBtn.onClick.AddListener(OnCloseBtnClick);
        m_IsRevivalBtn.onClick.AddListener(OnRevivalWithCallbackClick);
        m_IsNoviceBtn.onClick.AddListener(OnNoRevivalBtnClick);
        if (this.GetModule<NoviceGuideController>().IsSeventhOrCurrentDone())
        {
            LOADAD();
        }
        else
        {
            LOADBOTH();
        }
    }

    public override void ShowRevivalOptions(object param = null)
    {
        base.EnterUI(param);
        m_CloseBtn.onClick.AddListener(OnCloseBtnClick);
        m_IsRevivalBtn.onClick.AddListener(OnIsRevivalBtnClick);
        m_IsNoviceBtn.onClick.AddListener(OnNoviceBtnClick);
        if (this.GetModule<NoviceGuideController>().IsFourthSessionDone())
        {
            LOADAD();
        }
        else
        {
            LOADSPEC();
        }
    }

    /// <summary>
    /// Only the free revive button is visible; the close button, ad tip and countdown are all
    /// hidden.
    /// </summary>
    private void LOADFF()
    {
        m_DeadAdTip.SetActive(false);
        m_CloseBtn.gameObject.SetActive(false);
        m_IsRevivalBtn.gameObject.SetActive(false);
        m_IsNoviceBtn.gameObject.SetActive(true);

        m_TipText.text = LocalizedTextLookup.GetText(10005);
        m_TimeFlag = false;

        m_CloseText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows only the ad tip with text 197; no button is visible and the countdown is off.
    /// </summary>
    private void LOADSPEC()
    {
        m_DeadAdTip.SetActive(true);
        m_CloseBtn.gameObject.SetActive(false);
        m_IsRevivalBtn.gameObject.SetActive(false);
        m_IsNoviceBtn.gameObject.SetActive(false);
        m_TipText.text = LocalizedTextLookup.GetText(197);
        m_TimeFlag = false;

        m_CloseText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Both revive buttons are visible, the ad tip is hidden and the five-tick countdown runs.
    /// </summary>
    private void LOADBOTH()
    {
        m_DeadAdTip.SetActive(false);
        m_CloseBtn.gameObject.SetActive(false);
        m_IsRevivalBtn.gameObject.SetActive(true);
        m_IsNoviceBtn.gameObject.SetActive(true);
        m_TipText.text = LocalizedTextLookup.GetText(192);
        // Turns on ticking and restarts the countdown from now with five ticks.
        m_time = Time.time;
        m_TimeFlag = true;
        totalTime = 5f;

        m_CloseText.gameObject.SetActive(true);
        ShowTimeNum();
    }

    /// <summary>
    /// Ad callback for OnIsRevivalBtnClick; a failed ad changes nothing, and any running countdown
    /// keeps going.
    /// </summary>
    private void AwardEnd(bool success, string message)
    {
        if (success)
        {
            Debug.LogWarning("广告复活");
            RevivabPlayer();
        }
    }

    private void NoStart(bool success, string message)
    {
        if (success)
        {
            Debug.LogWarning("ResName");
            NoRevive();
        }
    }

    /// <summary>
    /// Same gate as the other ad handlers, with the ad result handled by ClickRevive.
    /// </summary>
    private void RevivablgDead()
    {
        if (ManagerBase<GameManager>.Instance().Enabled)
        {
            RevivabPlayer();
            return;
        }
        ManagerBase<AdMgr>.Instance().LoadRevivalAd(ClickRevive);
    }

    /// <summary>
    /// Same as RevivabPlayer, with another tutorial step deciding when the unit is marked active.
    /// </summary>
    private void NoRevive()
    {
        if (!ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().IsActive)
        {
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Revival);
            if (this.GetModule<NoviceGuideController>().IsFifthSessionDone())
            {
                ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().IsActive = true;
            }
        }
    }

    private void RevivabPlayer()
    {
        // The IsActive guard stops a repeated click or callback from sending a second revival
        // event once the unit is active. If the tutorial step is not done, IsActive stays false,
        // so a later call sends the event again.
        if (!ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().IsActive)
        {
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Revival);
            if (this.GetModule<NoviceGuideController>().IsCurrentNoviceDone())
            {
                ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().IsActive = true;
            }
        }
    }
}
