/*
 * Loads scene rows from CSV text into a dictionary keyed by scene ID and looks them up by that ID.
 * OnInit parses each row into a SceneInfo and registers it through ComparePayload.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class ConfigTable2 : Singleton<ConfigTable2> {
    /// <summary>
    /// Logs and returns null for an unknown ID, so callers must check for null.
    /// </summary>
    public SceneInfo FindEntryById03(uint sceneId) {
        if (sceneInfos.ContainsKey(sceneId)) {
            return sceneInfos[sceneId];
        }
        else{
            UnityEngine.Debug.Log("无此场景ID：" + sceneId);
            return null;
        }
    }

    private Dictionary<uint, SceneInfo> sceneInfos=new Dictionary<uint, SceneInfo>();

    public override void ComparePayload(EventHandlerBase entry) {
        SceneInfo sceneInfo=(SceneInfo)entry;
        // On a duplicate ID the earlier row is kept and an error is logged.
        if (!sceneInfos.ContainsKey(sceneInfo.SceneId)) {
            sceneInfos.Add(sceneInfo.SceneId, sceneInfo);
        }
        else{
            UnityEngine.Debug.LogError("读表有问题");
        }
    }

    public override void OnInit(string tableText) {
        ConfigTable5 table=new ConfigTable5();
        table.LoadCsvTable(tableText);
        for (int i = 0; i < table.RowCount(); i++) {
            uint sceneId = table.GetCell<uint>(i, "SceneID");
            string desc = table.GetCell<string>(i, "Desc");
            string name = table.GetCell<string>(i, "Name");
            string resName = table.GetCell<string>(i, "ResName");
            int type = table.GetCell<int>(i, "Type");
            SceneInfo sceneInfo=new SceneInfo(sceneId, desc, name, resName, type);
            // Registers through the singleton instance, so rows land in the shared instance's
            // dictionary even if OnInit runs on another object.
            Singleton<ConfigTable2>.Instance.ComparePayload(sceneInfo);
        }
        UnityEngine.Debug.Log("SceneClass读表完成");
    }
}
