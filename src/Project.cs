/*
 * Plain data holders: a project keeps task and slot dictionaries keyed by integer, and each slot
 * spans a start and end index.
 */
using System.Collections.Generic;
using UnityEngine;

public class Project
{
    public int Id;

    public Dictionary<int, TaskScheduleObj> Tasks;

    public Dictionary<int, Slot> Slots;

    public ConfigItem Owner;
}

public class Statistics
{
    public int Primary;

    public int Secondary;
}

public class Slot
{
    public int StartIndex;

    public int EndIndex;
}
