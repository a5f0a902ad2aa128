using System.Collections.Generic;
using UnityEngine;

public class DataTableManager : Singleton<DataTableManager>
{
    /// <summary>
    /// Keyed by task id; the first row with a given id is kept and later duplicates are only
    /// logged.
    /// </summary>
    private Dictionary<int, TaskConfig> tasksById = new Dictionary<int, TaskConfig>();
    /// <summary>
    /// Keyed by role id, each mapped to the last registered task whose role list contains it, so
    /// one task can sit under several roles.
    /// </summary>
    private Dictionary<int, TaskConfig> tasksByRole = new Dictionary<int, TaskConfig>();
    /// <summary>
    /// Returns null when no task with this id was registered.
    /// </summary>
    public TaskConfig FindEntry(int id)
    {
        if (tasksById.ContainsKey(id))
        {
            return tasksById[id];
        }
        return null;
    }

    /// <summary>
    /// Returns the live role-keyed dictionary itself, so changes by callers affect later lookups.
    /// </summary>
    public Dictionary<int, TaskConfig> GetEntries()
    {
        return tasksByRole;
    }

    public override void OnInit(string tableText)
    {
        base.OnInit(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowCount(); row++)
        {

            int id = table.GetCell<int>(row, "id");
            int name = table.GetCell<int>(row, "name");
            string res = table.GetCell<string>(row, "res");
            string icon = table.GetCell<string>(row, "icon");
            int type = table.GetCell<int>(row, "type");
            List<int> roleIdList = table.GetListCell<int>(row, "roleIdList");
            int spendTime = table.GetCell<int>(row, "spendTime");
            float abilityNum = table.GetCell<float>(row, "abilityNum");
            TaskConfig task = new TaskConfig(id, name, res, icon, type, roleIdList, spendTime, abilityNum);
            // Registers through the singleton Instance rather than through this directly.
            Singleton<DataTableManager>.Instance.ComparePayload(task);
        }
        Debug.Log("系统级能力表");
    }

    public override void ComparePayload(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        // Throws InvalidCastException if entry is not a TaskConfig.
        TaskConfig task = (TaskConfig)entry;
        if (!tasksById.ContainsKey(task.Id))
        {
            tasksById.Add(task.Id, task);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
        // Runs even for a duplicate id, so a second row with id 5 listing role 2 still replaces
        // role 2's entry.
        foreach (int roleId in task.RoleIds)
        {
            if (tasksByRole.ContainsKey(roleId))
            {
                tasksByRole[roleId] = task;
            }
            else
            {
                tasksByRole.Add(roleId, task);
            }
        }
    }

}
