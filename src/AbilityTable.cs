/*
 * Loads ability rows from a CSV table into a dictionary keyed by ability id. OnInit wraps each row
 * in an AbilityEntry and passes it to ComparePayload on the singleton instance, which stores it.
 * ReadEntry later looks entries up by id.
 */
using System.Collections.Generic;
using UnityEngine;

public class AbilityTable : Singleton<AbilityTable>
{

    private Dictionary<int, AbilityEntry> entries = new Dictionary<int, AbilityEntry>();

    public override void OnInit(string path)
    {
        base.OnInit(path);

        ConfigTable5 dataHelper = new ConfigTable5();
        dataHelper.LoadCsvRowTable(path);

        int count = dataHelper.RowCount();
        for (int i = 0; i < count; i++)
        {

            // Columns map to fields by their position in the constructor call below: "des" becomes
            // Description, "type" becomes Type, "targetId" becomes TargetIds and "abilityNum"
            // becomes Amount.
            int id = dataHelper.GetCell<int>(i, "abilityId");

            int name = dataHelper.GetCell<int>(i, "des");

            int content = dataHelper.GetCell<int>(i, "type");

            List<int> vec = dataHelper.GetListCell<int>(i, "targetId");

            float gtime = dataHelper.GetCell<float>(i, "abilityNum");

            AbilityEntry lTableData = new AbilityEntry(
                id,
                name,
                content,
                vec,
                gtime
            );
            Singleton<AbilityTable>.Instance.ComparePayload(lTableData);
        }

        Debug.Log("好友能力读表完成");
    }

    public override void ComparePayload(EventHandlerBase data)
    {
        base.ComparePayload(data);

        // The payload must be an AbilityEntry, because any other type gives null here and reading
        // Id below then throws.
        AbilityEntry 
            tableData = data as AbilityEntry;
        // The first row with a given id is kept, and a later row with the same id is logged as an
        // error and dropped.
        if (!entries.ContainsKey(tableData.Id))
        {
            entries.Add(tableData.Id, tableData);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }

    /// <summary>
    /// Returns null after logging when the id is unknown, so callers must check the result.
    /// </summary>
    public AbilityEntry ReadEntry(int id)
    {
        if (entries.ContainsKey(id))
        {
            return entries[id];
        }

        Debug.Log("无此好友能力ID" + id);
        return null;
    }
}


public class AbilityEntry : EventHandlerBase
{

    public int Id;
    public int Description;
    public int Type;
    public List<int> TargetIds = new List<int>();
    public float Amount;
    public AbilityEntry(
        int _id,
        int _des,
        int _type,
        List<int> _targetId,
        float _abilityNum)
    {
        Id = _id;
        Description = _des;
        Type = _type;
        TargetIds = _targetId;
        Amount = _abilityNum;
    }
}
