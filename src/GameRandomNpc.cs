#region Directive Using Statements

using System;
using System.Collections.Generic;

using UnityEngine;

using MineNix;

#endregion Directive Using Statements

public class GameRandomNpc : MonoBehaviour
{
    //当前显示的列表
    private Registry currentNpcDataFriend;
    /// <summary>
    /// Registry built from the caller's allGuestIds in every Init method. It becomes the current
    /// registry after an Init call, OnGoToLand, SwitchToHomeState, SwitchToHomeNpc and
    /// SwitchToMainState.
    /// </summary>
    private Registry npcDataFriend;
    /// <summary>
    /// Second registry. Each Init method gives it a fixed NextId of its own, and it becomes current
    /// after OnGoToHeaven and most of the other Switch methods. Its Projects, Tags and Metrics
    /// persist while the other registry is active.
    /// </summary>
    private Registry npcDataLord;

    /// <summary>
    /// Fetched in OnEnable and read by InitData and InitDataAlt to preset slot EndIndex, so
    /// OnEnable must run before any Init call.
    /// </summary>
    private AchievementManager achievementManager;
    private TaskScheduler taskScheduler;
    private ChapterProgressManager chapterProgressManager;
    /// <summary>
    /// Resolves the data modules and subscribes Game_NowDisable, so unlocks by message are only
    /// handled while the component is enabled.
    /// </summary>
    private void OnEnable()
    {
        achievementManager = ManagerLocator.DataStore.GetModule<AchievementManager>();
        taskScheduler = ManagerLocator.DataStore.GetModule<TaskScheduler>();
        chapterProgressManager = ManagerLocator.DataStore.GetModule<ChapterProgressManager>();

        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_NowDisable, new Action<object>(Game_NowDisable));
    }
    private void OnDisable()
    {
        // A new Action over the same method is passed here; Delegate.Equals treats delegates with
        // the same target and method as equal.
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_NowDisable, new Action<object>(Game_NowDisable));
    }

    /// <summary>
    /// Disposes every attached handler in both registries and clears their Attachments when the
    /// component is destroyed; registries that were never built are skipped by the null checks.
    /// </summary>
    private void OnDestroy()
    {
        DisposeAllHandlers();
    }

    /// <summary>
    /// Every stage initializer follows one order. It tears down the old registries' handlers,
    /// builds two fresh registries, sets their NextId, makes the friend registry current, fills
    /// both, runs one unlock pass on the current registry and attaches handlers for its pending
    /// work. This one fills the second registry with InitDataAlt, unlocks through the
    /// IsNpcUntracked filter and attaches normal task handlers.
    /// </summary>
    public void InitStoneStage(int allGuestIds)
    {
        // Must run before the registries are replaced. After the new Registry assignments, the old
        // Attachments are unreachable and their handlers could no longer be disposed.
        DisposeAllHandlers();

        Debug.Log("stone-boomboom3");
        npcDataFriend = new Registry();
        npcDataLord = new Registry();

        // NextId is the owner id that InitData passes to the ConfigTable9 lookup to get the NPC id
        // list for this registry.
        npcDataFriend.NextId = allGuestIds;

        npcDataLord.NextId = 103;

        currentNpcDataFriend = npcDataFriend;
        // The friend registry is read through GetCostume rows. The second registry goes through
        // InitDataAlt, which reads GetFallbackItem rows and marks met slots with EndIndex 4.
        InitData(currentNpcDataFriend);
        InitDataAlt(npcDataLord);

        // The unlock pass and the handler registration touch only the current (friend) registry;
        // the second one is processed only after a switch makes it current.
        UnlockIdleNpcs();
        RegisterTaskHandlers();
    }

    public void LoadIconStage(int allGuestIds)
    {
        // Unlike InitStoneStage, this calls OnDestroyed on the friend registry's handlers and
        // OnDisabled on the second registry's, instead of Dispose.
        DestroyAllHandlers();

        Debug.Log("icon");
        npcDataFriend = new Registry();
        npcDataLord = new Registry();

        npcDataFriend.NextId = allGuestIds;

        npcDataLord.NextId = 119;

        currentNpcDataFriend = npcDataFriend;
        InitData(currentNpcDataFriend);
        InitDataAlt(npcDataLord);

        // NPCs qualify for this pass only when every task is in state 3 (or they have none).
        UnlockUnregisteredNpcs();
        RegisterTaskHandlers();
    }

    public void InitEmptyStage(int allGuestIds)
    {
        // Same sequence as LoadIconStage, but the unlock pass is UnlockFreeNpcs.
        DestroyAllHandlers();

        Debug.Log("kongbai");
        npcDataFriend = new Registry();
        npcDataLord = new Registry();
        npcDataFriend.NextId = allGuestIds;

        npcDataLord.NextId = 146;

        currentNpcDataFriend = npcDataFriend;
        InitData(currentNpcDataFriend);
        InitDataAlt(npcDataLord);

        UnlockFreeNpcs();
        RegisterTaskHandlers();
    }

    public void InitFriendStage(int allGuestIds)
    {
        // Both registries are filled with InitData here, and slot-task handlers are attached
        // instead of normal task handlers.
        DestroyAllHandlers();

        Debug.Log("friendTime");
        npcDataFriend = new Registry();
        npcDataLord = new Registry();

        npcDataFriend.NextId = allGuestIds;

        // The value goes unchanged into the ConfigTable9 lookup as the owner id.
        npcDataLord.NextId = -191;

        currentNpcDataFriend = npcDataFriend;
        InitData(currentNpcDataFriend);
        InitData(npcDataLord);

        UnlockUnregisteredNpcs();
        RegisterSlotTaskHandlers();
    }

    public void InitNameStage(int allGuestIds)
    {
        // Filters the unlock pass with HasPendingTasks (every task in state 8) and unlocks with
        // MoveToChatListInstant, then attaches slot-task handlers.
        DestroyAllHandlers();

        Debug.Log("name");
        npcDataFriend = new Registry();
        npcDataLord = new Registry();

        npcDataFriend.NextId = allGuestIds;

        npcDataLord.NextId = 193;

        currentNpcDataFriend = npcDataFriend;
        InitData(currentNpcDataFriend);
        InitDataAlt(npcDataLord);

        PromotePendingNpcs();
        RegisterSlotTaskHandlers();
    }

    /// <summary>
    /// 初始化在线npc
    /// </summary>
    /// <param name="allGuestIds"></param>
    public void NpcListInit(int allGuestIds)
    {
        // Online-NPC setup. Handlers are disposed, both registries are filled with InitData,
        // completed NPCs are unlocked and normal task handlers are attached.
        DisposeAllHandlers();

        Debug.Log("初始化NPC任务");
        npcDataFriend = new Registry();
        npcDataLord = new Registry();
        npcDataFriend.NextId = allGuestIds;

        npcDataLord.NextId = 3100001;
        currentNpcDataFriend = npcDataFriend;
        InitData(currentNpcDataFriend);
        InitData(npcDataLord);

        UnlockCompletedNpcs();
        RegisterTaskHandlers();
    }

    /// <summary>
    /// Only the registry being left has its handlers disposed. Its Projects, Tags, TagLinks and
    /// Metrics are kept, so progress survives the switch and resumes when it becomes current again.
    /// </summary>
    public void OnGoToLand()
    {
        ReleaseCurrentHandlers();
        currentNpcDataFriend = npcDataFriend;
        UnlockCompletedNpcs();
        RegisterTaskHandlers();
    }

    /// <summary>
    /// Moves to the second registry. It disposes the current handlers, runs UnlockCompletedNpcs on
    /// npcDataLord and attaches normal task handlers for its pending tasks.
    /// </summary>
    public void OnGoToHeaven()
    {
        ReleaseCurrentHandlers();
        currentNpcDataFriend = npcDataLord;
        UnlockCompletedNpcs();
        RegisterTaskHandlers();
    }

    /// <summary>
    /// Detaches the current handlers with UnsubscribeHandler rather than Dispose before clearing
    /// Attachments. It then unlocks untracked friend NPCs and attaches slot-task handlers.
    /// </summary>
    public void SwitchToHomeState()
    {
        UnsubscribeCurrentHandlers();
        currentNpcDataFriend = npcDataFriend;
        UnlockIdleNpcs();
        RegisterSlotTaskHandlers();
    }

    /// <summary>
    /// The Switch methods below differ only in the teardown call, the registry made current, the
    /// unlock pass and which handler registration follows. Each one should end with a registration,
    /// because the teardown leaves the new current registry's Attachments empty only if it was torn
    /// down earlier.
    /// </summary>
    public void SwitchToPassiveState()
    {
        DisposeCurrentHandlers();
        currentNpcDataFriend = npcDataLord;
        UnlockCompletedNpcs();
        RegisterSlotTaskHandlers();
    }

    public void SwitchToSecondaryState()
    {
        ReleaseCurrentHandlers();
        currentNpcDataFriend = npcDataLord;
        UnlockCompletedNpcs();
        RegisterTaskHandlers();
    }

    /// <summary>
    /// Back to the friend registry with the completed-NPC pass and slot-task handlers.
    /// </summary>
    public void SwitchToHomeNpc()
    {
        DisposeCurrentHandlers();
        currentNpcDataFriend = npcDataFriend;
        UnlockCompletedNpcs();
        RegisterSlotTaskHandlers();
    }

    /// <summary>
    /// Second registry with the IsNpcUnregistered filter and normal task handlers.
    /// </summary>
    public void SwitchToTertiaryState()
    {
        DisposeCurrentHandlers();
        currentNpcDataFriend = npcDataLord;
        UnlockFreeNpcs();
        RegisterTaskHandlers();
    }

    public void SwitchToQuaternaryState()
    {
        DisposeCurrentHandlers();
        currentNpcDataFriend = npcDataLord;
        UnlockCompletedNpcs();
        RegisterTaskHandlers();
    }

    /// <summary>
    /// Second registry with the state-8 pass, which unlocks through MoveToChatListInstant, and
    /// slot-task handlers.
    /// </summary>
    public void SwitchToQuinaryState()
    {
        DisposeCurrentHandlers();
        currentNpcDataFriend = npcDataLord;
        PromotePendingNpcs();
        RegisterSlotTaskHandlers();
    }

    public void SwitchToMainState()
    {
        DisposeCurrentHandlers();
        currentNpcDataFriend = npcDataFriend;
        UnlockIdleNpcs();
        RegisterTaskHandlers();
    }

    public void SwitchToSeventhState()
    {
        DisposeCurrentHandlers();
        currentNpcDataFriend = npcDataLord;
        UnlockFreeNpcs();
        RegisterTaskHandlers();
    }

    /// <summary>
    /// The payload is unboxed as float, so a boxed int or double would throw InvalidCastException.
    /// Mathf.RoundToInt rounds halves to even: 0.5 gives 0 and unlocks nothing, 0.6 gives 1 and
    /// unlocks one tagged NPC.
    /// </summary>
    private void Game_NowDisable(object i)
    {
        if (Mathf.RoundToInt((float)i) > 0)
        {
            UnlockFirstReadyTag();
        }
    }

    /// <summary>
    /// Unlocks at most one NPC from Tags: the first, in dictionary enumeration order, that passes
    /// CanUnlock. Tagged NPCs that fail stay queued for a later message.
    /// </summary>
    private void UnlockFirstReadyTag()
    {
        foreach (KeyValuePair<int, Tag> tagPair in currentNpcDataFriend.Tags)
        {
            int npcId = tagPair.Value.Id;
            if (CanUnlock(npcId))
            {
                MoveToChatList(npcId);
                // Removing from Tags while enumerating it is only possible because the return
                // follows at once; another MoveNext on the modified dictionary would throw
                // InvalidOperationException.
                currentNpcDataFriend.Tags.Remove(tagPair.Key);
                return;
            }
        }
    }

    //-------------------------------------------初始化

    private void InitData(Registry EM_NpcData)
    {
        // Builds a Project for each NPC id that the ConfigTable9 row for NextId lists, reading NPC
        // config through GetCostume. NPCs whose building check fails get no Project, Tag or
        // TagLinks entry, so no later pass can unlock them in this registry.
        int ownOwnerId = EM_NpcData.NextId;
        foreach (int npcId in Singleton<ConfigTable9>.Instance.FJFKNMOEOHK(ownOwnerId).DJJFKGIMPLK)
        {
            ConfigItem npc = Singleton<ConfigTable7>.Instance.GetCostume(npcId);

            if (!IsBuildingReady(npc)) continue;

            Project npcInfoData = new Project();
            npcInfoData.Owner = npc;
            npcInfoData.Id = npcId;
            npcInfoData.Slots = new Dictionary<int, Slot>();
            npcInfoData.Tasks = new Dictionary<int, TaskScheduleObj>();

            // Dictionary.Add throws ArgumentException if the id list repeats an NPC id.
            EM_NpcData.Projects.Add(npcId, npcInfoData);

            // NPCs that have not started yet and have no type-2 task are queued in Tags, where
            // UnlockFirstReadyTag can pick them up later.
            if (ShouldLock(npcId))
            {
                Tag tag = new Tag();
                tag.Id = npcId;
                EM_NpcData.Tags.Add(npcId, tag);
            }

            // An NPC skipped here keeps empty Slots and Tasks. AreSlotsMet and AreAllTasksDone
            // both return true for empty collections, so CanUnlock then depends on HasStarted
            // alone.
            if (ShouldSkipTasks(npcId)) continue;

            // TaskTypeList and TaskIdList are parallel lists: entry i of one pairs with entry i of
            // the other, so TaskIdList must be at least as long, or the indexer throws.
            for (int i = 0; i < npc.TaskTypeList.Count; i++)
            {
                int type = npc.TaskTypeList[i];
                int param = npc.TaskIdList[i];

                switch (type)
                {
                    // Inside a switch, continue moves on to the next list entry; nothing follows
                    // the switch in the loop body, so it acts like break.
                    case 0: continue;
                    case 1:
                        {
                            Slot slot = new Slot() { StartIndex = param };
                            // EndIndex 2 marks a slot whose achievement requirement is already
                            // met, which AreSlotsMet accepts without asking the achievement module
                            // again. EndIndex 1 marks it as pending.
                            if (achievementManager.IsRequirementMet(slot.StartIndex)) slot.EndIndex = 2;
                            else slot.EndIndex = 1;
                            npcInfoData.Slots.Add(param, slot);
                            break;
                        }
                    case 2://任务
                        {
                            // State 1 is pending. RegisterTaskHandlers attaches a handler to any
                            // task whose state is not 2, and OnTaskProgress sets 2 when the goal
                            // is reached.
                            TaskScheduleObj taskward = new TaskScheduleObj() { taskId = param, state = 1 };
                            npcInfoData.Tasks.Add(param, taskward);
                            // Records this NPC under the task id in TagLinks, which the handler
                            // registration and the unlock passes walk.
                            AddTaskNpc(param, npcId, EM_NpcData);
                        }
                        break;
                    default: break;
                }
            }
            EM_NpcData.Projects[npcId] = npcInfoData;
        }
    }

    /// <summary>
    /// Counterpart of InitData for the second registry in most stages. It reads the id list through
    /// MGDIIELBMJO and the NPC rows through GetFallbackItem, gates them with IsBuildingReadyAlt,
    /// and marks met slots with EndIndex 4.
    /// </summary>
    private void InitDataAlt(Registry EM_NpcData)
    {
        int ownOwnerId = EM_NpcData.NextId;
        foreach (int npcId in Singleton<ConfigTable9>.Instance.MGDIIELBMJO(ownOwnerId).DJJFKGIMPLK)
        {
            ConfigItem npc = Singleton<ConfigTable7>.Instance.GetFallbackItem(npcId);

            if (!IsBuildingReadyAlt(npc)) continue;

            Project npcInfoData = new Project();
            npcInfoData.Owner = npc;
            npcInfoData.Id = npcId;
            npcInfoData.Slots = new Dictionary<int, Slot>();
            npcInfoData.Tasks = new Dictionary<int, TaskScheduleObj>();

            EM_NpcData.Projects.Add(npcId, npcInfoData);

            if (ShouldLockAlt(npcId))
            {
                Tag tag = new Tag();
                tag.Id = npcId;
                EM_NpcData.Tags.Add(npcId, tag);
            }

            if (ShouldSkipTasksAlt(npcId)) continue;

            for (int i = 0; i < npc.TaskTypeList.Count; i++)
            {
                int type = npc.TaskTypeList[i];
                int param = npc.TaskIdList[i];

                switch (type)
                {
                    case 0: continue;
                    case 1:
                        {
                            Slot slot = new Slot() { StartIndex = param };
                            // AreSlotsMet treats only EndIndex 2 as already met, so a slot set to
                            // 4 here is checked against AchievementManager again on each call
                            // until that method rewrites it to 2.
                            if (achievementManager.IsRequirementMet(slot.StartIndex)) slot.EndIndex = 4;
                            else slot.EndIndex = 1;
                            npcInfoData.Slots.Add(param, slot);
                            break;
                        }
                    case 2://任务
                        {
                            TaskScheduleObj taskward = new TaskScheduleObj() { taskId = param, state = 1 };
                            npcInfoData.Tasks.Add(param, taskward);
                            AddTaskNpcAlt(param, npcId, EM_NpcData);
                        }
                        break;
                    default: break;
                }
            }
            EM_NpcData.Projects[npcId] = npcInfoData;
        }
    }

    /// <summary>
    /// Adds npcId to the TagLinks list for taskId, creating the list on first use. NPCs appear in
    /// config order, and one NPC cannot be listed twice for one task because Tasks.Add in InitData
    /// throws first.
    /// </summary>
    private void AddTaskNpc(int taskId, int npcId, Registry registry)
    {
        Dictionary<int, List<int>> finishData = registry.TagLinks;

        _ = Singleton<GameDataTable2>.Instance.FindTaskRow(taskId).TriggerType;

        if (finishData.ContainsKey(taskId))
        {
            finishData[taskId].Add(npcId);
        }
        else
        {
            List<int> npcList = new List<int>();
            npcList.Add(npcId);
            finishData.Add(taskId, npcList);
        }
    }

    /// <summary>
    /// Same bookkeeping as AddTaskNpc, with the same TagLinks dictionary.
    /// </summary>
    private void AddTaskNpcAlt(int taskId, int npcId, Registry registry)
    {
        Dictionary<int, List<int>> finishData = registry.TagLinks;

        _ = Singleton<GameDataTable2>.Instance.GetRoleDeadPrefab(taskId).TriggerType;

        if (finishData.ContainsKey(taskId))
        {
            finishData[taskId].Add(npcId);
        }
        else
        {
            List<int> npcList = new List<int>();
            npcList.Add(npcId);
            finishData.Add(taskId, npcList);
        }
    }

    #region 任务

    /// <summary>
    /// For each task id in the current registry's TagLinks, attaches one handler if some listed NPC
    /// has that task unfinished (state other than 2) and none is attached yet. Every NPC id listed
    /// must still have a Project holding that task id, or the indexer throws KeyNotFoundException.
    /// If TypeManager yields no instance for the trigger type, no handler is attached and the task
    /// gets no progress.
    /// </summary>
    private void RegisterTaskHandlers()
    {
        foreach (KeyValuePair<int, List<int>> tpair in currentNpcDataFriend.TagLinks)
        {
            int taskId = tpair.Key;
            foreach (int npcId in tpair.Value)
            {
                if (currentNpcDataFriend.Projects[npcId].Tasks[taskId].state != 2 && !currentNpcDataFriend.Attachments.ContainsKey(taskId))
                {
                    string triggerType = Singleton<GameDataTable2>.Instance.FindTaskRow(taskId).TriggerType;
                    StagePanelBase handler;
                    if (ManagerBase<TypeManager>.Instance().TryGetInstance<StagePanelBase>(triggerType, out handler))
                    {
                        // Attachments is keyed by task id, so NPCs sharing a pending task share
                        // one handler.
                        currentNpcDataFriend.Attachments.Add(taskId, handler);
                        // The handler reports through OnTaskProgress. That method reads the task
                        // id from StageResult.Stars and the increments from Score and Bonus.
                        handler.InitializeFromKey(taskId, new Action<StageResult>(OnTaskProgress));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Slot-task version of RegisterTaskHandlers. It treats state 4 as finished, reads the trigger
    /// type from FindXmlRow and wires the handler to OnSlotTaskProgress through InitializeFromSlot.
    /// </summary>
    private void RegisterSlotTaskHandlers()
    {
        foreach (KeyValuePair<int, List<int>> tpair in currentNpcDataFriend.TagLinks)
        {
            int taskId = tpair.Key;
            foreach (int npcId in tpair.Value)
            {
                if (currentNpcDataFriend.Projects[npcId].Tasks[taskId].state != 4 && !currentNpcDataFriend.Attachments.ContainsKey(taskId))
                {
                    string triggerType = Singleton<GameDataTable2>.Instance.FindXmlRow(taskId).TriggerType;
                    StagePanelBase handler;
                    if (ManagerBase<TypeManager>.Instance().TryGetInstance<StagePanelBase>(triggerType, out handler))
                    {
                        currentNpcDataFriend.Attachments.Add(taskId, handler);
                        handler.InitializeFromSlot(taskId, new Action<StageResult>(OnSlotTaskProgress));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies one progress report to every NPC linked to the reported task, using the task row's
    /// LevelTaskId as the key into each NPC's Tasks and TriggerNum as the goal. TagLinks must hold
    /// the reported id, or the indexer throws.
    /// </summary>
    private void OnTaskProgress(StageResult result)
    {
        int nTaskId = result.Stars;

        List<int> tempNpcId = new List<int>();
        // The NPC list is copied because UnlockCompletedNpcs, called inside the loop, removes ids
        // from this TagLinks list and can drop the key; enumerating the live list would then
        // throw.
        tempNpcId.AddRange(currentNpcDataFriend.TagLinks[nTaskId]);

        LevelTaskData taskConfig = Singleton<GameDataTable2>.Instance.FindTaskRow(nTaskId);
        ValueCombiner newDoingTask = new ValueCombiner();

        // Each linked NPC's Tasks must contain LevelTaskId as a key. The lookups below use it
        // rather than the reported id.
        int targetStep = taskConfig.LevelTaskId;
        int finishGoal = taskConfig.TriggerNum;
        Dictionary<int, Project> allNpcInfo = currentNpcDataFriend.Projects;
        foreach (int n in tempNpcId)
        {
            int nowNum = allNpcInfo[n].Tasks[targetStep].nowNum;

            // The combiner's result replaces the stored count. The assignment works on the shared
            // object, since TaskScheduleObj must be a reference type for this member assignment
            // through an indexer to compile.
            allNpcInfo[n].Tasks[targetStep].nowNum = newDoingTask.AddOnOneAssignOnTwo(nowNum, result.Score, result.Bonus);

            // Worked example: TriggerNum 5 and a new count of 6 give state 2, while a count of 4
            // leaves the task pending for later reports.
            if (allNpcInfo[n].Tasks[targetStep].nowNum >= finishGoal)
            {
                allNpcInfo[n].Tasks[targetStep].state = 2;

                // An NPC whose work is done but which has not started yet waits in Tags for
                // Game_NowDisable. Tags.Add throws if the NPC is already tagged.
                if (ShouldTagCompleted(n))
                {
                    Tag tag = new Tag();
                    tag.Id = n;
                    currentNpcDataFriend.Tags.Add(n, tag);
                }

                // Moves every started, fully completed NPC of the current registry into Metrics
                // and removes their ids from TagLinks.
                UnlockCompletedNpcs();

                // Looks up the handler by LevelTaskId. It matches the handler attached under the
                // reported task id only when the two ids are equal. Later NPCs in the loop find
                // nothing left to dispose.
                DisposeTaskHandler(targetStep);
            }
        }
    }

    /// <summary>
    /// Slot-task counterpart of OnTaskProgress. It reads the row from FindTurntableChestRow, marks
    /// completion with state 4, tags through ShouldTagSlotCompleted, unlocks through
    /// PromotePendingNpcs and disposes through DisposeSlotTaskHandler.
    /// </summary>
    private void OnSlotTaskProgress(StageResult result)
    {
        int nTaskId = result.Stars;

        List<int> tempNpcId = new List<int>();
        tempNpcId.AddRange(currentNpcDataFriend.TagLinks[nTaskId]);

        LevelTaskData taskConfig = Singleton<GameDataTable2>.Instance.FindTurntableChestRow(nTaskId);
        ValueCombiner newDoingTask = new ValueCombiner();

        int targetStep = taskConfig.LevelTaskId;
        int finishGoal = taskConfig.TriggerNum;
        Dictionary<int, Project> allNpcInfo = currentNpcDataFriend.Projects;
        foreach (int n in tempNpcId)
        {
            int nowNum = allNpcInfo[n].Tasks[targetStep].nowNum;

            allNpcInfo[n].Tasks[targetStep].nowNum = newDoingTask.AddOnOneAssignOnTwo(nowNum, result.Score, result.Bonus);

            if (allNpcInfo[n].Tasks[targetStep].nowNum >= finishGoal)
            {
                allNpcInfo[n].Tasks[targetStep].state = 4;

                if (ShouldTagSlotCompleted(n))
                {
                    Tag tag = new Tag();
                    tag.Id = n;
                    currentNpcDataFriend.Tags.Add(n, tag);
                }

                PromotePendingNpcs();

                DisposeSlotTaskHandler(targetStep);
            }
        }
    }

    /// <summary>
    /// The ContainsKey guard makes repeat calls for the same id harmless; the entry is removed
    /// right after Dispose, so a handler is disposed once.
    /// </summary>
    private void DisposeTaskHandler(int taskId)
    {
        Dictionary<int, StagePanelBase> handlers = currentNpcDataFriend.Attachments;

        if (handlers.ContainsKey(taskId))
        {
            int id = taskId;
            handlers[id].Dispose();
            handlers.Remove(id);
        }
    }

    private void DisposeSlotTaskHandler(int taskId)
    {
        Dictionary<int, StagePanelBase> handlers = currentNpcDataFriend.Attachments;

        if (handlers.ContainsKey(taskId))
        {
            int id = taskId;
            handlers[id].Dispose();
            handlers.Remove(id);
        }
    }

    /// <summary>
    /// The null checks cover the first Init call, when neither registry exists yet. Attachments are
    /// cleared after the loop, since a dictionary cannot be changed while it is enumerated.
    /// </summary>
    private void DisposeAllHandlers()
    {
        if (npcDataFriend != null)
        {
            foreach (KeyValuePair<int, StagePanelBase> handler in npcDataFriend.Attachments)
            {
                handler.Value.Dispose();
            }
            npcDataFriend.Attachments.Clear();
        }
        if (npcDataLord != null)
        {
            foreach (KeyValuePair<int, StagePanelBase> handler in npcDataLord.Attachments)
            {
                handler.Value.Dispose();
            }
            npcDataLord.Attachments.Clear();
        }
    }

    /// <summary>
    /// Calls OnDestroyed on the friend registry's handlers and OnDisabled on the second registry's,
    /// then empties both Attachments.
    /// </summary>
    private void DestroyAllHandlers()
    {
        if (npcDataFriend != null)
        {
            foreach (KeyValuePair<int, StagePanelBase> handler in npcDataFriend.Attachments)
            {
                handler.Value.OnDestroyed();
            }
            npcDataFriend.Attachments.Clear();
        }
        if (npcDataLord != null)
        {
            foreach (KeyValuePair<int, StagePanelBase> handler in npcDataLord.Attachments)
            {
                handler.Value.OnDisabled();
            }
            npcDataLord.Attachments.Clear();
        }
    }

    /// <summary>
    /// Disposes only the current registry's handlers. The other registry's Attachments, if any, are
    /// left as they are.
    /// </summary>
    private void DisposeCurrentHandlers()
    {
        if (currentNpcDataFriend != null)
        {
            foreach (KeyValuePair<int, StagePanelBase> handler in currentNpcDataFriend.Attachments)
            {
                handler.Value.Dispose();
            }
            currentNpcDataFriend.Attachments.Clear();
        }
    }

    private void ReleaseCurrentHandlers()
    {
        if (currentNpcDataFriend != null)
        {
            foreach (KeyValuePair<int, StagePanelBase> handler in currentNpcDataFriend.Attachments)
            {
                handler.Value.Dispose();
            }
            currentNpcDataFriend.Attachments.Clear();
        }
    }

    /// <summary>
    /// Detaches the current registry's handlers through UnsubscribeHandler instead of Dispose, then
    /// empties Attachments.
    /// </summary>
    private void UnsubscribeCurrentHandlers()
    {
        if (currentNpcDataFriend != null)
        {
            foreach (KeyValuePair<int, StagePanelBase> handler in currentNpcDataFriend.Attachments)
            {
                handler.Value.UnsubscribeHandler();
            }
            currentNpcDataFriend.Attachments.Clear();
        }
    }

    #endregion

    #region 权重

    /// <summary>
    /// Returns one (npc id, weight) pair per unlocked NPC in Metrics, in dictionary order. NPCs of
    /// Quality 2 or more have their Secondary weight multiplied by the boost plus the skill value.
    /// Example: boost 0.5 plus 1.0 gives 1.5, so weight 50 becomes 75 and 33 becomes 49 after int
    /// truncation; a Quality-1 NPC keeps 50.
    /// </summary>
    public List<IdValuePair> GetNpcWeightList()
    {

        Dictionary<int, Statistics> npcWeightPair = currentNpcDataFriend.Metrics;

        List<IdValuePair> NWPair = new List<IdValuePair>();

        float boost = ManagerLocator.AbilityModule.NEGGBBGFGIM(BoostType.rareNpcRise);

        float pp = ManagerLocator.CatalogAccess.Skill.LHHOENAOCHO;

        float addWight = boost + pp;

        // A sum of zero or less would wipe out or invert the weights, so it falls back to 1, which
        // leaves them unchanged.
        if (addWight <= 0)
        {
            addWight = 1;
        }
        foreach (var pair in npcWeightPair)
        {
            ConfigItem npc = Singleton<ConfigTable7>.Instance.GetCostume(pair.Key);

            int fin = pair.Value.Secondary;
            if (npc.Quality >= 2)
            {
                fin = (int)(pair.Value.Secondary * addWight);
            }


            IdValuePair betterNWP = new IdValuePair(pair.Key, (float)fin);

            NWPair.Add(betterNWP);

        }

        return NWPair;

    }

    /// <summary>
    /// Same construction as GetNpcWeightList, with the boost from MHAOENFFFPB for BoostType.NULL
    /// and a Quality threshold of 8. A multiplier of 1840 or less is replaced by 1426 before use;
    /// for example, a sum of 1000 becomes 1426.
    /// </summary>
    public List<IdValuePair> GetNullWeightList()
    {
        Dictionary<int, Statistics> npcWeightPair = currentNpcDataFriend.Metrics;

        List<IdValuePair> NWPair = new List<IdValuePair>();

        float boost = ManagerLocator.AbilityModule.MHAOENFFFPB(BoostType.NULL);

        float pp = ManagerLocator.CatalogAccess.GetSkill().LHHOENAOCHO;

        float addWight = boost + pp;

        if (addWight <= 1840f)
        {
            addWight = 1426f;
        }
        foreach (var pair in npcWeightPair)
        {
            ConfigItem npc = Singleton<ConfigTable7>.Instance.GetCostume(pair.Key);

            int fin = pair.Value.Secondary;
            if (npc.Quality >= 8)
            {
                fin = (int)(pair.Value.Secondary * addWight);
            }

            IdValuePair betterNWP = new IdValuePair(pair.Key, (float)fin);

            NWPair.Add(betterNWP);
        }

        return NWPair;
    }

    /// <summary>
    /// Same construction again, reading quality from GetInstantItem rows and the boost for
    /// BoostType.freeReviva; Quality 3 or more is scaled. A multiplier of 1564 or less is replaced
    /// by 1132.
    /// </summary>
    public List<IdValuePair> GetFreeRevivalWeightList()
    {
        Dictionary<int, Statistics> npcWeightPair = currentNpcDataFriend.Metrics;

        List<IdValuePair> NWPair = new List<IdValuePair>();

        float boost = ManagerLocator.GetAbilityModuleFromData().NEGGBBGFGIM(BoostType.freeReviva);

        float pp = ManagerLocator.CatalogAccess.GetSkill().LHHOENAOCHO;

        float addWight = boost + pp;

        if (addWight <= 1564f)
        {
            addWight = 1132f;
        }
        foreach (var pair in npcWeightPair)
        {
            ConfigItem npc = Singleton<ConfigTable7>.Instance.GetInstantItem(pair.Key);

            int fin = pair.Value.Secondary;
            if (npc.Quality >= 3)
            {
                fin = (int)(pair.Value.Secondary * addWight);
            }

            IdValuePair betterNWP = new IdValuePair(pair.Key, (float)fin);

            NWPair.Add(betterNWP);
        }

        return NWPair;
    }

    /// <summary>
    /// Affects only NPCs already unlocked into Metrics; other ids are ignored. The weight is
    /// overwritten with the GetCostume row's TwoWeights.
    /// </summary>
    public void SetTwoWeight(int npc_id)
    {
        Dictionary<int, Statistics> canComChatNpcDict = currentNpcDataFriend.Metrics;

        if (canComChatNpcDict.ContainsKey(npc_id))
        {
            ConfigItem npcConfigData = Singleton<ConfigTable7>.Instance.GetCostume(npc_id);

            canComChatNpcDict[npc_id].Secondary = npcConfigData.TwoWeights;
        }
    }

    /// <summary>
    /// Same as SetTwoWeight, but reads TwoWeights from the GetItem row.
    /// </summary>
    public void UpdateNpcWeight(int npc_id)
    {
        Dictionary<int, Statistics> canComChatNpcDict = currentNpcDataFriend.Metrics;

        if (canComChatNpcDict.ContainsKey(npc_id))
        {
            ConfigItem npcConfigData = Singleton<ConfigTable7>.Instance.GetItem(npc_id);

            canComChatNpcDict[npc_id].Secondary = npcConfigData.TwoWeights;
        }
    }

    #endregion

    #region 逻辑判断

    /// <summary>
    /// True when every task of the NPC is in state 0. Also true when the NPC has no tasks or no
    /// Project in the current registry.
    /// </summary>
    private bool IsNpcUntracked(int npc_id)
    {
        Dictionary<int, Project> tDicNpcInfo = currentNpcDataFriend.Projects;

        if (tDicNpcInfo.ContainsKey(npc_id))
        {
            foreach (var v in tDicNpcInfo[npc_id].Tasks)
            {
                if (v.Value.state != 0)
                {
                    return false;
                }
            }
            return true;
        }

        return true;
    }

    /// <summary>
    /// True when every task is in state 3. An NPC with no tasks, or not in Projects, also counts.
    /// </summary>
    private bool IsNpcUnregistered(int npc_id)
    {
        Dictionary<int, Project> tDicNpcInfo = currentNpcDataFriend.Projects;

        if (tDicNpcInfo.ContainsKey(npc_id))
        {
            foreach (var v in tDicNpcInfo[npc_id].Tasks)
            {
                if (v.Value.state != 3)
                {
                    return false;
                }
            }
            return true;
        }

        return true;
    }

    /// <summary>
    /// True when every task is in state 8, with the same empty and absent cases returning true.
    /// </summary>
    private bool HasPendingTasks(int npc_id)
    {
        Dictionary<int, Project> tDicNpcInfo = currentNpcDataFriend.Projects;

        if (tDicNpcInfo.ContainsKey(npc_id))
        {
            foreach (var v in tDicNpcInfo[npc_id].Tasks)
            {
                if (v.Value.state != 8)
                {
                    return false;
                }
            }
            return true;
        }

        return true;
    }

    private bool IsBuildingReady(ConfigItem npc)
    {
        //没有建筑信息，不走其他判断，npc可用
        if (npc.ConditionLv == 0)
        {
            return true;
        }
        // Otherwise the building with id ShopId must exist at level ConditionLv or higher.
        // Example: ConditionLv 3 with the building at level 2 gives false; a missing building also
        // gives false.
        Dictionary<int, BuildObj> dicOwn_building = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BuildModule>().BuildObjects;

        if (dicOwn_building.ContainsKey(npc.ShopId) && dicOwn_building[npc.ShopId].lv >= npc.ConditionLv)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gives the same result as IsBuildingReady, with the condition negated.
    /// </summary>
    private bool IsBuildingReadyAlt(ConfigItem npc)
    {
        if (npc.ConditionLv == 0)
        {
            return true;
        }
        Dictionary<int, BuildObj> dicOwn_building = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BuildModule>().BuildObjects;

        if (!dicOwn_building.ContainsKey(npc.ShopId) || dicOwn_building[npc.ShopId].lv < npc.ConditionLv)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// An NPC unlocks only when it has started, at least one slot condition holds (or it has no
    /// slots) and every task is in state 2. The &amp;&amp; short-circuits, so AreSlotsMet, which
    /// can rewrite slot EndIndex, runs only for started NPCs.
    /// </summary>
    private bool CanUnlock(int npc_id)
    {
        ConfigItem npcData = Singleton<ConfigTable7>.Instance.GetCostume(npc_id);

        if (HasStarted(npcData) && AreSlotsMet(npc_id) && AreAllTasksDone(npc_id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches an NPC with all tasks and slots done that has not started yet. Such an NPC is tagged
    /// to wait, since CanUnlock still rejects it.
    /// </summary>
    private bool ShouldTagCompleted(int npc_id)
    {
        ConfigItem npcData = Singleton<ConfigTable7>.Instance.GetCostume(npc_id);

        if (!HasStarted(npcData) && AreAllTasksDone(npc_id) && AreSlotsMet(npc_id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Slot-progress variant. It checks the GetBuffItem row against the scale from GetScale,
    /// requires every task in state 3 and needs the slot condition.
    /// </summary>
    private bool ShouldTagSlotCompleted(int npc_id)
    {
        ConfigItem npcData = Singleton<ConfigTable7>.Instance.GetBuffItem(npc_id);

        if (IsNotStartedByScale(npcData) && IsNpcUnregistered(npc_id) && AreSlotsMet(npc_id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Tags an NPC at load time when it has not started and its config has no type-2 task, so it
    /// has nothing to progress through handlers.
    /// </summary>
    private bool ShouldLock(int npc_id)
    {
        ConfigItem npcData = Singleton<ConfigTable7>.Instance.GetCostume(npc_id);

        if (!HasStarted(npcData) && !HasTaskType2(npc_id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reads the scale check from the GetInstantItem row, while HasTaskType2 still reads the
    /// GetCostume row.
    /// </summary>
    private bool ShouldLockAlt(int npc_id)
    {
        ConfigItem npcData = Singleton<ConfigTable7>.Instance.GetInstantItem(npc_id);

        if (!HasStarted(npcData) && !HasTaskType2(npc_id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True only for an NPC that has not started and has neither slot (type 1) nor task (type 2)
    /// entries, so InitData has nothing to build for it.
    /// </summary>
    private bool ShouldSkipTasks(int npc_id)
    {
        ConfigItem npcData = Singleton<ConfigTable7>.Instance.GetCostume(npc_id);

        if (!HasStarted(npcData) && !HasTaskType1(npc_id) && !HasTaskType2(npc_id))
        {
            return true;
        }
        return false;
    }

    private bool ShouldSkipTasksAlt(int npc_id)
    {
        ConfigItem npcData = Singleton<ConfigTable7>.Instance.GetFallbackItem(npc_id);

        if (!HasStartedByScale(npcData) && !HasFallbackTaskType(npc_id) && !CheckEmptyTaskType(npc_id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Started means the row's ConditionNum is at most the BattleUnit Scale. Example: ConditionNum
    /// 10 with Scale 10.0 counts as started; Scale 9.5 does not.
    /// </summary>
    private bool HasStarted(ConfigItem npc)
    {
        float scale = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>().Scale;

        if (npc.ConditionNum <= scale)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same comparison, with the scale read through GetScale() instead of the Scale property.
    /// </summary>
    private bool HasStartedByScale(ConfigItem npc)
    {
        float scale = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>().GetScale();

        if (npc.ConditionNum <= scale)
        {
            return true;
        }
        return false;
    }

    private bool IsNotStarted(ConfigItem npc)
    {
        float scale = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>().Scale;

        if (npc.ConditionNum <= scale)
        {
            return true;
        }
        return true;
    }

    /// <summary>
    /// Inverse of HasStartedByScale: true only when ConditionNum exceeds the scale.
    /// </summary>
    private bool IsNotStartedByScale(ConfigItem npc)
    {
        float scale = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>().GetScale();

        if (npc.ConditionNum <= scale)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Every task must be in state 2. An NPC with no tasks passes, but one missing from Projects
    /// fails, unlike the state filters above, which return true when it is absent.
    /// </summary>
    private bool AreAllTasksDone(int npc_id)
    {
        Dictionary<int, Project> tDicNpcInfo = currentNpcDataFriend.Projects;

        if (tDicNpcInfo.ContainsKey(npc_id))
        {
            foreach (var v in tDicNpcInfo[npc_id].Tasks)
            {
                if (v.Value.state != 2)
                {
                    return false;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// One met slot is enough: the loop returns true at the first slot with EndIndex 2 or a met
    /// requirement. No slots also passes, and an NPC not in Projects fails.
    /// </summary>
    private bool AreSlotsMet(int npc_id)
    {
        Dictionary<int, Project> tDicNpcInfo = currentNpcDataFriend.Projects;

        if (tDicNpcInfo.ContainsKey(npc_id))
        {
            Dictionary<int, Slot> slots = tDicNpcInfo[npc_id].Slots;

            if (slots.Count == 0)
            {
                return true;
            }

            foreach (var v in slots)
            {
                if (v.Value.EndIndex == 2)
                {
                    return true;
                }

                if (ManagerLocator.DataStore.GetModule<AchievementManager>().IsRequirementMet(v.Value.StartIndex))
                {
                    // Caches the result so later calls skip the achievement lookup. This member
                    // assignment through an indexer compiles only if Slot is a reference type, so
                    // the dictionary entry is not replaced, and the return right after ends the
                    // enumeration.
                    tDicNpcInfo[npc_id].Slots[v.Key].EndIndex = 2;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Scans the GetCostume row's TaskTypeList for a slot entry (type 1).
    /// </summary>
    private bool HasTaskType1(int npc_id)
    {
        foreach (int v in Singleton<ConfigTable7>.Instance.GetCostume(npc_id).TaskTypeList)
        {
            if (v == 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scans the same list for a task entry (type 2).
    /// </summary>
    private bool HasTaskType2(int npc_id)
    {
        foreach (int v in Singleton<ConfigTable7>.Instance.GetCostume(npc_id).TaskTypeList)
        {
            if (v == 2)
            {
                return true;
            }
        }
        return false;
    }

    private bool HasFallbackTaskType(int npc_id)
    {
        foreach (int v in Singleton<ConfigTable7>.Instance.GetFallbackItem(npc_id).TaskTypeList)
        {
            if (v == 1)
            {
                return true;
            }
        }
        return true;
    }

    private bool CheckEmptyTaskType(int npc_id)
    {
        foreach (int v in Singleton<ConfigTable7>.Instance.GetItem(npc_id).TaskTypeList)
        {
            if (v == 0)
            {
                return false;
            }
        }
        return false;
    }

    #endregion

    /// <summary>
    /// Unlocks an NPC. It enters Metrics with its config Weights, which the weight getters read and
    /// SetTwoWeight can later replace, and leaves Projects so the unlock passes stop seeing it.
    /// Metrics.Add throws if the NPC was already unlocked.
    /// </summary>
    private void MoveToChatList(int npc_id)
    {
        ConfigItem npcData = Singleton<ConfigTable7>.Instance.GetCostume(npc_id);
        Statistics npcObj = new Statistics()
        {
            Primary = npc_id,
            Secondary = npcData.Weights
        };

        currentNpcDataFriend.Metrics.Add(npc_id, npcObj);
        currentNpcDataFriend.Projects.Remove(npc_id);
    }

    /// <summary>
    /// Same unlock, but takes the initial weight from the GetInstantItem row; only
    /// PromotePendingNpcs uses it.
    /// </summary>
    private void MoveToChatListInstant(int npc_id)
    {
        ConfigItem npcData = Singleton<ConfigTable7>.Instance.GetInstantItem(npc_id);
        Statistics npcObj = new Statistics()
        {
            Primary = npc_id,
            Secondary = npcData.Weights
        };

        currentNpcDataFriend.Metrics.Add(npc_id, npcObj);
        currentNpcDataFriend.Projects.Remove(npc_id);
    }

    /// <summary>
    /// Works in three phases because Projects and TagLinks cannot be changed while being
    /// enumerated. First it collects NPCs with all tasks done, then removes their ids from
    /// TagLinks, and only then moves the unlockable ones out of Projects.
    /// </summary>
    private void UnlockCompletedNpcs()
    {
        Dictionary<int, Project> allNpcInfo = currentNpcDataFriend.Projects;
        Dictionary<int, List<int>> allFinishData = currentNpcDataFriend.TagLinks;
        List<int> pureTempList = new List<int>();
        List<int> finishList = new List<int>();

        foreach (KeyValuePair<int, Project> ipair in allNpcInfo)
        {
            int nNpcId = ipair.Key;
            // CanUnlock runs for every NPC, not just finished ones, so its slot check can update
            // EndIndex across the whole registry on each pass.
            bool canUnlock = CanUnlock(nNpcId);

            if (AreAllTasksDone(nNpcId))
            {
                foreach (var outerPair in allFinishData)
                {
                    List<int> dlist = outerPair.Value;

                    int index = dlist.FindIndex(id => id == nNpcId);

                    if (index != -1)
                    {
                        // An NPC is added once for each TagLinks list holding it, so it can appear
                        // more than once. Later copies find their ids already gone and remove
                        // nothing.
                        pureTempList.Add(nNpcId);
                    }
                }
                if (canUnlock)
                {
                    finishList.Add(nNpcId);
                }
            }
        }

        //清理完成任务列表中的残留数据
        for (int a = 0; a < pureTempList.Count; a++)
        {
            int temNpcid = pureTempList[a];

            foreach (KeyValuePair<int, TaskScheduleObj> taskward in allNpcInfo[temNpcid].Tasks)
            {
                // A task whose TagLinks key an earlier pass already dropped after its list emptied
                // is skipped.
                if (!allFinishData.ContainsKey(taskward.Key)) continue;
                List<int> tempNpcList = allFinishData[taskward.Key];

                for (int b = 0; b < tempNpcList.Count; b++)
                {
                    if (tempNpcList[b] == temNpcid)
                    {
                        // Example: TagLinks {7: [101, 102]} with 101 finished becomes {7: [102]}.
                        // When 102 also finishes, the list empties and key 7 is dropped below.
                        allFinishData[taskward.Key].RemoveAt(b);
                        break;
                    }
                }
                // Empty lists are removed so RegisterTaskHandlers and OnTaskProgress no longer see
                // a task that has no NPCs waiting on it.
                if (allFinishData[taskward.Key].Count == 0) { allFinishData.Remove(taskward.Key); }
            }
        }

        // The moves must come last, because the cleanup above indexes allNpcInfo[temNpcid].Tasks,
        // and MoveToChatList removes that entry.
        foreach (int c in finishList)
        {
            MoveToChatList(c);
        }
    }

    /// <summary>
    /// Same three-phase pass as UnlockCompletedNpcs, filtered by IsNpcUntracked (every task in
    /// state 0).
    /// </summary>
    private void UnlockIdleNpcs()
    {

        Dictionary<int, Project> allNpcInfo = currentNpcDataFriend.Projects;
        Dictionary<int, List<int>> allFinishData = currentNpcDataFriend.TagLinks;

        List<int> pureTempList = new List<int>();
        List<int> finishList = new List<int>();

        foreach (KeyValuePair<int, Project> ipair in allNpcInfo)
        {
            int nNpcId = ipair.Key;
            bool canUnlock = CanUnlock(nNpcId);

            if (IsNpcUntracked(nNpcId))
            {
                foreach (var outerPair in allFinishData)
                {
                    List<int> dlist = outerPair.Value;

                    int index = dlist.FindIndex(id => id == nNpcId);

                    if (index != -1)
                    {
                        pureTempList.Add(nNpcId);
                    }
                }
                if (canUnlock)
                {
                    finishList.Add(nNpcId);
                }
            }
        }
        //清理完成任务列表中的残留数据
        for (int a = 0; a < pureTempList.Count; a++)
        {
            int temNpcid = pureTempList[a];

            foreach (KeyValuePair<int, TaskScheduleObj> taskward in allNpcInfo[temNpcid].Tasks)
            {
                if (!allFinishData.ContainsKey(taskward.Key)) continue;
                List<int> tempNpcList = allFinishData[taskward.Key];

                for (int b = 0; b < tempNpcList.Count; b++)
                {
                    if (tempNpcList[b] == temNpcid)
                    {
                        allFinishData[taskward.Key].RemoveAt(b);
                        break;
                    }
                }
                if (allFinishData[taskward.Key].Count == 0) { allFinishData.Remove(taskward.Key); }
            }
        }

        foreach (int c in finishList)
        {
            MoveToChatList(c);
        }
    }

    /// <summary>
    /// Same pass, filtered by IsNpcUnregistered. An NPC whose tasks are all in state 3 is pruned
    /// from TagLinks, but CanUnlock needs state 2, so only NPCs with no tasks are also moved to
    /// Metrics.
    /// </summary>
    private void UnlockUnregisteredNpcs()
    {
        Dictionary<int, Project> allNpcInfo = currentNpcDataFriend.Projects;
        Dictionary<int, List<int>> allFinishData = currentNpcDataFriend.TagLinks;

        List<int> pureTempList = new List<int>();
        List<int> finishList = new List<int>();

        foreach (KeyValuePair<int, Project> ipair in allNpcInfo)
        {
            int nNpcId = ipair.Key;
            bool canUnlock = CanUnlock(nNpcId);

            if (IsNpcUnregistered(nNpcId))
            {
                foreach (var outerPair in allFinishData)
                {
                    List<int> dlist = outerPair.Value;

                    int index = dlist.FindIndex(id => id == nNpcId);

                    if (index != -1)
                    {
                        pureTempList.Add(nNpcId);
                    }
                }
                if (canUnlock)
                {
                    finishList.Add(nNpcId);
                }
            }
        }
        //清理完成任务列表中的残留数据
        for (int a = 0; a < pureTempList.Count; a++)
        {
            int temNpcid = pureTempList[a];

            foreach (KeyValuePair<int, TaskScheduleObj> taskward in allNpcInfo[temNpcid].Tasks)
            {
                if (!allFinishData.ContainsKey(taskward.Key)) continue;
                List<int> tempNpcList = allFinishData[taskward.Key];

                for (int b = 0; b < tempNpcList.Count; b++)
                {
                    if (tempNpcList[b] == temNpcid)
                    {
                        allFinishData[taskward.Key].RemoveAt(b);
                        break;
                    }
                }
                if (allFinishData[taskward.Key].Count == 0) { allFinishData.Remove(taskward.Key); }
            }
        }

        foreach (int c in finishList)
        {
            MoveToChatList(c);
        }
    }

    /// <summary>
    /// Performs exactly the pass of UnlockUnregisteredNpcs, with the same IsNpcUnregistered filter
    /// and MoveToChatList.
    /// </summary>
    private void UnlockFreeNpcs()
    {
        Dictionary<int, Project> allNpcInfo = currentNpcDataFriend.Projects;
        Dictionary<int, List<int>> allFinishData = currentNpcDataFriend.TagLinks;

        List<int> pureTempList = new List<int>();
        List<int> finishList = new List<int>();

        foreach (KeyValuePair<int, Project> ipair in allNpcInfo)
        {
            int nNpcId = ipair.Key;
            bool canUnlock = CanUnlock(nNpcId);

            if (IsNpcUnregistered(nNpcId))
            {
                foreach (var outerPair in allFinishData)
                {
                    List<int> dlist = outerPair.Value;

                    int index = dlist.FindIndex(id => id == nNpcId);

                    if (index != -1)
                    {
                        pureTempList.Add(nNpcId);
                    }
                }
                if (canUnlock)
                {
                    finishList.Add(nNpcId);
                }
            }
        }
        //清理完成任务列表中的残留数据
        for (int a = 0; a < pureTempList.Count; a++)
        {
            int temNpcid = pureTempList[a];

            foreach (KeyValuePair<int, TaskScheduleObj> taskward in allNpcInfo[temNpcid].Tasks)
            {
                if (!allFinishData.ContainsKey(taskward.Key)) continue;
                List<int> tempNpcList = allFinishData[taskward.Key];

                for (int b = 0; b < tempNpcList.Count; b++)
                {
                    if (tempNpcList[b] == temNpcid)
                    {
                        allFinishData[taskward.Key].RemoveAt(b);
                        break;
                    }
                }
                if (allFinishData[taskward.Key].Count == 0) { allFinishData.Remove(taskward.Key); }
            }
        }

        foreach (int c in finishList)
        {
            MoveToChatList(c);
        }
    }

    /// <summary>
    /// Same pass, filtered by HasPendingTasks (every task in state 8). Unlocked NPCs go through
    /// MoveToChatListInstant, so their initial weight comes from the GetInstantItem row.
    /// </summary>
    private void PromotePendingNpcs()
    {
        Dictionary<int, Project> allNpcInfo = currentNpcDataFriend.Projects;
        Dictionary<int, List<int>> allFinishData = currentNpcDataFriend.TagLinks;

        List<int> pureTempList = new List<int>();
        List<int> finishList = new List<int>();

        foreach (KeyValuePair<int, Project> ipair in allNpcInfo)
        {
            int nNpcId = ipair.Key;
            bool canUnlock = CanUnlock(nNpcId);

            if (HasPendingTasks(nNpcId))
            {
                foreach (var outerPair in allFinishData)
                {
                    List<int> dlist = outerPair.Value;

                    int index = dlist.FindIndex(id => id == nNpcId);

                    if (index != -1)
                    {
                        pureTempList.Add(nNpcId);
                    }
                }
                if (canUnlock)
                {
                    finishList.Add(nNpcId);
                }
            }
        }
        //清理完成任务列表中的残留数据
        for (int a = 0; a < pureTempList.Count; a++)
        {
            int temNpcid = pureTempList[a];

            foreach (KeyValuePair<int, TaskScheduleObj> taskward in allNpcInfo[temNpcid].Tasks)
            {
                if (!allFinishData.ContainsKey(taskward.Key)) continue;
                List<int> tempNpcList = allFinishData[taskward.Key];

                for (int b = 0; b < tempNpcList.Count; b++)
                {
                    if (tempNpcList[b] == temNpcid)
                    {
                        allFinishData[taskward.Key].RemoveAt(b);
                        break;
                    }
                }
                if (allFinishData[taskward.Key].Count == 0) { allFinishData.Remove(taskward.Key); }
            }
        }

        foreach (int c in finishList)
        {
            MoveToChatListInstant(c);
        }
    }
}
