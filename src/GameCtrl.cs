/*
 * Runs one game session in a Unity scene. On Start it pre-creates pooled terrain and effect
 * objects for the current stage, links the player controller to the scene controller, and starts a
 * run. After that the session is driven by events: while the object is enabled it listens for
 * revival, run start, replay and game over, and each handler passes the work to the player
 * controller, the scene controller, data modules or the UI. StartGame resets the run data and sets
 * up the player and scene again, and both the first start and every replay use it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameCtrl : MonoBehaviour
{
    //初始化
    public GameObject m_ScenesObj;//场景控制器
    public GameObject m_MainPlayer;//玩家控制器

    /// <summary>
    /// Both are filled in Start, and every event handler reads them, so the handlers rely on Start
    /// having run.
    /// </summary>
    MainPlayerCtrl mainPlayerCtrl;//玩家控制器脚本
    ScenesCtrl scenesCtrl;//场景控制器脚本

    private void Start()
    {
        // The pool is filled before the controllers are looked up and before StartGame, so the
        // stage's prefab instances already exist when the first run sets up the scene.
        PoolInit();
        scenesCtrl = m_ScenesObj.GetComponent<ScenesCtrl>();
        mainPlayerCtrl = m_MainPlayer.GetComponent<MainPlayerCtrl>();
        MineNix.ManagerBase<TimeMgr>.Instance().OnMoveStart();
        // The player gets the scene controller before StartGame calls MainPlayerAgain and
        // ScenesInit.
        mainPlayerCtrl.MainPlayerInit(scenesCtrl);
        StartGame();
        //引导
        if (!MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<NoviceGuideController>().IsCurrentNoviceDone())
        {
            // The same guide check gates OnGameStartRun, so runs played during the guide use no
            // energy and add no challenge progress.
            MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.OperatingInstructionsPanel, null);
        }
    }
    private void OnEnable()
    {
        // Each Register is paired with a Remove in OnDisable using the same method, so a disabled
        // object stops handling these events.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_Revival, this.OnGameRevival);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_StartGameRun, this.OnGameStartRun);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_AgainGame, this.OnGameAgain);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_GameOver, this.OnGameOver);
    }
    private void OnDisable()
    {
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_Revival, this.OnGameRevival);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_StartGameRun, this.OnGameStartRun);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_AgainGame, this.OnGameAgain);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_GameOver, this.OnGameOver);
    }
    /// <summary>
    /// 派发消息-复活
    /// </summary>
    /// <param name="evKHICPBEJCKD"></param>
    private void OnGameRevival(object evKHICPBEJCKD)
    {
        mainPlayerCtrl.MainPlayerRevival();
        scenesCtrl.OnRevival();
        MineNix.ManagerBase<MineNix.UIManager>.Instance().CloseUI(false);
    }
    //派发消息-游戏开始
    private void OnGameStartRun(object evKHICPBEJCKD)
    {
        mainPlayerCtrl.OnRoleStartGame();
        scenesCtrl.CreatTopXian();
        // Energy is taken and challenge progress is added only after the current guide step is
        // done.
        if (MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<NoviceGuideController>().IsCurrentNoviceDone())
        {
            MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<PlayerController>().ConsumeEnergySmall();
            MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<PlayerRecordService>().AddChallengeProgress();
        }
    }
    //关卡结束-再玩一次
    private void OnGameAgain(object evKHICPBEJCKD)
    {
        StartGame();
        // Unlike the first start in Start, a replay also sends Event_LoadFinish, two seconds after
        // StartGame.
        StartCoroutine(DelayLoadFinish(2f));
    }
    //游戏失败
    private void OnGameOver(object evKHICPBEJCKD)
    {
        // Elapsed time is cleared and task states are updated before the lose panel opens.
        MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>().ClearElapsed();
        MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<TaskScheduler>().UpdateStateTwoTasks();
        MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.LosePanel, null);
    }
    //异步方法定时器
    private System.Collections.IEnumerator DelayLoadFinish(float _time)
    {
        yield return new WaitForSeconds(_time);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_LoadFinish, null);
    }
    //开始游戏
    private void StartGame()
    {
        MineNix.ManagerBase<MineNix.GameManager>.Instance().GCClear();
        MineNix.ManagerBase<MineNix.GameManager>.Instance().GCDisable();
        MineNix.ManagerBase<TimeMgr>.Instance().OnGameStart();
        ManagerLocator.DataStore.GetModule<BattleUnit>().State = RunState.run;
        // Elapsed time is synced after the state is set to run.
        MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>().SyncElapsedTime();
        MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.MainCityPanel, null);
        InitGameState();
    }
    //游戏开始-初始化游戏状态
    private void InitGameState()
    {
        // Every run field goes back to zero or false, so a replay does not carry gold, scale,
        // level or stamina over from the last run.
        BattleUnit gameDataModuel = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>();
        gameDataModuel.Gold = 0;
        gameDataModuel.State = RunState.run;
        gameDataModuel.Scale = 0f;
        gameDataModuel.MaxScale = 0f;
        gameDataModuel.IsActive = false;
        gameDataModuel.Level = 0;
        gameDataModuel.ResetCounters();
        gameDataModuel.Stamina = 0;

        // The player is reset first, and then the scene is set up around the player object.
        mainPlayerCtrl.MainPlayerAgain();
        scenesCtrl.ScenesInit(m_MainPlayer);
    }
    /// <summary>
    /// 预创建
    /// </summary>
    private void PoolInit()
    {
        PoolCtrl poolCtrl = MineNix.ManagerBase<PoolCtrl>.Instance();
        poolCtrl.OnCreatPool();//本方法第一执行
        int stageId = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<ChapterProgressManager>().CurrentStage;
        StageConfig LevelData = Singleton<ConfigTable9>.Instance.GetStage(stageId);
        // Ids are gathered in order: the InterimList of each random terrain entry, then the start
        // land, then the stage's own InterimList. For example, entries [3,4] and [4,5], start 1
        // and interim [7] give [3,4,4,5,1,7]. Duplicates stay, so id 4 is taken from the pool
        // twice.
        List<int> calculateIdList = new List<int>();
        foreach (int id in LevelData.RandomTerrainList)
        {
            var data = Singleton<ConfigTable>.Instance.GetRandomTerrainEntry(id);
            List<int> role = data.InterimList;
            calculateIdList.AddRange(role);
        }
        calculateIdList.Add(LevelData.StartLandId);
        calculateIdList.AddRange(LevelData.InterimList);
        foreach (var i in calculateIdList)
        {
            string name = Singleton<GameDataTable>.Instance.LookupTerrainName(i);
            // Each id is mapped to a name, taken from the pool under GamePrefab/ScenesLand/, and
            // hidden at once, so the instance exists but stays inactive.
            Transform nameTransform = poolCtrl.ShowObj("GamePrefab/ScenesLand/" + name);
            nameTransform.gameObject.SetActive(false);
        }
        // Four effect prefabs are pre-created and hidden the same way.
        Transform RockEffectTransform = poolCtrl.ShowObj("GamePrefab/ResEffect/FitEffect3");
        RockEffectTransform.gameObject.SetActive(false);
        Transform F4Transform = poolCtrl.ShowObj("GamePrefab/ResEffect/FitEffect4");
        F4Transform.gameObject.SetActive(false);
        Transform F5Transform = poolCtrl.ShowObj("GamePrefab/ResEffect/FitEffect5");
        F5Transform.gameObject.SetActive(false);
        Transform dieSorceredR20Transform = poolCtrl.ShowObj("GamePrefab/ResEffect/diejiaEffect");
        dieSorceredR20Transform.gameObject.SetActive(false);
        poolCtrl.CloseAll();//本方法倒数第二行执行 
    }
}
