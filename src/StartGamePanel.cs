/*
 * Start screen panel: entering it plays background music, wires the start button and refreshes
 * several modules' notification state. A click either opens the loading flow into the SLG state
 * once the novice guide is done, or sends the player to the first configured stage in the
 * start-game state.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class StartGamePanel : UIPanelBase
{
    public Button m_StartBtn;
    public Text m_GoldText;

    public override void EnterUI(object param = null)
    {
        base.EnterUI(param);
        ManagerLocator.VoiceManagerAccess.ShowBGM(2000);
        // The listener is removed only after a click that passes the netcode check, so it stays
        // attached while the tip is shown.
        m_StartBtn.onClick.AddListener(OnEnterBtnClick);
        RankRefresh();
    }

    public override void OnPanelDestroyed()
    {
        base.OnPanelDestroyed();
    }

    public override void LeaveUI()
    {
        base.LeaveUI();
    }

    void OnEnterBtnClick()
    {
        if (ConfigManager.IsNetcodeInit())
        {
            if (this.GetModule<NoviceGuideController>().IsCurrentNoviceDone())
            {
                ManagerBase<ChangeState>.Instance().OnChangeState(GameState.SLGState);
                ManagerBase<UIManager>.Instance().ShowUI(PanelType.LoadingPanel, null);
            }
            else
            {
                // While the novice guide is unfinished, the chapter and stage come from the node
                // with key 1 and are stored before the state change.
                NodeConfig node = Singleton<NodeConfigTable>.Instance.GetNodeByKey(1);
                int chapter_id = node.ChapterId;
                int stage_id = node.StageId;
                ManagerLocator.DataStore.GetModule<ChapterProgressManager>().SetChapterAndStage(chapter_id, stage_id);
                ManagerBase<ChangeState>.Instance().OnChangeState(GameState.StartGameState);
                ManagerBase<UIManager>.Instance().ShowUI(PanelType.WhiteLoadPanel, null);
            }

            // Detaching here stops a second click from repeating the state change and loading
            // panel.
            m_StartBtn.onClick.RemoveListener(OnEnterBtnClick);
        }
        else
        {
            // The netcode is not initialised, so a localized tip is shown and the button stays
            // active for another try.
            string error_info = LocalizedTextLookup.GetText(110);
            ManagerBase<UIManager>.Instance().ShowTip(error_info);
        }
    }

    private void RankRefresh()
    {
        this.GetModule<ChapterProgressManager>().RefreshUnlockRedDot();
        this.GetModule<PlayerRecordService>().NotifyPrizeSent();
        this.GetModule<PlayerRecordService>().NotifyExtractReward();
        this.GetModule<AchievementManager>().NotifyStatus();
    }
}
