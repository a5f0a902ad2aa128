/*
 * Sets up the strategy scene on start: shows the main panel, gets the build and click-trigger
 * components from assigned objects, resets timers, refreshes several data modules and sets the
 * role moving. While enabled, it listens for the start-game message. That message resets the
 * camera, turns off click triggering and starts the land controller.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using MineNix;
using Sirenix.OdinInspector;

public class SLGGameCtrl : MonoBehaviour
{
    private void OnDisable()
    {
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.SLG_StartGame, new System.Action<object>(OnStartGame));
    }
    private void InitScene()
    {
        ManagerLocator.VoiceManagerAccess.ShowBGM(2001);
        MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>().LeaveBattle();
        m_BuildCtrl = m_BuildAll.GetComponent<SLGBuildCtrl>();
        // The click trigger is fetched before the build controller's init because that init takes
        // it as an argument.
        m_ClickTrigger = m_CameraObj.GetComponent<SLGClickTrigger>();
        m_BuildCtrl.OnBuildInit(m_ClickTrigger);
        MineNix.ManagerBase<TimeMgr>.Instance().RemoveAllSkillTime();
        MineNix.ManagerBase<TimeMgr>.Instance().OnGameStart();
        m_ClickTrigger = m_CameraObj.GetComponent<SLGClickTrigger>();
        m_ClickTrigger.OnStartRay(this);
        ManagerLocator.DataStore.GetModule<AbilityTimeModule>().RebuildAbilityTimesByTeam();
        MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<TaskScheduler>().RefreshHourlyTasks();
        ManagerLocator.DataStore.GetModule<AchievementManager>().NotifyStatus();
        StartRoleMove();
    }
    private void OnEnable()
    {
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.SLG_StartGame, new System.Action<object>(OnStartGame));
    }
    private void Start()
    {
        MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.SLGMainPanel, null);
        InitScene();
    }
    private void StartRoleMove()
    {
        m_SLGRoleCtrl.StaetMove();
    }
    public float ScenesAllHeight()
    {
        // This is only valid after Start, because m_BuildCtrl stays null until InitScene assigns
        // it.
        return m_BuildCtrl.BuildHeight;
    }
    private SLGBuildCtrl m_BuildCtrl;
    private SLGClickTrigger m_ClickTrigger;
    public GameObject m_BuildAll;
    public SLGRoleCtrl m_SLGRoleCtrl;
    public GameObject m_CameraObj;
    public SLGLandObjCtrl m_LandCtrl;
    private void OnStartGame(object param)
    {
        // This relies on m_ClickTrigger from InitScene, so a message that arrives before Start
        // would find it null.
        m_ClickTrigger.SetCameraOrigin();
        m_ClickTrigger.IsTriggerEnabled = false;
        m_LandCtrl.StartGame();
        //保证回正
    }
}
