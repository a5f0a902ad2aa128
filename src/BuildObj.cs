/*
 * XML-serializable record of one node's build state, level, reward status, start time and a
 * long-valued dictionary keyed by int.
 */
using System;
using System.Xml.Serialization;

[XmlRoot("BuildObj", IsNullable = false)]
[XmlType(AnonymousType = true)]
[Serializable]
public class BuildObj
{
    public int node;
    public int state;
    public int lv;
    public int rewardState;
    public int rewardNum;
    public long startTime;
    public int roleCount;
    public DictionaryContainer.SerializableDictionary<int, long> roleStartTimeDic = new DictionaryContainer.SerializableDictionary<int, long>();
}
