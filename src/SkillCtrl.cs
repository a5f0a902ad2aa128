/*
 * Fires skill groups read from configuration, keeps them per category, and removes them on
 * timeout, on completion or when the role dies. OnFreedSkill reads a skill's element ids, copies
 * each effect record with an extended duration, and StartSkill shows the effect, builds a handler
 * by EffectType, registers it in the shared m_AllSkillDic and schedules a timeout through TimeMgr.
 * Timed elements are also recorded per skill in one of three category dictionaries, which
 * OnSkillComplete prunes. TriggerSceneItemSkills merges the effects of all registered handlers by
 * EffectType and fires the first one that targets a given scene item.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using MineNix;
using UnityEngine;

public class SkillCtrl : MonoBehaviour
{
    // 玩家碰撞
    public PlayerColider m_PlayerColider;

    /// <summary>
    /// Receives StartShowSkillEffect when a node starts and RemoveSkillEffect when a registered
    /// node is removed.
    /// </summary>
    public ShowSkillCtrl m_ShowSkillCtrl;

    #region 技能数据

    //角色技能Beigin==============================================
    //当前角色技能字典
    private Dictionary<int, WorkItemRegistry> m_DicRoleSkill = new Dictionary<int, WorkItemRegistry>();

    /// <summary>
    /// State-category skills keyed by skill id; OnSkillTargetAction fires follow-up skills into
    /// this category.
    /// </summary>
    private Dictionary<int, WorkItemRegistry> m_DicRoleSkillState = new Dictionary<int, WorkItemRegistry>();

    /// <summary>
    /// Scene-item category, keyed by skill id like the other two registries.
    /// </summary>
    private Dictionary<int, WorkItemRegistry> m_DicRoleSkillSceneItem = new Dictionary<int, WorkItemRegistry>();
    //角色技能End=================================

    //所有技能
    private Dictionary<int, ItemActionRouter> m_AllSkillDic = new Dictionary<int, ItemActionRouter>();

    #endregion
    #region 技能使用、技能添加等接口

    //清除角色技能
    void ClearAllSkillData()
    {
        UnityEngine.MonoBehaviour.print("清除所有技能数据");
        // Each call removes every node of every skill in that category before the dictionary is
        // emptied.
        this.ClearSkillDictionary(this.m_DicRoleSkill, EventCategory.ordinary);

        this.ClearSkillDictionary(this.m_DicRoleSkillState, EventCategory.state);

        this.ClearSkillDictionary(this.m_DicRoleSkillSceneItem, EventCategory.scenesItem);
    }
    //角色死亡的时候调用一下
    public void OnRoleDead()
    {
        ClearAllSkillData();
    }
    //会释放几个技能
    public void OnFreedSkill(int freedSkillId, EventCategory skillArthfuactType)
    {
        // Fires with no extra duration and no completion callback.
        OnFreedSkill(freedSkillId, skillArthfuactType, 0, null);
    }
    //主动技能
    public void OnTragerSkill(GameObject skillItem, Action<int, GameObject, int> callBack)
    {
        TriggerSceneItemSkills(skillItem, callBack);
    }

    void TriggerSceneItemSkills(GameObject skillItem, Action<int, GameObject, int> callBack)
    {
        // Needs a ScenesItemBase component on the item; its scene id drives the target matching
        // below.
        int sceneId = skillItem.GetComponent<ScenesItemBase>().m_SceneId;
        int outType = 0;
        // One merged effect per EffectType, built fresh on every trigger from whatever handlers
        // are currently registered.
        Dictionary<int, SkillEffectAction> m_TreeSkillItem = new Dictionary<int, SkillEffectAction>();

        //生成内部节点
        Dictionary<int, List<string>> m_TreeSkillNodeItemList = new Dictionary<int, List<string>>();
        Dictionary<int, List<int>> m_TreeSkillNodeItemChild = new Dictionary<int, List<int>>();
        // Walks handlers of all categories, because every category shares this one dictionary.
        foreach (KeyValuePair<int, ItemActionRouter> dicskillItem in this.m_AllSkillDic)
        {
            SkillEffectAction dicskillItem2 = dicskillItem.Value.SceneItem;
            int id = dicskillItem2.EffectType;
            List<string> dickIndex = dicskillItem2.TargetTags;
            if (!m_TreeSkillNodeItemList.ContainsKey(id))
            {
                m_TreeSkillNodeItemList.Add(id, dickIndex);
            }
            else
            {
                // Union drops duplicates, e.g. tags [a,b] merged with [b,c] give [a,b,c].
                m_TreeSkillNodeItemList[id] = m_TreeSkillNodeItemList[id].Union(dickIndex).ToList();
            }
            List<int> childId;
            // A target list of exactly [0] means no target ids, so it adds nothing to the merged
            // list.
            if (dicskillItem2.TargetIdList.Count == 1 && dicskillItem2.TargetIdList[0] == 0)
            {
                childId = new List<int>();
            }
            else
            {
                childId = dicskillItem2.TargetIdList;
            }
            if (!m_TreeSkillNodeItemChild.ContainsKey(id))
            {
                m_TreeSkillNodeItemChild.Add(id, childId);
            }
            else
            {
                m_TreeSkillNodeItemChild[id] = m_TreeSkillNodeItemChild[id].Union(childId).ToList();

            }

            // For a repeated EffectType the last handler's NodeId and FreedSkillId win and
            // EffectNum adds up, e.g. 3 and 4 give 7.
            if (m_TreeSkillItem.ContainsKey(id))
            {
                m_TreeSkillItem[id].NodeId = dicskillItem2.NodeId;
                m_TreeSkillItem[id].FreedSkillId = dicskillItem2.FreedSkillId;

                m_TreeSkillItem[id].TargetIdList = m_TreeSkillNodeItemChild[id];
                m_TreeSkillItem[id].TargetTags = m_TreeSkillNodeItemList[id];
                m_TreeSkillItem[id].EffectNum += dicskillItem2.EffectNum;
            }
            else
            {
                // First node of a type starts with ShowType 1, zero delay and zero duration,
                // carrying the merged lists.
                SkillEffectAction newSkillNode = new SkillEffectAction(1, id, 1, m_TreeSkillNodeItemChild[id], m_TreeSkillNodeItemList[id], 0f, 0f, dicskillItem2.EffectNum, dicskillItem2.FreedSkillId);
                m_TreeSkillItem.Add(id, newSkillNode);
            }
        }
        ChildInnerEvent(skillItem, sceneId, m_TreeSkillItem, out outType);
        // outType is 0 if nothing matched and 1 if an effect fired.
        callBack(sceneId, skillItem, outType);
    }

    /// <summary>
    /// Checks merged effects in dictionary order and fires at most one, returning at the first
    /// match.
    /// </summary>
    void ChildInnerEvent(UnityEngine.GameObject ObjectNode, int Id, Dictionary<int, SkillEffectAction> TreeSkillItem, out int outType)
    {
        outType = 0;
        //拿出这个标签的
        string scenesTag = Singleton<SceneItemTable>.Instance.FindSceneObjectRow(Id).Tags;
        // The item's main tag and sub-tag are both accepted when matching by tag.
        string scenesTag2 = Singleton<SceneItemTable>.Instance.FindSceneObjectRow(Id).SubTag;
        foreach (KeyValuePair<int, SkillEffectAction> childTreeSkillitem in TreeSkillItem)
        {
            List<int> resultIds = childTreeSkillitem.Value.TargetIdList;
            if (resultIds.Count > 0)
            {
                for (int i = 0; i < resultIds.Count; i++)
                {
                    // A target id of -1 matches any scene item.
                    if (resultIds[i] == Id || resultIds[i] == -1)
                    {
                        OnSkillItemTrigger(childTreeSkillitem.Value, ObjectNode);
                        outType = outType + 1;
                        return;
                    }
                }
            }
            // Tags are checked only when no target id of this effect matched.
            if (childTreeSkillitem.Value.TargetTags.Count > 0)
            {
                foreach (string childNameNodeItemName in childTreeSkillitem.Value.TargetTags)
                {
                    if (childNameNodeItemName == scenesTag || childNameNodeItemName == scenesTag2)
                    {
                        OnSkillItemTrigger(childTreeSkillitem.Value, ObjectNode);
                        outType = outType + 1;
                        return;
                    }
                }
            }
        }
    }

    #region     清除具体某个技能
    /// <summary>
    /// Rebuilds each node of the skill from configuration, removes its handler and visual, then
    /// drops the skill from its category.
    /// </summary>
    public void RemoveOneSkill(EventCategory progressType, int id)
    {
        UnityEngine.Debug.Log("清除技能ID=" + id);
        Dictionary<int, WorkItemRegistry> m_DicRoleSkillType = GetItemDictionaryType(progressType);
        if (m_DicRoleSkillType.ContainsKey(id))
        {
            List<int> showCgNodeScenes = Singleton<ConfigStore>.Instance.GetSkillEntry(id).Elements;
            for (int i = 0; i < showCgNodeScenes.Count; i++)
            {
                SkillEffectAction treeNodeSkillItem = Singleton<ConfigTable12>.Instance.ReadRecordById(showCgNodeScenes[i]);
                // Version holds the element's NodeId and Priority the skill id, matching how
                // OnFreedSkill builds nodes.
                WorkItem node = new WorkItem { Version = treeNodeSkillItem.NodeId, Priority = id, Entry = treeNodeSkillItem, Tracker = progressType };
                RemoveSkillNode(node);
            }
            m_DicRoleSkillType.Remove(id);
        }
    }

    void ClearSkillDictionary(Dictionary<int, WorkItemRegistry> dic, EventCategory progressType)
    {
        // Keys are copied first because RemoveOneSkill removes entries from the same dictionary
        // inside the loop.
        List<int> list = dic.Keys.ToList();
        for (int i = 0; i < list.Count; i++)
        {
            RemoveOneSkill(progressType, list[i]);
        }
        dic.Clear();
    }

    void RemoveSkillNode(WorkItem node)
    {
        UnityEngine.Debug.Log("移除细节技能=" + node.Version);

        // The category is not used here; all categories share one handler dictionary.
        Dictionary<int, ItemActionRouter> allSkillDic = GetCotrollerSkillDic(node.Tracker);

        if (allSkillDic.ContainsKey(node.Entry.NodeId))
        {
            // Only nodes with a registered handler are touched; untimed (-1) nodes were never
            // stored, so they are skipped here.
            allSkillDic[node.Entry.NodeId].RemoveBaseTypeTimeAndRelay(node);

            m_ShowSkillCtrl.RemoveSkillEffect(node);
        }
    }
    #endregion
    /// <summary>
    /// Wires the handler's completion and target-action callbacks back into this controller.
    /// </summary>
    private ItemActionRouter CreateSkill<T>(SkillEffectAction treeNodeSkillItem, bool isTimeFiringLogic = true) where T : ItemActionRouter, new()
    {
        ItemActionRouter skillBase = new T();
        skillBase.SceneItem = treeNodeSkillItem;
        skillBase.OnComplete = OnSkillComplete;
        skillBase.OnTargetAction = OnSkillTargetAction;
        return skillBase;
    }

    /// <summary>
    /// Maps EffectType 0 to 5 to a handler class; any other value logs an error and returns null.
    /// </summary>
    ItemActionRouter GetSkillBaseName(SkillEffectAction treeNodeSkillItem)
    {
        switch (treeNodeSkillItem.EffectType)
        {
            case 0:
                return CreateSkill<LoggingForwarder>(treeNodeSkillItem, true);
            case 1:
                return CreateSkill<ObjectRelay>(treeNodeSkillItem, true);
            case 2:
                return CreateSkill<ObjectHandler>(treeNodeSkillItem, true);
            case 3:
                return CreateSkill<MotionStateRouter>(treeNodeSkillItem, true);
            case 4:
                return CreateSkill<TaskEventRelay>(treeNodeSkillItem, true);
            case 5:
                return CreateSkill<GameMessageRouter>(treeNodeSkillItem, false);
            default:
                UnityEngine.Debug.LogError("无此类型");
                return null;
        }
    }

    /// <param name="freedSkillId">技能ID</param>
    /// <param name="skillType">类型</param>
    public void OnFreedSkill(int freedSkillId, EventCategory skillType, int update0increment1, Action CallBack)
    {

        // Id 0 means no skill to fire.
        if (freedSkillId == 0) return;

        Dictionary<int, WorkItemRegistry> dicSkillItem = GetItemDictionaryType(skillType);

        Combination treeSkill = Singleton<ConfigStore>.Instance.GetSkillEntry(freedSkillId);

        UnityEngine.Debug.Log("释放技能=" + freedSkillId + "类型=" + skillType + "描述=" + treeSkill.Description);

        Dictionary<int, SkillEffectAction> m_TreeSkilllNodeItem = new Dictionary<int, SkillEffectAction>();

        List<int> m_ChildList = treeSkill.Elements;

        int skillId = treeSkill.Id;

        // An element list of exactly [0] means the skill has no elements.
        if (m_ChildList.Count == 1 && m_ChildList[0] == 0)
        {
            return;
        }
        // The element with the longest duration is the one whose node receives CallBack.
        int Id = GetMaxTimeNodeId(m_ChildList);
        for (int i = 0; i < m_ChildList.Count; i++)
        {
            SkillEffectAction childTreeSkill = Singleton<ConfigTable12>.Instance.ReadRecordById(m_ChildList[i]);

            // -1 stays -1; otherwise the extra time is added, e.g. 5 with 2 extra gives 7.
            float time = childTreeSkill.ContinuedTime == -1f ? -1f : childTreeSkill.ContinuedTime + update0increment1;

            SkillEffectAction childAddTimeTreeSkill = new SkillEffectAction(childTreeSkill.NodeId, childTreeSkill.EffectType, childTreeSkill.ShowType, childTreeSkill.TargetIdList, childTreeSkill.TargetTags, childTreeSkill.DelayTime, time, childTreeSkill.EffectNum, childTreeSkill.FreedSkillId);
            // Only timed elements are tracked, so OnSkillComplete can later empty the entry and
            // drop the skill.
            if (childTreeSkill.ContinuedTime != -1f)
            {
                m_TreeSkilllNodeItem.Add(childTreeSkill.NodeId, childAddTimeTreeSkill);
            }

            WorkItem node = new WorkItem();
            node.Version = childTreeSkill.NodeId;
            node.Priority = skillId;
            node.Entry = childAddTimeTreeSkill;
            // Compares the chosen id with this node's NodeId; non-matching nodes get no callback.
            if (Id == node.Version)
            {
                node.Completed = CallBack;
            }
            else
            {
                node.Completed = null;
            }
            node.Tracker = skillType;

            StartSkill(node, skillType);
        }
        // Skills made only of -1 elements get no registry entry.
        if (m_TreeSkilllNodeItem.Count != 0)
        {
            WorkItemRegistry dicSkillItem2 = new WorkItemRegistry { Priority = skillId, Tracker = skillType, Session = treeSkill, Entries = m_TreeSkilllNodeItem };
            // Firing the same skill again logs an error and replaces its entry; handlers already
            // in the shared dictionary stay.
            if (dicSkillItem.ContainsKey(skillId))
            {
                UnityEngine.Debug.LogError("释放2次=" + skillId);

                dicSkillItem[skillId] = dicSkillItem2;
                return;
            }
            dicSkillItem.Add(skillId, dicSkillItem2);
        }
    }

    #endregion
    #region 开始技能
    void OnSkillItemTrigger(SkillEffectAction childGiftTreeSkill, UnityEngine.GameObject skillItem)
    {
        UnityEngine.Debug.Log("细节ID=" + childGiftTreeSkill.NodeId + ",type=" + childGiftTreeSkill.EffectType + "技能触发道具=" + skillItem);

        // Builds a fresh, unregistered handler for each trigger and hands it the item.
        GetSkillBaseName(childGiftTreeSkill).InvokeTargetThenSelfDeadA(skillItem);
    }

    //开启技能
    void StartSkill(WorkItem node, EventCategory skillType)
    {
        // The effect is shown before the handler is built and registered.
        m_ShowSkillCtrl.StartShowSkillEffect(node);
        ItemActionRouter skillBase = GetSkillBaseName(node.Entry);
        AddSkillBase(node, skillBase, skillType);

        UnityEngine.Debug.Log("释放类型=" + skillType + "技能ID=" + node.Priority + "细节ID=" + node.Version + "释放时间=" + node.Entry.ContinuedTime);

        // Only positive durations get a timeout; 0 and -1 do not. The timer key joins category,
        // skill id and NodeId, e.g. state, 12 and 3 give "state123".
        if (node.Entry.ContinuedTime > 0f)
        {
            MineNix.ManagerBase<TimeMgr>.Instance().AddSkillTimeObj(skillType.ToString() + node.Priority + node.Version, node.Entry.ContinuedTime, OnSkillTimeOut, node);
        }
    }

    /// <summary>
    /// If a handler with this NodeId is already registered, the new one is neither stored nor
    /// started.
    /// </summary>
    void AddSkillBase(WorkItem node, ItemActionRouter skillBase, EventCategory skillType)
    {
        int id = node.Entry.NodeId;
        Dictionary<int, ItemActionRouter> allSkillDic = GetCotrollerSkillDic(skillType);

        if (!allSkillDic.ContainsKey(id))
        {
            // Untimed (-1) handlers are started but not stored, so they cannot be removed later.
            if (node.Entry.ContinuedTime != -1f)
            {
                allSkillDic.Add(id, skillBase);
            }
            if (skillBase != null)
            {
                skillBase.NoOpTen(node);
            }
        }
    }

    void OnSkillTimeOut(object obj)
    {
        // The node passed to AddSkillTimeObj comes back as the argument.
        WorkItem node = (WorkItem)obj;
        RemoveSkillNode(node);
    }

    /// <summary>
    /// Invoked by a handler when a node finishes; removes it from its skill entry and from the
    /// shared handler dictionary.
    /// </summary>
    void OnSkillComplete(object obj)
    {
        WorkItem node = (WorkItem)obj;
        Dictionary<int, WorkItemRegistry> dicSkillItem = GetItemDictionaryType(node.Tracker);
        if (dicSkillItem.ContainsKey(node.Priority))
        {
            Dictionary<int, SkillEffectAction> childDic = dicSkillItem[node.Priority].Entries;
            if (childDic.Count > 0)
            {
                childDic.Remove(node.Entry.NodeId);
                GetCotrollerSkillDic(node.Tracker).Remove(node.Entry.NodeId);
            }
            // The skill is dropped once its last timed node has completed.
            if (childDic.Count == 0)
            {
                UnityEngine.Debug.Log("时间到=" + node.Priority);
                dicSkillItem.Remove(node.Priority);
            }
            // The callback runs only while the skill is still registered.
            node.Completed?.Invoke();
        }
    }

    void OnSkillTargetAction(object obj)
    {
        // Handlers pass the effect record they act on.
        SkillEffectAction skillAction = (SkillEffectAction)obj;
        UnityEngine.Debug.Log("Node==" + skillAction.NodeId);
        int freedSkillId = skillAction.FreedSkillId;
        UnityEngine.Debug.Log("freedSkillId==" + freedSkillId);
        // A non-zero FreedSkillId chains a follow-up skill.
        if (freedSkillId != 0)
        {
            int roleIndex = m_PlayerColider.m_MainPlayerCtrl.PlayerId;
            // The player's current health value becomes the extra duration added to the
            // follow-up's timed elements.
            int addTime = ManagerLocator.DataStore.GetModule<UnitStatsProvider>().GetHealthCurrent(roleIndex);
            // Follow-ups always go into the state category.
            OnFreedSkill(freedSkillId, EventCategory.state, addTime, null);
        }
    }

    #endregion

    #region Other

    //获取Dic字典
    Dictionary<int, WorkItemRegistry> GetItemDictionaryType(EventCategory progressType)
    {
        // Any category other than these three returns null.
        switch (progressType)
        {
            case EventCategory.ordinary:
                return m_DicRoleSkill;
            case EventCategory.scenesItem:
                return m_DicRoleSkillSceneItem;
            case EventCategory.state:
                return m_DicRoleSkillState;
        }
        return null;
    }

    Dictionary<int, ItemActionRouter> GetCotrollerSkillDic(EventCategory progressType)
    {
        // Returns the same dictionary for every category.
        return m_AllSkillDic;
    }

    //取出最大的进行监听
    int GetMaxTimeNodeId(List<int> showCgNodeScenes)
    {
        int Id = 0;
        float maxTime = 0f;
        foreach (int treeId in showCgNodeScenes)
        {
            SkillEffectAction treeSkillItem = Singleton<ConfigTable12>.Instance.ReadRecordById(treeId);
            if (maxTime < treeSkillItem.ContinuedTime)
            {
                maxTime = treeSkillItem.ContinuedTime;
                Id = treeId;
            }
        }
        return Id;
    }
    #endregion
}
