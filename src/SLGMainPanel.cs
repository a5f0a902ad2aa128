/*
 * Runs the main hub panel. EnterUI and ResumeUI hook its buttons to handlers that open other
 * panels through ShowUI or ConfirmPanel, and subscribe to MessageManager events; LeaveUI and
 * PauseUI remove button listeners and message handlers. Starting a game checks energy and whether
 * the previous chapter is unlocked, then enters that chapter and hides m_AllPanel. It then
 * broadcasts SLG_StartGame and, after a 2.5 second coroutine, switches to StartGameState and shows
 * the white loading panel. A photo button hides the panel content and mirrors m_PhotoImage
 * vertically, with the shared PhotoState field tracking the sign.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;
using UnityEngine.Events;
public class SLGMainPanel : UIPanelBase
{

    public Button m_MapBtn;
    public Button m_StartGameBtn;

    /// <summary>
    /// Hidden by OnIntoGame when a game starts and shown again by EnterStartPanel.
    /// </summary>
    public GameObject m_AllPanel;
    public RadioUI m_RadioUI;
    
    public Button m_PhotoBtn;
    /// <summary>
    /// Content that the photo buttons hide and show.
    /// </summary>
    public GameObject m_AllObj;
    public GameObject m_PhotoImage;
    public SystemTimeUI m_SystemAbilityTimeUI;
    public Button m_TaskBtn;
    public Button m_SkinBtn;
    public Button m_Backpack;
    public Button m_TurntableBtn;
    /// <summary>
    /// UpdateTaskState hides this once the daily count reaches 7; UpdateGiftNumUpData turns it on
    /// at 6 or more.
    /// </summary>
    public Button m_DailyBtn;
    void DailyBtnClick()
    {

        ShowUI(PanelType.DailySigninPanel);


    }
    /// <summary>
    /// Only ever hides the button; below 7 it leaves the current active state untouched. EnterUI
    /// and ResumeUI call this after hooking their listeners.
    /// </summary>
    void UpdateTaskState()
    {
        if (ManagerLocator.DataStore.GetModule<PlayerRecordService>().GetAllDailyNum() >= 7)
        {
            m_DailyBtn.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Only ever turns the daily button on, for any count of 6 or more.
    /// </summary>
    void UpdateGiftNumUpData()
    {
        if (ManagerLocator.GetDataManager().GetModule<PlayerRecordService>().GetAllDailyNum() >= 6)
        {
            m_DailyBtn.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Handles SLG_UpBuild, and Event_Achieve_TopRunNum after ResumeUI. The payload must be a boxed
    /// int, or the cast throws InvalidCastException. The looked-up text gets two leading spaces
    /// before going to GetStoreLvDes with the number.
    /// </summary>
    private void OnShowPhotoBtnClick(object obj)
    {
        int num = (int)obj;
        string strContent = LocalizedTextLookup.GetText(15412);


        string str = "  " + strContent;
        m_RadioUI.GetStoreLvDes(num, str);
    }

    void TaskBtnClick()
    {
        ShowUI(PanelType.TaskStagePanel);
    }
    void MapBtnClick()
    {
        ShowUI(PanelType.ChapterPanel);
    }
    /// <summary>
    /// Handles SLG_Build, and Event_Game_SendBulletSuccess after ResumeUI. It works like
    /// OnShowPhotoBtnClick but looks up a different text id.
    /// </summary>
    private void OnUpBuildPanelClick(object obj)
    {
        int num = (int)obj;
        string strContent = LocalizedTextLookup.GetText(15411);
        string str = "  " + strContent;
        m_RadioUI.GetStoreLvDes(num, str);
    }
    /// <summary>
    /// Starts at -1 while the panel is shown, so the first photo click hides it.
    /// </summary>
    int PhotoState=-1;



    /// <summary>
    /// If HasEnergyToSpend(5) returns false, the click does nothing. Otherwise the target is
    /// PreviousChapter. An unlocked chapter is entered before OnIntoGame runs; a locked one only
    /// shows a localized tip.
    /// </summary>
    void StartGameBtnClick()
    {
        if (MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<PlayerController>().HasEnergyToSpend(5))
        {
            int index = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().PreviousChapter;
            if (this.GetModule<ChapterProgressManager>().IsChapterUnlocked(index))
            {
                ManagerLocator.DataStore.GetModule<ChapterProgressManager>().EnterChapter(index);
                OnIntoGame();
            }
            else {
                string str= LocalizedTextLookup.GetText(15410);
                MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowTip(str);

            }
        }            
    }
    /// <summary>
    /// Public so other code can start the game. SLG_GamePanelStart also reaches it through
    /// UpdateTrueStartGameState, which skips the energy and chapter checks.
    /// </summary>
    public void OnIntoGame() {
        m_AllPanel.SetActive(false);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.SLG_StartGame);
        StartCoroutine(NextSceneCor(2.5f));
    }
    /// <summary>
    /// The coroutine runs on this MonoBehaviour, so Unity stops it if the panel's GameObject is
    /// disabled or destroyed before _time seconds pass. After the wait, the state changes first and
    /// WhiteLoadPanel opens second.
    /// </summary>
    IEnumerator NextSceneCor(float _time)
    {
        yield return new WaitForSeconds(_time);
        MineNix.ManagerBase<MineNix.ChangeState>.Instance().OnChangeState(GameState.StartGameState);
        MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.WhiteLoadPanel);
    }
    /// <summary>
    /// Example starting from -1: -1 is not above 0, so m_AllObj is hidden, scale y is set to -1 and
    /// PhotoState becomes 1. On the next click, 1 &gt; 0 shows m_AllObj, scale y returns to 1 and
    /// PhotoState becomes -1.
    /// </summary>
    private void OnShowPhotoClick()
    {
        if (PhotoState > 0)
        {
            m_AllObj.SetActive(true);
        }
        else
        {
            m_AllObj.SetActive(false);
        }
        // The scale uses PhotoState before it is negated, so the image is flipped exactly while
        // the content is hidden.
        m_PhotoImage.transform.localScale = new Vector3(1, PhotoState, 1);
        PhotoState = PhotoState * -1;
    }

    /// <summary>
    /// Wired in by ResumeUI in place of OnShowPhotoClick. Either branch hides m_AllObj, while the
    /// image flip and the sign swap follow the same steps as OnShowPhotoClick.
    /// </summary>
    private void OnResumePhotoClick()
    {
        if (PhotoState > 1)
        {
            m_AllObj.SetActive(false);
        }
        else
        {
            m_AllObj.SetActive(false);
        }
        m_PhotoImage.transform.localScale = new Vector3(1, PhotoState, 1);
        PhotoState = PhotoState * -1;
    }

    void OnDressPanelBtnClick()
    {

        ShowUI(PanelType.ChangeSkinPanel);

    }
    void OnLuckTurntablePanelBtnClick()
    {

        ShowUI(PanelType.TurntablePanel);

    }
    void OnBackpackPanelBtnClick()
    {
        ShowUI(PanelType.BackpackPanel);
    }
    #region
    /// <summary>
    /// Registers four message handlers, then the button listeners. m_RadioUI starts hidden, and the
    /// ability timer UI is rebuilt each time the panel is entered.
    /// </summary>
    public override void EnterUI(object _param = null)
    {
        base.EnterUI(_param);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.SLG_Build, OnUpBuildPanelClick);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.SLG_UpBuild, OnShowPhotoBtnClick);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.SLG_AddSystemAbility, UpdateSystemAbility);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.SLG_GamePanelStart, UpdateTrueStartGameState);
   



        m_PhotoBtn.onClick.AddListener(OnShowPhotoClick);
      
        m_MapBtn.onClick.AddListener(MapBtnClick);
        m_StartGameBtn.onClick.AddListener(StartGameBtnClick);
        m_TaskBtn.onClick.AddListener(TaskBtnClick);
        m_SkinBtn.onClick.AddListener(OnDressPanelBtnClick);
        m_Backpack.onClick.AddListener(OnBackpackPanelBtnClick);
        m_TurntableBtn.onClick.AddListener(OnLuckTurntablePanelBtnClick);

        m_DailyBtn.onClick.AddListener(DailyBtnClick);
        m_RadioUI.gameObject.SetActive(false);
        m_SystemAbilityTimeUI.SystemBuffUIInit();
        UpdateTaskState();
    }


    #endregion
    #region
    /// <summary>
    /// Removes the same method groups EnterUI added. UnityEvent.RemoveListener matches a listener
    /// by target and method, so these calls must name the same handlers.
    /// </summary>
    public override void LeaveUI()
    {
        base.LeaveUI();
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.SLG_Build, OnUpBuildPanelClick);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.SLG_UpBuild, OnShowPhotoBtnClick);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.SLG_AddSystemAbility, UpdateSystemAbility);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.SLG_GamePanelStart, UpdateTrueStartGameState);
  



        m_PhotoBtn.onClick.RemoveListener(OnShowPhotoClick);
      
        m_MapBtn.onClick.RemoveListener(MapBtnClick);
        m_StartGameBtn.onClick.RemoveListener(StartGameBtnClick);
        m_TaskBtn.onClick.RemoveListener(TaskBtnClick);
        m_SkinBtn.onClick.RemoveListener(OnDressPanelBtnClick);
        m_Backpack.onClick.RemoveListener(OnBackpackPanelBtnClick);
        m_TurntableBtn.onClick.RemoveListener(OnLuckTurntablePanelBtnClick);

        m_DailyBtn.onClick.RemoveListener(DailyBtnClick);
    }
    #endregion
    #region
    /// <summary>
    /// Hooks a different set of events. It also routes the photo, map and task buttons to
    /// OnResumePhotoClick, OnShowMapBtn and OnShowTaskBtn. The start, skin, backpack, turntable and
    /// daily buttons keep the same handlers as in EnterUI.
    /// </summary>
    public override void ResumeUI(object _param = null)
    {
        base.EnterUI(_param);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_SendBulletSuccess, OnUpBuildPanelClick);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Achieve_TopRunNum, OnShowPhotoBtnClick);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Achieve_BreakRock, UpdateHiddenTimeItems);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Test_SetBackNum, OnAfterGamePanel);


       


        m_PhotoBtn.onClick.AddListener(OnResumePhotoClick);
      
        m_MapBtn.onClick.AddListener(OnShowMapBtn);
        m_StartGameBtn.onClick.AddListener(StartGameBtnClick);
        m_TaskBtn.onClick.AddListener(OnShowTaskBtn);
        m_SkinBtn.onClick.AddListener(OnDressPanelBtnClick);
        m_Backpack.onClick.AddListener(OnBackpackPanelBtnClick);
        m_TurntableBtn.onClick.AddListener(OnLuckTurntablePanelBtnClick);
        m_DailyBtn.onClick.AddListener(DailyBtnClick);
        m_RadioUI.gameObject.SetActive(false);
        m_SystemAbilityTimeUI.SystemBuffUIInit();
        UpdateTaskState();
    }
    /// <summary>
    /// Handles Test_SetBackNum; the payload is ignored.
    /// </summary>
    private void OnAfterGamePanel(object obj)
    {
        EnterStartPanel();
    }

    void OnShowTaskBtn()
    {
        ShowUI(PanelType.AchieveScoreUI);
    }

    /// <summary>
    /// After resume, the map button opens MapPanel through ConfirmPanel with a null parameter
    /// instead of ShowUI.
    /// </summary>
    void OnShowMapBtn()
    {
        ConfirmPanel(PanelType.MapPanel, null);
    }

    #endregion

    /// <summary>
    /// Removes both the EnterUI and ResumeUI variants of the photo, map and task listeners.
    /// UnityEvent.RemoveListener does nothing for a listener that is not present, so this works
    /// whichever set was added.
    /// </summary>
    public override void PauseUI()
    {
        base.OnPanelUpdated();
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_SendBulletSuccess, OnUpBuildPanelClick);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Achieve_TopRunNum, OnShowPhotoBtnClick);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Achieve_BreakRock, UpdateHiddenTimeItems);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Test_SetBackNum, OnAfterGamePanel);
 

        m_PhotoBtn.onClick.RemoveListener(OnShowPhotoClick);
      
        m_PhotoBtn.onClick.RemoveListener(OnResumePhotoClick);
        m_MapBtn.onClick.RemoveListener(MapBtnClick);
        m_MapBtn.onClick.RemoveListener(OnShowMapBtn);
        m_StartGameBtn.onClick.RemoveListener(StartGameBtnClick);
        m_TaskBtn.onClick.RemoveListener(TaskBtnClick);
        m_TaskBtn.onClick.RemoveListener(OnShowTaskBtn);
        m_SkinBtn.onClick.RemoveListener(OnDressPanelBtnClick);
        m_Backpack.onClick.RemoveListener(OnBackpackPanelBtnClick);
        m_TurntableBtn.onClick.RemoveListener(OnLuckTurntablePanelBtnClick);

        m_DailyBtn.onClick.RemoveListener(DailyBtnClick);
    }
    /// <summary>
    /// Rebuilds the whole ability timer UI and ignores the payload.
    /// </summary>
    private void UpdateSystemAbility(object obj)
    {
        m_SystemAbilityTimeUI.SystemBuffUIInit();
    }
    /// <summary>
    /// Same refresh as UpdateSystemAbility, bound to Event_Achieve_BreakRock after ResumeUI.
    /// </summary>
    private void UpdateHiddenTimeItems(object obj)
    {
        m_SystemAbilityTimeUI.SystemBuffUIInit();
    }
    private void UpdateTrueStartGameState(object obj)
    {
        OnIntoGame();
    }
    /// <summary>
    /// Shows m_AllPanel again and triggers SLG_SetCameraState. It then schedules the same state
    /// change and loading panel that OnIntoGame does.
    /// </summary>
    public void EnterStartPanel() {
        m_AllPanel.SetActive(true);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage(GameEventId.SLG_SetCameraState);
        // The delay is the same 2.5 seconds used in OnIntoGame.
        StartCoroutine(NextSceneCor(2.5f));
    }

}
