/*
 * Holds a Group and Variant pair used both as an event payload and as a filter.
 */
using UnityEngine;
using LitJson;

public class TaskKey
{
	public int Group;
	public int Variant;
}
