/*
 * Mutable record of public fields with no logic; unassigned fields keep language defaults.
 */
using System;
using UnityEngine;

public class WorkItem {
    public int Version;
    public int Priority;
    public EventCategory Tracker;
    public bool IsActive;
    public SkillEffectAction Entry;
    public System.Action Completed;
}
