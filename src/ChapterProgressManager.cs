/*
 * Tracks the stages unlocked in each chapter, the current chapter and stage, the tasks that gate
 * the next stage, and chapter texts loaded from JSON. On Attach it restores the unlock map, the
 * previous chapter and the task progress from the saved player info. If no tasks were saved, it
 * creates the task for the next stage. UnlockStage spends gold, records the stage, enters its
 * chapter and rebuilds the tasks for the stage after it. Task panels report progress to
 * OnTaskProgress, which marks tasks done. Changes to unlocks, task progress and the entered
 * chapter are written back through InfoArchive, and the unlock red dot follows CanUnlockNextStage.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using MineNix;
using DG.Tweening;
using UnityEngine.UI;
using Spine.Unity;

public class ChapterProgressManager: ModuleBase
{
    /// <summary>
    /// Chapter id to the stage ids unlocked in it, in unlock order; GetFirstStageOfChapter reads
    /// the first entry.
    /// </summary>
    private Dictionary<int, List<int>> unlockMap;//解锁字典
    private int previousChapter;
    private int currentChapter;
    private int currentStage;//进行到的关卡

    /// <summary>
    /// Chapter id, then distance, then the texts at that distance; LoadChapterTexts keeps one
    /// chapter at a time.
    /// </summary>
    private Dictionary<int, Dictionary<int, List<string>>> chapterTexts = new Dictionary<int, Dictionary<int, List<string>>>();

    /// <summary>
    /// Keyed by task id; a state of 1 means in progress and 2 means completed.
    /// </summary>
    private Dictionary<int,TaskScheduleObj> stageTasks=new Dictionary<int,TaskScheduleObj>();
    /// <summary>
    /// Holds panels only for tasks still in progress; OnTaskProgress removes a panel once its task
    /// completes.
    /// </summary>
    private Dictionary<int, StagePanelBase> taskPanels = new Dictionary<int, StagePanelBase>();

    public void SetChapterAndStage(int chapterId,int stageId){
        currentChapter=chapterId;
        currentStage=stageId;
    }

    /// <summary>
    /// Returns a new outer dictionary that shares the stored lists, or null when no texts are
    /// loaded for the current chapter.
    /// </summary>
    public Dictionary<int, List<string>> GetCurrentChapterTexts() {
        Dictionary<int, List<string>> texts = new Dictionary<int, List<string>>();
        // 检查内部字典是否存在
        if (chapterTexts.ContainsKey(CurrentChapter)) {
            // 遍历内部字典并复制到新字典
            foreach (var textPair in chapterTexts[CurrentChapter]) {
                texts.Add(textPair.Key, textPair.Value);
            }
        }
            else
            {
                return null;
            }
        return texts;
    }

    public Dictionary<int, List<string>> FFKDLBLDFIJ() { return GetCurrentChapterTexts(); }

    public void SetCurrentChapter(int chapterId){
        currentChapter=chapterId;
        // Yields 0 when the chapter has no unlocked stages.
        currentStage=GetFirstStageOfChapter(chapterId);
        Debug.Log("当前章节"+currentChapter+"--当前关卡"+currentStage);
    }

    /// <summary>
    /// Scans every chapter's list, so {1:[101,102], 2:[201]} gives 201; an empty map gives 0.
    /// </summary>
    public int GetMaxUnlockedStage () {
        int maxStage = 0;
        foreach (List<int> item in UnlockMap.Values)
        {
            foreach (int stageId in item)
            {
                if (stageId > maxStage)
                {
                    maxStage = stageId;
                }
            }
        }
        return maxStage;
    }

    public int MBMILJOAMEF () { return GetMaxUnlockedStage(); }

    private void CreateStageTasks(int stageId)
    {
        // A stage id of 0 means there is no next stage, so the existing tasks stay as they are.
        if (stageId == 0) return;
        List<Unlock> unlocks = Singleton<ConfigTable9>.Instance.GetStage(stageId).Unlocks;
        // Previous tasks and panels are dropped first, and only the first unlock entry is read; an
        // empty Unlocks list throws here.
        StageTasks.Clear();
        taskPanels.Clear();
        Unlock unlock = unlocks[0];
        int taskId = unlock.UnlockId;
        // Type 2 is the stage-task requirement that IsRequirementMet checks through
        // IsStageTaskCompleted.
        if (unlock.UnlockType == 2)
        {
            var task = new TaskScheduleObj();
            task.taskId = taskId;
            task.state = 1;
            task.nowNum = 0;
            StageTasks.Add(taskId, task);

            LevelTaskData taskData = Singleton<GameDataTable2>.Instance.FindTaskRow(taskId);
            StagePanelBase panel;
            // A panel is attached only when TypeManager has an instance for the task's trigger
            // type; otherwise the task is stored without one.
            if (ManagerBase<TypeManager>.Instance().TryGetInstance<StagePanelBase>(taskData.TriggerType ,out panel))
            {
                taskPanels.Add(taskId, panel);
                panel.InitializeFromKey(taskId, this.OnTaskProgress);
            }

        }
        // Saves even when no task was added, so the stored task table then becomes empty.
        SaveStageTasks();
    }

    private void LoadProgress () {
        MineNix.InfoObj info = InfoArchive.LoadInfoWithWrite();
        // An empty saved unlock table is replaced with a new empty serializable table.
        if (info.unlockChapterDic.Count > 0)
            UnlockMap = info.unlockChapterDic;
        else
            UnlockMap = new DictionaryContainer.SerializableDictionary<int, List<int>>();
        PreviousChapter = info.beforeChpter;

        if (info.stageUnlockTaskDic.Count >0) {

            // Saved tasks replace the in-memory table before any panels are rebuilt.
            StageTasks = info.stageUnlockTaskDic;
            foreach (var taskPair in StageTasks)
            {
                // Completed tasks need no panel, so only in-progress ones are reconnected to
                // OnTaskProgress.
                if (taskPair.Value.state != 1) continue;
                LevelTaskData taskData = Singleton<GameDataTable2>.Instance.FindTaskRow(taskPair.Key);
                StagePanelBase panel;
                if (ManagerBase<TypeManager>.Instance().TryGetInstance<StagePanelBase>(taskData.TriggerType ,out panel))
                {
                    taskPanels.Add(taskPair.Key, panel);
                    panel.InitializeFromKey(taskPair.Key, this.OnTaskProgress);
                }
            }

        }
        else
        {
            // With no saved tasks, the next stage after the highest unlocked one gets its task
            // created here.
            int maxStage = GetMaxUnlockedStage();
            int nextStageId = Singleton<ConfigTable9>.Instance.GetStage(maxStage).NextStageId;
            if (nextStageId  != 0)
            {
                CreateStageTasks (nextStageId);
            }
        }
    }

    public int CurrentChapter
    {
        get { return currentChapter; }
        set { currentChapter = value; }
    }

    public int CurrentStage
    {
        get { return currentStage; }
        set { currentStage = value; }
    }

    public int MMENEOBGAIB() { return CurrentStage; }
    public int OGOIPFGCEJM() { return CurrentStage; }

    public int PreviousChapter
    {
        get { return previousChapter; }
        set { previousChapter = value; }
    }

    public Dictionary<int,TaskScheduleObj> StageTasks
    {
        get { return stageTasks; }
        set { stageTasks = value; }
    }

        public Dictionary<int, List<int>> UnlockMap
        {
            get { return unlockMap; }
            set { unlockMap = value; }
        }

    public int GetFirstStageOfChapter(int chapterId) {
        if (UnlockMap.ContainsKey(chapterId)) {
            return UnlockMap[chapterId][0];
        }
        return 0;
    }

        /// <summary>
        /// Persists the entered chapter as beforeChpter so LoadProgress can restore PreviousChapter
        /// on the next attach.
        /// </summary>
        public void EnterChapter (int chapterId) {
            SetCurrentChapter (chapterId);
            MineNix.InfoObj info = this.ResolveModule<PlayerController>().CurrentInfo;
            info.beforeChpter = chapterId;
            this.ResolveModule<ChapterProgressManager>().PreviousChapter= chapterId;
            InfoArchive.WriteAndStoreInfo(info);
        }

        public void EAOINODCFKL (int chapterId) { EnterChapter(chapterId); }

        public override void Attach (MineNix.DataManager dataManager) {
            base.Attach (dataManager);
            // Progress is loaded as soon as the module is attached, after the base class has taken
            // the data manager.
            LoadProgress();
        }

        public override void Run () {
        }

    public bool UnlockStage (int stageId) {
        StageConfig stageConfig = Singleton<ConfigTable9>.Instance.GetStage(stageId);
        int cost = stageConfig.MoneyConsume;
        // SpendGoldFromData both checks and spends the gold; when it returns false, nothing is
        // unlocked or saved.
        if (this.ResolveModule<PlayerController>().SpendGoldFromData(cost))
        {
            int chapterId = stageConfig.ChapterId;
            AddUnlockedStage(chapterId, stageId);
            // Entering the chapter resets the current stage to the chapter's first unlocked stage,
            // not to the stage just unlocked.
            EnterChapter(chapterId);
            RefreshUnlockRedDot();
            return true;
        }
        return false;
    }

    /// <summary>
    /// True only when a next stage exists, every one of its unlock requirements is met, and the
    /// player has its gold cost.
    /// </summary>
    public bool CanUnlockNextStage () {
        int maxStage = GetMaxUnlockedStage();
        int nextStageId = Singleton<ConfigTable9>.Instance.GetStage(maxStage).NextStageId;
        if (nextStageId == 0) return false;

        List<Unlock> unlocks = Singleton<ConfigTable9>.Instance.GetStage(nextStageId).Unlocks;
        for (int i = 0; i < unlocks.Count; i++)
        {
            if (!IsRequirementMet(unlocks[i].UnlockType, unlocks[i].UnlockId))
            {
                return false;
            }
        }

        int cost = Singleton<ConfigTable9>.Instance.GetStage(nextStageId).MoneyConsume;
        return this.ResolveModule<PlayerController>().HasGoldSimple(cost);
    }

    public void RefreshUnlockRedDot () {
        int redDotId=9000101;
        // The red dot is cleared before ShowUnlockRedDot decides whether to raise it again, so it
        // reflects the current state.
        this.ResolveModule<ResourceCache>().ReleaseEntriesAndNotifyRed(redDotId);
        ShowUnlockRedDot();
    }

    private void ShowUnlockRedDot()
    {
        if(CanUnlockNextStage())
        {
            int redDotId=9000101;
            this.ResolveModule<ResourceCache>().AcquireAndNotifySlgRed(redDotId);
        }
    }
    		
    /// <summary>
    /// Does not check for duplicates; unlocking the same stage twice lists it twice.
    /// </summary>
    private void AddUnlockedStage (int chapterId, int stageId)
    {
        if (UnlockMap.ContainsKey(chapterId))
        {
            UnlockMap[chapterId].Add(stageId);
        }
        else
        {
            List<int> stages = new List<int>();
            stages.Add(stageId);
            unlockMap.Add(chapterId, stages);
        }
        MineNix.InfoObj info = this.ResolveModule<PlayerController>().CurrentInfo;
        // The map is stored back into the saved info as the serializable dictionary type the save
        // file uses.
        info.unlockChapterDic = (DictionaryContainer.SerializableDictionary<int, List<int>>)UnlockMap;
        InfoArchive.WriteAndStoreInfo(info);
        int nextStageId = Singleton<ConfigTable9>.Instance.GetStage(stageId).NextStageId;
        // Unlocking a stage immediately sets up the tasks that gate the stage after it.
        CreateStageTasks(nextStageId);
    }

    public bool IsChapterUnlocked (int chapterId) {
        return UnlockMap.ContainsKey(chapterId);
    }

    public bool JLEBNHMAAOA (int chapterId) { return IsChapterUnlocked(chapterId); }

    private void OnTaskProgress (StageResult result) {
        // The task id travels in the result's Stars field; it must match a key added by
        // CreateStageTasks or LoadProgress or the lookup below throws.
        int taskId=result.Stars;
        LevelTaskData taskData = Singleton<GameDataTable2>.Instance.FindTaskRow(taskId);
        StageTasks[taskId].nowNum++;

        // With a TriggerNum of 3, the third report sets state 2, disposes the panel and stops
        // listening.
        if(StageTasks[taskId].nowNum  >= taskData.TriggerNum) {
            StageTasks[taskId].state = 2;
            taskPanels[taskId].Dispose();
            taskPanels.Remove(taskId);

            // A completed task may be the last missing requirement, so the red dot is checked
            // again.
            ShowUnlockRedDot();
        }
        SaveStageTasks();
    }

    //判断任务是否达成
    public bool IsRequirementMet(int requirementType, int requirementId)
    {
        // Type 0 has no requirement, type 1 is decided by AchievementManager, type 2 by the stage
        // tasks, and any other type counts as unmet.
        switch (requirementType)
        {
            case 0:
                return true;
            case 1:
                return this.ResolveModule<AchievementManager>().IsRequirementMet(requirementId);
            case 2:
                return this.IsStageTaskCompleted(requirementId);
            default:
                return false;
        }
    }

    private bool IsStageTaskCompleted(int taskId) {
        // An unknown task id counts as not completed instead of throwing.
        if (StageTasks.ContainsKey(taskId) && StageTasks[taskId].state == 2) {
            return true;
        }
        return false;
    }

    private void SaveStageTasks () {
        MineNix.InfoObj info = this.ResolveModule<PlayerController>().CurrentInfo;
        // The entries are copied into a new serializable dictionary because the save format needs
        // that type.
        DictionaryContainer.SerializableDictionary<int, TaskScheduleObj> savedTasks = new DictionaryContainer.SerializableDictionary<int, TaskScheduleObj>();
        foreach (var taskPair in StageTasks)
        {
            savedTasks.Add(taskPair.Key, taskPair.Value);
        }
        info.stageUnlockTaskDic = savedTasks;
        InfoArchive.WriteAndStoreInfo(info);
    }

    public void LoadChapterTexts(int chapterId, JsonData data) {
        // Clearing first means texts of any previously loaded chapter are discarded.
        chapterTexts.Clear();
        chapterTexts.Add(chapterId, new Dictionary<int, List<string>>());
        for (int i = 0; i < data.Count; i++) {
            // Each entry needs an integer distance and a content field; texts with equal distance
            // are grouped, so 10:"a", 10:"b", 20:"c" gives {10:[a,b], 20:[c]}.
            int distance = int.Parse(data[i]["distance"].ToString());
            string content = data[i]["content"].ToString();
            if (chapterTexts[chapterId].ContainsKey(distance)) {
                chapterTexts[chapterId][distance].Add(content);
            } else {
                List<string> contents = new List<string>();
                contents.Add(content);
                chapterTexts[chapterId].Add(distance, contents);
            }
        }
    }

}
