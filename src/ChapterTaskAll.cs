/*
 * Fills a chapter's list of task slots in the UI, one slot per unlock requirement of the stage.
 * OnTaskInit first sets every slot back to a visible "not finished" state, then asks the progress
 * module whether each requirement is met and hands it to SetTask. SetTask finds the requirement's
 * text and current progress, then colours the slot green when finished or blue otherwise.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class ChapterTaskAll : MonoBehaviour
{
    public List<ChapterTaskObj> m_TaskObjList;

    private ChapterProgressManager chapterProgressManager;
    private string notFinishedText = "";
    private string finishedText = "";

    public void OnTaskInit(int chapterID)
    {
        notFinishedText = LocalizedTextLookup.GetText(15038);
        finishedText = LocalizedTextLookup.GetText(15034);
        // Slots beyond the stage's unlock count are never touched by SetTask, so they keep this
        // default look.
        foreach (var item in m_TaskObjList)
        {
            item.ok.SetActive(true);
            item.taskText.gameObject.SetActive(true);
            item.ok.GetComponent<Text>().text = notFinishedText;
        }
        chapterProgressManager = DataManager.Instance().GetModule<ChapterProgressManager>();
        List<Unlock> list = Singleton<ConfigTable9>.Instance.GetStage(chapterID).Unlocks;
        // The i-th unlock goes to the i-th slot, so m_TaskObjList needs at least as many entries
        // as Unlocks.
        for (int i = 0; i < list.Count; i++)
        {
            bool finishTask = chapterProgressManager.IsRequirementMet(list[i].UnlockType, list[i].UnlockId);
            SetTask(list[i], i, finishTask);
        }
    }

    private void SetTask(Unlock unlock, int index, bool finishTask)
    {
        string text = "";
        // An UnlockId of 0 hides the slot and leaves both labels unfilled.
        if (unlock.UnlockId == 0)
        {
            m_TaskObjList[index].ok.SetActive(false);
            m_TaskObjList[index].taskText.gameObject.SetActive(false);
            return;
        }

        int num = 0;
        // Type 1 takes its name and progress from achievement data; every other type uses the
        // stage task row and its nowNum counter.
        if (unlock.UnlockType == 1)
        {
            text = LocalizedTextLookup.GetText(Singleton<ConfigTable6>.Instance.FindAchievementById(unlock.UnlockId).NameId);
            chapterProgressManager.IsRequirementMet(unlock.UnlockType, unlock.UnlockId);
            num = DataManager.Instance().GetModule<AchievementManager>().GetRequirementProgress(unlock.UnlockId);
        }
        else
        {
            text = LocalizedTextLookup.GetText(Singleton<GameDataTable2>.Instance.FindTaskRow(unlock.UnlockId).TaskDescribe);
            num = chapterProgressManager.StageTasks[unlock.UnlockId].nowNum;
        }

        // Any {0} placeholder in the localized text is replaced by the progress count num.
        string content = string.Format(text, num);
        string taskText = "<color=#4E97B0>" + notFinishedText + "</color>";
        if (finishTask)
        {
            taskText = "<color=#5C9519>" + finishedText + "</color>";
            content = "<color=#5C9519>" + content + "</color>";
        }
        else
        {
            content = "<color=#4E97B0>" + content + "</color>";
        }

        m_TaskObjList[index].taskText.text = content;
        m_TaskObjList[index].ok.GetComponent<Text>().text = taskText;
    }
}
