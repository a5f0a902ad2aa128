/*
 * Spawns one timer entry per ability time from SystemAbilityManager under a container, tracking
 * each by its id so it can be destroyed individually or all at once when rebuilding.
 */
using System.Collections.Generic;
using UnityEngine;


public class SystemTimeUI : MonoBehaviour {
    public GameObject m_SystemAllObj;
    public GameObject m_SystemTimeObj;
    Dictionary<int, GameObject> m_SelectSystemObj = new Dictionary<int, GameObject>();

    public void RemoveOneObj(int id) {
        // Unknown ids are ignored, so removing twice is harmless.
        if (m_SelectSystemObj.ContainsKey(id)) {
            GameObject.DestroyImmediate(m_SelectSystemObj[id]);
            m_SelectSystemObj.Remove(id);
        }
    }

    /// <summary>
    /// 刷新动态UI
    /// </summary>
    public void SystemBuffUIInit() {
        foreach (var item in m_SelectSystemObj) {
            GameObject.DestroyImmediate(item.Value);
        }
        // Cleared only after the loop, because removing during foreach would throw.
        m_SelectSystemObj.Clear();
        ManagerLocator.DataStore.GetModule<SystemAbilityManager>().ScheduleSystemAbilityExpiry();
        var currObj = ManagerLocator.DataStore.GetModule<SystemAbilityManager>();

        foreach (var item in currObj.GetAbilityTimesView()) {
            var go = GameObject.Instantiate(m_SystemTimeObj, m_SystemAllObj.transform);
            var goTime = go.GetComponent<SystemTimeObj>();
            goTime.UIInit(item.Value, this);
            go.SetActive(true);
            // Add throws if an id is already present.
            m_SelectSystemObj.Add(item.Key, go);
        }
    }
}
