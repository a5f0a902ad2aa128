/*
 * Holds static path strings for prefab folders and one effect asset.
 */
using UnityEngine;

public class ResourcePaths
{
    public static string SkillPrefabPath = "GamePrefab/BattleProfbr/SkillPrefab/";
    public static string SkillIndicatorPath = "GamePrefab/BattleProfbr/SkillIndicator/";
    /// <summary>
    /// A full asset path, unlike the other fields, which end in a slash so a name can be appended.
    /// </summary>
    public static string AirWallEffectPath = "GamePrefab/BattleProfbr/DungeonEffect/airWallEffect";
    public static string MonsterPrefabPath = "GamePrefab/BattleProfbr/MonsterPrefab/";
}
