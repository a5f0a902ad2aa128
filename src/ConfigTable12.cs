/*
 * Loads skill effect rows from CSV text into a dictionary keyed by node id and serves lookups by
 * that id. OnInit parses each row through ConfigTable5 into a SkillEffectAction and passes it to
 * the singleton instance's ComparePayload, which stores it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigTable12 : Singleton<ConfigTable12>
{
    public Dictionary<int, SkillEffectAction> RecordsById = new Dictionary<int, SkillEffectAction>();

    public SkillEffectAction ReadRecordById(int id)
    {
        // Unknown ids give null, so callers must check the result.
        if (RecordsById.ContainsKey(id))
        {
            return RecordsById[id];
        }
        return null;
    }
    /// <summary>
    /// 读表
    /// </summary>
    /// <param name="text"></param>
    public override void OnInit(string text)
    {
        base.OnInit(text);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);
        for (int row = 0; row < table.RowSize(); row++)
        {
            int nodeId = table.GetCell<int>(row, "node");
            int type = table.GetCell<int>(row, "type");
            int showType = table.GetCell<int>(row, "showType");
            List<int> targetIdList = table.GetListCell<int>(row, "targetIdList");
            List<string> targetTags = table.GetListCell<string>(row, "targetTag");
            float delayTime = table.GetCell<float>(row, "delayTime");
            float continuedTime = table.GetCell<float>(row, "continuedTime");
            float effectNum = table.GetCell<float>(row, "effectNum");
            int freedSkill = table.GetCell<int>(row, "freedSkill");
            SkillEffectAction action = new SkillEffectAction(nodeId, type, showType, targetIdList, targetTags, delayTime, continuedTime, effectNum, freedSkill);
            // Going through Instance rather than this puts rows into the singleton's dictionary
            // even if OnInit runs on another object.
            Instance.ComparePayload(action);
        }
        Debug.Log("技能细节读表完成");
    }
    public override void ComparePayload(EventHandlerBase handler)
    {
        base.ComparePayload(handler);
        // The cast throws if the handler is not a SkillEffectAction.
        SkillEffectAction data = (SkillEffectAction)handler;
        // The first row for a node id wins; a second row with the same id is only logged.
        if (!RecordsById.ContainsKey(data.NodeId))
        {
            RecordsById.Add(data.NodeId, data);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }
}
