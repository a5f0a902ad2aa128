/*
 * Keeps a table of attribute records keyed by role id and applies ability effects to it. The
 * public ApplySkill* and ApplyBuff* methods read an ability record from a singleton table. They
 * pass its type, target id list and amount to one of six private dispatchers. Each dispatcher
 * switches on the type and either adds to the shared Counter or calls an Add or Set helper once
 * per target. Those helpers go through GetOrCreateRole, so writing to an unknown role creates its
 * record first. The public getters only read: each returns one attribute of a stored role, or a
 * fixed fallback number when the id has no record, and none of them inserts a record.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class UnitStatsProvider : ModuleBase
{

	/// <summary>
	/// Backing value for Counter; the dispatchers add truncated ability amounts to it through the
	/// property, not directly.
	/// </summary>
	int counter;

	public int Counter
	{
		set
		{
			counter = value;
		}
		get
		{
			return counter;
		}
	}

	/// <summary>
	/// Records are inserted only by GetOrCreateRole, so a role id appears here only after some
	/// effect has written to it; the getters check this map but never add to it.
	/// </summary>
	Dictionary<int, RoleSaveData> roles = new Dictionary<int, RoleSaveData>();

	/// <summary>
	/// Adds no behaviour beyond the base Attach; the role map starts empty and is filled lazily.
	/// </summary>
	public override void Attach(DataManager dataManager)
	{
		base.Attach(dataManager);
	}

	/// <summary>
	/// Add helpers accumulate onto the current value, so the same effect applied twice doubles its
	/// contribution; the Set helpers further down overwrite, so repeating one leaves the value
	/// unchanged.
	/// </summary>
	private void AddStrength(int roleId, int amount)
	{
		GetOrCreateRole(roleId).Attributes.Strength += amount;
	}

	private void AddCritRate(int roleId, float amount)
	{
		GetOrCreateRole(roleId).Attributes.CritRate += amount;
	}

	private void AddDefense(int roleId, int amount)
	{
		GetOrCreateRole(roleId).Attributes.Defense += amount;
	}

	/// <summary>
	/// Replaces the attribute outright; when several Set effects reach one role, the last one
	/// applied wins.
	/// </summary>
	private void SetAgility(int roleId, int value)
	{
		GetOrCreateRole(roleId).Attributes.Agility = value;
	}

	private void SetIntellect(int roleId, int value)
	{
		GetOrCreateRole(roleId).Attributes.Intellect = value;
	}

	private void SetDodgeRate(int roleId, int value)
	{
		GetOrCreateRole(roleId).Attributes.DodgeRate = value;
	}

	private void SetLuck(int roleId, int value)
	{
		GetOrCreateRole(roleId).Attributes.Luck = value;
	}

	private void SetHitRate(int roleId, int value)
	{
		GetOrCreateRole(roleId).Attributes.HitRate = value;
	}

	private void SetMoveSpeed(int roleId, float value)
	{
		GetOrCreateRole(roleId).Attributes.MoveSpeed = value;
	}

	/// <summary>
	/// Returns the stored record, or builds one with a new RoleAttributes and registers it, so the
	/// Add and Set helpers have an Attributes object to write into for any role id.
	/// </summary>
	private RoleSaveData GetOrCreateRole(int roleId)
	{
		RoleSaveData role;
		if (roles.ContainsKey(roleId))
		{
			role = roles[roleId];
		}
		else
		{
			role = new RoleSaveData();
			RoleAttributes attributes = new RoleAttributes();
			role.Version = roleId;
			role.Attributes = attributes;
			// Inserting before returning makes later calls with the same id reuse this record
			// instead of building a fresh one that would drop earlier changes.
			roles.Add(roleId, role);
		}
		return role;
	}

	/// <summary>
	/// Pattern shared by every getter down to GetCritChanceCurrent: if the map holds the id, return
	/// one attribute of that record, otherwise return a fixed fallback without creating a record.
	/// This one reads Intellect and falls back to 1.
	/// </summary>
	public int GetAttack(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Intellect;
		}
		return 1;
	}

	/// <summary>
	/// Reads Strength, which AddStrength accumulates; falls back to 0. Every GetDefense* variant
	/// reads this same field and differs only in its fallback, 0 or 1.
	/// </summary>
	public int GetDefense(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Strength;
		}
		return 0;
	}

	public int GetDefenseOrDefault(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Strength;
		}
		return 0;
	}

	/// <summary>
	/// Reads the float CritRate; a role with no record yields 877 instead.
	/// </summary>
	public float GetCritChance(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.CritRate;
		}
		return 877f;
	}

	/// <summary>
	/// Reads Luck; 0 when the role has no record.
	/// </summary>
	public int GetHealth(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Luck;
		}
		return 0;
	}

	/// <summary>
	/// Reads Agility; 1 when the role has no record.
	/// </summary>
	public int GetMana(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Agility;
		}
		return 1;
	}

	/// <summary>
	/// Reads the Defense attribute that AddDefense accumulates; the GetArmor* methods read this
	/// field and fall back to 0 or 1.
	/// </summary>
	public int GetArmor(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Defense;
		}
		return 1;
	}

	/// <summary>
	/// DodgeRate is an int here, converted implicitly to float on return, so a stored 12 comes back
	/// as 12f; 757 when absent.
	/// </summary>
	public float GetSpeed(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.DodgeRate;
		}
		return 757f;
	}

	public float GetBaseSpeed(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.DodgeRate;
		}
		return 964f;
	}

	/// <summary>
	/// Reads the float MoveSpeed; 1069 when absent.
	/// </summary>
	public float GetStaminaValue(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.MoveSpeed;
		}
		return 1069f;
	}

	public float GetSpeedOrZero(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.DodgeRate;
		}
		return 0f;
	}

	public int GetAttackOrZero(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Intellect;
		}
		return 0;
	}

	public int GetDefenseValue(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Strength;
		}
		return 0;
	}

	/// <summary>
	/// Reads DodgeRate; 442 when absent.
	/// </summary>
	public float GetStaminaOrDefault(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.DodgeRate;
		}
		return 442f;
	}

	public float GetCritChanceOrDefault(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.CritRate;
		}
		return 117f;
	}

	public int GetManaOrZero(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Agility;
		}
		return 0;
	}

	public float GetCritChanceValue(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.CritRate;
		}
		return 346f;
	}

	public int GetHealthTotal(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Luck;
		}
		return 0;
	}

	public int GetManaCurrent(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Agility;
		}
		return 0;
	}

	public int GetAttackFinal(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Intellect;
		}
		return 1;
	}

	public int GetManaBase(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Agility;
		}
		return 1;
	}

	public float GetSpeedMax(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.DodgeRate;
		}
		return 1585f;
	}

	/// <summary>
	/// Reads DodgeRate; 83 when absent.
	/// </summary>
	public float GetStaminaMax(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.DodgeRate;
		}
		return 83f;
	}

	public int GetManaTotal(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Agility;
		}
		return 1;
	}

	public int GetDefenseBase(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Strength;
		}
		return 1;
	}

	public int GetDefenseCurrent(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Strength;
		}
		return 0;
	}

	public float GetSpeedValue(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.DodgeRate;
		}
		return 356f;
	}

	/// <summary>
	/// Reads MoveSpeed; 621 when absent.
	/// </summary>
	public float GetStaminaBase(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.MoveSpeed;
		}
		return 621f;
	}

	public int GetHealthBase(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Luck;
		}
		return 1;
	}

	public int GetAttackBase(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Intellect;
		}
		return 1;
	}

	public int GetDefenseFromBuff(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Strength;
		}
		return 0;
	}

	public int GetArmorBase(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Defense;
		}
		return 0;
	}

	/// <summary>
	/// Reads the int HitRate, widened to float; 0 when absent.
	/// </summary>
	public float GetLevelValue(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.HitRate;
		}
		return 0f;
	}

	public int GetHealthOrZero(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Luck;
		}
		return 0;
	}

	/// <summary>
	/// Reads MoveSpeed; 696 when absent.
	/// </summary>
	public float GetStaminaFromBuff(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.MoveSpeed;
		}
		return 696f;
	}

	/// <summary>
	/// Reads MoveSpeed; 317 when absent.
	/// </summary>
	public float GetSpeedFromBuff(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.MoveSpeed;
		}
		return 317f;
	}

	public int GetAttackTotal(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Intellect;
		}
		return 0;
	}

	public float GetSpeedTotal(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.DodgeRate;
		}
		return 450f;
	}

	public float GetCritChanceBase(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.CritRate;
		}
		return 0f;
	}

	public int GetDefenseFinal(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Strength;
		}
		return 1;
	}

	public int GetHealthCurrent(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Luck;
		}
		return 0;
	}

	public int GetManaFinal(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Agility;
		}
		return 1;
	}

	public int GetDefenseTotal(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Strength;
		}
		return 0;
	}

	public int GetArmorOrDefault(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Defense;
		}
		return 1;
	}

	/// <summary>
	/// Reads CritRate; 636 when absent.
	/// </summary>
	public float GetCritChanceFinal(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.CritRate;
		}
		return 636f;
	}

	public float GetStaminaBuffed(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.MoveSpeed;
		}
		return 1274f;
	}

	public float GetSpeedBuffed(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.DodgeRate;
		}
		return 1594f;
	}

	public float GetStaminaBaseOrZero(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.MoveSpeed;
		}
		return 0f;
	}

	/// <summary>
	/// Reads Defense; 1 when absent.
	/// </summary>
	public int GetArmorFromBuff(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.Defense;
		}
		return 1;
	}

	public float GetSpeedBaseValue(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.DodgeRate;
		}
		return 539f;
	}

	/// <summary>
	/// Reads CritRate; 907 when absent.
	/// </summary>
	public float GetCritChanceCurrent(int roleId)
	{
		if (roles.ContainsKey(roleId))
		{
			return roles[roleId].Attributes.CritRate;
		}
		return 907f;
	}

	/// <summary>
	/// The ApplySkill* methods take only an ability id and read the record from
	/// Singleton&lt;AbilityTable3&gt;. They pass a fixed self id (0 here) rather than a role, so
	/// any target id that equals the dispatcher's self marker resolves to role 0.
	/// </summary>
	public void ApplySkillTargets(int abilityId)
	{
		AbilityRecord record = Singleton<AbilityTable3>.Instance.FindBuildingAbility(abilityId);
		ApplyTargeted(0, record.Type, record.TargetIds, record.AbilityNum);
	}

	/// <summary>
	/// Same lookup and dispatcher as ApplySkillTargets; only the self id differs, 1 instead of 0.
	/// </summary>
	public void ApplySkillSecondary(int abilityId)
	{
		AbilityRecord record = Singleton<AbilityTable3>.Instance.FindBuildingAbility(abilityId);
		ApplyTargeted(1, record.Type, record.TargetIds, record.AbilityNum);
	}

	/// <summary>
	/// Uses ApplyImmediate, whose type numbering starts at 1 for Counter, with self id 0.
	/// </summary>
	public void ApplySkillImmediate(int abilityId)
	{
		AbilityRecord record = Singleton<AbilityTable3>.Instance.FindBuildingAbility(abilityId);
		ApplyImmediate(0, record.Type, record.TargetIds, record.AbilityNum);
	}

	/// <summary>
	/// Uses ApplyDelayed with self id 0.
	/// </summary>
	public void ApplySkillDelayed(int abilityId)
	{
		AbilityRecord record = Singleton<AbilityTable3>.Instance.FindBuildingAbility(abilityId);
		ApplyDelayed(0, record.Type, record.TargetIds, record.AbilityNum);
	}

	/// <summary>
	/// Uses ApplyNow with self id 0.
	/// </summary>
	public void ApplySkillNow(int abilityId)
	{
		AbilityRecord record = Singleton<AbilityTable3>.Instance.FindBuildingAbility(abilityId);
		ApplyNow(0, record.Type, record.TargetIds, record.AbilityNum);
	}

	/// <summary>
	/// Uses ApplyQueued with self id 1.
	/// </summary>
	public void ApplySkillQueued(int abilityId)
	{
		AbilityRecord record = Singleton<AbilityTable3>.Instance.FindBuildingAbility(abilityId);
		ApplyQueued(1, record.Type, record.TargetIds, record.AbilityNum);
	}

	/// <summary>
	/// These methods read an AbilityEntry from Singleton&lt;AbilityTable&gt; and pass the acting
	/// role id as selfId, so marker target ids in the entry resolve to that role.
	/// </summary>
	public void ApplySkillEffect(int roleId, int abilityId)
	{
		AbilityEntry entry = Singleton<AbilityTable>.Instance.ReadEntry(abilityId);
		ApplyAbility(roleId, entry.Type, entry.TargetIds, entry.Amount);
	}

	public void ApplyBuffImmediate(int roleId, int abilityId)
	{
		AbilityEntry entry = Singleton<AbilityTable>.Instance.ReadEntry(abilityId);
		ApplyImmediate(roleId, entry.Type, entry.TargetIds, entry.Amount);
	}

	public void ApplyBuffEffect(int roleId, int abilityId)
	{
		AbilityEntry entry = Singleton<AbilityTable>.Instance.ReadEntry(abilityId);
		ApplyDelayed(roleId, entry.Type, entry.TargetIds, entry.Amount);
	}

	/// <summary>
	/// Routes through ApplyImmediate, the same dispatcher as ApplyBuffImmediate, so for equal
	/// arguments both calls produce identical changes.
	/// </summary>
	public void ApplyBuffDelayed(int roleId, int abilityId)
	{
		AbilityEntry entry = Singleton<AbilityTable>.Instance.ReadEntry(abilityId);
		ApplyImmediate(roleId, entry.Type, entry.TargetIds, entry.Amount);
	}

	/// <summary>
	/// Type 0 adds to Counter; types 1 to 9 walk targetIds and update one attribute per target. In
	/// each case a target id equal to that case's self marker (0 or 1) is replaced by selfId. Any
	/// other type changes nothing. Example: selfId 5, type 1, targetIds [0, 7], amount 3.9 raises
	/// Strength by 3 for roles 5 and 7.
	/// </summary>
	private void ApplyAbility(int selfId, int type, List<int> targetIds, float amount)
	{
		switch (type)
		{
		case 0:
			// The cast truncates toward zero, so 2.9 adds 2 and -2.9 adds -2.
			Counter += (int)amount;
			break;
		case 1:
			// Iterating a null targetIds throws NullReferenceException; an empty list leaves every
			// role untouched.
			foreach (int targetId in targetIds)
			{
				AddStrength(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 2:
			foreach (int targetId in targetIds)
			{
				// CritRate and MoveSpeed keep the float amount; every other attribute case
				// truncates it to int.
				AddCritRate(targetId == 1 ? selfId : targetId, amount);
			}
			break;
		case 3:
			foreach (int targetId in targetIds)
			{
				AddDefense(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 4:
			foreach (int targetId in targetIds)
			{
				SetAgility(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 5:
			foreach (int targetId in targetIds)
			{
				SetIntellect(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 6:
			foreach (int targetId in targetIds)
			{
				SetDodgeRate(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 7:
			foreach (int targetId in targetIds)
			{
				SetLuck(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 8:
			foreach (int targetId in targetIds)
			{
				SetHitRate(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 9:
			foreach (int targetId in targetIds)
			{
				SetMoveSpeed(targetId == 1 ? selfId : targetId, amount);
			}
			break;
		}
	}

	/// <summary>
	/// Types are shifted up by one from ApplyAbility: 1 feeds Counter, and 2 to 10 map to the same
	/// attributes as ApplyAbility's 1 to 9. Every attribute case here uses 1 as the self marker;
	/// types 0 and above 10 do nothing. Example: selfId 4, type 8, targetIds [1, 1] writes role 4's
	/// Luck twice with the same value.
	/// </summary>
	private void ApplyImmediate(int selfId, int type, List<int> targetIds, float amount)
	{
		switch (type)
		{
		case 1:
			Counter += (int)amount;
			break;
		case 2:
			foreach (int targetId in targetIds)
			{
				AddStrength(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 3:
			foreach (int targetId in targetIds)
			{
				AddCritRate(targetId == 1 ? selfId : targetId, amount);
			}
			break;
		case 4:
			foreach (int targetId in targetIds)
			{
				AddDefense(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 5:
			foreach (int targetId in targetIds)
			{
				SetAgility(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 6:
			foreach (int targetId in targetIds)
			{
				SetIntellect(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 7:
			foreach (int targetId in targetIds)
			{
				SetDodgeRate(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 8:
			foreach (int targetId in targetIds)
			{
				SetLuck(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 9:
			foreach (int targetId in targetIds)
			{
				SetHitRate(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 10:
			foreach (int targetId in targetIds)
			{
				SetMoveSpeed(targetId == 1 ? selfId : targetId, amount);
			}
			break;
		}
	}

	/// <summary>
	/// Same numbering as ApplyImmediate, with self marker 1 in every case except type 10.
	/// </summary>
	private void ApplyDelayed(int selfId, int type, List<int> targetIds, float amount)
	{
		switch (type)
		{
		case 1:
			Counter += (int)amount;
			break;
		case 2:
			foreach (int targetId in targetIds)
			{
				AddStrength(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 3:
			foreach (int targetId in targetIds)
			{
				AddCritRate(targetId == 1 ? selfId : targetId, amount);
			}
			break;
		case 4:
			foreach (int targetId in targetIds)
			{
				AddDefense(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 5:
			foreach (int targetId in targetIds)
			{
				SetAgility(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 6:
			foreach (int targetId in targetIds)
			{
				SetIntellect(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 7:
			foreach (int targetId in targetIds)
			{
				SetDodgeRate(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 8:
			foreach (int targetId in targetIds)
			{
				SetLuck(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 9:
			foreach (int targetId in targetIds)
			{
				SetHitRate(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 10:
			foreach (int targetId in targetIds)
			{
				// In this case a target id of 0 maps to selfId, while a target id of 1 is used as
				// role 1 itself.
				SetMoveSpeed(targetId == 0 ? selfId : targetId, amount);
			}
			break;
		}
	}

	/// <summary>
	/// Same type numbering as ApplyAbility. The self markers match case for case except Luck (type
	/// 7), which uses 1 here.
	/// </summary>
	private void ApplyTargeted(int selfId, int type, List<int> targetIds, float amount)
	{
		switch (type)
		{
		case 0:
			Counter += (int)amount;
			break;
		case 1:
			foreach (int targetId in targetIds)
			{
				AddStrength(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 2:
			foreach (int targetId in targetIds)
			{
				AddCritRate(targetId == 1 ? selfId : targetId, amount);
			}
			break;
		case 3:
			foreach (int targetId in targetIds)
			{
				AddDefense(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 4:
			foreach (int targetId in targetIds)
			{
				SetAgility(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 5:
			foreach (int targetId in targetIds)
			{
				SetIntellect(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 6:
			foreach (int targetId in targetIds)
			{
				SetDodgeRate(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 7:
			foreach (int targetId in targetIds)
			{
				SetLuck(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 8:
			foreach (int targetId in targetIds)
			{
				SetHitRate(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 9:
			foreach (int targetId in targetIds)
			{
				// With self id 0 from ApplySkillTargets, a target id of 1 becomes role 0 and a
				// target id of 0 stays role 0, so both write the same record.
				SetMoveSpeed(targetId == 1 ? selfId : targetId, amount);
			}
			break;
		}
	}

	/// <summary>
	/// Numbered like ApplyImmediate (Counter at 1, MoveSpeed at 10). The self marker is 1 for
	/// Strength, CritRate, Intellect and Luck, and 0 for Defense, Agility, DodgeRate, HitRate and
	/// MoveSpeed.
	/// </summary>
	private void ApplyNow(int selfId, int type, List<int> targetIds, float amount)
	{
		switch (type)
		{
		case 1:
			Counter += (int)amount;
			break;
		case 2:
			foreach (int targetId in targetIds)
			{
				AddStrength(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 3:
			foreach (int targetId in targetIds)
			{
				AddCritRate(targetId == 1 ? selfId : targetId, amount);
			}
			break;
		case 4:
			foreach (int targetId in targetIds)
			{
				AddDefense(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 5:
			foreach (int targetId in targetIds)
			{
				SetAgility(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 6:
			foreach (int targetId in targetIds)
			{
				SetIntellect(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 7:
			foreach (int targetId in targetIds)
			{
				SetDodgeRate(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 8:
			foreach (int targetId in targetIds)
			{
				SetLuck(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 9:
			foreach (int targetId in targetIds)
			{
				SetHitRate(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 10:
			foreach (int targetId in targetIds)
			{
				SetMoveSpeed(targetId == 0 ? selfId : targetId, amount);
			}
			break;
		}
	}

	/// <summary>
	/// Numbered like ApplyAbility (Counter at 0, MoveSpeed at 9). The self marker is 1 for
	/// Strength, Intellect, Luck and MoveSpeed, and 0 for the rest. Example: the call from
	/// ApplySkillQueued with type 2, targetIds [0, 3], amount 0.5 adds 0.5 to CritRate of roles 1
	/// and 3.
	/// </summary>
	private void ApplyQueued(int selfId, int type, List<int> targetIds, float amount)
	{
		switch (type)
		{
		case 0:
			Counter += (int)amount;
			break;
		case 1:
			foreach (int targetId in targetIds)
			{
				AddStrength(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 2:
			foreach (int targetId in targetIds)
			{
				AddCritRate(targetId == 0 ? selfId : targetId, amount);
			}
			break;
		case 3:
			foreach (int targetId in targetIds)
			{
				AddDefense(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 4:
			foreach (int targetId in targetIds)
			{
				SetAgility(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 5:
			foreach (int targetId in targetIds)
			{
				SetIntellect(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 6:
			foreach (int targetId in targetIds)
			{
				SetDodgeRate(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 7:
			foreach (int targetId in targetIds)
			{
				SetLuck(targetId == 1 ? selfId : targetId, (int)amount);
			}
			break;
		case 8:
			foreach (int targetId in targetIds)
			{
				// HitRate is stored as an int, so an amount of 7.8 sets it to 7 for each resolved
				// target.
				SetHitRate(targetId == 0 ? selfId : targetId, (int)amount);
			}
			break;
		case 9:
			foreach (int targetId in targetIds)
			{
				SetMoveSpeed(targetId == 1 ? selfId : targetId, amount);
			}
			break;
		}
	}
}
