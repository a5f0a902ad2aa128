/*
 * Holds the kind, group and amount that task handlers compare, zero acting as wildcard.
 */
using UnityEngine;
public class TaskTarget {
    public int Kind;
    public int Group;
    public int Amount;
    public TaskTarget() {
    }
}
