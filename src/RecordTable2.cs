/*
 * Loads layout rows from a CSV config into an id-keyed dictionary and answers lookups by id.
 * OnInit reads each row's columns, builds a LayoutRecord and passes it to ComparePayload on the
 * singleton instance, which stores it. GetCombineRecord only finds records once OnInit has run.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RecordTable2 : Singleton<RecordTable2>
{
    /// <summary>
    /// Returns null after logging when the id is unknown, so callers must check the result.
    /// </summary>
    public LayoutRecord GetCombineRecord(int id)
    {
        if (records.ContainsKey(id))
        {
            return records[id];
        }
        else
        {
            Debug.Log("无此合体ID=" + id);
            return null;
        }
    }
    public override void OnInit(String path)
    {
        base.OnInit(path);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(path);
        for (Int32 row = 0; row < table.RowSize(); row++)
        {
            Int32 fitId = table.GetCell<Int32>(row, "fitId");
            String halfPath = table.GetCell<String>(row, "halfPath");
            String spine = table.GetCell<String>(row, "spine");
            Single height = table.GetCell<Single>(row, "height");
            // Vector columns are parsed by GetVector3Underscore rather than GetCell.
            Vector3 upPos = table.GetVector3Underscore(row, "upPos");
            Vector3 downPos = table.GetVector3Underscore(row, "downPos");
            String changeEffect = table.GetCell<String>(row, "changeEffect");
            LayoutRecord record = new LayoutRecord(fitId, halfPath, spine, height, upPos, downPos, changeEffect);
            Singleton<RecordTable2>.Instance.ComparePayload(record);
        }
        Debug.Log("合体信息读表完成");
    }
    public override void ComparePayload(EventHandlerBase data)
    {
        base.ComparePayload(data);
        // The cast throws InvalidCastException if data is not a LayoutRecord.
        LayoutRecord record = (LayoutRecord)data;
        // With duplicate ids the first row wins; later rows are logged as errors and dropped.
        if (!records.ContainsKey(record.Id))
        {
            records.Add(record.Id, record);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }

    /// <summary>
    /// Keyed by record.Id and filled only through ComparePayload.
    /// </summary>
    private Dictionary<int, LayoutRecord> records = new Dictionary<int, LayoutRecord>();

    public RecordTable2 () {
	}
}
