/*
 * Reads a language table from a CSV file into a dictionary keyed by integer id, and answers
 * lookups from that dictionary. OnInit reads each row's id and five language strings and builds a
 * LanguageEntry from them. It passes each entry to ComparePayload on the singleton Instance, which
 * stores it unless the id is already there. Every Get...Entry method does the same lookup in
 * EntriesById: it returns the entry, or logs an error with its own message and returns null.
 * Lookups find nothing until OnInit has filled the dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 语言表
/// </summary>
public class GameConfig : Singleton<GameConfig>
{
    /// <summary>
    /// Only ComparePayload adds to this. For a given id the first row read is kept and later rows
    /// with that id are dropped.
    /// </summary>
    public Dictionary<int, LanguageEntry> EntriesById = new Dictionary<int, LanguageEntry>();

    /// <summary>
    /// Only calls the base, so EntriesById keeps its entries after this runs.
    /// </summary>
    public override void RecycleObjects()
    {
        base.RecycleObjects();

    }

    public override void OnInit(string fileName)
    {
        base.OnInit(fileName);
        // Row indices run from 0 up to, but not including, the count that GEOFCMOOOCB returns.
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(fileName);
        for (int i = 0; i < table.GEOFCMOOOCB(); ++i)
        {
            // Each cell is read by its column header, so the CSV needs headers named languageId,
            // chinese, english, japanese, korean and vietnamese.
            int languageId = table.GetCell<int>(i, @"languageId");
            string chinese = table.GetCell<string>(i, @"chinese");
            string english = table.GetCell<string>(i, @"english");
            string japanese = table.GetCell<string>(i, @"japanese");
            string korean = table.GetCell<string>(i, @"korean");
            string vietnamese = table.GetCell<string>(i, @"vietnamese");

            LanguageEntry tempdic = new LanguageEntry(languageId, chinese, english, japanese, korean, vietnamese);
            // Goes through Instance rather than this, so the rows are stored in the singleton's
            // dictionary.
            Instance.ComparePayload(tempdic);
        }
        UnityEngine.Debug.Log(@"语言读表完成");
    }

    /// <summary>
    /// Suppose the table has a row with id 1001: GetSettings(1001) returns that entry.
    /// GetSettings(5), with no such row, logs the message with 5 appended and returns null, so
    /// callers must check for null.
    /// </summary>
    public LanguageEntry GetSettings(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"Error getting Settings in InitAPI: " + id);
        }
        return null;
    }

    /// <summary>
    /// Same lookup as GetSettings; only the logged text differs.
    /// </summary>
    public LanguageEntry GetScenePropEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"场景道具读表完成" + id);
        }
        return null;
    }

    /// <summary>
    /// Checks with ContainsKey and then reads with the indexer, so a missing id never throws
    /// KeyNotFoundException.
    /// </summary>
    public LanguageEntry GetEntryById(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"读表有问题，已有id" + id);
        }
        return null;
    }

    public LanguageEntry GetDownloadedSizeEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"CallGetDownloadedSize" + id);
        }
        return null;
    }

    /// <summary>
    /// base.ComparePayload runs first. The cast throws InvalidCastException if entry is not a
    /// LanguageEntry.
    /// </summary>
    public override void ComparePayload(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        var Value = (LanguageEntry)entry;
        if (!EntriesById.ContainsKey(Value.LanguageId))
        {
            EntriesById.Add(Value.LanguageId, Value);
        }
        else
        {
            // Only the duplicate row is rejected; the entry already stored for that id stays. This
            // message does not include the id.
            UnityEngine.Debug.LogError(@"读表有问题，已有id");
        }
    }

    /// <summary>
    /// Differs from GetChapterIdEntry only by the '=' in the logged text.
    /// </summary>
    public LanguageEntry GetChapterEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"无此章节ID=" + id);
        }
        return null;
    }

    public LanguageEntry GetPathEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            // For a missing id 42 this logs "/42".
            UnityEngine.Debug.LogError(@"/"+ id);
        }
        return null;
    }

    public LanguageEntry GetRestartEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"StartAgain" + id);
        }
        return null;
    }

    public LanguageEntry GetGameTimeEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"游戏经历时间" + id);
        }
        return null;
    }

    public LanguageEntry GetStageEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"stageId" + id);
        }
        return null;
    }

    public LanguageEntry GetTaskEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"无此任务=" + id);
        }
        return null;
    }

    /// <summary>
    /// Same pattern again: returns the entry if present, otherwise logs and returns null.
    /// </summary>
    public LanguageEntry GetFallbackEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"e" + id);
        }
        return null;
    }

    public LanguageEntry GetChapterIdEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"无此章节ID" + id);
        }
        return null;
    }

    public LanguageEntry GetIncomeTimeEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"incomeTime" + id);
        }
        return null;
    }

    /// <summary>
    /// Callers choose among these methods only to change the error text; all of them read the same
    /// dictionary.
    /// </summary>
    public LanguageEntry GetIdEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"无此ID" + id);
        }
        return null;
    }

    public LanguageEntry GetDownloadApkEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"com.album.downloadandinstallapk.Downloadandinstallapk" + id);
        }
        return null;
    }

    public LanguageEntry GetChapterLightEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"UIPrefab/ChapterPre/LightObj" + id);
        }
        return null;
    }

    public LanguageEntry GetLeftUpEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"LeftUp" + id);
        }
        return null;
    }

    public LanguageEntry GetEquipEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"equipId" + id);
        }
        return null;
    }

    /// <summary>
    /// For a missing id 7 this logs "-7" and returns null.
    /// </summary>
    public LanguageEntry GetDashEntry(int id)
    {
        if (EntriesById.ContainsKey(id))
        {
            return EntriesById[id];
        }
        else
        {
            UnityEngine.Debug.LogError(@"-" + id);
        }
        return null;
    }
}

/// <summary>
/// One row of the table: the id plus one string per language, stored exactly as read from the CSV.
/// It derives from EventHandlerBase so that it can be passed to ComparePayload.
/// </summary>
public class LanguageEntry : EventHandlerBase
{
    public int LanguageId;
    public string Chinese;
    public string English;
    public string Japanese;
    public string Korean;
    public string Vietnamese;

    /// <summary>
    /// Copies the arguments into the fields without checking them, so null or empty strings from
    /// the table are kept as they are.
    /// </summary>
    public LanguageEntry(int _languageId, string _chinese, string _english, string _japanese, string _korean, string _vietnamese)
    {
        LanguageId = _languageId;
        Chinese = _chinese;
        English = _english;
        Japanese = _japanese;
        Korean = _korean;
        Vietnamese = _vietnamese;
    }
}
