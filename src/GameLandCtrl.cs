/*
 * Fills one land tile with pooled coins, skeletons and rocks, plus NPCs chosen by weight, at spawn
 * points picked at random, and returns them to the pool on teardown. OrderInit drives setup: it
 * stores the ScenesCtrl that PoolNPCNode reads, attaches OrderCtrl to the fixed items and the
 * NPCs, then spawns the three item kinds in counts looked up by CurrentLevel, so the level should
 * be set before it runs. ClearLands resets the fixed items through ScenesItemBase.Again and sends
 * the tracked spawned objects back to PoolCtrl. ExtractRandomGameObjects is the shared sampler
 * that picks distinct points.
 */
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class GameLandCtrl : MonoBehaviour
{
    #region 字段声明

    private int m_LandLevel;
    private int m_LandIndex;
    /// <summary>
    /// Fixed scene items that receive a new OrderCtrl in ItemOrderInit.
    /// </summary>
    public List<GameObject> m_ItemOrderList;
    /// <summary>
    /// Fixed items whose ScenesItemBase.Again is called by ClearLands.
    /// </summary>
    public List<GameObject> m_ItemStateList;
    public GameObject m_GoldPosFather;
    public GameObject m_LiePosFather;
    public GameObject m_RockPosFather;
    /// <summary>
    /// Candidate NPC positions, sampled without repeats by PoolNPCNode.
    /// </summary>
    public List<GameObject> m_NpcPos;
    private List<GameObject> m_CoinList = new List<GameObject>();
    private List<GameObject> m_LieList = new List<GameObject>();
    private List<GameObject> m_RockList = new List<GameObject>();
    private List<GameObject> m_Npc = new List<GameObject>();

    private ScenesCtrl m_ScenesCtrl;

    public Color m_TargetColor = Color.blue;
    public Color m_AbyssColor = Color.blue;

    public GameObject m_LandSpriteObj;
    public GameObject m_LandSpriteFringeObj;
    /// <summary>
    /// Marker read by GetSafePos and GetSafeDis.
    /// </summary>
    public GameObject m_SafeObj;
    public bool m_IsTransition;

    #endregion 字段声明

    #region 方法声明
    public void ClearLands()
    {
        ReductionObj();
        // The null checks matter because CreateItem returns null when a spawn parent is missing or
        // the density is above the point count, and OrderInit stores that result directly.
        if (GoldObjects != null)
        {
            foreach (var item in GoldObjects)
            {
                PoolCtrl.Instance().DesObj(item.transform);
            }
        }
        if (RockObjects != null)
        {
            foreach (var item in RockObjects)
            {
                PoolCtrl.Instance().DesObj(item.transform);
            }
        }
        if (LieObjects != null)
        {
            foreach (var item in LieObjects)
            {
                PoolCtrl.Instance().DesObj(item.transform);
            }
        }
        if (NpcObjects != null && NpcObjects.Count > 0)
        {
            foreach (var item in NpcObjects)
            {
                PoolCtrl.Instance().DesObj(item.transform);
            }
        }

    }

    public Vector3 GetSafePos()
    {
        return m_SafeObj.transform.position;
    }


    /// <summary>
    /// The rock prefab name comes from ConfigTable9 by the scene type passed to OrderInit, while
    /// coins and skeletons use fixed prefab names.
    /// </summary>
    private List<GameObject> IniRockObjList(PlayerChildCtrl pPlayerChildCtrl, GameObject gameObject, int num, int type)
    {
        string path = Singleton<ConfigTable9>.Instance.GetSceneName(type);
        return CreateItem(pPlayerChildCtrl, gameObject, num, path);
    }

    public List<GameObject> RockObjects
    { get
        { return m_RockList; }
        set
        { m_RockList = value; }
    }

    public List<GameObject> LieObjects
    {
        get
        { return m_LieList; }
        set
        { m_LieList = value; }
    }

    public float GetSafeDis(Vector3 targetPos)
    {
        // Passes the offset between the target and the safe marker to GeometryMath.Magnitude.
        return GeometryMath.Magnitude(targetPos - m_SafeObj.transform.position);
    }

    public void ReductionObj()
    {
        for (int i = 0; i < m_ItemStateList.Count; i++)
        {
            // Every entry must carry ScenesItemBase; otherwise GetComponent yields null and the
            // Again call throws.
            m_ItemStateList[i].gameObject.GetComponent<ScenesItemBase>().Again();
        }
    }

    public void ItemOrderInit(PlayerChildCtrl pPlayerChildCtrl)
    {
        for (int i = 0; i < m_ItemOrderList.Count; i++)
        {
            // Unlike CreateItem and NpcOrderInit, this adds an OrderCtrl without first looking for
            // one already present.
            m_ItemOrderList[i].gameObject.AddComponent<OrderCtrl>().OrderInit(pPlayerChildCtrl);
        }
        StencilBuffer();
    }
    private void StencilBuffer()
    {
        if (m_LandSpriteFringeObj != null)
        {
            for (int i = 0; i < m_LandSpriteFringeObj.transform.childCount; i++)
            {
                // Each child of the fringe object must have a SpriteMask; its custom range limits
                // masking to sprites on the "land" layer with sorting orders between back 6 and
                // front 12.
                SpriteMask spriteMask = m_LandSpriteFringeObj.transform.GetChild(i).GetComponent<SpriteMask>();
                spriteMask.isCustomRangeActive = true;
                spriteMask.frontSortingLayerID = SortingLayer.NameToID("land");
                
                spriteMask.frontSortingOrder = 12;
                spriteMask.backSortingLayerID = SortingLayer.NameToID("land");
                spriteMask.backSortingOrder = 6;
            }
        }
        else
        {
            // Without a fringe object, only an error is logged and setup continues.
            Debug.LogError("此场景未添加遮罩");
        }
    }

    private Transform CreateNpcs(int itemId)
    {
        // The costume's Idle name selects the animator controller under Role/Skin, so the one
        // shared npc prefab takes on each id's skin.
        string skin = Singleton<ConfigTable7>.Instance.GetCostume(itemId).Idle;
        Transform tf = PoolCtrl.Instance().ShowObj("GamePrefab/Roleprefab/npc");
        tf.GetComponent<ScenesNpcNode>().m_SpriteObj.GetComponent<Animator>().runtimeAnimatorController = ResManager.Instance().LoadRes<RuntimeAnimatorController>("Role/Skin/" + skin);
        tf.GetComponent<ScenesNpcNode>().NpcInit(itemId, this.transform);
        tf.gameObject.SetActive(true);
        return tf;
    }

    /// <summary>
    /// Numbers the NPCs in sequence after the given value and returns the last number used, so
    /// tiles can be chained; for example, 4 with three NPCs assigns 5, 6 and 7 and returns 7, and
    /// with no NPCs the input comes back unchanged.
    /// </summary>
    public int SetNpcNode(int npc)
    {
        for (int i = 0; i < m_Npc.Count; i++)
        {
            npc += 1;
            m_Npc[i].gameObject.GetComponent<ScenesNpcNode>().m_NpcNode = npc;
        }
        return npc;
    }

    private List<GameObject> CreateItem(PlayerChildCtrl pPlayerChildCtrl, GameObject gameObject, int num, string itemPath)
    {
        if (gameObject != null)
        {
            // A count equal to the number of children uses every point; a larger count logs an
            // error and falls through to return null.
            if (num <= gameObject.transform.childCount)
            {
                Transform pathParent = gameObject.transform;
                List<GameObject> objList = new List<GameObject>();
                for (int i = 0; i < pathParent.childCount; i++)
                {
                    objList.Add(pathParent.GetChild(i).gameObject);
                }

                List<GameObject> showList = SpawnItemsAtRandomPoints(num, objList, itemPath);
                for (int i = 0; i < showList.Count; i++)
                {
                    OrderCtrl order = showList[i].GetComponent<OrderCtrl>();
                    // Reuse any OrderCtrl already on the object instead of adding a second one.
                    if (order == null)
                    {
                        order = showList[i].AddComponent<OrderCtrl>();
                    }
                    order.OrderInit(pPlayerChildCtrl);
                }
                return showList;
            }
            else
            {
                Debug.LogError("密度值大于点数量");
            }
        }
        return null;
    }

    private List<GameObject> SpawnItemsAtRandomPoints(int maxCount, List<GameObject> allNpcPos, string itemPath)
    {
        List<GameObject> result = new List<GameObject>();
        List<GameObject> pointList = ExtractRandomGameObjects(maxCount, allNpcPos);
        for (int i = 0; i < pointList.Count; i++)
        {
            Transform tf = PoolCtrl.Instance().ShowObj("GamePrefab/ScenesItem/" + itemPath);
            tf.SetParent(this.transform);
            // The spawn point's localPosition is relative to its own parent, so items line up only
            // when that parent sits at this tile's origin.
            tf.localPosition = pointList[i].transform.localPosition;
            // Clear any rotation the pooled object still has.
            tf.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            tf.gameObject.SetActive(true);
            result.Add(tf.gameObject);
        }
        return result;
    }

    public int LandIndex
    {
        get
        { return m_LandIndex; }
        set
        { m_LandIndex = value; }
    }
    public List<GameObject> GoldObjects
    { get
        { return m_CoinList; }
        set
        { m_CoinList = value; }
    }

    public List<GameObject> NpcObjects
    { get
        { return m_Npc; }
        set
        { m_Npc = value; }
    }

    private void PoolNPCNode()
    {
        NpcObjects = new List<GameObject>();
        int scenestype = DataManager.Instance().GetModule<ChapterProgressManager>().CurrentStage;
        var scenesModel = Singleton<ConfigTable9>.Instance.GetStage(scenestype).ChapterId;
        List<int> usedNpcId = new List<int>();
        List<IdValuePair> npcList = m_ScenesCtrl.m_RandomNpcObj.GetNpcWeightList();
        int scenesdensity = Singleton<GameDataTable>.Instance.LookupNpcDensity(CurrentLevel);
        // The density must not exceed m_NpcPos.Count, because the sampler has no check like the
        // one in CreateItem.
        List<GameObject> copyNpcPos = ExtractRandomGameObjects(scenesdensity, m_NpcPos);
        for (int i = 0; i < copyNpcPos.Count; i++)
        {
            int npcId;
            // While Stamina is 1, the first NPC is forced to a fixed id and Stamina becomes 2, so
            // this happens once; later NPCs come from the weighted pick.
            if (DataManager.Instance().GetModule<BattleUnit>().Stamina == 1)
            {
                npcId = 2000100;   
                DataManager.Instance().GetModule<BattleUnit>().Stamina = 2;
            }
            else
            {
                npcId = ChanceRoller.PickWeightedId(npcList);
            }
            // SetTwoWeight is told every chosen id, whether it was fixed or random.
            m_ScenesCtrl.m_RandomNpcObj.SetTwoWeight(npcId);
            Transform npcObj = CreateNpcs(npcId);
            npcObj.SetParent(this.transform);
            npcObj.localPosition = copyNpcPos[i].transform.localPosition;
            npcObj.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            NpcObjects.Add(npcObj.gameObject);
        }
    }
    public void NpcOrderInit(PlayerChildCtrl pPlayerChildCtrl)
    {
        // With no NPC spawn points nothing runs, and m_Npc keeps whatever it held before.
        if (m_NpcPos.Count > 0)
        {
            PoolNPCNode();

            for (int i = 0; i < m_Npc.Count; i++)
            {
                OrderCtrl order = m_Npc[i].GetComponent<OrderCtrl>();
                if (order == null)
                {
                    order = m_Npc[i].gameObject.AddComponent<OrderCtrl>();
                }
                order.OrderInit(pPlayerChildCtrl);
            }
        }
    }

    public void OrderInit(PlayerChildCtrl pPlayerChildCtrl, ScenesCtrl sceneCtrl, int sceneType)
    {
        // This must come first, because PoolNPCNode reads m_RandomNpcObj through m_ScenesCtrl.
        m_ScenesCtrl = sceneCtrl;
        //第一步:把物品添加上order
        ItemOrderInit(pPlayerChildCtrl);
        //第二步:把npc添加上order
        NpcOrderInit(pPlayerChildCtrl);
        //第三步:不同类型的物体添加在地块中
        int coinNum = Singleton<GameDataTable>.Instance.GetGoldDensity(CurrentLevel);
        m_CoinList = CreateItem(pPlayerChildCtrl, m_GoldPosFather, coinNum, "motionCoin");
        int LieNum = Singleton<GameDataTable>.Instance.FetchLieDensity(CurrentLevel);
        LieObjects = CreateItem(pPlayerChildCtrl, m_LiePosFather, LieNum, "skeleton");
        int rockNum = Singleton<GameDataTable>.Instance.ReadRockDensity(CurrentLevel);
        RockObjects = IniRockObjList(pPlayerChildCtrl, m_RockPosFather, rockNum, sceneType);
    }

    /// <summary>
    /// Samples without replacement from a copy, so the caller's list is not changed. With five
    /// points and maxCount 2, it picks an index from 0 to 4, removes that point, then picks from 0
    /// to 3. A maxCount of 0 gives an empty list, and one above the point count throws on the empty
    /// copy.
    /// </summary>
    private List<GameObject> ExtractRandomGameObjects(int maxCount, List<GameObject> allSpawnPointList)
    {
        List<GameObject> result = new List<GameObject>();
        List<GameObject> tempList = new List<GameObject>();
        foreach (var item in allSpawnPointList)
        {
            tempList.Add(item);
        }
        for (int i = 0; i < maxCount; i++)
        {
            int index = UnityEngine.Random.Range(0, tempList.Count);
            result.Add(tempList[index]);
            tempList.RemoveAt(index);
        }
        return result;
    }

    public int CurrentLevel
    {
        get
        { return m_LandLevel; }
        set
        { m_LandLevel = value; }
    }

    #endregion

    /// <summary>
    /// Removes only the first entry that is the same object and stops. The object is not returned
    /// to the pool here, so ClearLands will no longer despawn it.
    /// </summary>
    public void RemoveNpcObj(GameObject itemObj)
    {
        if (NpcObjects != null)
        {
            for (int i = 0; i < m_Npc.Count; i++)
            {
                if (m_Npc[i] == itemObj)
                {
                    NpcObjects.RemoveAt(i);
                    return;
                }
            }
        }
    }
}
