/*
 * Turns the player's 2D trigger contacts with scene items into gameplay effects. Start builds a
 * table from each item's SubTag to a handler, then registers the enter, stay and exit callbacks on
 * m_PlayerEvent. Contacts are sorted by tag and by a vertical overlap test. A contact that passes
 * is sent through the player's skill component with CollisionAct as the callback, and CollisionAct
 * picks the handler from the item's config row. A "One" item touched without overlap waits in
 * listBoolTrigger until it overlaps during stay or leaves, which reports a miss. The "More" item
 * that currently overlaps is kept as the held item for the public forwarding methods.
 */
using UnityEngine;
using System.Collections.Generic;
using MineNix;
using LitJson;

public class PlayerColider : MonoBehaviour {

    #region 属性
    public MainPlayerCtrl m_MainPlayerCtrl;
    public ScenesCtrl m_SceneCtrl;
    public PlayerChildCtrl m_PlayerChildCtrl;
    public TriggerEvent m_PlayerEvent;
    private PlayerCtrl playerCtrl;
    public PlayerCtrl Player
    {
        get { return playerCtrl; }
    }
    /// <summary>
    /// Maps a scene row's SubTag to its handler and a flag; the flag lets the handler run even when
    /// noWayValide is nonzero.
    /// </summary>
    private Dictionary<string, TriggerCallback> dic = new Dictionary<string, TriggerCallback>();
    private AbilityCtrl playerAbility;
    private ChapterProgressManager configTable;

    /// <summary>
    /// "One"-tagged objects touched without vertical overlap; stay may still hit them, and exit
    /// with one still listed counts as a miss.
    /// </summary>
    private List<object> listBoolTrigger = new List<object>();
    #endregion

    #region Trigger Event


    // Use this for initialization
    void Start () {
        configTable = ManagerLocator.DataStore.GetModule<ChapterProgressManager>();
        playerCtrl = transform.GetComponent<PlayerCtrl>();
        playerAbility = playerCtrl.m_AbilityCtrl;
        //每次进入的时候初始化一次dic
        dic.Clear();
        dic.Add("npc", new TriggerCallback(ThingNpc, false));
        dic.Add("hurt", new TriggerCallback(PlayerHurt, false));
        dic.Add("gold", new TriggerCallback(PlayerGold, false));
        dic.Add("hole", new TriggerCallback(PlayerHole, false));
        dic.Add("skill", new TriggerCallback(PlayerSkill, false));
        dic.Add("box", new TriggerCallback(ThingBox, false));
        dic.Add("driftSand", new TriggerCallback(PlayerdriftSand, false));
        // iceCrushed is the only entry built with the flag true, so CollisionAct runs it whatever
        // noWayValide is.
        dic.Add("iceCrushed", new TriggerCallback(PlayericeCrushed, true));
        dic.Add("track", new TriggerCallback(PlayerTrack, false));

        // Registration comes after the table and playerCtrl are set, so no callback can reach an
        // empty dictionary or a null player.
        m_PlayerEvent.TriggerInit(OnTriggerEnter);
        m_PlayerEvent.TriggerStayInit(OnTriggerStay);
        m_PlayerEvent.TriggerExitInit(OnTriggerExit);
    }

    void OnTriggerExit(object value)
    {
        GameObject colider = (GameObject)value;
        // Still being listed on exit means the object passed without ever overlapping in height,
        // which is reported as a miss to the achievement and task listeners.
        if (listBoolTrigger.Contains(value))
        {
            int sceneId = colider.GetComponent<ScenesItemBase>().m_SceneId;
            // One specific scene id also sends a battle-task message on top of the two general
            // miss messages.
            if(sceneId == 2300102)
            {
                TypedObjectPair missRock = new TypedObjectPair(AchievementKind.missRock, null);
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, missRock);
            }

            IntPair2 achieveMissRockData = new IntPair2();
            achieveMissRockData.FirstValue = sceneId;
            achieveMissRockData.SecondValue = configTable.CurrentStage;
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_MissRock, achieveMissRockData);

            IntCounter taskMissRockData = new IntCounter();
            taskMissRockData.Value = sceneId;
            taskMissRockData.Id = configTable.CurrentStage;
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Task_MissRock, taskMissRockData);
            // Removing it keeps the list limited to objects still in contact.
            listBoolTrigger.Remove(value);
        }

        if (colider.CompareTag("More"))
        {
            SendCollisionLeaveAct(colider);
            // Cleared so the held-item methods stop forwarding to an item the player has left.
            currentTriggSparRock = null;
        }

        if (colider.CompareTag("Anything"))
        {
            SendAnythingLeaveAct(colider);
        }
    }
    private void SendCollisionLeaveAct(object value)
    {
        GameObject colider = (GameObject)value;
        colider.GetComponent<ScenesItemBase>().Leave();
    }
    private void SendAnythingLeaveAct(object value)
    {
        GameObject colider = (GameObject)value;
        colider.GetComponent<ScenesItemBase>().Leave();
    }
    private void SendAnythingEnterAct(object value)
    {
        GameObject colider = (GameObject)value;
        colider.GetComponent<ScenesItemBase>().OnSelfEnter();
    }
    /// <summary>
    /// The "More" object that last passed the height test during stay; it is set to null when a
    /// "More" object exits.
    /// </summary>
    GameObject currentTriggSparRock;
    /// <summary>
    /// 玩家开启ColliderEnable状态
    /// </summary>
    public void EnableTrigger()
    {
        // These methods all switch the BoxCollider2D on the event object; while it is disabled,
        // Unity sends no trigger messages, so none of the enter, stay or exit handlers runs.
        m_PlayerEvent.GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// 玩家关闭ColliderEnable状态
    /// </summary>
    public void DisableTrigger()
    {
        m_PlayerEvent.GetComponent<BoxCollider2D>().enabled = false;
    }
    public void SuspendTrigger()
    {
        m_PlayerEvent.GetComponent<BoxCollider2D>().enabled = false;
    }
    public void ResumeTrigger()
    {
        m_PlayerEvent.GetComponent<BoxCollider2D>().enabled = true;
    }
    public void StopTrigger()
    {
        m_PlayerEvent.GetComponent<BoxCollider2D>().enabled = false;
    }
    public void BlockTrigger()
    {
        m_PlayerEvent.GetComponent<BoxCollider2D>().enabled = false;
    }
    public void AgainInit()
    {
        m_PlayerEvent.GetComponent<BoxCollider2D>().enabled = true;
    }
    public void OnNowColliderLeave()
    {
        // Only notifies the item; the field keeps its value until a "More" trigger exit clears it.
        if (currentTriggSparRock != null)
        {
            currentTriggSparRock.GetComponent<ScenesItemBase>().Leave();
        }
    }

    /// <summary>
    /// 获取现在Player
    /// </summary>
    /// <returns></returns>
    public PlayerCtrl GetPlayerCtrl()
    {
        return playerCtrl;
    }
    /// <summary>
    /// 获取现在Player
    /// </summary>
    /// <returns></returns>
    public PlayerCtrl GetPlayerController()
    {
        return playerCtrl;
    }

    public void ActivateHeldItem()
    {
        // Each held-item method forwards a single call to the held item and does nothing when none
        // is held.
        if (currentTriggSparRock != null)
        {
            currentTriggSparRock.GetComponent<ScenesItemBase>().OnSpin();
        }
    }
    public void NotifyHeldItem()
    {
        if (currentTriggSparRock != null)
        {
            currentTriggSparRock.GetComponent<ScenesItemBase>().OnLift();
        }
    }
    public void ReleaseHeldItem()
    {
        if (currentTriggSparRock != null)
        {
            currentTriggSparRock.GetComponent<ScenesItemBase>().OnPause();
        }
    }
    public void FinishHeldItem()
    {
        if (currentTriggSparRock != null)
        {
            currentTriggSparRock.GetComponent<ScenesItemBase>().OnContinue();
        }
    }
    public void EndHoldHeldItem()
    {
        if (currentTriggSparRock != null)
        {
            currentTriggSparRock.GetComponent<ScenesItemBase>().OnHoldEnd();
        }
    }
    public void LeaveHeldItem()
    {
        if (currentTriggSparRock != null)
        {
            currentTriggSparRock.GetComponent<ScenesItemBase>().Leave();
        }
    }
    /// <summary>
    /// 技能释放
    /// </summary>
    /// <param name="value"></param>
    public void CollisionAct(int sceneId, GameObject value, int noWayValide)
    {
        // The row's SubTag must be one of the keys added in Start, or the dictionary indexer
        // throws KeyNotFoundException.
        string showType = Singleton<SceneItemTable>.Instance.FindSceneObjectRow(sceneId).SubTag;
        TriggerCallback handleType = dic[showType];
        // Example: with noWayValide 1, a "gold" row skips its handler, but an "iceCrushed" row
        // still runs.
        if (noWayValide == 0 || handleType.IsTrigger)
        {
            handleType.Callback.Invoke(value);
        }
    }
    public void DispatchSceneItem(int sceneId, GameObject value, int noWayValide)
    {
        // Same dispatch as CollisionAct, reading the same row.
        string showType = Singleton<SceneItemTable>.Instance.FindSceneObjectRow(sceneId).SubTag;
        TriggerCallback handleType = dic[showType];
        if (noWayValide == 0 || handleType.IsTrigger)
        {
            handleType.Callback.Invoke(value);
        }
    }
    public void DispatchSkillItem(int sceneId, GameObject value, int noWayValide)
    {
        // Same dispatch as CollisionAct, reading the same row.
        string showType = Singleton<SceneItemTable>.Instance.FindSceneObjectRow(sceneId).SubTag;
        TriggerCallback handleType = dic[showType];
        if (noWayValide == 0 || handleType.IsTrigger)
        {
            handleType.Callback.Invoke(value);
        }
    }

    void OnTriggerEnter(object value)
    {
        GameObject colider = (GameObject)value;
        // "One" objects act at once when heights overlap; otherwise they are parked for the stay
        // and exit checks.
        if (colider.CompareTag("One"))
        {
            if (IsHeighthit(m_PlayerChildCtrl, colider.GetComponent<ScenesItemBase>()))
            {
                OnActivatingNpcSkill(colider);
            }
            else
            {
                listBoolTrigger.Add(value);
            }
        }

        if (colider.CompareTag("Anything"))
        {
            SendAnythingEnterAct(colider);
        }

    }

    /// <summary>
    /// Without a height, an item only hits a grounded player; with a height, the player's span and
    /// the item's span must overlap. For example, an item from DeepY 0 to HeightY 2 and a player
    /// from 1.5 to 3 give 3 &gt; 0 and 1.5 &lt; 2, so it is a hit.
    /// </summary>
    private bool IsHeighthit(PlayerChildCtrl playerChild, ScenesItemBase sceneItem)
    {
        // A zero HeightY counts as a ground item: it hits only when the role root's local y is
        // exactly 0.
        if (sceneItem.HeightY == 0f)
        {
            if (playerChild.RoleRoot.localPosition.y == 0f)
            {
                return true;
            }
        }
        else if (playerChild.TopPosition.y > sceneItem.DeepY && playerChild.DeepPosition.y < sceneItem.HeightY)
        {
            return true;
        }
        return false;
    }

    private bool CanControlSkill(GameObject sceneItem)
    {
        int sceneId = sceneItem.GetComponent<ScenesItemBase>().m_SceneId;
        var configRead = Singleton<SceneItemTable>.Instance.FindSceneObjectRow(sceneId);
        // Jumping over, or being in topAfter above, an "npc"-tagged item is recorded as a success
        // on the main player controller, and no skill is triggered.
        if (configRead.Tags == "npc")
        {
            PlayerState state = m_PlayerChildCtrl.State;
            if (state == PlayerState.jump || state == PlayerState.topAfter)
            {
                m_MainPlayerCtrl.AddNpcSuccesses(sceneItem);
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// 激活碰撞对象的skill
    /// </summary>
    /// <param name="sceneItem"></param>
    void OnActivatingNpcSkill(GameObject sceneItem)
    {
        if (CanControlSkill(sceneItem))
        {
            // CollisionAct is passed as the callback, so the handler is chosen by the item's
            // SubTag through the dictionary.
            Player.Skill.OnTragerSkill(sceneItem, CollisionAct);
        }
    }

    void OnTriggerStay(object value)
    {
        GameObject colider = (GameObject)value;
        // Parked objects are retested every stay frame; the first frame with overlap fires once
        // and removes the entry.
        if (listBoolTrigger.Contains(value) && IsHeighthit(m_PlayerChildCtrl, colider.GetComponent<ScenesItemBase>()))
        {
            OnActivatingNpcSkill(colider);
            listBoolTrigger.Remove(value);
        }

        // "More" objects are retested every stay frame: while they overlap, the skill is triggered
        // again each frame and the object becomes the held item; otherwise the object is told to
        // Leave.
        if (colider.CompareTag("More"))
        {
            if (IsHeighthit(m_PlayerChildCtrl, colider.GetComponent<ScenesItemBase>()))
            {
                OnActivatingNpcSkill(colider);
                currentTriggSparRock = colider;
            }
            else
            {
                SendCollisionLeaveAct(colider);
            }
        }
    }

    private void ThingNpc(object value)
    {
        // NPC contact is handled exactly like a hurting obstacle.
        PlayerHurt(value);
    }

    private void PlayerHurt(object value)
    {
        GameObject colider = (GameObject)value;
        // The invincibility flag from the ability controller is passed to OnHurt, which decides
        // how the hit applies.
        bool isInvincible = playerAbility.IsRunTake;
        colider.GetComponent<ScenesItemBase>().SelfDead();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Effect_CameraShake);
        ManagerLocator.VoiceManagerAccess.ShowShort(1006);
        m_PlayerChildCtrl.OnHurt(isInvincible, EffectKind.collider);
    }

    private void PlayerGold(object value)
    {
        ((GameObject)value).GetComponent<ScenesItemBase>().SelfDead();
        GameObject colider = (GameObject)value;
        ManagerLocator.VoiceManagerAccess.ShowShort(1005);
        // Each coin adds exactly one gold to the battle data.
        ManagerLocator.DataStore.GetModule<BattleUnit>().AddBattleGold(1);
        m_PlayerChildCtrl.m_PlayerEffect.OnCreatScenesEffect("gotcoinEffect", Vector3.zero, 2.6f);
        // The object is also deactivated after SelfDead, so it stops producing trigger events.
        colider.SetActive(false);
    }

    private void PlayerHole(object value)
    {
        GameObject colider = (GameObject)value;
        Debug.Log("掉落大坑触发");
        colider.GetComponent<HoleMask>().OnHoleTrigger();
        m_PlayerChildCtrl.RoleDrop(StageKind.normal);
    }

    private void PlayerSkill(object value)
    {
        PlaySkillVoice();
        ((GameObject)value).GetComponent<ScenesItemBase>().SelfDead();
        int skillItemId = ((GameObject)value).GetComponent<ScenesSkillItem>().m_SkillItemId;
        // The pickup's own item id is mapped through TableManager to the skill id, which is then
        // released with the scenesItem category.
        int skillId = Singleton<TableManager>.Instance.EntryById(skillItemId).SkillId;
        m_PlayerChildCtrl.m_PlayerEffect.OnCreatScenesEffect("gotcoinEffect", Vector3.zero, 2.6f);
        Player.Skill.OnFreedSkill(skillId, EventCategory.scenesItem);
    }

    private void ThingBox(object value)
    {
        PlaySkillVoice();
        ((GameObject)value).GetComponent<ScenesItemBase>().SelfDead();
        GameObject colider = (GameObject)value;
        // Each box raises the battle level by one.
        ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().Level += 1;
        m_PlayerChildCtrl.m_PlayerEffect.OnCreatScenesEffect("gotcoinEffect", Vector3.zero, 2.6f);
        colider.SetActive(false);
    }

    private void PlayerdriftSand(object value)
    {
        GameObject colider = (GameObject)value;
        // Every drift-sand trigger consumes 1 durable from the state controller before the sand
        // item reacts.
        m_PlayerChildCtrl.m_StateCtrl.OnConsumeDurable(1f);
        colider.GetComponent<ScenesDriftSandItem>().OnSandTrigger();
    }

    private void PlayericeCrushed(object value)
    {
        GameObject colider = (GameObject)value;
        m_PlayerChildCtrl.StopAnimator();
        // The animator is stopped now, and ContinueAnimator is handed to the ice item so that it
        // can resume the animation.
        colider.GetComponent<IceLandItem>().OnIceTrigger(m_PlayerChildCtrl.ContinueAnimator);
    }

    /// <summary>
    /// The track item starts moving with the player's GameObject as its passenger.
    /// </summary>
    private void PlayerTrack(object value)
    {
        ((GameObject)value).GetComponent<ScenesTrackRangeItem>().OnStartMove(Player.gameObject);
    }

    private void PlaySkillVoice()
    {
        // The same short sound is shared by skill pickups and boxes.
        ManagerBase<VoiceManager>.Instance().ShowShort(1021);
    }

    #endregion
}
