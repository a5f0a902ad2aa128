/*
 * Parses CSV text of ability rows into AbilityRecord objects and keeps them in an id-keyed
 * dictionary on a singleton table. OnInit builds a record per row and hands each one to
 * ComparePayload, which stores it. FindBuildingAbility then serves lookups from that dictionary.
 */
using System.Collections.Generic;
public class AbilityTable3 : Singleton<AbilityTable3>
{
    private Dictionary<int, AbilityRecord> records = 
        new Dictionary<int, AbilityRecord>();

    public override void ComparePayload(EventHandlerBase record)
    {
        base.ComparePayload(record);
        var tableConfig = (AbilityRecord)record;
        // The first row for an id wins; a later row with the same id is logged as an error and
        // dropped, not overwritten.
        if (!records.ContainsKey(tableConfig.Id))
        {
            records.Add(tableConfig.Id, tableConfig);
        }
        else
        {
            UnityEngine.Debug.LogError("读表有问题，已有id");
        }
    }

    public override void RecycleObjects()
    {
        base.RecycleObjects();
    }

    public AbilityRecord FindBuildingAbility(int id)
    {
        if (records.ContainsKey(id))
        {
            return records[id];
        }
        // An unknown id only logs and returns null, so callers must check the result.
        UnityEngine.Debug.Log("无此建筑能力ID=" + id);
        return null;
    }

    public override void OnInit(string text)
    {
        base.OnInit(text);
        var csvParser = new ConfigTable5();
        csvParser.LoadCsvRowTable(text);
        for (var row = 0; row < csvParser.RowSize(); row++)
        {
            var tableConfig = new AbilityRecord(
                csvParser.GetCell<int>(row, "abilityId"),
                csvParser.GetCell<int>(row, "des"),
                csvParser.GetCell<int>(row, "type"),
                csvParser.GetListCell<int>(row, "targetId"),
                csvParser.GetCell<float>(row, "abilityNum")
            );
            // Rows are stored through the shared Instance, so lookups should also go through
            // Instance.
            Instance.ComparePayload(tableConfig);
        }
        
        UnityEngine.Debug.Log("建筑能力读表完成");
        
    }

}

public class AbilityRecord : EventHandlerBase
{
    public int Id;
    public int Description;
    public int Type;
    public float AbilityNum;
    public List<int> TargetIds = new List<int>();
    
    public AbilityRecord(int _id, int _des, int _type, List<int> _targetId, float _abilityNum)
    {
        Id = _id;
        Description = _des;
        Type = _type;
        TargetIds = _targetId;
        AbilityNum = _abilityNum;
    }
}
