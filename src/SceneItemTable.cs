/*
 * Loads scene item rows from CSV text into a dictionary keyed by sceneItemId, then serves lookups
 * of a row, its prefab path or its speed. OnInit feeds each parsed row to ComparePayload, so
 * lookups only find ids after OnInit has run.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneItemTable : Singleton<SceneItemTable>
{
    private Dictionary<int, SceneItemRow> sceneItems = new Dictionary<int, SceneItemRow>();

    public override void OnInit(string text)
    {
        base.OnInit(text);
        // Cells are read by header name, so the CSV needs sceneItemId, tags, subTags, icon and
        // speed columns.
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);
        for (int i = 0; i < table.RowSize(); i++)
        {
            int sceneItemId = table.GetCell<int>(i, "sceneItemId");
            string tags = table.GetCell<string>(i, "tags");
            string subTag = table.GetCell<string>(i, "subTags");
            string icon = table.GetCell<string>(i, "icon");
            float speed = table.GetCell<float>(i, "speed");
            SceneItemRow row = new SceneItemRow(sceneItemId, tags, subTag, icon, speed);
            // Storing happens in the singleton instance's ComparePayload, not here.
            Singleton<SceneItemTable>.Instance.ComparePayload(row);
        }
        Debug.Log("场景道具读表完成");
    }

    public override void ComparePayload(EventHandlerBase data)
    {
        base.ComparePayload(data);
        SceneItemRow row = (SceneItemRow)data;
        // A repeated id keeps the first row and only logs an error for later ones.
        if (!sceneItems.ContainsKey(row.SceneItemId))
        {
            sceneItems.Add(row.SceneItemId, row);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }

    public SceneItemRow FindSceneObjectRow(int id)
    {
        if (sceneItems.ContainsKey(id))
        {
            return sceneItems[id];
        }
        Debug.Log("无此场景物品ID" + id);
        return null;
    }

    public string GetScenesItemPath(int id)
    {
        if (sceneItems.ContainsKey(id))
        {
            // For an Icon of "Box" this gives "GamePrefab/ScenesItem/Box".
            return "GamePrefab/ScenesItem/" + sceneItems[id].Icon;
        }
        // Unknown ids give null rather than a path.
        return null;
    }

    public float GetIdleSpeed(int id)
    {
        if (sceneItems.ContainsKey(id))
        {
            return sceneItems[id].Speed;
        }
        // Unknown ids return zero, which looks the same as a stored speed of zero.
        return 0;
    }
}

public class SceneItemRow : EventHandlerBase
{//场景道具
    public int SceneItemId;
    public string Tags;
    public string SubTag;
    public string Icon;
    public float Speed;

    public SceneItemRow(int _sceneItemId, string _tags, string _subTag, string _icon, float _speed)
    {
        SceneItemId = _sceneItemId;
        Tags = _tags;
        SubTag = _subTag;
        Icon = _icon;
        Speed = _speed;
    }
}
