/*
 * Builds and scrolls an endless diagonal road of pooled terrain tiles for a chapter stage.
 * ScenesInit fixes the road direction and builds four starting tiles. Update then recycles the
 * oldest tile and appends a new one ahead as the player climbs, and tracks which tile the player
 * stands on. Tile ids come from stage config by difficulty level, with a one-off transition tile
 * when the level changes. GotoHeaven saves the live tiles and stage into the BattleUnit module
 * before rebuilding, and BackGround reads them back to recreate the same four tiles.
 */
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class ScenesCtrl : MonoBehaviour
{
    public bool m_IsTest;
    public GameObject m_ScenesVecObj;
    public GameRandomNpc m_RandomNpcObj;
    GameObject RoleBodyObj;
    MainPlayerCtrl MainPlayerCtrlObj;
    GameObject ScenesObj;
    ChapterProgressManager DataScenesInfoObj;
    PoolCtrl PoolCtrlObj;
    GameObject arrow;
    /// <summary>
    /// Live tiles keyed by Counter at creation, so ascending keys run from oldest (lowest on the
    /// road) to newest.
    /// </summary>
    private Dictionary<int, SceneNodeCtrl> InfiniteRoadLands = new Dictionary<int, SceneNodeCtrl>();

    /// <summary>
    /// Key of the oldest live tile; RebuildLink3 removes this key and then advances it by one.
    /// </summary>
    int FirstKey = 0;
    /// <summary>
    /// Last key handed out. TestS raises it before each tile is added, so the first tile of a build
    /// gets key 1, not 0.
    /// </summary>
    int Counter = 0;
    /// <summary>
    /// Running NPC count passed through each tile's SetNpcNode, so numbering carries on across
    /// tiles.
    /// </summary>
    int NPCCounter = 0;
    Vector3 MovingDirR;
    Vector3 MovingDirVect;
    /// <summary>
    /// Distance between tile centres. MovingDirR is a unit vector, so MovingDirVect is 30 units
    /// long.
    /// </summary>
    float MovingDirRf;
    /// <summary>
    /// Holds the position of the most recently created tile, so each new tile is placed one
    /// MovingDirVect beyond it.
    /// </summary>
    Vector3 F_FirstLand;

    public List<string> ScenesName = new List<string>();
    public Vector3 FocusPosition { get; set; }
    public int CurrentLandId { get; set; }
    int ScenesNameRunner = 0;
    /// <summary>
    /// Last difficulty level seen by RandomIdBeforeCaculate. It resets to 0 on each rebuild.
    /// </summary>
    int OldRandomCount = 0;

    public GameLandCtrl GetNowLandObj()
    {
        // Throws if CurrentLandId is not a live key, such as right after a rebuild sets it to 0
        // and before FindLandByPos has matched a tile.
        var land = InfiniteRoadLands[CurrentLandId].SpawnTransform.GetComponent<GameLandCtrl>();
        return land;
    }

    /// <summary>
    /// 初始化地图资源并创建
    /// </summary>
    /// <param name="nowPlayerObj">PlayerObj的赋值</param>
    public void ScenesInit(GameObject nowPlayerObj)
    {
        DataScenesInfoObj = ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>();
        PoolCtrlObj = ManagerBase<PoolCtrl>.Instance();

        // A -26° z rotation makes the object's up vector about (0.438, 0.899, 0). Times 30, this
        // gives a step of roughly (13.15, 26.96, 0) per tile.
        m_ScenesVecObj.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -26));
        MovingDirR = m_ScenesVecObj.transform.up;
        MovingDirRf = 30;
        MovingDirVect = MovingDirR * MovingDirRf;
        ScenesObj = gameObject;
        MainPlayerCtrlObj = nowPlayerObj.GetComponent<MainPlayerCtrl>();
        RoleBodyObj = nowPlayerObj;
        ManagerBase<GameManager>.Instance().GetComponent<HttpTools>().GetBulletScreen(DataScenesInfoObj.CurrentChapter);
        m_RandomNpcObj.NpcListInit(DataScenesInfoObj.CurrentStage);
        // Needs DataScenesInfoObj, PoolCtrlObj, MovingDirVect and RoleBodyObj, which are all set
        // above.
        FindByCurObj(null);
    }

    public void GotoHeaven()
    {
        var player = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>();
        // Stores the last tile's position, dropping z, so BackGround can rebuild the same stretch
        // of road.
        player.ScreenOffset = (Vector2)F_FirstLand;
        // The Speed field holds the stage id to return to.
        player.Speed = DataScenesInfoObj.CurrentStage;
        SetCurrentStage(3100001);
        m_RandomNpcObj.OnGoToHeaven();
        var LandIds = new List<int>();
        // Ids are gathered before FindByCurObj destroys the tiles. Sorting the keys lists them
        // oldest first, in the order BackGround recreates them.
        var landKeys = new List<int>(InfiniteRoadLands.Keys);
        landKeys.Sort();
        foreach (var key in landKeys)
        {
            LandIds.Add(InfiniteRoadLands[key].m_ScenesLandObj.LandId);
        }
        player.Thresholds = LandIds;
        FindByCurObj(null);
    }

    public void BackGround()
    {
        var player = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>();
        // F_FirstLand must be restored before FindByCurObj, because the rebuild counts back from
        // it.
        F_FirstLand = (Vector3)player.ScreenOffset;
        RoleBodyObj.transform.position = player.SpawnPosition;
        SetCurrentStage(player.Speed);
        m_RandomNpcObj.OnGoToLand();
        var LandIds = player.Thresholds;
        // Thresholds needs at least four ids, because indices 0 to 3 are read.
        FindByCurObj(LandIds);
        RoleBornPosition();
    }

    public void CreatTopXian()
    {
        Vector3 nullV3 = MainPlayerCtrlObj.MoveCtrl.TargetOffset;
        int num = ManagerBase<DataManager>.Instance().GetModule<PlayerController>().GetChapterDistanceCurrent();
        if (num != 0)
        {
            // Places the marker TargetOffset times the chapter distance away from the player. A
            // distance of 0 creates no marker.
            Vector3 currentPos = MainPlayerCtrlObj.gameObject.transform.position + nullV3 * num;
            // The marker is parented here with its world position kept. DestroyAllLands removes it
            // on the next rebuild.
            arrow = Instantiate(ManagerBase<ResManager>.Instance().LoadRes<GameObject>("GamePrefab/RolePrefab/topXian"), this.transform, true);
            arrow.transform.position = currentPos;
        }
    }

    public void OnRevival()
    {
        foreach (var item in InfiniteRoadLands)
        {
            item.Value.GetComponent<SceneNodeCtrl>().m_LandCtrl.ReductionObj();
        }
    }

    public List<GameObject> GetAllNpcObj()
    {
        var npcList = new List<GameObject>();
        foreach (var item in InfiniteRoadLands)
        {
            for (int i = 0; i < item.Value.m_ScenesLandObj.NpcObjects.Count; i++)
            {
                GameObject npc = item.Value.m_ScenesLandObj.NpcObjects[i];
                // Unity's null check also drops NPC objects that were destroyed but are still
                // listed.
                if (npc != null)
                {
                    npcList.Add(npc);
                }
            }
        }
        return npcList;
    }

    public List<GameObject> GetAllGoldObj()
    {
        var goldList = new List<GameObject>();
        foreach (var item in InfiniteRoadLands)
        {
            for (int i = 0; i < item.Value.m_ScenesLandObj.GoldObjects.Count; i++)
            {
                GameObject gold = item.Value.m_ScenesLandObj.GoldObjects[i];
                // Only active gold objects are returned.
                if (gold.activeSelf)
                {
                    goldList.Add(gold);
                }
            }
        }
        return goldList;
    }

    public GameLandCtrl GetPosInLand(Vector3 opposPos)
    {
        return FindLandByPos(opposPos, false);
    }

    public void SetRoleBorders(GameObject roleBody)
    {
        // The loop stops after its first pass, so only the first entry the dictionary yields gets
        // DetectionLong.
        foreach (var land in InfiniteRoadLands)
        {
            var value = GeometryMath.Magnitude(land.Value.NodeObject.transform.position - roleBody.transform.position);
            land.Value.DetectionLong(roleBody);
            break;
        }
    }

    void Update()
    {
        // Only advances the road while the time state is gameStart and the pool holds scene tiles.
        if (InfiniteRoadLands != null && InfiniteRoadLands.Count != 0 && ManagerBase<TimeMgr>.Instance().State == GameStateEvent.gameStart && PoolCtrlObj.IsHavePoolScenes())
        {
            // At most one tile is recycled per frame.
            RebuildLink3();
            RoleBornPosition();
        }
    }

    void FindByCurObj(List<int> delEnd = null)
    {
        // Plays the BGM for the stage that is current now, so callers must set the stage first.
        SceneType_0();
        DestroyAllLands();
        // Starts a fresh dictionary and zeroes the counters, so a rebuild never mixes keys with
        // the previous road.
        InfiniteRoadLands = new Dictionary<int, SceneNodeCtrl>();
        FirstKey = 0;
        CurrentLandId = 0;
        Counter = 0;
        OldRandomCount = 0;
        print("创建地图");

        if (delEnd != null)
        {
            // Rebuild from saved ids, with P the saved last position: tiles go at P-3V, P-2V, P-V
            // and P, matching the four saved tiles.
            CreateInfiniteRoadLand(F_FirstLand - MovingDirVect * 3, delEnd[0]);
            CreateInfiniteRoadLand(F_FirstLand + MovingDirVect, delEnd[1]);
            CreateInfiniteRoadLand(F_FirstLand + MovingDirVect, delEnd[2]);
            CreateInfiniteRoadLand(F_FirstLand + MovingDirVect, delEnd[3]);
        }
        else
        {
            RoleBodyObj.transform.position = Vector3.zero;
            // New build: each call reads F_FirstLand after the previous call has moved it, so
            // tiles land at -V, 0, V and 2V, keys 1 to 4, with the player at 0 on the second tile.
            F_FirstLand = Vector3.zero - MovingDirVect;
            CreateLandStart((Vector2)F_FirstLand);
            CreateLandStart((Vector2)(F_FirstLand + MovingDirVect));
            CreateLandStart((Vector2)(F_FirstLand + MovingDirVect));
            CreateLandStart((Vector2)(F_FirstLand + MovingDirVect));
        }

        ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().BonusRate = 0f;
    }

    //设置背景音乐
    void SceneType_0()
    {
        int bgmId = 2001;
        // Stage ids not listed get the same track as 3100101.
        switch (DataScenesInfoObj.CurrentStage)
        {
            case 3100001:
                bgmId = 2005;
                break;
            case 3100101:
                bgmId = 2002;
                break;
            case 3100102:
                bgmId = 2003;
                break;
            case 3100103:
                bgmId = 2004;
                break;
            default:
                bgmId = 2002;
                break;
        }
        ManagerLocator.VoiceManagerAccess.ShowBGM(bgmId);
    }

    //清理旧关卡
    void DestroyAllLands()
    {
        Destroy(arrow);
        foreach (var item in InfiniteRoadLands)
        {
            item.Value.DestroyMy();
        }
    }

    void SetCurrentStage(int stageId)
    {
        DataScenesInfoObj.CurrentStage = stageId;
    }

    void CreateLandStart(Vector2 vPosition)
    {
        CreateInfiniteRoadLand((Vector3)vPosition, 0);
    }

    //关卡地图生成
    void CreateInfiniteRoadLand(Vector3 vPosition, int levelId = 0)
    {
        int randomLandId = 0;

        // A levelId of 0 means "pick by difficulty". Any other value is used as the tile id
        // directly.
        if (levelId == 0)
        {
            randomLandId = RandomIdBeforeCaculate();
        }
        else
        {
            randomLandId = levelId;
        }
        string landsName = Singleton<GameDataTable>.Instance.LookupTerrainName(randomLandId);
        // Test mode ignores the id's terrain name and cycles through ScenesName, wrapping to 0
        // after the last entry.
        if (m_IsTest)
        {
            landsName = ScenesName[ScenesNameRunner];
            ScenesNameRunner += 1;
            if (ScenesName.Count == ScenesNameRunner)
            {
                ScenesNameRunner = 0;
            }
        }
        else
        {
            landsName = Singleton<GameDataTable>.Instance.LookupTerrainName(randomLandId);
        }

        Transform Rolew = PoolCtrlObj.ShowObj("GamePrefab/ScenesLand/" + landsName);
        Transform blockLand = PoolCtrlObj.ShowObj("GamePrefab/ScenesLand/ColiderObj");

        // Advances Counter before it is read as this tile's key and LandIndex.
        TestS();
        Transform NodeType = PoolCtrlObj.ShowObj("GamePrefab/ScenesLand/SceneMove");
        // The collider and the terrain share one pooled SceneMove node, which is moved, tilted to
        // the road angle and recycled as a unit.
        blockLand.SetParent(NodeType);
        blockLand.localPosition = Vector3.zero;
        Rolew.SetParent(NodeType);
        Rolew.rotation = Quaternion.Euler(new Vector3(0f, 0f, 26));

        GameLandCtrl RolewCtrl = Rolew.GetComponent<GameLandCtrl>();
        RolewCtrl.CurrentLevel = randomLandId;
        RolewCtrl.LandIndex = Counter;
        RolewCtrl.OrderInit(MainPlayerCtrlObj.PlayerCtrlProperty.GetPlayerChildCtrl(), this, DataScenesInfoObj.CurrentStage);

        NodeType.transform.position = vPosition;
        NodeType.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -26));

        var land = NodeType.gameObject.GetComponent<SceneNodeCtrl>();
        // Pooled nodes may already carry a SceneNodeCtrl from earlier use, so one is added only
        // when it is missing.
        if (land == null)
        {
            land = NodeType.gameObject.AddComponent<SceneNodeCtrl>();
        }
        land.Init(1, Rolew, blockLand);
        land.m_LandCtrl = RolewCtrl;
        NodeType.transform.SetParent(ScenesObj.transform);
        NPCCounter = RolewCtrl.SetNpcNode(NPCCounter);
        SceneNodeData myLandObj = new SceneNodeData
        {
            LandId = randomLandId,
            NodeIndex = Counter,
            Land = RolewCtrl,
            NpcObjects = RolewCtrl.NpcObjects,
            GoldObjects = RolewCtrl.GoldObjects,
        };
        land.m_ScenesLandObj = myLandObj;
        InfiniteRoadLands.Add(Counter, land);

        // Later tiles chain from this position.
        F_FirstLand = vPosition;
    }

    void TestS()
    {
        if (FirstKey == 0)
        {
            FirstKey += 1;
        }
        Counter += 1;
    }

    //获取随机地块的id
    int RandomIdBeforeCaculate()
    {
        int CamTiime = DataScenesInfoObj.CurrentStage;
        // Difficulty level for the stage. Level 0 yields only the stage's start tile.
        int slateMixture = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().ResolveLevelIndexFromScale(CamTiime);
        // On a level change the transition tile is used once. If there is none (0), a random tile
        // of the new level is picked instead.
        if (slateMixture != OldRandomCount)
        {
            print("当前难度=" + slateMixture);
            OldRandomCount = slateMixture;
            int OnthReplace = ReplaceToItems(CamTiime, slateMixture);
            if (OnthReplace != 0)
            {
                return OnthReplace;
            }
        }
        var num = BeginEffectId(CamTiime, slateMixture);
        if (num.Count != 0)
        {
            int index = UnityEngine.Random.Range(0, num.Count);
            return num[index];
        }
        // Returns 0 when the level's list is empty, and CreateInfiniteRoadLand then uses 0 as the
        // tile id.
        return 0;
    }

    //难度切换时的过渡地块
    int ReplaceToItems(int stageId, int level)
    {
        StageConfig stageConfig = Singleton<ConfigTable9>.Instance.GetStage(stageId);
        if (level > 0)
        {
            // Levels are 1-based, so level 1 reads InterimList[0].
            return stageConfig.InterimList[level - 1];
        }
        return 0;
    }

    //当前难度可用的地块列表
    List<int> BeginEffectId(int stageId, int level)
    {
        StageConfig stageConfig = Singleton<ConfigTable9>.Instance.GetStage(stageId);
        if (level == 0)
        {
            var SurvOne = new List<int>();
            SurvOne.Add(stageConfig.StartLandId);
            return SurvOne;
        }
        // The level picks a random-terrain entry, whose InterimList is the pool the random tile is
        // drawn from.
        int terrainId = stageConfig.RandomTerrainList[level - 1];
        return Singleton<ConfigTable>.Instance.GetRandomTerrainEntry(terrainId).InterimList;
    }

    void RoleBornPosition()
    {
        FindLandByPos(RoleBodyObj.transform.position, true);
    }

    GameLandCtrl FindLandByPos(Vector3 opposPos, bool isNotify = false)
    {
        SceneNodeData newObj = new SceneNodeData();
        foreach (var item in InfiniteRoadLands)
        {
            newObj = item.Value.m_ScenesLandObj;
            // A radius of half the 30-unit spacing, with a strict check, means at most one tile
            // centre can match a given point.
            if (GeometryMath.Magnitude(item.Value.NodeObject.transform.position - opposPos) < MovingDirRf / 2)
            {
                if (isNotify)
                {
                    SetNowLandObjTrue(item.Key, item.Value.m_LandCtrl);
                }
                return item.Value.m_LandCtrl;
            }
        }
        // With no match, this returns the land of the last entry enumerated, or null when there
        // are no tiles.
        return newObj.Land;
    }

    void SetNowLandObjTrue(int landKey, GameLandCtrl landCtrl)
    {
        // Acting only on a change means the transition message is sent once per entry into a tile,
        // not every frame.
        if (CurrentLandId != landKey)
        {
            CurrentLandId = landKey;
            if (landCtrl.m_IsTransition)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Land_IsTransition, landCtrl);
            }
        }
    }

    void RebuildLink3()
    {
        // Since the second condition means the player is more than 2·V.y (about 53.9) above the
        // oldest tile, that tile is recycled. For example, a tile at y≈-26.96 goes once the player
        // passes y≈26.96, keeping four tiles live.
        if (RoleBodyObj.transform.position.y > InfiniteRoadLands[FirstKey].NodeObject.transform.position.y && (InfiniteRoadLands[FirstKey].NodeObject.transform.position.y - RoleBodyObj.transform.position.y) / 2 < -MovingDirVect.y)
        {
            InfiniteRoadLands[FirstKey].DestroyMy();
            InfiniteRoadLands.Remove(FirstKey);
            FirstKey += 1;
            CreateLandStart((Vector2)(F_FirstLand + MovingDirVect));
        }
    }

    /// <summary>
    /// The record kept for each tile. LandId is what GotoHeaven saves so BackGround can recreate
    /// the same terrain.
    /// </summary>
    public class SceneNodeData
    {
        public int LandId;
        public int NodeIndex;
        public GameLandCtrl Land;
        public List<GameObject> NpcObjects;
        public List<GameObject> GoldObjects;
    }
}
