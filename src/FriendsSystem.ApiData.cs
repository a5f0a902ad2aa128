/*
 * Plain data holders with public fields and no behaviour: an item slot with two item ids, a count
 * and a level; a versioned save record that wraps a RoleAttributes; and a role's integer and float
 * stats.
 */
using Sirenix.OdinInspector;
using System.Xml.Serialization;

public class ItemSlotSet
{
    public int ItemIdA;

    public int ItemIdB;

    public int ItemCount;

    public int ItemLevel;
}

public class RoleSaveData
{
    public int Version;

    public RoleAttributes Attributes;
}

public class RoleAttributes
{
    public int Strength;

    public float CritRate;

    public int Defense;

    public int Agility;

    public int Intellect;

    public float DodgeRate;

    public int Luck;

    public float HitRate;

    public float MoveSpeed;
}
