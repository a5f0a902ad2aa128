/*
 * Drives the player character through a run. It wires event-bus messages to handlers that start
 * and stop movement, swap in a scene NPC picked up by the jump ring, fly up to a cloud stage and
 * back, and handle death with revival or game over. MainPlayerInit must run first because it
 * caches the controller components that the other methods use; MainPlayerAgain then resets
 * position, colors, skin and colliders for a new attempt. Run state lives in the shared BattleUnit
 * module rather than on this object, and that module also holds the ground-stage values saved
 * while the player is in the cloud stage. Many steps chain through MoveTarget callbacks and short
 * coroutines, so each phase ends by calling the next one.
 */
using MineNix;
using UnityEngine;
using System.Collections;

public class MainPlayerCtrl : MonoBehaviour
{
  public ChangeBackColor m_BlackSprite;  //黑色背景
  public GameObject m_AbyssSprite;  //底部
  public GameObject m_MovePlayerObj;  //移动的挂点
  private ScenesCtrl m_Scenes;  //场景公用数据
  public GameObject m_FollowCamera;  //跟随相机
  public GameObject m_Player;  //主角
  public GameObject m_Role;  //跟随角色
  public GameObject m_MoveCtrlObj;  //主角移动组件
  public GameObject m_JumpRing;  //跳跃碰撞器
  public PlayerColider m_PlayerColider;  //主角碰撞器

  public GameObject m_LandColider;  //地面碰撞器

  private SkillCtrl m_SkillCtrl;          //技能组件
  private PlayerCtrl m_PlayerCtrl;        //主类组件
  private PlayerChildCtrl m_PlayerChildCtrl;  //子类组件
  private PlayerMoveCtrl m_PlayerMoveCtrl;    //移动组件
  private BattleUnit m_CommonDataModule;      //公共数据
  private ChapterProgressManager m_ChapterProgress;   //章节进度
  private GameObject m_ReadyRole;       //预备选择的角色
  /// <summary>
  /// Set from the start of a swap in Msg_MaybeDide until OnAddNpcEnd; while it is true, further
  /// Event_Game_Lock messages are ignored.
  /// </summary>
  private bool m_AddNpcSuccess;         //正在换人中
  /// <summary>
  /// Cleared when a swap starts and set again in OnAddNpcEnd and MainPlayerAgain, so a second swap
  /// cannot begin before the first one finishes.
  /// </summary>
  private bool m_ReadyRoleState;        //准备检测角色替换的条件，防止极端情况下出现不完整角色替换和操作
  /// <summary>
  /// Counts finished MoveTarget callbacks. A swap moves two objects, so OnAddNpc acts only on the
  /// second callback, and OnAddNpcEnd resets the count to 0.
  /// </summary>
  private int m_NpcEffectShowCount;     //换人移动完成计数

  //主角--------------------------------------------------------------------
  //初始化监听
  private void OnEnable()
  {
    // Each Register here has a matching Remove in OnDisable with the same event id and handler;
    // keep the pairs in step when adding a message.
    ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_Lock, Msg_MaybeDide);
    ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_JumpTop, Msg_ContinueGameColider);
    ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_Death, Msg_PlayerDie);
    ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_WaitDeath, Msg_BeginDead);
    ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_Landing, Msg_CloudISGround);
    ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_ChangeRole, OnChangeRole);
    ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Ad_Revival, Msg_GameOver);
    ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Ad_RewardFailure, Msg_GameOver);
  }

  //移除监听
  private void OnDisable()
  {
    ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_Lock, Msg_MaybeDide);
    ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_JumpTop, Msg_ContinueGameColider);
    ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_Death, Msg_PlayerDie);
    ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_WaitDeath, Msg_BeginDead);
    ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_Landing, Msg_CloudISGround);
    ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_ChangeRole, OnChangeRole);
    ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Ad_Revival, Msg_GameOver);
    ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Ad_RewardFailure, Msg_GameOver);
  }

  //持续移动开始
  public void OnRoleStartGame()
  {
    m_PlayerMoveCtrl.OnStartRun();
  }

  //清除跟随位置
  public void StopPlayerMove()
  {
    m_PlayerMoveCtrl.OnStop();
  }

  //主角初始化
  public void MainPlayerInit(ScenesCtrl scenesCtrl)
  {
    m_Scenes = scenesCtrl;
    // These lookups fill fields that most other methods dereference, so this must run before
    // OnRoleStartGame, MainPlayerAgain or any handled message.
    m_ChapterProgress = ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>(); //章节进度
    m_PlayerCtrl = m_Player.GetComponent<PlayerCtrl>();   //主类组件
    m_PlayerChildCtrl = m_Role.GetComponent<PlayerChildCtrl>();    //子类组件
    m_PlayerMoveCtrl = m_MoveCtrlObj.GetComponent<PlayerMoveCtrl>();  //移动组件
    m_SkillCtrl = m_Player.GetComponent<SkillCtrl>();   //技能组件
    m_CommonDataModule = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>();       //公共数据
    m_PlayerCtrl.PlayerInit();
  }

  //主角重生使用
  public void MainPlayerRevival()
  {
    PlacedObject behavior = new PlacedObject();
    int id = ManagerBase<DataManager>.Instance().GetModule<FriendsSystem>().CurrentSkinId;
    behavior.Id = id;
    // m_RelyId takes the current skin id. OnPlayerDownToLand then moves the player and finishes in
    // OnRevivalFinish.
    m_RelyId = id;
    OnPlayerDownToLand();
  }

  //再来一次玩法
  public void MainPlayerAgain()
  {
    transform.position = Vector3.zero;
    m_MovePlayerObj.transform.localPosition = Vector3.zero;

    //初始放置到地面上，此时还不能开始移动
    m_RelyId = ManagerBase<DataManager>.Instance().GetModule<FriendsSystem>().CurrentSkinId;
    // PlayerState writes go to BattleUnit.Controller, so other readers of that module see the run
    // state set here.
    PlayerState = PlayerState.run;
    OnMainPlayerAgainInit();
    // PlayerAgain and OnEquipAbilityInit both read the id, so m_RelyId must be assigned above
    // first.
    m_PlayerCtrl.PlayerAgain(m_RelyId);
    m_PlayerCtrl.OnEquipAbilityInit(m_RelyId);
    m_PlayerMoveCtrl.OnStartMove(gameObject);
    // RingInit receives m_Scenes, which only MainPlayerInit sets.
    m_JumpRing.GetComponent<JumpRingColider>().RingInit(m_Scenes, this);
    m_JumpRing.SetActive(false);
    m_FollowCamera.GetComponent<FollowCamera>().FollowCameraInit();
    // Re-arms the swap guard so a locked landing in the new attempt can start a swap.
    m_ReadyRoleState = true;
    m_PlayerColider.GetComponent<PlayerColider>().AgainInit();
  }

  //变换背景与辙印的色彩
  void ChangeBackAndAbyssColor(Color backColor, Color abyssColor)
  {
    m_BlackSprite.SetBackColor(backColor);
    m_AbyssSprite.GetComponent<ChangeAbyssColor>().SetAbyssColor(abyssColor);
  }

  //玩家再来一次初始化
  private void OnMainPlayerAgainInit()
  {
    m_BlackSprite.InitColor(this);
    m_AbyssSprite.GetComponent<ChangeAbyssColor>().InitColor(this);
  }

  //撞击死亡
  private void Msg_PlayerDie(object data)
  {
    // A player who is already dead ignores further death messages. OnFlyHeaven1 sets Stamina to 3,
    // so a hit while in the cloud stage sends the player back to the ground through BeginDead2
    // instead of dying.
    if (PlayerState != PlayerState.dead)
    {
      if (m_CommonDataModule.Stamina == 3)
      {
        BeginDead2();
        return;
      }
      OnBeginDead();
    }
  }

  public PlayerMoveCtrl MoveCtrl
  {
    get
    {
      return m_PlayerMoveCtrl;
    }
  }

  public PlayerChildCtrl RoleCtrl
  {
    get
    {
      return m_PlayerChildCtrl;
    }
    set
    {
      m_PlayerChildCtrl = value;
    }
  }

  public PlayerCtrl PlayerCtrlProperty
  {
    get
    {
      return m_PlayerCtrl;
    }
    set
    {
      m_PlayerCtrl = value;
    }
  }

  /// <summary>
  /// The value is stored in the BattleUnit module, not on this component; GetPlayerState reads the
  /// same value.
  /// </summary>
  public PlayerState PlayerState
  {
    get
    {
      return ManagerLocator.DataStore.GetModule<BattleUnit>().Controller;
    }
    set
    {
      ManagerLocator.DataStore.GetModule<BattleUnit>().Controller = value;
    }
  }

  public int PlayerId
  {
    get
    {
      return m_RelyId;
    }
    set
    {
      m_RelyId = value;
    }
  }

  /// <summary>
  /// Waits delayTime seconds of scaled game time, then invokes the callback if one was given; used
  /// to space out the cloud-stage steps.
  /// </summary>
  private System.Collections.IEnumerator delayNotify(float delayTime, System.Action callback = null)
  {
    yield return new UnityEngine.WaitForSeconds(delayTime);
    callback?.Invoke();
  }

  public void OnChangeRole(object data)
  {
    // data must be a non-null PlacedObject. The new id goes to clothing and child state, then the
    // collider is told that the current contact has ended.
    PlacedObject data2 = (PlacedObject)data;
    m_RelyId = data2.Id;
    m_PlayerCtrl.PlayerChangeClothId(m_RelyId);
    m_PlayerChildCtrl.m_StateCtrl.StartState(m_RelyId);
    m_PlayerColider.OnNowColliderLeave();
  }

  private void Msg_BeginDead(object data)
  {
    // Stops movement and puts the follower into its wait-dead state without changing PlayerState;
    // OnBeginDead reuses this before its own death logic.
    m_PlayerMoveCtrl.OnStop();
    m_PlayerChildCtrl.OnWaitDead();
    Debug.Log("等待死亡");
  }

  //游戏结束
  private void Msg_GameOver(object data)
  {
    // Both the revival ad event and the reward-failure event land here, so either outcome ends the
    // game by forwarding Event_Game_GameOver.
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_GameOver);
  }

  //没锁，直接掉入地面
  private void OnPlayerDownToLand()
  {
    // The land collider stays off during the reverse move, and OnRevivalFinish turns it back on.
    // GetSafeDis measures from the current position on the current land object.
    m_LandColider.SetActive(false);
    float disNum = m_Scenes.GetNowLandObj().GetSafeDis(transform.position);
    System.Action action = OnRevivalFinish;
    m_PlayerMoveCtrl.OnStartReverseMove(disNum, action);
  }

  //角色可能要死亡
  private void Msg_MaybeDide(object data)
  {
    // Lock messages that arrive during a swap are dropped, so the two moves and their counter are
    // not restarted.
    if (m_AddNpcSuccess)
    {
      Debug.Log("等待换人完成");
      return;
    }
    // A swap is considered only after the jump peak (topAfter) and while the run is not stopped.
    if (PlayerState == PlayerState.topAfter && m_CommonDataModule.State != RunState.stop)
    {
      m_ReadyRole = m_JumpRing.GetComponent<JumpRingColider>().GetTargeRole();//替换角色
      if (m_ReadyRole != null)
      {
        if (m_ReadyRoleState == true)
        {
          m_ReadyRoleState = false;
          m_LandColider.SetActive(false);
          // Two moves run at once: the player root heads toward the NPC's m_ItemDeep point and the
          // follower toward the ring point. Both call OnAddNpc, so the swap completes only after
          // both return. TimeMgr movement stays paused until then.
          Vector3 movePos = m_ReadyRole.GetComponent<ScenesNpcNode>().m_ItemDeep.transform.position;//角色目的地
          Vector3 ringMovePos = new Vector3(0, 1f, 0);//跳跃环目的地
          m_AddNpcSuccess = true;
          PlayerState = PlayerState.goToNpc;
          m_PlayerChildCtrl.MoveTarget(ringMovePos, 0.3f, 0.1f, OnAddNpc);
          m_PlayerMoveCtrl.MoveTarget(movePos, 0.3f, 0.1f, OnAddNpc);
          float time = 0.1f;
          m_PlayerChildCtrl.SetOtherStackTriAni("jumpDown", time);
          ManagerBase<TimeMgr>.Instance().OnMoveStop();
        }
      }
      else
      {
        // With no NPC under the ring, the follower is brought back to its origin and plays the
        // drop animation; no swap state changes.
        if (m_PlayerChildCtrl.State == PlayerState.topAfter)
        {
          m_PlayerChildCtrl.MoveTarget(Vector3.zero, 0.4f, 0.1f, null);
          float time = 0.1f;
          m_PlayerChildCtrl.SetOtherStackTriAni("jumpDown", time);
        }
      }

      // Within this branch the ring is turned off after every check, whether or not a swap began.
      m_JumpRing.SetActive(false);
    }
  }

  //跳跃环检测无效或者有锁角色点击死亡
  void OnBeginDead()
  {
    // Set to dead first so that later death messages are ignored by Msg_PlayerDie.
    PlayerState = PlayerState.dead;
    Msg_BeginDead(null);
    m_PlayerCtrl.Skill.OnRoleDead();
    m_PlayerChildCtrl.OnDead();
    CounterHolder behavior = new CounterHolder();
    // The achievement event and the task event both carry the current chapter stage.
    behavior.Amount = m_ChapterProgress.CurrentStage;
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_RoleDead, behavior);
    ProbeState behavior2 = new ProbeState();
    behavior2.Id = m_ChapterProgress.CurrentStage;
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Task_Dead, behavior2);
    // If IsActive is false, the revival panel is shown. Otherwise, with a freeReviva ability of 0,
    // the revival ad event is sent when GameManager is enabled (this class routes that event to
    // Msg_GameOver), or else a reward ad is requested. Any nonzero freeReviva value ends the game
    // at once.
    if (!m_CommonDataModule.IsActive)
    {
      ManagerBase<UIManager>.Instance().ShowUI(PanelType.RevivalPanel, null);
    }
    else
    {
      if (ManagerLocator.AbilityModule.GetAbilityOrDefault0(BoostType.freeReviva) == 0f)
      {
        if (ManagerBase<GameManager>.Instance().Enabled)
        {
          ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_Revival, null);
        }
        else
        {
          string videoType = "YOUR_REVIVAL_AD_SLOT_ID";
          bool isShow;
          ManagerBase<AdMgr>.Instance().ShowReward(videoType, out isShow);
        }
      }
      else
      {
        Msg_GameOver(null);
      }
    }
  }

  //玩家重生恢复动作
  private void OnRevivalFinish()
  {
    // Restores run state and the land collider turned off in OnPlayerDownToLand, rebuilds the
    // player for m_RelyId, resumes movement through LandFinish and fires skill id 4000000.
    PlayerState = PlayerState.run;
    m_LandColider.SetActive(true);
    m_PlayerCtrl.PlayerAgain(m_RelyId);
    LandFinish();
    m_PlayerChildCtrl.OnRevival();
    m_PlayerCtrl.Skill.OnFreedSkill(4000000, EventCategory.ordinary); //增加技能
  }

  //上天死亡了
  void BeginDead2()
  {
    // Return path from the cloud stage: shows the loading panel, stops, and after 0.1 s restores
    // the ground stage in OnCloudListSucceed.
    Debug.Log("回到地面");
    ManagerBase<UIManager>.Instance().ShowUI(PanelType.CloudLoadPanel, null);

    m_PlayerMoveCtrl.OnStop();
    StartCoroutine(delayNotify(0.1f, () => OnCloudListSucceed()));
  }

  //角色成功到云端
  void OnFlyHeaven1()
  {
    Debug.Log("上天成功");
    ManagerBase<UIManager>.Instance().ShowUI(PanelType.CloudLoadPanel, null);
    // Stamina 3 marks the cloud stage for Msg_PlayerDie. The ground run's values are parked in
    // spare BattleUnit fields for OnCloudListSucceed to restore. Scale goes into Defense as an
    // int, so 12.7 comes back as 12, and MaxScale is copied into Attack before it is overwritten
    // with the current distance.
    m_CommonDataModule.Stamina = 3;
    m_CommonDataModule.Defense = (int)m_CommonDataModule.Scale;
    m_CommonDataModule.Scale = 0f;
    m_CommonDataModule.Attack = (int)m_CommonDataModule.MaxScale;
    Debug.Log("上天距离=" + m_CommonDataModule.Defense);
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_GotoHeaven, false);
    // TargetPosition keeps the ground Position, and SpawnPosition keeps the world position where
    // the player left; the landing point is later chosen from it.
    m_CommonDataModule.TargetPosition = m_CommonDataModule.Position;
    m_CommonDataModule.SpawnPosition = transform.position;
    m_CommonDataModule.Position = Vector3.zero;
    transform.position = m_CommonDataModule.Position;
    m_CommonDataModule.BaseColor = m_BlackSprite.GetComponent<ChangeBackColor>().GetBackColor();
    m_CommonDataModule.HighlightColor = m_AbyssSprite.GetComponent<ChangeAbyssColor>().GetAbyssColor();
    m_CommonDataModule.MaxScale = m_PlayerMoveCtrl.GetNowDis();
    m_Scenes.GotoHeaven();
    // After one second the cloud stage is reported as loaded and movement resumes in OnFlyHeaven2.
    StartCoroutine(delayNotify(1f, () => OnFlyHeaven2()));
  }

  //云端加载完成
  private void OnFlyHeaven2()
  {
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_LoadFinish);
    LandFinish();
    // Resets the background and abyss colors through their InitColor, as at the start of an
    // attempt.
    OnMainPlayerAgainInit();
  }

  //角色成功到地面
  void OnFlyLow1()
  {
    // Last step of the return: Event_Game_GotoHeaven is sent with true here, against false on the
    // way up, then movement resumes in the run state.
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_GotoHeaven, true);
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_LoadFinish);
    LandFinish();
    PlayerState = PlayerState.run;
  }

  //当前的拥有id
  private int m_RelyId = 2000101;

  /// <summary>
  /// Event_Game_JumpTop turns the jump ring on and Event_Game_Landing turns it off, so the ring can
  /// report a target only between the jump peak and landing.
  /// </summary>
  private void Msg_ContinueGameColider(object data)//继续游戏
  {
    m_JumpRing.SetActive(true);
  }

  private void Msg_CloudISGround(object data)
  {
    m_JumpRing.SetActive(false);
  }

  private void LandFinish()
  {
    // Shared end of landings, swaps and revivals: the follower's land event runs first, then the
    // move controller resumes.
    m_PlayerChildCtrl.LandEvent();
    m_PlayerMoveCtrl.OnMove();
  }

  //--------------------------------------------------------------------
  public void AddNpcSuccesses(GameObject data)
  {
    // Called with the NPC once both swap moves finish. The player is teleported to the NPC, and
    // the sound plus the battle, achievement and task events are sent with the NPC id. The NPC
    // then leaves the scene and joins the follower, and OnAddNpcEnd decides what follows.
    GameObject npc1 = data;
    int npc1Id = npc1.GetComponent<ScenesNpcNode>().m_NpcId;
    Debug.Log("选定角色=" + npc1Id);
    SetRolePos(npc1.transform.position);

    ManagerLocator.VoiceManagerAccess.ShowShort(1002);

    TypedObjectPair behavior = new TypedObjectPair(AchievementKind.jumpRole, npc1Id);
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, behavior);
    RoleFilter behavior2 = new RoleFilter();
    behavior2.FirstKey = npc1Id;
    behavior2.SecondKey = m_ChapterProgress.CurrentStage;
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_JumpRole, behavior2);
    ExtendedRecord behavior3 = new ExtendedRecord();
    behavior3.Value = npc1Id;
    behavior3.Id = m_ChapterProgress.CurrentStage;
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Task_JumpRole, behavior3);
    npc1.GetComponent<ScenesNpcNode>().RemoveNpc();
    m_PlayerChildCtrl.AddNpc(npc1Id);
    m_CommonDataModule.RecordCountChecked(npc1Id);
    m_PlayerChildCtrl.ShowAddRoleEffect();
    m_PlayerCtrl.Skill.OnFreedSkill(1000, EventCategory.ordinary); //增加技能
    OnAddNpcEnd(npc1Id);
  }

  //角色与跳跃环移动完成
  private void OnAddNpc()
  {
    // Example: the first of the two MoveTarget callbacks raises the count to 1 and returns; the
    // second raises it to 2 and proceeds. If the chosen NPC is gone or dead by then, the swap ends
    // with id 0, which only lands the player.
    m_NpcEffectShowCount++;
    if (m_NpcEffectShowCount < 2)
    {
      return;
    }
    ManagerBase<TimeMgr>.Instance().OnMoveStart();
    if (m_ReadyRole == null || m_ReadyRole.GetComponent<ScenesNpcNode>().State == LifeState.Dead)
    {
      OnAddNpcEnd(0);
      return;
    }

    AddNpcSuccesses(m_ReadyRole);
  }

  //换人结束
  private void OnAddNpcEnd(int npcId)
  {
    m_ReadyRoleState = true;
    m_AddNpcSuccess = false;
    m_NpcEffectShowCount = 0;
    m_LandColider.SetActive(true);
    // NPC id 2000100 starts the flight to the cloud stage instead of a normal landing; every other
    // id, including 0, lands.
    if (npcId == 2000100)
    {
      OnRoleChangeUp1();
      return;
    }

    LandFinish();
  }

  //角色向上飞往云端
  void OnRoleChangeUp1()
  {
    // Movement stops and the follower rises to y 40; OnFlyHeaven1 runs on arrival.
    m_PlayerMoveCtrl.OnStop();
    m_PlayerChildCtrl.State = PlayerState.jump;
    Vector3 endPos = new Vector3(0, 40, 0);
    m_PlayerChildCtrl.SetJumpAnimator(true);
    m_PlayerChildCtrl.MoveTarget(endPos, 1f, 1f, OnFlyHeaven1);
  }

  //传送
  public void SetRolePos(Vector3 moveVec)
  {
    // Moves the root to the point and zeroes the moving child's local offset, so the player sits
    // exactly at that point.
    gameObject.transform.position = moveVec;
    m_MovePlayerObj.transform.localPosition = Vector3.zero;
  }

  //获取角色状态
  public PlayerState GetPlayerState()
  {
    return ManagerLocator.DataStore.GetModule<BattleUnit>().Controller;
  }

  //记录奔跑位置
  public void StopMoveCtrl()
  {
    m_PlayerMoveCtrl.OnStartRun();
  }

  //记录飞行位置
  public void NotifyMoveCtrl()
  {
    m_PlayerMoveCtrl.OnOriginDis();
  }

  //云端列表成功
  private void OnCloudListSucceed()
  {
    // Runs 0.1 s after BeginDead2. Stamina 4 replaces the cloud-stage value 3, so later hits are
    // normal deaths again. Scale, Position, MaxScale and the two colors are taken back from the
    // fields filled in OnFlyHeaven1.
    gameObject.transform.position = new Vector3(-50, 0, 0);
    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_HeavenlyTrigger, false);
    m_CommonDataModule.Stamina = 4;
    m_CommonDataModule.Scale = m_CommonDataModule.Defense;
    m_CommonDataModule.Position = m_CommonDataModule.TargetPosition;
    m_CommonDataModule.MaxScale = m_CommonDataModule.Attack;
    ChangeBackAndAbyssColor(m_CommonDataModule.BaseColor, m_CommonDataModule.HighlightColor);
    m_Scenes.BackGround();
    m_PlayerChildCtrl.OnRevival();
    // The landing point is the safe position on the land piece found for SpawnPosition, the place
    // where the player left the ground.
    Vector3 mylandPos = m_Scenes.GetPosInLand(m_CommonDataModule.SpawnPosition).GetSafePos();
    gameObject.transform.position = mylandPos;
    m_PlayerMoveCtrl.OnOriginDis();
    m_PlayerCtrl.Skill.OnFreedSkill(4000000, EventCategory.ordinary); //增加技能
    Debug.Log("落地坐标============" + mylandPos);
    // Two seconds later OnFlyLow1 reports the load as finished and resumes the run.
    StartCoroutine(delayNotify(2f, () => OnFlyLow1()));
  }
}
