/*
 * Keeps one spawn pool for scene objects and spawns prefabs from it by resource path. OnCreatPool
 * must run first, because until then ShowObj returns null and DesObj only logs a warning. ShowObj
 * loads each prefab once, caches it under a key that StringFieldParser takes from the path, and
 * registers a prefab pool for it before spawning.
 */
using PathologicalGames;
using System.Collections.Generic;
using UnityEngine;


public class PoolCtrl : MineNix.ManagerBase<PoolCtrl>
{
    private SpawnPool scenePool;

    private Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();

    public void OnCreatPool()
    {
        scenePool = PoolManager.Pools.Create("gameScenesPool");
    }

    public Transform ShowObj(string path)
    {
        if (null == scenePool)
        {
            return null;
        }
        string key = StringFieldParser.TakeLastIdentifierField(path, '/');
        // Two paths that give the same key share whichever prefab was loaded first.
        if (!prefabs.ContainsKey(key))
        {
            Transform prefab = LoadPrefab(path);
            prefabs.Add(key, prefab);
            // With a preload amount of 0, no instances exist until the first spawn.
            AddPrefabPool(prefab, 0);
        }
        return scenePool.Spawn(prefabs[key]);
    }

    public void DesObj(Transform obj)
    {
        if (scenePool != null)
        {
            if (scenePool.IsSpawned(obj))
            {
                scenePool.Despawn(obj);
            }
        }
        else
        {
            Debug.LogWarning("回池为空");
        }
    }

    public void CloseAll()
    {
        foreach (KeyValuePair<string, Transform> item in prefabs)
        {
            // DesObj skips any prefab the pool does not report as spawned; DespawnAll then returns
            // every remaining instance.
            DesObj(item.Value);
        }
        if (scenePool != null)
        {
            scenePool.DespawnAll();
        }
    }

    public void DesAll()
    {
        // Only the pool reference is dropped, and the prefab cache is kept.
        scenePool = null;
    }

    public bool IsHavePoolScenes()
    {
        if (scenePool == null)
        {
            return false;
        }
        return true;
    }

    private void AddPrefabPool(Transform prefab, int preloadAmount)
    {
        PrefabPool prefabPool = new PrefabPool(prefab);
        prefabPool.preloadAmount = preloadAmount;
        prefabPool.cullDespawned = false;
        scenePool._perPrefabPoolOptions.Add(prefabPool);
        scenePool.CreatePrefabPool(prefabPool);
    }

    private Transform LoadPrefab(string path)
    {
        return MineNix.ManagerBase<MineNix.ResManager>.Instance().LoadRes<Transform>(path).transform;
    }
}
