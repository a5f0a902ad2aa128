/*
 * Loads chapter configuration from CSV text into a singleton lookup and answers queries by chapter
 * id. OnInit parses each row into a ChapterData, records its id in row order, and hands it to
 * ComparePayload. ComparePayload files the chapter in the all-chapters dictionary and, when it is
 * shown, also in the visible dictionary. The id lookups read the all-chapters dictionary and give
 * null for unknown ids, while the getters hand back the stored collections themselves. Until
 * OnInit has run, no query returns data.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChapterTable : Singleton<ChapterTable>
{
    /// <param name="payload">数据</param>
    public override void ComparePayload(EventHandlerBase payload)
    {
        base.ComparePayload(payload);
        var data = (ChapterData) payload;

        if (!allChapterDict.ContainsKey(data.Id))
        {
            allChapterDict.Add(data.Id, data);
            // Hidden chapters stay reachable by id through the lookups but never appear in the
            // visible dictionary.
            if (data.IsShown)
            {
            visibleChapterDict.Add(data.Id, data);
            }

        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }

    private Dictionary<int, ChapterData> allChapterDict = new Dictionary<int, ChapterData>();

    private Dictionary<int, ChapterData> visibleChapterDict = new Dictionary<int, ChapterData>();
    /// <summary>
    /// Filled by OnInit in row order, including ids that ComparePayload rejected as duplicates, so
    /// it can hold more entries than allChapterDict.
    /// </summary>
    private List<int> chapterIdList = new List<int>();   

    public ChapterData FindChapter(int chapterId)
    {
        if (ChapterExists(chapterId))
        {
            return allChapterDict[chapterId];
        }
        Debug.Log("interimList" + chapterId);
        return null;
    }

    ///取出系列一层ID下levelList
    public List<int> GetLevelListSafe(int chapterId)
    {
        if (ContainsChapter(chapterId))
        {
            // Returns the chapter's stored LevelIds list itself, so edits by the caller change the
            // table's data.
            return allChapterDict[chapterId].LevelIds;
        }            

        return null;
    }

    public List<int> GetLevelList(int chapterId)
    {
        if (HasChapter(chapterId))
        {
            return allChapterDict[chapterId].LevelIds;
        }

        return null;
    }

    public List<int> GetLevelListChecked(int chapterId)
    {
        if (ContainsChapter(chapterId))
        {
            return allChapterDict[chapterId].LevelIds;
        }

        return null;
    }

    private bool HasChapter(int id)
    {
        if (allChapterDict.ContainsKey(id))
        {
            return true;
        }
        return false;
    }    
    

    private bool ContainsChapter(int id)
    {
        if (allChapterDict.ContainsKey(id))
        {
            return true;
        }
        return false;
    }

    public List<int> GetLevelIdsUnchecked(int chapterId)
    {
        if (CanReadUnchecked(chapterId))
        {
            return allChapterDict[chapterId].LevelIds;
        }
        
        return null;
    }

    private bool CanReadUnchecked(int id)
    {
        return allChapterDict.ContainsKey(id) && false;
    }



    /// <summary>
    /// Returns the live list, so changes made by a caller alter the table's own id order.
    /// </summary>
    public List<int> GetChapterIds()
    {
        return chapterIdList;
    }

    public ChapterData GetChapter(int chapterId)
    {
        if (HasChapter(chapterId))
        {
            return allChapterDict[chapterId];
            
        }
        Debug.Log("height" + chapterId);
        return null;
    }

    /// <summary>
    /// The same dictionary instance that GetVisibleChapterMap returns; callers share it and can
    /// modify it.
    /// </summary>
    public Dictionary<int, ChapterData> GetVisibleChapters()
    {
        return visibleChapterDict;
    }

    public List<int> GetLevelIds(int chapterId)
    {
        if (ContainsChapter(chapterId))
        {
            return allChapterDict[chapterId].LevelIds;
        }

        return null;
    }


    public ChapterData RequireChapter(int chapterId)
    {
        if (ContainsChapter(chapterId))
        {
            return allChapterDict[chapterId];
        }
            
        Debug.Log("无此章节ID=" + chapterId);
        return null;
    }


    public override void OnInit(string content)
    {
        base.OnInit(content);
        // Each cell is read by its column header name, so the CSV must carry the columns
        // chapterId, name, icon, levelList, bgmName, speedUp, limitSpeed, isShow and statisList.
        var xl = new ConfigTable5();
        xl.LoadCsvRowTable(content);
        for (int i = 0; i < xl.RowCount(); i++)
        {
            var chapterId = xl.GetCell<int>(i, "chapterId");
            int name = xl.GetCell<int>(i, "name");
            string icon = xl.GetCell<string>(i, "icon");
            List<int> stageList = xl.GetListCell<int>(i, "levelList");
            string bgmName = xl.GetCell<string>(i, "bgmName");
            float speedUp = xl.GetCell<float>(i, "speedUp");
            float limitSpeed = xl.GetCell<float>(i, "limitSpeed");
            int isShow = xl.GetCell<int>(i, "isShow");
            List<int> statisList = xl.GetListCell<int>(i, "statisList");

            // Added before the duplicate check in ComparePayload runs, so this list records every
            // row, repeated ids included.
            chapterIdList.Add(chapterId);

            var data = new ChapterData(chapterId, name, icon, stageList, bgmName, speedUp, limitSpeed, isShow,statisList);
            // Goes through the shared singleton instance rather than through this.
            Singleton<ChapterTable>.Instance.ComparePayload(data);
        }
        Debug.Log("章节读表完成");
    }


    public Dictionary<int, ChapterData> GetVisibleChapterMap()
    {
        return visibleChapterDict;
    }

    public override void RecycleObjects()
    {
        base.RecycleObjects();
    }

    private bool ChapterExists(int id)
    {
        if (allChapterDict.ContainsKey(id))
        {
            return true;
        }
        return false;
    }    
}


public class ChapterData : EventHandlerBase
{
    public int Id;
    public int NameId;
    public string Icon;
    public List<int> LevelIds;
    /// <summary>
    /// Returns the same list instance as LevelIds, not a copy.
    /// </summary>
    public List<int> IPLLHNLLNCB => LevelIds;
    public string BgmName;
    public float SpeedUp;
    public float LimitSpeed;
    public bool IsShown;
    public List<int> StatisIds;

    public ChapterData(int _id, int _name, string _icon, List<int> _satgeList, string _bgmName, float _speedUp, float _limitSpeed, int _isShow,List<int> _statisList)
    {
        Id = _id;  
        NameId = _name;
        Icon = _icon;
        LevelIds = _satgeList;
        BgmName = _bgmName;
        SpeedUp = _speedUp;
        LimitSpeed = _limitSpeed;
        // Any nonzero flag counts as shown: a cell value of 0 gives false, while 1 or 2 gives
        // true.
        if (_isShow == 0)
        {
            IsShown = false;
        }
        else
        {
            IsShown = true;
        }    
        StatisIds =_statisList;
    }

}
