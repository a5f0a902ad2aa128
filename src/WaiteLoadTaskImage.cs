/*
 * Fills a UI text with a task's localized description and, when the task's table row asks for it,
 * appends a line showing how many triggers remain.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class WaiteLoadTaskImage : MonoBehaviour
{
    public Text m_TaskText;
    public void OnTaskImage(int id)
    {
        LevelTaskData m_StartTask = Singleton<GameDataTable2>.Instance.FindTaskRow(id);
        int NowID = ManagerBase<DataManager>.Instance().GetModule<TaskScheduler>().Tasks[id].nowNum;
        int taskID = m_StartTask.TaskDescribe;
        int maxCount = m_StartTask.TriggerNum;


        string _taskcontext = LocalizedTextLookup.GetText(taskID);

        if (m_StartTask.IsShowCount == 1)
        {
            // Remaining count is the trigger target minus current progress; a target of 5 with
            // progress 2 shows 3.
            int rNum = maxCount - NowID;
            string count = string.Format(LocalizedTextLookup.GetText(15068), rNum);
            _taskcontext = _taskcontext + "\n" + count;
        }
        m_TaskText.text = _taskcontext;
    }
}
