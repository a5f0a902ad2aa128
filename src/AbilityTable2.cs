/*
 * Builds an id-to-Equipment lookup from CSV table text: OnInit turns each row's equipId, des, type
 * and info columns into an Equipment and registers it through ComparePayload, which keeps the
 * first entry per id; FindAbilityById then answers lookups from that map.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// /能力表
/// 
/// </summary>
public class AbilityTable2 : Singleton<AbilityTable2>
{
    //存储map
    private Dictionary<int, Equipment> abilityMap = new Dictionary<int, Equipment>();

    /// <summary>
    /// 查询方法
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Equipment FindAbilityById(int id) {

        if (abilityMap.ContainsKey(id))
        {
            return abilityMap[id];
        }
        // A missing id is logged and yields null, so callers must check the result.
        Debug.Log("无此能力ID=" + id);
        return null;
    }

    public override void OnInit(string text)
    {
        base.OnInit(text);

        ConfigTable5 JsonH = new ConfigTable5();

        JsonH.LoadCsvRowTable(text);
        for (int i = 0; i < JsonH.GEOFCMOOOCB();i++)
        {
            int id = JsonH.GetCell<int>(i, "equipId");
            string des = JsonH.GetCell<string>(i, "des");
            string type = JsonH.GetCell<string>(i, "type");
            string info = JsonH.GetCell<string>(i,"info");

            Equipment gameCharacterRoleXmlBean = new Equipment( id, des, type, info);

            AbilityTable2.Instance.ComparePayload( gameCharacterRoleXmlBean);
        }

        Debug.Log("装备能力读表完成");
    }

    public override void ComparePayload(EventHandlerBase item)
    {
        base.ComparePayload(item);
        // The cast throws if item is not an Equipment.
        Equipment equipment = (Equipment) item;
        if (abilityMap.ContainsKey(equipment.EquipmentId) == false)
        {
            abilityMap.Add(equipment.EquipmentId , equipment);
        }
        else
        {
            // With a duplicate id, the first row's Equipment stays in the map and the later row is
            // dropped after this error.
            Debug.LogError("读表有问题，已有id");
        }

    }
}
