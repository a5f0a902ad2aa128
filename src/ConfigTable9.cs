/*
 * Loads the stage table from a CSV file and answers lookups by stage id. OnInit reads each row,
 * builds a StageConfig from its columns and passes it to ComparePayload on the singleton instance,
 * which stores it in RowsById keyed by StageId. GetStage and its two forwarding aliases read from
 * that dictionary, and GetStageSceneName joins a stage lookup with the chapter-to-scene mapping,
 * so OnInit must run before any lookup finds data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//关卡配表管理器
public class ConfigTable9 : Singleton<ConfigTable9>
{
	//关卡数据按ID保存于此
	public Dictionary<int, StageConfig> RowsById = new Dictionary<int, StageConfig>();

    public string GetStageSceneName(int stageId)
    {
        // An unknown stageId makes GetStage return null, so reading ChapterId here throws a
        // NullReferenceException instead of returning a name.
        int chapterId = GetStage(stageId).ChapterId;
        return GetSceneName(chapterId);
    }

    public StageConfig GetStage(int stageId)
    {
        if (RowsById.ContainsKey(stageId))
        {
            return RowsById[stageId];
        }
        // Missing ids are only logged, not treated as errors; callers must check for null.
        Debug.Log("无此章节ID" + stageId);
        return null;
    }
    /// <summary>
    /// Both aliases forward to GetStage and share its null result for unknown ids.
    /// </summary>
    public StageConfig FJFKNMOEOHK(int stageId) => GetStage(stageId);
    public StageConfig MGDIIELBMJO(int stageId) => GetStage(stageId);

    public string GetSceneName(int chapterId)
    {
        // Unlisted chapter ids fall back to "rock", e.g. 3000002 gives "rock1" but 3000005 gives
        // "rock".
        string sceneName = "rock";
        switch (chapterId)
        {
            case 3000001:
                sceneName = "rock";
                break;
            case 3000002:
                sceneName = "rock1";
                break;
            case 3000003:
                sceneName = "rock2";
                break;
            default:
                break;
        }
        return sceneName;
    }

    public override void ComparePayload(EventHandlerBase item)
    {
        base.ComparePayload(item);
        StageConfig config = (StageConfig)item;
        // On a duplicate StageId the first row is kept and the later one is dropped with an error
        // log.
        if (!RowsById.ContainsKey(config.StageId))
        {
            RowsById.Add(config.StageId, config);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }

    public override void OnInit(string path)
    {
        base.OnInit(path);
        ConfigTable5 table = new ConfigTable5();

        table.LoadCsvRowTable(path);
        for (int row = 0; row < table.GEOFCMOOOCB(); row++)
        {
            int stageId = table.GetCell<int>(row, "stageId");
            int nameId = table.GetCell<int>(row, "name");
            int chapterId = table.GetCell<int>(row, "chapterId");
            int startId = table.GetCell<int>(row, "startId");
            Color startColor = table.GetColorHeader(row, "startColor");
            Color abyssColor = table.GetColorHeader(row, "abyssColor");
            List<int> randomTerrain = table.GetListCell<int>(row, "randomTerrain");
            List<int> difficultyM = table.GetListCell<int>(row, "difficultyM");
            List<int> interimList = table.GetListCell<int>(row, "interimList");
            // A length mismatch is only logged; the row is still built and stored.
            if (difficultyM.Count != interimList.Count)
            {
                Debug.LogError("关卡表难度和关卡数量不相同");
            }
            int nextStageId = table.GetCell<int>(row, "nextStageId");
            int unlockType1 = table.GetCell<int>(row, "unlockType1");
            int unlockTaskId1 = table.GetCell<int>(row, "unlockTaskId1");
            int moneyConsume = table.GetCell<int>(row, "moneyConsume");
            int startDifficulty = table.GetCell<int>(row, "startDifficulty");
            List<int> clothesList = table.GetListCell<int>(row, "clothesList");
            List<int> boxItemList = table.GetListCell<int>(row, "boxItemList");
            List<int> itemWeightsList = table.GetListCell<int>(row, "itemWeightsList");
            int stageRoleId = table.GetCell<int>(row, "stageRoleId");
            int stageDes = table.GetCell<int>(row, "stageDes");
            // The column key must match the CSV header text exactly as written here.
            string stageIcon = table.GetCell<string>(row, "satgeIcon");
            int newShowDes = table.GetCell<int>(row, "newShowDes");
            int clothTypeDes = table.GetCell<int>(row, "clothTypeDes");
            StageConfig config = new StageConfig(stageId, nameId, chapterId, startId, startColor, abyssColor, randomTerrain, difficultyM, interimList, nextStageId, unlockType1, unlockTaskId1, moneyConsume, startDifficulty, clothesList, boxItemList, itemWeightsList, stageRoleId, stageDes, stageIcon, newShowDes, clothTypeDes);

            // Rows go into the singleton's dictionary, not necessarily the instance running
            // OnInit.
            Singleton<ConfigTable9>.Instance.ComparePayload(config);
        }
        Debug.Log("关卡读表完成");
    }
}
