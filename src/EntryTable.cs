/*
 * Reads a CSV table of rows and builds one ItemRecord2 per row, keyed by its "node" column, for
 * later lookup by id. Rows are added through ComparePayload on the shared Instance, so the first
 * record for a node wins.
 */
using System.Collections.Generic;

public class EntryTable : Singleton<EntryTable>
{
    public System.Collections.Generic.Dictionary<int, ItemRecord2> entries = new System.Collections.Generic.Dictionary<int, ItemRecord2>();

    public override void OnInit(string path)
    {
        base.OnInit(path);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(path);
        for (int i = 0; i < table.RowCount(); i++)
        {
            int node = table.GetCell<int>(i, "node");
            int extractNum = table.GetCell<int>(i, "extractNum");
            int des = table.GetCell<int>(i, "des");
            string icon = table.GetCell<string>(i, "icon");
            int type = table.GetCell<int>(i, "type");
            int goldNum = table.GetCell<int>(i, "goldNum");
            ItemRecord2 record = new ItemRecord2(node, extractNum, des, icon, type, goldNum);
            // Rows go to Instance, not this, so they reach the entries dictionary the lookups
            // read.
            Instance.ComparePayload(record);
        }

        UnityEngine.Debug.Log("转盘宝箱奖励表");
    }

    public override void ComparePayload(EventHandlerBase item)
    {
        base.ComparePayload(item);
        ItemRecord2 entry = (ItemRecord2)item;
        if (!entries.ContainsKey(entry.Node))
        {
            entries.Add(entry.Node, entry);
        }
        else
        {
            // A repeated node keeps the earlier record and drops this one.
            UnityEngine.Debug.LogError("读表有问题，已有id");
        }
    }

    /// <summary>
    /// Returns the live dictionary, so changes made by callers alter the table itself.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, ItemRecord2> GetEntries01()
    {
        return entries;
    }

    /// <summary>
    /// Gives null for an unknown id rather than throwing.
    /// </summary>
    public ItemRecord2 FindEntry01(int id)
    {
        if (entries.ContainsKey(id))
        {
            return entries[id];
        }
        return null;
    }
}
