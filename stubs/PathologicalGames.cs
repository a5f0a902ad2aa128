// Stand-in for PathologicalGames' PoolManager: named spawn pools that keep despawned copies of a
// prefab inactive and hand them out again instead of instantiating new ones. A pool is a
// SpawnPool component on its own GameObject named after the pool; spawned copies are its children.
// Despawned copies are never culled.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        /// <summary>Every live pool by name.</summary>
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }

    public class SpawnPoolsDict
    {
        readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

        /// <summary>
        /// Makes a new GameObject named poolName with a SpawnPool on it. If a live pool of that
        /// name exists already, that pool is returned.
        /// </summary>
        public SpawnPool Create(string poolName)
        {
            if (pools.TryGetValue(poolName, out var existing) && existing != null)
            {
                Debug.LogWarning("PoolManager: a pool named " + poolName + " exists already");
                return existing;
            }
            var pool = new GameObject(poolName).AddComponent<SpawnPool>();
            pool.poolName = poolName;
            pools[poolName] = pool;
            return pool;
        }

        internal void Remove(SpawnPool pool)
        {
            if (pool.poolName != null && pools.TryGetValue(pool.poolName, out var p) && ReferenceEquals(p, pool)) pools.Remove(pool.poolName);
        }
    }

    /// <summary>The copies of one prefab in a pool.</summary>
    public class PrefabPool
    {
        public Transform prefab;
        /// <summary>Copies made, inactive, when the prefab pool is added to a SpawnPool.</summary>
        public int preloadAmount = 1;
        /// <summary>Kept as set; this stand-in never destroys despawned copies.</summary>
        public bool cullDespawned;

        internal readonly List<Transform> spawned = new List<Transform>();
        internal readonly List<Transform> despawned = new List<Transform>();

        public PrefabPool(Transform prefab) { this.prefab = prefab; }
    }

    public class SpawnPool : MonoBehaviour
    {
        public string poolName = "";
        /// <summary>The prefab pools listed for this pool (the inspector list); CreatePrefabPool registers one.</summary>
        public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();

        readonly List<PrefabPool> prefabPools = new List<PrefabPool>();

        /// <summary>Registers a prefab pool and makes its preloaded, inactive copies. A second one for the same prefab is ignored.</summary>
        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            if (Find(prefabPool.prefab) != null)
            {
                Debug.LogWarning("SpawnPool " + poolName + ": prefab " + prefabPool.prefab.name + " has a pool already");
                return;
            }
            prefabPools.Add(prefabPool);
            for (int i = 0; i < prefabPool.preloadAmount; i++)
            {
                var copy = MakeCopy(prefabPool);
                copy.gameObject.SetActive(false);
                prefabPool.despawned.Add(copy);
            }
        }

        /// <summary>
        /// An active copy of the prefab: a despawned one if there is one, else a new one. A prefab
        /// without a prefab pool gets one (with no preloaded copies). It stands at the world's origin,
        /// unrotated, as a spawn without a position does.
        /// </summary>
        public Transform Spawn(Transform prefab)
        {
            var pp = Find(prefab);
            if (pp == null)
            {
                pp = new PrefabPool(prefab) { preloadAmount = 0 };
                CreatePrefabPool(pp);
            }
            // Copies destroyed from outside (with their parent, on a scene load) are dropped.
            pp.despawned.RemoveAll(t => t == null);
            pp.spawned.RemoveAll(t => t == null);
            Transform inst;
            if (pp.despawned.Count > 0)
            {
                inst = pp.despawned[0];
                pp.despawned.RemoveAt(0);
            }
            else inst = MakeCopy(pp);
            pp.spawned.Add(inst);
            inst.position = Vector3.zero; inst.rotation = Quaternion.identity;
            inst.gameObject.SetActive(true);
            return inst;
        }

        /// <summary>Deactivates a spawned copy and keeps it, under the pool, for the next Spawn.</summary>
        public void Despawn(Transform instance)
        {
            foreach (var pp in prefabPools)
            {
                if (!pp.spawned.Remove(instance)) continue;
                instance.gameObject.SetActive(false);
                instance.SetParent(transform, false);
                pp.despawned.Add(instance);
                return;
            }
            Debug.LogWarning("SpawnPool " + poolName + ": " + (instance == null ? "null" : instance.name) + " was not spawned by this pool");
        }

        /// <summary>Despawns every instance this pool has out.</summary>
        public void DespawnAll()
        {
            foreach (var pp in prefabPools)
            {
                pp.spawned.RemoveAll(t => t == null);
                foreach (var t in pp.spawned.ToArray()) Despawn(t);
            }
        }

        /// <summary>True while the instance is out of this pool (spawned and not despawned).</summary>
        public bool IsSpawned(Transform instance)
        {
            if (instance == null) return false;
            foreach (var pp in prefabPools) if (pp.spawned.Contains(instance)) return true;
            return false;
        }

        PrefabPool Find(Transform prefab)
        {
            foreach (var pp in prefabPools) if (pp.prefab == prefab) return pp;
            return null;
        }

        Transform MakeCopy(PrefabPool pp) => Object.Instantiate(pp.prefab, transform);

        void OnDestroy() => PoolManager.Pools.Remove(this);
    }
}
