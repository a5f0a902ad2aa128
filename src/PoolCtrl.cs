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

    /// <summary>
    /// Returns null until OnCreatPool has run, or after DesAll.
    /// </summary>
    public Transform ShowObj(string path)
    {
        if (null == scenePool)
        {
            return null;
        }
        // The cache key is only the last path segment, so two paths ending in the same name share
        // the first template loaded.
        string key = StringFieldParser.TakeLastIdentifierField(path, '/');
        if (!prefabs.ContainsKey(key))
        {
            Transform prefab = LoadPrefab(path);
            prefabs.Add(key, prefab);
            // The template's sub-pool starts empty and makes copies only on demand.
            AddPrefabPool(prefab, 0);
        }
        return scenePool.Spawn(prefabs[key]);
    }

    /// <summary>
    /// Other names callers use for ShowObj.
    /// </summary>
    public Transform SpawnAtKey(string path) => ShowObj(path);
    public Transform SpawnHKey(string path) => ShowObj(path);
    public Transform SpawnKeyMinus12(string path) => ShowObj(path);
    public Transform SpawnKeyMinus33(string path) => ShowObj(path);
    public Transform SpawnKeyMinus35(string path) => ShowObj(path);
    public Transform SpawnKeyMinus37(string path) => ShowObj(path);
    public Transform SpawnKeyMinus62(string path) => ShowObj(path);
    public Transform SpawnKeyMinus82(string path) => ShowObj(path);
    public Transform SpawnKeyMinus99(string path) => ShowObj(path);
    public Transform SpawnNKey(string path) => ShowObj(path);
    public Transform SpawnPercentKey(string path) => ShowObj(path);
    public Transform SpawnPlusKey(string path) => ShowObj(path);
    public Transform SpawnQuotedKey(string path) => ShowObj(path);
    public Transform SpawnTKey(string path) => ShowObj(path);

    public void DesObj(Transform obj)
    {
        if (scenePool != null)
        {
            // Skips objects this pool did not spawn or already took back, so repeated returns do
            // nothing.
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

    /// <summary>
    /// Other names callers use for DesObj.
    /// </summary>
    public void DespawnExtraType(Transform obj) => DesObj(obj);
    public void DespawnFatigueSkill(Transform obj) => DesObj(obj);
    public void DespawnGotCoinEffect(Transform obj) => DesObj(obj);
    public void DespawnInterim(Transform obj) => DesObj(obj);
    public void DespawnLimitSpeed(Transform obj) => DesObj(obj);
    public void DespawnNoType(Transform obj) => DesObj(obj);
    public void DespawnPauseClick(Transform obj) => DesObj(obj);
    public void DespawnStartGamePanel(Transform obj) => DesObj(obj);
    public void DespawnWithErrorLog(Transform obj) => DesObj(obj);
    public void DespawnWrongTableEntry(Transform obj) => DesObj(obj);

    public void CloseAll()
    {
        foreach (KeyValuePair<string, Transform> item in prefabs)
        {
            DesObj(item.Value);
        }
    }

    public void DesAll()
    {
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
        // Despawned copies are kept for reuse instead of being culled.
        prefabPool.cullDespawned = false;
        scenePool._perPrefabPoolOptions.Add(prefabPool);
        scenePool.CreatePrefabPool(prefabPool);
    }

    private Transform LoadPrefab(string path)
    {
        return MineNix.ManagerBase<MineNix.ResManager>.Instance().LoadRes<Transform>(path).transform;
    }
}
