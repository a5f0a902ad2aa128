/*
 * XML-serializable player counters holding lifetime totals, per-day allowances and per-store daily
 * stock.
 */
using System;
using System.Xml.Serialization;

[XmlRoot("RecordTime", IsNullable = false)]
[XmlType(AnonymousType = true)]
[Serializable]
public class RecordTime
{
    public int allExtractNum;
    public int getNum;
    public int allDailyNum;
    public int challengesNum;
    /// <summary>
    /// Defaults match the daily reset values applied in LoadRecord.
    /// </summary>
    public int nowExtractNum = 5;
    public int dailyGetNum = 1;
    public DictionaryContainer.SerializableDictionary<int, int> storeDailyDic = new DictionaryContainer.SerializableDictionary<int, int>();
    public int dailyBullerNum = 10;
    public int nowExtractFreeNum = 1;
    public int addTaskFreeNum = 1;
}
