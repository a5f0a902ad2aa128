using System;
using System.Xml.Serialization;

/// <summary>
/// 解锁的数据
/// </summary>
[Serializable]
[XmlRoot("FriendsObj", IsNullable = false)]
[XmlType(AnonymousType = true)]
public class FriendsObj
{
    public int friendsId;//伙伴id
    public int lv;//当前伙伴等级
    /// <summary>
    /// Unix-second timestamp; the timer methods compare it against the current time in seconds.
    /// </summary>
    public long startHangTime;//开始离开时间
    /// <summary>
    /// Besides real end times, the timer methods store the markers 0 and 1 here. Checks treat 0 as
    /// "no fatigue timer running".
    /// </summary>
    public long endFatigueTime;//疲劳结束时间
}
