/*
 * Shows up to three task slots filled from the task scheduler, plus an add button that tops up
 * random tasks. EnterUI registers the task-update message and button listeners, which LeaveUI
 * removes again, then fills the slots; each update message refills them. Adding is free while the
 * free-new-task boost is active or free uses remain; otherwise a task ad runs and its callback
 * adds the tasks.
 */
using System.Collections.Generic;
using MineNix;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System;
public class TaskStagePanel : UIPanelBase
{
    public Button m_BackBtn;
    [Header("List")]
    public List<GameObject> m_TaskItemList;
    [Header("一共没有任务")]
    public GameObject m_OneTaskText;
    [Header("刷新按钮")]
    public Button m_AddTaskBtn;
    AbilityTimeModule _powerMod;
    bool AfreeRefreshTaskPerDay;
    TaskAddBtnSet addBtn;

    private void RefreshAddBtn()
    {
        // A nonzero freeNewTask boost makes adding free, and the button is told whether adding
        // costs.
        AfreeRefreshTaskPerDay = _powerMod.GetAbilityOrDefault0(BoostType.freeNewTask) != 0f;
        addBtn.InitTaskAddBtn(!AfreeRefreshTaskPerDay);
    }

    private void OnNewTask()
    {
        Debug.Log( "end===增加任务" );
        TaskScheduler dataMod = DataManager.Instance().GetModule<TaskScheduler>();
        dataMod.TopUpRandomTasks();
    }

    public override void EnterUI( object _param = null )
    {
        base.EnterUI( _param );
        MessageManager.Instance().Register( GameEventId.BattleTask_Update , OnTaskUpdate );

        _powerMod = GetModule<AbilityTimeModule>();

        m_AddTaskBtn.onClick.AddListener( OnClickAdd );
        m_BackBtn.onClick.AddListener( OnClickBack );

        m_OneTaskText.GetComponent<Text>().text = LocalizedTextLookup.GetText( 13009 );

       //创建 addBtn 刷新
        addBtn = m_AddTaskBtn.GetComponent<TaskAddBtnSet>();

        RefreshAddBtn();
        RefreshTaskList();
    }

    private void RefreshTaskList()
    {
        m_OneTaskText.SetActive( false );

        int allSize = 0;

        Dictionary<int, TaskScheduleObj> dic = DataManager.Instance().GetModule<TaskScheduler>().Tasks;
        // Tasks fill slots in dictionary order, so m_TaskItemList needs at least as many items as
        // tasks.
        foreach(var item in dic)
        {
            m_TaskItemList[allSize].GetComponent<TaskStageItem>().OnTaskInit( item.Key );
            allSize++;
        }

        // Slots left up to three get id 0 and show the no-task text; one task leaves slots 1 and 2
        // empty.
        while(allSize < 3)
        {
            m_TaskItemList[allSize].GetComponent<TaskStageItem>().OnTaskInit( 0 );
            allSize++;
            m_OneTaskText.SetActive( true );
        }

        // The add button shows only while fewer than three tasks exist.
        if(dic.Count < 3)
        {
            m_AddTaskBtn.gameObject.SetActive( true );
        }
        else
        {
            m_AddTaskBtn.gameObject.SetActive( false );
        }
    }

    private void OnClickAdd()
    {
        PlayerRecordService dataMod = GetModule<PlayerRecordService>();
        if(AfreeRefreshTaskPerDay || dataMod.GetFreeTaskRemaining() > 0)
        {
            OnNewTask();
            dataMod.ConsumeAddTaskFree();
        }
        else
        {
            AdMgr.Instance().NowShowTaskAd( OnNewTask );
        }
        // The button is refreshed at once, before any ad callback runs.
        RefreshAddBtn();
    }

    public override void LeaveUI()
    {
        base.LeaveUI();
        MessageManager.Instance().Remove( GameEventId.BattleTask_Update , OnTaskUpdate );

        m_AddTaskBtn.onClick.RemoveListener( OnClickAdd );
        m_BackBtn.onClick.RemoveListener( OnClickBack );
    }

    private void OnTaskUpdate( object _param )
    {
        RefreshTaskList();
    }

    private void OnClickBack()
    {
        UIManager.Instance().CloseUI( false );
    }
}
