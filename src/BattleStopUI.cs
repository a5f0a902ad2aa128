/*
 * Runs the battle pause screen: OnStopUIInit wires the four button handlers, shows a banner ad,
 * pauses time through TimeMgr and rebuilds the task list, and OnCloseUI removes those handlers and
 * hides the banner. Continue passes control to the FallTimeUI on m_FallTimePanel. Quit clears
 * battle data, updates tasks and switches to SLGState behind a loading panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using MineNix;

public class BattleStopUI : MonoBehaviour
{
    public GameObject m_FallTimePanel;
    public GameObject m_TaskPanel;
    public Button m_ContinueBtn;
    public Toggle m_BulletBtn;
    public Button m_SettingBtn;
    public GameObject m_AllTaskObj;
    public GameObject m_TaskObj;
    public BulletScreenUI m_BulletScreen;
    public GameObject m_SwitchBtnObj;
    public Button m_QuiteBtn;
    private List<GameObject> m_TaskItemList;

    /// <summary>
    /// Each call adds the listeners again, so OnCloseUI must run between calls; otherwise a single
    /// click fires its handler more than once.
    /// </summary>
    public void OnStopUIInit()
    {
        m_ContinueBtn.onClick.AddListener(OnContinue);
        m_BulletBtn.onValueChanged.AddListener(OnBullet);
        m_SettingBtn.onClick.AddListener(OnSetting);
        m_QuiteBtn.onClick.AddListener(OnQuiteBtn);
        ShowBanner();
        Debug.Log("点击了暂停");
        m_FallTimePanel.SetActive(false);
        m_TaskPanel.SetActive(true);
        gameObject.SetActive(true);
        ManagerBase<TimeMgr>.Instance().OnGameStop();
        LoadTaskList();
        m_SwitchBtnObj.SetActive(ManagerLocator.ActiveGameManager.KFCILHOLPHA);
    }
    public void OnCloseUI()
    {
        m_ContinueBtn.onClick.RemoveListener(OnContinue);
        m_BulletBtn.onValueChanged.RemoveListener(OnBullet);
        m_SettingBtn.onClick.RemoveListener(OnSetting);
        m_QuiteBtn.onClick.RemoveListener(OnQuiteBtn);
        CloseBanner();
    }
    private void ShowBanner()
    {
        ManagerBase<AdMgr>.Instance().ShowBannerAd();
    }
    void CloseBanner()
    {
        ManagerBase<AdMgr>.Instance().CloseBannerAd();
    }
    //弹窗
    void OnSetting()
    {
        ManagerBase<UIManager>.Instance().ShowUI(PanelType.SetGamePanel, null);
    }
    //继续
    void OnContinue()
    {
        OnCloseUI();
        m_TaskPanel.SetActive(false);
        // The fall-time panel was hidden at init, and this method never calls TimeMgr, so resuming
        // is left to FallTimeUI.OnContinue.
        m_FallTimePanel.GetComponent<FallTimeUI>().OnContinue();
    }
    //弹幕开关
    void OnBullet(bool IsOn)
    {
        ManagerBase<DataManager>.Instance().GetModule<GameSettingsController>().SetBulletScreenAndSave(IsOn);
        m_BulletScreen.OnStartBullet();
    }
    //退出
    void OnQuiteBtn()
    {
        // Handlers and the banner are torn down before the state change leaves the battle.
        OnCloseUI();
        ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().ClearElapsed();
        ManagerBase<DataManager>.Instance().GetModule<TaskScheduler>().UpdateStateTwoTasks();
        ManagerBase<ChangeState>.Instance().OnChangeState(GameState.SLGState);
        ManagerBase<UIManager>.Instance().ShowUI(PanelType.WhiteLoadPanel, null);
    }

    //加载任务
    void LoadTaskList()
    {
        // Entries from an earlier pause are destroyed first, so reopening the screen does not
        // stack duplicate task items.
        if (m_TaskItemList != null)
        {
            foreach (var item in m_TaskItemList)
                UnityEngine.Object.Destroy(item);
        }
        m_TaskItemList = new List<GameObject>();
        foreach (KeyValuePair<int, TaskScheduleObj> item in ManagerBase<DataManager>.Instance().GetModule<TaskScheduler>().Tasks)
        {
            // One clone of the m_TaskObj template is made for each entry in TaskScheduler.Tasks,
            // parented under m_AllTaskObj.
            var taskObj = UnityEngine.Object.Instantiate(m_TaskObj, m_AllTaskObj.transform);
            taskObj.GetComponent<WaiteLoadTaskImage>().OnTaskImage(item.Value.taskId);
            taskObj.SetActive(true);
            m_TaskItemList.Add(taskObj);
        }
    }
}
