/*
 * Loads a CSV table of clothing skill rows into a dictionary keyed by clothId and serves lookups
 * by that id. OnInit reads four integer columns per row, builds a ClothingSkills record and hands
 * it to the singleton Instance's ComparePayload, which stores it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 服装技能表配置数据管理类，非自动生成请添加必要业务代码
/// </summary>
public class ConfigTable10 : Singleton<ConfigTable10>
{
    private Dictionary<int, ClothingSkills> clothingSkillDict = new Dictionary<int, ClothingSkills>();
    /// <summary>
    /// Returns null for an id that was never loaded.
    /// </summary>
    public ClothingSkills GetRecordById(int clothId)
    {
        if(clothingSkillDict.ContainsKey(clothId))
        {
            return clothingSkillDict[clothId];
        }
        return null;
    }
    public override void RecycleObjects()
    {
            base.RecycleObjects();
    }
    public override void OnInit(string tablePath)
    {
            base.OnInit(tablePath);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tablePath);
        for (int i = 0; i < table.RowCount(); i++)
        {
            int clothId = table.GetCell<int>(i, "clothId");
            int startSkill = table.GetCell<int>(i, "startSkill");
            int normalSkill = table.GetCell<int>(i, "normalSkill");
            int fatigueSkill = table.GetCell<int>(i, "fatigueSkill");
            var record = new ClothingSkills(clothId, startSkill, normalSkill, fatigueSkill);
            // Calling through Instance puts records in the singleton's dictionary, whichever
            // object runs OnInit.
            Instance.ComparePayload(record);
        }
        UnityEngine.Debug.Log("人物状态读表完成");
    }
    public override void ComparePayload(EventHandlerBase item)
    {
            base.ComparePayload(item);
            // Throws InvalidCastException if the item is not a ClothingSkills.
            ClothingSkills record = (ClothingSkills)item;
            // For a duplicate clothId, the first row is kept and an error is logged, instead of
            // Add throwing.
            if (!clothingSkillDict.ContainsKey(record.ClothId))
            {
                clothingSkillDict.Add(record.ClothId, record);
            }
            else
            {
                UnityEngine.Debug.LogError("读表有问题，已有id");
            }
    }
}
