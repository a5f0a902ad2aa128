/*
 * Holds one task's settings as public fields set by the constructor, and inherits each
 * EventHandlerBase hook unchanged as a no-op.
 */
using System.Collections.Generic;

public class TaskConfig : EventHandlerBase
{
	public int Id;

	public int Name;

	public string ResourcePath;

	public string Icon;

	public int Type;

	public int SpendTime;

	public List<int> RoleIds = new List<int>();

	public float AbilityValue = 1f;

	public TaskConfig(int _id, int _name, string _res, string _icon, int _type, List<int> _roleIdList, int _spendTime, float _abilityNum)
	{
		Id = _id;
		Name = _name;
		ResourcePath = _res;
		Icon = _icon;
		Type = _type;
		// Keeps the caller's list reference in place of the initial empty list, so a null argument
		// leaves RoleIds null.
		RoleIds = _roleIdList;
		SpendTime = _spendTime;
		AbilityValue = _abilityNum;
	}
}
