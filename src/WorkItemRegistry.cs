/*
 * Public-field holder whose Entries stays null until assigned, since nothing initializes it.
 */
using System.Collections.Generic;

public class WorkItemRegistry {
    public int Priority;
    public bool IsReady;
    public EventCategory Tracker;
    public Combination Session;
    public Dictionary<int, SkillEffectAction> Entries;
}
