/*
 * Shows task progress pop-ups and a task-complete banner in response to messages. While enabled,
 * it listens for task-count and task-over events. Each count message takes the first inactive
 * pop-up from a list, sets its text, and hides it two seconds later. A task-over message looks up
 * the task's description, waits two seconds, shows the banner, then hides it after two more
 * seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class TaskCountUI : MonoBehaviour
{
    public GameObject m_TaskOverObj;

    public Text m_TaskDes;

    public List<GameObject> m_TaskCountList;

    private IEnumerator IENUM_DelayObjClose(float _time, Action<GameObject> _closeAct, GameObject _obj)
    {
        yield return new WaitForSeconds(_time);
        _closeAct(_obj);
    }

    private IEnumerator IENUM_DelayObjClose(float _time, Action _closeAct)
    {
        yield return new WaitForSeconds(_time);
        _closeAct();
    }

    private void OnEnable()
    {
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Data_TaskCount, OnTaskCount);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Data_TaskOver, OnTaskOver);
        // The banner starts hidden on each enable and appears only after a task-over message.
        m_TaskOverObj.SetActive(false);
    }

    private void OnDisable()
    {
        // Removes the same handlers registered in OnEnable, so a disabled component gets no task
        // messages.
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Data_TaskCount, OnTaskCount);
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Data_TaskOver, OnTaskOver);
    }

    private void OnTaskCount(object data)
    {
        SetTaskData((string)data);
    }

    private void OnTaskOver(object data)
    {
        // The payload must be a boxed int task id. The description text is set at once, before the
        // banner becomes visible.
        int pid = (int)data;
        LevelTaskData taskInfo = Singleton<GameDataTable2>.Instance.FindTaskRow(pid);
        m_TaskDes.text = LocalizedTextLookup.GetText(taskInfo.TaskDescribe);
        StartCoroutine(IENUM_DelayObjClose(2f, delegate
        {
            m_TaskOverObj.SetActive(true);
            StartCoroutine(IENUM_DelayObjClose(2f, delegate
            {
                m_TaskOverObj.SetActive(false);
            }));
        }));
    }

    private void SetTaskData(string m_CountText)
    {
        foreach (GameObject m_TaskCount in m_TaskCountList)
        {
            // If every pop-up is already active, no pop-up is found and the count message is
            // dropped.
            if (!m_TaskCount.activeSelf)
            {
                m_TaskCount.SetActive(true);
                m_TaskCount.GetComponent<TaskCountUIObj>().m_TaskCountText.text = m_CountText;
                StartCoroutine(IENUM_DelayObjClose(2f, delegate (GameObject _obj)
                {
                    _obj.SetActive(false);
                }, m_TaskCount));
                break;
            }
        }
    }
}
