/*
 * Keeps the player's stack of characters and drives its jump, fall, merge, hurt and death
 * behaviour. netDatas holds the stack from the bottom up: the entries below the last carry pooled
 * half objects, chained from m_One through each half's head node, while the last entry is the
 * current role drawn by the main sprite. AddOtherPlayer turns the current role into a half and
 * appends the new role; when GetBornIndex finds a match, entries collapse through DropDown into
 * one higher-kind role, and OnHurt pops the top half back into the current role. MoveTarget and
 * FixedUpdate share the eased move state, and FixedUpdate also runs the gravity fall while the
 * state is topAfter. ObjInit or InitFromServer must run before ObjAgain, which resets the stack to
 * one role.
 */
using System.Collections.Generic;
using UnityEngine;

using MineNix;

 
/// <summary>
/// State is not stored on this component; every read and write goes through the shared BattleUnit
/// module.
/// </summary>
public class PlayerChildCtrl : MonoBehaviour
{
    /// <summary>
    /// Ground reference set by ObjAgain; DownMove lands the role once this transform falls to or
    /// below its Y.
    /// </summary>
    private Transform ObjMain;
    /// <summary>
    /// PlayerCtrl taken from the ObjAgain object; OnHurt calls its skill on every hurt, so ObjAgain
    /// must run before OnHurt.
    /// </summary>
    private PlayerCtrl m_HeroMainCtrl;

    //------------------------
    public PlayerRunObj m_MainRoleCtrl;
    public PlayerEffect m_PlayerEffect;
    public PlayerMoveCtrl m_PlayerMoveCtrl;
    public PlayerStateCtrl m_StateCtrl;
    public RoleSaveAnCtrl m_RoleSaveAnCtrl;

    private PlayerSwing m_PlayerSwingCtrl;
    private DeathShowCtrl m_DeathShowCtrl;

    /// <summary>
    /// Vertical fall speed in units per second, reset to 0 at the top of a jump and on landing;
    /// DownMove adds m_AccDown to it on each fixed step.
    /// </summary>
    private float m_DownSpeed;
    /// <summary>
    /// Gravity per second; with a fixed step of 0.02, each DownMove call lowers m_DownSpeed by
    /// 0.14.
    /// </summary>
    private const float m_AccDown = -7f;

    private float NumberEquationY;//导致角色高度的数值。控制角色的坠落是由它影响的
    /// <summary>
    /// Stop distance that RoleDrop passes to MoveTarget, which scales it by 60 to derive the easing
    /// step.
    /// </summary>
    private const float StopDis = 0.1f;
    
    public GameObject m_ShadowObj;

    private Transform ThisTransform;


 public AbilityCtrl m_AbilityCtrl;

    public Transform m_Deep;//等同角色身高
    public Transform m_TopTra;//头顶
 
    public Transform m_LandPosTra;//落地位置
 
    public GameObject m_DustEffect;//跳跃或者下落灰尘
 
    private PlayerAnimatorCtrl m_AnimatorCtrl;


    /// <summary>
    /// Animator mode derived from the stack size: normal for one entry, under for more.
    /// </summary>
    private PlayTimeState m_PlayState;
    /// <summary>
    /// The half parented directly under m_One, which is the newest half; it is null while the stack
    /// has only the current role.
    /// </summary>
    private GameObject Obj_anyOneCombo = null;

 

    /// <summary>
    /// True while a MoveTarget move is running; FixedUpdate clears it on arrival before running
    /// m_CallBack.
    /// </summary>
    private bool m_StopMove = false;

    private BattleUnit m_RoleMoveModel;
    private ChapterProgressManager m_FamilyModel;
    private TaskData m_ComboModel;

    /// <summary>
    /// Largest distance RoleRoot may move in one fixed step during a MoveTarget move; it is
    /// recomputed after each step.
    /// </summary>
    private float m_SpeedDurable;
    private System.Action m_CallBack;
    /// <summary>
    /// Time argument of MoveTarget, used as the upper end of the step lerp.
    /// </summary>
    private float halfTime;
    private Vector3 m_EndPos;
    public AnimationCurve m_AnimationCurve;
    /// <summary>
    /// Lower end of the step lerp, and also the curve progress added on each step.
    /// </summary>
    private float halfPos;
    /// <summary>
    /// Accumulated curve input; MoveTarget sets it to 0, or to 1 when dis is 0.
    /// </summary>
    private float halfPosAll;
 

    /// <summary>
    /// Current role entry. SaveFirstAni replaces it with a new object and appends that same object
    /// to netDatas; CreatHalfRole later puts a new object in that list slot. CurrentParamReSet sets
    /// it to null, which blocks jumps and the favor UI message.
    /// </summary>
    private PlacedObject netTempObj = new PlacedObject();
    /// <summary>
    /// Role stack with index 0 at the bottom. Loops over halves stop before RoleCount - 1 because
    /// the last entry has no Instance.
    /// </summary>
    private List<PlacedObject> netDatas = new List<PlacedObject>();

    //记录角色浮空
    private bool m_IsRoleUp = true;


    /// <summary>
    /// When a merge or a hurt leaves a single entry, this returns the animator to normal; two or
    /// more entries use under.
    /// </summary>
    public void SetRoleAnimator()
    {
        if (netDatas.Count <= 1)
        {
            m_PlayState = PlayTimeState.normal;

            m_AnimatorCtrl.SetPlayerState(m_PlayState);
        }
        else
        {
            m_PlayState = PlayTimeState.under;
            m_AnimatorCtrl.SetPlayerState(m_PlayState);
        }
    }

    public GameObject GetMainSpriteObj()
    {
        return m_MainRoleCtrl.m_RoleSprite;
    }

    public DeathShowCtrl GetDeathShow()
    {
        return m_DeathShowCtrl;
    }
    /// <summary>
    /// Decides what the role just appended by SaveFirstAni merges into. It returns 1 for no merge,
    /// otherwise the kind of the merged role, and needs at least two entries because it reads the
    /// entry below the newest.
    /// </summary>
    private int GetBornIndex(int objId)
    {
        int haveSameRoleCount = 0;
        // The half directly below the new role. A kind of 4 or more never merges further and falls
        // through to return 1.
        var item = netDatas[this.RoleCount - 2];
        if (item.Kind < 4)
        {
            int familyId = Singleton<ConfigTable7>.Instance.GetCostume(objId).ShopId;
            // A kind 2 or 3 half of the same family merges with the new kind 1 role into the next
            // kind; for example, kind 3 plus a match returns 4.
            if (item.Kind != 1) 
            {
                if (this.RoleCount > 0 && item.StoreId == familyId)
                    return item.Kind + 1;
            }
            else
            {
                // Counts a run of same-family kind 1 entries down from the top, starting with the
                // new role at i = 1, and stops at the first mismatch. Three matching entries in a
                // row reach 3 and return kind 2; two do not merge.
                for (int i = 1; i < this.RoleCount + 1; i++)
                {
                    if (netDatas[this.RoleCount - i].StoreId == familyId
                        && netDatas[this.RoleCount - i].Kind == 1)
                        haveSameRoleCount++;
                    else
                        break;

                    if (haveSameRoleCount == 3)
                        return 2;
                }
            }
        }
        return 1;

    }
    private void JumpEvent(object msg)
    {
        // A jump is accepted only once landed (run) and while the battle is not left. This stops a
        // jump from restarting mid-air.
        if (this.State == PlayerState.run
            && m_RoleMoveModel.State != RunState.leave)
        {
            // Reached after a death has reset the stack, because CurrentParamReSet clears the
            // current role.
            if (CurRoleInfo == null)
                return;
            this.State = PlayerState.jump;
            JumpMoveTarget();
        }
 
    }
    /// <summary> 获取角色数量 /// </summary>
    /// <returns></returns>
    public int RoleCount
    {
        get
        {
            return netDatas.Count;
        }
    }

    /// <summary>
    /// 角色身体
    /// </summary>
    public Vector3 DeepPosition
    {
        get
        {
            return m_Deep.position;
        }
    }

    public void EnableAnimatorPlay()
    {
        m_AnimatorCtrl.SetBehaviourEnabled02(true);
    }

    public Transform RoleRoot
    {
        get
        {
            return ThisTransform;
        }

        set
        {
            ThisTransform = value;
        }
    }

    public DeathShowCtrl DeathShow
    {
        get
        {
            return m_DeathShowCtrl;
        }

        set
        {
            m_DeathShowCtrl = value;
        }
    }
 
    #region 角色合体 出生
    /// <summary>
    /// Sums the heights of all entries into NumberEquationY and raises m_TopTra to that local Y.
    /// For example, heights 1.0 and 0.8 give 1.8. RoleDrop also uses this sum as its sink depth.
    /// </summary>
    private void CurrentParamSet()
    {
        NumberEquationY = 0;
        for (int i = 0; i < RoleCount; i++)
        {
            NumberEquationY += netDatas[i].Height;
        }

        m_TopTra.localPosition = new Vector3(TopLocalPosition.x, NumberEquationY, TopLocalPosition.z);
    }

    public void OnBattleUpdateEffect(object value)
    {
        // The value is unboxed as bool, so a message of any other type throws.
        bool isActive = (bool)value;
        m_MainRoleCtrl.m_RoleEffectNode.SetActive(isActive);
    }


    public Vector3 TopLocalPosition
    {
        get
        {
            return m_TopTra.localPosition;
        }
    }

    public Vector3 GetTopLocalPosition()
    {
        return m_TopTra.localPosition;
    }

    public void SetRoleRoot(Transform tra)
    {
        ThisTransform = tra;
    }

    public Vector3 GetTopWorldPosition()
    {
        return m_TopTra.position;
    }

    public void AddPlayer(int heroId)
    {
        AddOtherPlayer(heroId);
    }
 

    private Animator ObjSpriteSingle()
    {
        return GetMainSpriteObj().GetComponent<Animator>();
    }

    #endregion

    /// <summary>
    /// Removes the top half at index RoleCount - 2 and returns it to the pool. If another half lies
    /// under it, that half becomes Obj_anyOneCombo under m_One. It needs at least two entries.
    /// </summary>
    private void DropDown()
    {
        var itemOne = netDatas[this.RoleCount - 2].Instance;
        if (this.RoleCount > 2)
        {
            var nextObj = netDatas[this.RoleCount - 3].Instance;
            nextObj.transform.SetParent(transform);
            Obj_anyOneCombo = nextObj;
            MultiHalfParentPlayer(Obj_anyOneCombo);
        }
        MineNix.ManagerBase<PoolCtrl>.Instance().DesObj(itemOne.transform);
        // The current role, which is the last entry, stays last after this removal.
        netDatas.RemoveAt(this.RoleCount - 2);
    }
    /// <summary>
    /// 根据个数，改变所有半人的动画
    /// </summary>
    private void ChangAllHalfAntorRoleAni()
    {
        // Number of halves, since the last entry is the current role.
        int currentAni = netDatas.Count - 1;

        // When stamina is 0 and the stack holds two or more kind 4 entries, stamina is raised to
        // 1.
        if (m_RoleMoveModel.Stamina == 0 && isFit2Of5())
        {
            m_RoleMoveModel.Stamina = 1;
        }

      
        // Picks the half animation state from the half count: more than 12 gives 2, 6 to 12 gives
        // 1, and fewer gives 0. For example, 8 entries make 7 halves, which gives state 1.
        if (12 < currentAni)
        {
            ChangAloneHalfObj(2);
        }
        else if (5 < currentAni)
        {
            ChangAloneHalfObj(1);
        }
        else
        {
            ChangAloneHalfObj(0);
        }
    }

    /// <summary>
    /// Turns the current role into a pooled half object and stores it, with the same data, in the
    /// last list slot. halfType 1 loads the plain half and its hero's animator; other kinds look up
    /// the merged half prefab by family and kind.
    /// </summary>
    private void CreatHalfRole(int halfType, int HeroId, int FaimilyId)
    {
        string configName = "abyssColor";
        GameObject tempObj;
        if (halfType == 1)
        {
            configName = Singleton<RecordTable2>.Instance.GetCombineRecord(1).HalfPath;

            tempObj = MineNix.ManagerBase<PoolCtrl>.Instance().ShowObj(configName).gameObject;

  
            var HalfTor = m_RoleSaveAnCtrl.GetHalfTor(HeroId);

            tempObj.GetComponent<HalfCtrl>().m_Role.GetComponent<Animator>().runtimeAnimatorController = HalfTor;
        }
        else
        {
            var bornIndex = Singleton<ConfigTable3>.Instance.GetComboValue(FaimilyId, halfType);
            configName = Singleton<RecordTable2>.Instance.GetCombineRecord(bornIndex).HalfPath;
            tempObj = MineNix.ManagerBase<PoolCtrl>.Instance().ShowObj(configName).gameObject;
        }
        tempObj.GetComponent<HalfCtrl>().SpineInit(netTempObj);
        // Halves created earlier get higher sorting orders: at RoleCount 3 the new half gets 32,
        // and the next one gets 31.
        tempObj.GetComponent<HalfCtrl>().SortingOrder = 35 - this.RoleCount;

        // Only the first half of a fresh stack is created with SetAnState(true). After this, the
        // half is parented at the top of the chain and written into the last slot.
        if (this.RoleCount == 1 && Obj_anyOneCombo == null)
        {
            tempObj.GetComponent<HalfCtrl>().SetAnState(true);
        }
        else
        {
            tempObj.GetComponent<HalfCtrl>().SetAnState(false);
        }

        //放置父物体的表现
        MultiHalfParentPlayer(tempObj);

        //创建对象保存下来
        netDatas[this.RoleCount - 1] = new PlacedObject(netTempObj.Id, netTempObj.Kind, netTempObj.StoreId, netTempObj.Height, tempObj);

    }

    /// <summary>
    /// Returns 10 whenever at least one half exists and 0 otherwise; the result does not grow with
    /// the number of halves.
    /// </summary>
    public float GetAllDurable()
    {

        float durableNum = 0;
        if (this.RoleCount > 1)
        {
            durableNum = 10;
        }
        return durableNum;
    }
    #region 角色状态表现
    /// <summary>
    /// 落地
    /// </summary>
    public void LandEvent()
    {
        // Ends a fall. It zeroes both the vertical speed and the fly speed, snaps back to local
        // zero, returns to run, and re-arms m_IsRoleUp so the next jump reports its top again.
        print("跳跃-落地");

        m_DownSpeed = 0;//下落速度减至0
        m_PlayerMoveCtrl.SetMoveFlySpeed(0);//速度减至0
        this.transform.localPosition = Vector3.zero;//腾空（起跳）变回0
        this.State = PlayerState.run;//落地的角色状态
        m_IsRoleUp = true;

        SetJumpAnimator(false);

        float time = 0f;
        // time is 0, so every half switches to grounded at once without stagger.
        SetOtherStackBoolAni("isGround", true, time);//接下来的人变落地
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Landing);
    }
  

    /// <summary>
    /// Applies the same animation state to every half and resets each half's scale to one.
    /// </summary>
    private void ChangAloneHalfObj(int state)
    {
        for (int i = 0; i < this.RoleCount - 1; i++)
        {
            netDatas[i].Instance.GetComponent<HalfAnimatorCtrl>().ChangeHalfAntor(state);
            netDatas[i].Instance.transform.localScale = Vector3.one;
        }
    }

    private void OnShowListDeath()
    {
        // The death show plays for the kind of the current role, which is the last entry.
        int deathType = this.netDatas[this.RoleCount - 1].Kind;
        DeathShow.OnShowDeath(deathType);
    }
    /// <summary>
    /// 角色站位--第一个放前面// 
    /// </summary>
    private void MultiHalfParentPlayer(GameObject anyObj)
    {
        // If a half already sits under m_One, it moves under the new half's head node. This builds
        // the chain: m_One holds the newest half, whose head holds the one before it, and so on.
        if (Obj_anyOneCombo != null)//在创造之前原先已经有添加过，则将上一个对象置后
        {
            Obj_anyOneCombo.transform.SetParent(anyObj.GetComponent<HalfCtrl>().m_HeadNode.transform);
            Obj_anyOneCombo.transform.localPosition = Vector3.zero;
        }

        Obj_anyOneCombo = anyObj;
        Obj_anyOneCombo.transform.SetParent(m_MainRoleCtrl.m_One.transform);
        Obj_anyOneCombo.transform.localPosition = Vector3.zero;
    }
    public void SetOtherStackBoolAni(string name, bool isAction, float time)
    {
        // Halves get the bool bottom first, with delays 0, time, 2 * time and so on; for example,
        // time 0.1 over three halves gives 0, 0.1 and 0.2.
        float intervalTime = 0f;
        for (int i = 0; i < this.RoleCount - 1; i++)
        {
            netDatas[i].Instance.GetComponent<HalfCtrl>().SetPosAnimator(name, isAction, intervalTime);
            intervalTime += time;
        }
    }
    #endregion

    #region  生命期
    private void OnDisable()
    {
        // Removes the same six handlers that OnEnable registers, so a disabled object receives
        // none of these messages.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_Jump, JumpEvent);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_StartFatigue, FatigueEffectHandler);

        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Data_TaskOver, BreakThisFifChange);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_UnlockRole, UnlockRoleHandler);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_RoleDrop, RoleDrop);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_SetRoleEffectNode, SetRoleEffectNodeActive);


    }


    /// <summary>
    /// 创造合体角色
    /// </summary>
    /// <param name="anyItem"></param>
    private void Obj_anyone_creat(PlacedObject anyItem, System.Action<PlacedObject> callBack, out int halfID)
    {
        //当前此角色
        CreatHalfRole(netTempObj.Kind, netTempObj.Id, netTempObj.StoreId);

        //合体角色
        SaveFirstAni(1, anyItem.Id, anyItem.StoreId);

        // At this point the current role has become a half and a temporary kind 1 entry for
        // anyItem has been appended; the callback later removes both. halfID is the merged combo
        // value, and it also selects the merge effect.
        halfID = Singleton<ConfigTable3>.Instance.GetComboValue(anyItem.StoreId, anyItem.Kind);

        string configName = Singleton<RecordTable2>.Instance.GetCombineRecord(halfID).ChangeEffect;

        Transform fxOneTra = MineNix.ManagerBase<PoolCtrl>.Instance().ShowObj(configName);
        fxOneTra.SetParent(transform);
        fxOneTra.localPosition = Vector3.zero;
        // The merge effect is despawned after 0.5 seconds.
        fxOneTra.gameObject.AddComponent<DelayDespawn>().DelayTime(fxOneTra, 0.5f);

        // Runs MakeObjAllIntoOne for kind 2 or MakeObjIntoOne for kinds 3 and 4; both append the
        // merged role as the new last entry.
        callBack(anyItem);

    }

    /// <summary>
    /// Caches the shared modules and sibling components and loads the animators for the current
    /// stage. It must run before ObjAgain, which uses m_AnimatorCtrl and, through SaveFirstAni,
    /// m_RoleSaveAnCtrl.
    /// </summary>
    public void ObjInit()
    {
        m_RoleMoveModel = ManagerLocator.DataStore.GetModule<BattleUnit>();
        m_FamilyModel = ManagerLocator.DataStore.GetModule<ChapterProgressManager>();

        m_ComboModel = new TaskData();

        m_AnimatorCtrl = GetComponent<PlayerAnimatorCtrl>();
        m_PlayerSwingCtrl = GetComponent<PlayerSwing>();
        DeathShow = GetComponent<DeathShowCtrl>();

        RoleRoot = this.transform;


        int FamilyDataId = m_FamilyModel.CurrentStage;

        m_RoleSaveAnCtrl.SaveAnInit(FamilyDataId);

    }
    #endregion

    public void DisableAnimatorPlay()
    {
        m_AnimatorCtrl.SetBehaviourEnabled04(false);
    }

    /// <summary>
    /// Empties the stack after a death. Only the top half at RoleCount - 2 is despawned directly;
    /// then the list is cleared, the top marker returns to local Y 1.06, and the current role is
    /// set to null.
    /// </summary>
    private void CurrentParamReSet()
    {
        if (RoleCount > 1)
        {
            MineNix.ManagerBase<PoolCtrl>.Instance().DesObj(netDatas[this.RoleCount - 2].Instance.transform);
            netDatas[this.RoleCount - 2].Instance.transform.GetComponent<HalfCtrl>().OnDespawned();
        }

        netDatas.Clear();
        m_TopTra.localPosition = new Vector3(TopLocalPosition.x, 1.06f, TopLocalPosition.z);
        Obj_anyOneCombo = null;
        CurRoleInfo = null;
        NumberEquationY = 0;
    }

    /// <summary>
    /// This starts at index 1, skips the first half, and begins with a 67 delay. The last entry
    /// has no half object, so it is left out.
    /// </summary>
    public void SetHalfTriAni(string name, bool isAction, float time)
    {
        float intervalTime = 67f;
        for (int i = 1; i < this.RoleCount - 1; i++)
        {
            netDatas[i].Instance.GetComponent<HalfCtrl>().QueueBoolAnim(name, isAction, intervalTime);
            intervalTime += time;
        }
    }

    public PlayerState State
    {
        get
        {
            // The module is fetched on every access, both here and in the setter.
            return ManagerLocator.DataStore.GetModule<BattleUnit>().Controller;
        }

        set
        {
            ManagerLocator.DataStore.GetModule<BattleUnit>().Controller = value;
        }
    }


    /// <summary>
    /// 角色身体死亡
    /// </summary>
    public void ResetOnRoleLost()
    {
        // Performs the same steps as OnDead: stops all states, hides the sprite and empties the
        // stack.
        m_StateCtrl.OnStopAllState();

        GetMainSpriteObj().SetActive(false);

        CurrentParamReSet();

    }

    public Vector3 GetDeepPosition()
    {
        return m_Deep.position;
    }

    private void FatigueEffectHandler(object msg)
    {
        // The message is unboxed as bool, so a message of any other type throws.
        bool isActive = (bool)msg;
        m_MainRoleCtrl.m_FatigueEffect.SetActive(isActive);
    }

    /// <summary>
    /// Runs on each fixed step while the state is topAfter. The first falling step sends JumpTop
    /// once, and landing fires when this transform reaches ObjMain's height. Because LandEvent
    /// zeroes m_DownSpeed, the Translate on the landing step moves nothing.
    /// </summary>
    private void DownMove()
    {
        m_DownSpeed += m_AccDown * Time.fixedDeltaTime;
        if (m_IsRoleUp && m_DownSpeed < 0)
        {
            RoleDownBegin();
        }
        if (ObjMain.position.y >= this.transform.position.y && m_DownSpeed < 0)
        {
            LandEvent();
        }

        RoleRoot.Translate(new Vector3(0, m_DownSpeed) * MineNix.ManagerBase<TimeMgr>.Instance().GetObjMoveTime());
    }
  
    /// <summary>
    /// 设置某个角色的特效
    /// </summary>
    public void SetEffectActive(bool isPen)
    {
        // Shows or hides both the dust effect and the shadow, like SetDustShadow.
        m_DustEffect.SetActive(isPen);
        m_ShadowObj.SetActive(isPen);
    }

    public void SetJumpAnimator(bool isRun)
    {
        
        m_AnimatorCtrl.PlayerJump(isRun);
    }

    void OnEnable()
    {
        // Registers the six message handlers that OnDisable removes.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_Jump, JumpEvent);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_StartFatigue, FatigueEffectHandler);


        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Data_TaskOver, BreakThisFifChange);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_UnlockRole, UnlockRoleHandler);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_RoleDrop, RoleDrop);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_SetRoleEffectNode, SetRoleEffectNodeActive);


    }

    /// <summary>
    /// Pops the top half into the current role after a hurt. The half's position and data are read
    /// first, then the half is despawned and the old current role removed. The half's kind is then
    /// re-applied as the new current role, and the root is placed at the half's position plus
    /// resetNorY, from which it starts falling.
    /// </summary>
    private void BringUpAndDown(float resetNorY)
    {
        var itemOne = netDatas[this.RoleCount - 2];
        Vector3 itemPos = itemOne.Instance.transform.position;
        DropDown();
        // With only one entry left, no half remains under m_One.
        if (netDatas.Count <= 1)
        {
            Obj_anyOneCombo = null;
        }
        netDatas.RemoveAt(this.RoleCount - 1);
        SaveFirstAni(itemOne.Kind, itemOne.Id, itemOne.StoreId);
        RoleRoot.position = new Vector3(itemPos.x, itemPos.y + resetNorY, itemPos.z);
        HeroJumpFinish();
        ChangAllHalfAntorRoleAni();
        CurrentParamSet();
        this.State = PlayerState.topAfter;
    }

    /// <summary>
    /// Performs the kind 2 merge. When this runs, the list ends with two matching halves and the
    /// temporary kind 1 entry; two DropDown calls remove the halves, the temporary entry goes, and
    /// the merged kind 2 role is appended.
    /// </summary>
    private void MakeObjAllIntoOne(PlacedObject anyItem)
    {
        DropDown();
        DropDown();
        netDatas.RemoveAt(this.RoleCount - 1);
        SaveFirstAni(anyItem.Kind, anyItem.Id, anyItem.StoreId);
        m_PlayerMoveCtrl.OnMove();
    }

    /// <summary>
    /// Performs the kind 3 and 4 merges. One DropDown removes the half made from the new role, the
    /// temporary entry goes, and the merged role is appended; for example, a kind 2 half plus a
    /// matching role becomes one kind 3 role.
    /// </summary>
    private void MakeObjIntoOne(PlacedObject anyItem)
    {
        DropDown();
        netDatas.RemoveAt(this.RoleCount - 1);
        SaveFirstAni(anyItem.Kind, anyItem.Id, anyItem.StoreId);
        m_PlayerMoveCtrl.OnMove();
    }

    public void StopAnimator()
    {
        m_AnimatorCtrl.SetPlayAn(false);
    }

    public void ContinueAnimator()
    {
        m_AnimatorCtrl.SetPlayAn(true);
    }

    /// <summary>
    /// Adds a role on top. If the stack already exceeds the maximum from CalculateTotalStat, the
    /// current role is dropped with death show 1 instead of becoming a half. GetBornIndex then
    /// decides whether to merge, and a merge first removes the matching half below through
    /// DropDown.
    /// </summary>
    public void AddOtherPlayer(int heroId)
    {
        int maxCount = m_RoleMoveModel.CalculateTotalStat();
        int familyId = Singleton<ConfigTable7>.Instance.GetCostume(heroId).ShopId;
        if (this.RoleCount > maxCount)
        {
            DeathShow.OnShowDeath(1);
            netDatas.RemoveAt(this.RoleCount - 1);
        }
        else
        {
            CreatHalfRole(netTempObj.Kind, netTempObj.Id, netTempObj.StoreId);
        }

        SaveFirstAni(1, heroId, familyId);

        var count = GetBornIndex(heroId);

        TypedObjectPair toolSendRandomQuest = null;
        if (count > 1)
        {
            DropDown();
        }

        PlacedObject logicOne = new PlacedObject(heroId, count, familyId);
        TaskTarget fitInfo = new TaskTarget();
        int halfTypeTemp = 0;

        // Each merge sets fitInfo.Kind to count + 1, giving 3, 4 or 5; count 1 sends no merge
        // messages.
        switch (count)
        {
            case 2:
                Obj_anyone_creat(logicOne, MakeObjAllIntoOne, out halfTypeTemp);
                fitInfo.Group = halfTypeTemp;
                fitInfo.Kind = 3;
                break;
            case 3:
                Obj_anyone_creat(logicOne, MakeObjIntoOne, out halfTypeTemp);
                fitInfo.Group = halfTypeTemp;
                fitInfo.Kind = 4;
                break;
            case 4:
                Obj_anyone_creat(logicOne, MakeObjIntoOne, out halfTypeTemp);
                fitInfo.Group = halfTypeTemp;
                fitInfo.Kind = 5;
                break;
            case 1:
                break;
            default:
                Debug.LogError("判断合体出错");
                break;
        }

        if (count > 1)
        {
            // A reward kind is chosen only when exactly two entries of the merged kind exist after
            // the merge; otherwise NULL is sent.
            var haveFit2ObjCount = GetKindCount(count);
            var typeAchiWD2Add = AchievementKind.NULL;
            if (haveFit2ObjCount == 2)
            {
                switch (count)
                {
                    case 2:
                        typeAchiWD2Add = AchievementKind.twoThreeFit;
                        break;
                    case 3:
                        typeAchiWD2Add = AchievementKind.twoFourFit;
                        break;
                    case 4:
                        typeAchiWD2Add = AchievementKind.twoFiveFit;
                        break;
                    default:
                        break;
                }
            }
            MineNix.ManagerBase<MineNix.VoiceManager>.Instance().ShowShort(1004);
            toolSendRandomQuest = new TypedObjectPair(typeAchiWD2Add, null);
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, toolSendRandomQuest);

            int demoFamilyId = m_FamilyModel.CurrentStage;
            fitInfo.Amount = demoFamilyId;
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_FitInfo, fitInfo);
            toolSendRandomQuest = new TypedObjectPair(AchievementKind.fit, null);
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, toolSendRandomQuest);
            //第一步  通知合体总数   活跃任务
            IntPair tempFit = new IntPair();
            tempFit.Id = demoFamilyId;
            tempFit.FirstValue = halfTypeTemp;
            tempFit.SecondValue = count;
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Task_Fit, tempFit);

            //第二步 角色的个数 
            m_ComboModel.Id = demoFamilyId;
            // Lists the kinds above 1 across all entries for the team task.
            m_ComboModel.ExpectedValues = getRoleTypeList();
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Task_TeamFit, m_ComboModel);


        }

        SetRoleAnimator();//个数影响故在此

        ChangAllHalfAntorRoleAni();

        CurrentParamSet();
    }
    public void AddNpc(int HeroId)
    {
        AddOtherPlayer(HeroId);
    }

    /// <summary>
    /// Rises to the ability's height in local Y and then calls HeroJumpFinish to start the fall.
    /// Passing dis 0 makes MoveTarget start the curve input at 1 and keep the previous halfPos.
    /// </summary>
    private void JumpMoveTarget()
    {
        print("跳跃-起跳");
        JumpShow();
        MoveTarget(new Vector3(0f, m_AbilityCtrl.CurrentAbility.Height, 0f), 0.5f, 0, HeroJumpFinish);
    }

    /// <summary>
    /// Sends the jump sound and task messages, pays skill gold, and adds fly speed from the ability
    /// plus the level value of the current role, so CurRoleInfo must be set.
    /// </summary>
    private void JumpShow()
    {
        MineNix.ManagerBase<MineNix.VoiceManager>.Instance().ShowShort(1001);

        TypedObjectPair toolSendRandomQuest = new TypedObjectPair(AchievementKind.jumpNum, null);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, toolSendRandomQuest);

        JumpArgs tempAchiJump = new JumpArgs();
        tempAchiJump.Number = m_FamilyModel.CurrentStage;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_JumpNum, tempAchiJump);
        DefaultComponent tempTaskJump = new DefaultComponent();
        tempTaskJump.Id = m_FamilyModel.CurrentStage;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Task_JumpNum, tempTaskJump);

        int haveMoreSpeedNum;
        if (ManagerLocator.CatalogAccess.HasSkill())
        {
            // The gold amount is jumpRatio truncated to an int; for example, 2.7 gives 2.
            haveMoreSpeedNum = (int)(float)ManagerLocator.CatalogAccess.Skill.jumpRatio;
            ManagerLocator.CatalogAccess.AddBattleGold(haveMoreSpeedNum);
        }

        float abilitySpeedAdd = m_AbilityCtrl.CurrentAbility.JumpAfterSpeed;
        float speedAddFromTool = ManagerLocator.DataStore.GetModule<UnitStatsProvider>().GetLevelValue(CurRoleInfo.Id);
        m_PlayerMoveCtrl.AddMoveFlySpeed(abilitySpeedAdd + speedAddFromTool);

        float bodytime = 0.02f;
        // Halves play jump bottom first, with each delay 0.02 longer than the last.
        SetOtherStackTriAni("jump", bodytime);
        SetOtherStackBoolAni("isGround", false, 0f);
    }

    private void UnlockRoleHandler(object msg)
    {
        m_PlayerEffect.OnCreatSelfEffectObj("loveFXObj", 5);
    }



    public Vector3 TopPosition
    {
        get
        {
            return m_TopTra.position;
        }
    }

    /// <summary>
    /// Resets the root to local zero and shows again the sprite, effects, effect node and landing
    /// marker that OnWaitDead and OnDead hide.
    /// </summary>
    public void OnRevival()
    {
        //1. 初始化位置
        RoleRoot.localPosition = Vector3.zero;
        GetMainSpriteObj().SetActive(true);
        SetEffectActive(true);
        SetRoleEffectNodeActive(true);
        m_LandPosTra.gameObject.SetActive(true);
    }

    public void SetOtherStackTriAni(string name, float time)
    {
        float intervalTime = 0f; // 设置的播放间隔
        for (int i = 0; i < this.RoleCount - 1; i++)
        {
            netDatas[i].Instance.GetComponent<HalfCtrl>().SetPosAnimator(name, intervalTime);
            intervalTime += time;
        }
    }

    public void InitFromServer()
    {
        // Performs the same setup as ObjInit.
        m_RoleMoveModel = ManagerLocator.DataStore.GetModule<BattleUnit>();
        m_FamilyModel = ManagerLocator.DataStore.GetModule<ChapterProgressManager>();

        m_ComboModel = new TaskData();
 

        m_AnimatorCtrl = GetComponent<PlayerAnimatorCtrl>();
        m_PlayerSwingCtrl = GetComponent<PlayerSwing>();
        DeathShow = GetComponent<DeathShowCtrl>();

        RoleRoot = this.transform;
        int FamilyDataId = m_FamilyModel.CurrentStage;

        m_RoleSaveAnCtrl.SaveAnInit(FamilyDataId);
 
    }

    /// <summary>
    /// Restarts the stack with a single kind 1 role for heroId, using jumpObj as the ground
    /// reference. StaticTempBirth only clears the list and the chain reference; it does not despawn
    /// halves.
    /// </summary>
    public void ObjAgain(GameObject jumpObj, int heroId)
    {
        ObjMain = jumpObj.transform;
        m_HeroMainCtrl = ObjMain.GetComponent<PlayerCtrl>();
        m_AnimatorCtrl.AnimatorInit(ObjSpriteSingle());
        int familyId = Singleton<ConfigTable7>.Instance.GetCostume(heroId).ShopId;
        StaticTempBirth();
        m_StateCtrl.StateInit();
        SaveFirstAni(1, heroId, familyId);
        m_ShadowObj.GetComponent<PlayerShadow>().ShowInit(this);
        m_PlayState = PlayTimeState.normal;
        m_AnimatorCtrl.SetPlayerState(m_PlayState);
        m_PlayerSwingCtrl.SwingInit(this);
        this.State = PlayerState.run;
        m_IsRoleUp = true;
        OnRevival();
        ChangAllHalfAntorRoleAni();
        CurrentParamSet();
    }

    /// <summary>
    /// Each physics step runs, in order, the gravity fall, the eased MoveTarget step, and the favor
    /// UI position message.
    /// </summary>
    void FixedUpdate()
    {
        if (State == PlayerState.topAfter)
        {
            DownMove();
        }

        if (m_StopMove)
        {
            RoleRoot.localPosition
                 = Vector3.MoveTowards(RoleRoot.localPosition, m_EndPos, m_SpeedDurable);
            // The step used above was computed on the previous call; the value computed here
            // applies to the next step.
            SetTimeDisDurable_oneClick();
            // Vector3.MoveTowards returns the target itself once it is within one step, so this
            // equality check is reached.
            if (RoleRoot.localPosition == m_EndPos)
            {
                // The flag is cleared before the callback, so the callback may start another move.
                m_StopMove = false;
                m_CallBack?.Invoke();
            }
        }
        if (CurRoleInfo != null)
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_FavorUIPos, m_MainRoleCtrl.m_FavorUIPos.transform.position);
  

    }

    private void StaticTempBirth()
    {
        netDatas.Clear();
        Obj_anyOneCombo = null;
    }

    /// <summary>
    /// Pops the top half, updates the animator mode for the smaller stack, and reports the loss of
    /// one role.
    /// </summary>
    private void Obj_CreatOwn(float resetNorY)
    {
        BringUpAndDown(resetNorY);
        SetRoleAnimator();
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_OneDeath, null);

    }

    /// <summary>
    /// Handles a fall into a pit. On a normal stage it sends the pit messages and sinks the root by
    /// the stack height plus 2 over 0.4; for example, height 1.8 from local Y 0 ends at -3.8. Other
    /// stages report death at once.
    /// </summary>
    public void RoleDrop(object msg)
    {
        StageKind lastHalfType = (StageKind)msg;
        Debug.Log("掉落死亡");

        Vector3 originPos = RoleRoot.localPosition;

        if (lastHalfType == StageKind.normal)
        {
            TypedObjectPair toolSendRandomQuest = new TypedObjectPair(AchievementKind.pitDeadNum, null);
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, toolSendRandomQuest);
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_WaitDeath);
            //achievement
            TargetData tempAchiWD2PD = new TargetData();
            tempAchiWD2PD.Id = m_FamilyModel.CurrentStage;
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_Pit, tempAchiWD2PD);
            EmptyTaskRecord fTempAchiWD2PD = new EmptyTaskRecord();
            fTempAchiWD2PD.Id = m_FamilyModel.CurrentStage;
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Task_PitDeadNum, fTempAchiWD2PD);

            //下坠
            Vector3 DownPos = new Vector3(originPos.x, originPos.y - (NumberEquationY + 2), originPos.z);
            MoveTarget(DownPos, 0.4f, StopDis, CompleteToDown);

        }
        else
        {
            CompleteToDown();
        }
    }


    /// <summary>
    /// * 获得角色类型列表
    /// </summary>
    /// <returns></returns>
    private System.Collections.Generic.List<int> getRoleTypeList()
    {
        // Collects the kinds above 1 in stack order, so duplicate kinds appear once per entry.
        System.Collections.Generic.List<int> tempMyGroupOwn = new System.Collections.Generic.List<int>();
        foreach (var item in netDatas)
        {
            if (item.Kind > 1)
            {
                tempMyGroupOwn.Add(item.Kind);
            }
        }
        return tempMyGroupOwn;
    }

    /// <summary>
    /// Advances the curve input by halfPos and lerps the step between halfPos and halfTime by the
    /// curve value; Mathf.Lerp clamps the result to that range. For example, time 0.4 and dis 0.1
    /// give halfPos 0.4 / 6 ≈ 0.067, so the input passes 1 after 15 steps.
    /// </summary>
    private void SetTimeDisDurable_oneClick()
    {
        halfPosAll += halfPos;
        m_SpeedDurable = Mathf.Lerp(halfPos, halfTime, m_AnimationCurve.Evaluate(halfPosAll));
    }

    private void RoleDownBegin()
    {
        // Runs once per jump on the first falling step; LandEvent re-arms it.
        m_IsRoleUp = false;
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_JumpTop);
    }


    /// <summary>
    /// Builds a new current role entry and appends it. Kind 1 uses bornInde as its id, layout
    /// record 1 and the hero's animator; other kinds derive the id from family and kind and use the
    /// merged animator. The record's height feeds CurrentParamSet, and its UpPosition places m_One.
    /// </summary>
    private void SaveFirstAni(int AnimalType, int bornInde, int familyId)
    {
        int currAnim = 0;
        float currTime = 0;
        Vector3 halfLocalPos = Vector3.zero;
        netTempObj = new PlacedObject();
        if (AnimalType == 1)
        {
            currAnim = bornInde;
            LayoutRecord configTable = Singleton<RecordTable2>.Instance.GetCombineRecord(1);
            currTime = configTable.Height;
            halfLocalPos = configTable.UpPosition;

            RuntimeAnimatorController PosController = m_RoleSaveAnCtrl.GetRoleTor(currAnim);

            ObjSpriteSingle().runtimeAnimatorController = PosController;
        }
        else
        {
            currAnim = Singleton<ConfigTable3>.Instance.GetComboValue(familyId, AnimalType);

            LayoutRecord configTable = Singleton<RecordTable2>.Instance.GetCombineRecord(currAnim);
            currTime = configTable.Height;
            halfLocalPos = configTable.UpPosition;
            RuntimeAnimatorController PosController = m_RoleSaveAnCtrl.GetFitTor(currAnim);
            ObjSpriteSingle().runtimeAnimatorController = PosController;
        }
        m_MainRoleCtrl.m_One.transform.localPosition = halfLocalPos;

        netTempObj.Id = currAnim;
        netTempObj.Height = currTime;
        netTempObj.Kind = AnimalType;
        netTempObj.StoreId = familyId;


        netDatas.Add(this.netTempObj);
        m_MainRoleCtrl.m_RoleId = this.netTempObj.Id;

        // Reports the new current role.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_ChangeRole, this.netTempObj);
    }


    public void ShowAddRoleEffect()
    {
      
        // Only the halves play the add-role animation; the current role at the end has no
        // Instance.
        for (int i = 0; i < this.RoleCount - 1; i++)
        {
            netDatas[i].Instance.GetComponent<HalfAnimatorCtrl>().ShowHalfAniAddRole();
        }

        m_PlayerEffect.OnCreatSelfEffectObj("diejiaEffect", 1.5f);
    }

   /// <summary>
   /// 移动到最高点--接下来下降
   /// </summary>
    private void HeroJumpFinish()
    {
        // BringUpAndDown also calls this, so a popped half starts from rest and falls.
        Debug.Log("达到最高");
        this.State = PlayerState.topAfter;
        m_DownSpeed = 0;
        SetJumpAnimator(true);//起跳动画
    }
  
    public PlayerCtrl RolePlayer
    {
        get
        {
            return m_HeroMainCtrl;
        }
    }

    public List<PlacedObject> RoleList
    {
        get
        {
            return netDatas;
        }

        set
        {
            netDatas = value;
        }
    }

    public PlacedObject CurRoleInfo
    {
        get
        {
            return netTempObj;
        }

        set
        {
            netTempObj = value;
        }
    }

    public void OnWaitDead()
    {
        // Hides the landing marker, dust and shadow; OnRevival shows them again.
        State = PlayerState.waitDead;
        m_LandPosTra.gameObject.SetActive(false);
        SetEffectActive(false);
    }

    /// <summary>
    /// 任务完成
    /// </summary>
    private void BreakThisFifChange(object msg)
    {
        // Plays the sound and start effect when a task-over message arrives.
        ManagerLocator.VoiceManagerAccess.ShowShort(1012);
        m_PlayerEffect.OnCreatSelfEffectObj("startFXObj", 2);
    }

    public void SetDustShadow(bool isPen)
    {
        m_DustEffect.SetActive(isPen);
        m_ShadowObj.SetActive(isPen);
    }

    private void CompleteToDown()
    {
        // Skips the death message when the state is already dead.
        if (this.State != PlayerState.dead)
        {
            Debug.Log("掉坑完成");

            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Death);
        }
    }

    public void OnDead()
    {
        // Performs the same steps as ResetOnRoleLost.
        m_StateCtrl.OnStopAllState();
        GetMainSpriteObj().SetActive(false);
        CurrentParamReSet();
    }

    public Vector3 LandPosition
    {
        get
        {
            return m_LandPosTra.position;
        }
    }

    /// <summary>
    /// Does nothing to the stack while waiting to die or dead. With one entry the hurt ends the
    /// game; otherwise the top half becomes the current role, thrown 4 units above the half with
    /// extra fly speed when isThrow, or placed at the half's height otherwise. The skill call at
    /// the end runs on every call.
    /// </summary>
    public void OnHurt(bool isThrow = false, EffectKind hurtType = EffectKind.collider)
    {
        float resetNorY = 0f;
        if (this.State != PlayerState.waitDead && this.State != PlayerState.dead)
        {
            OnShowListDeath();
            if (netDatas.Count <= 1)
            {
                print("死亡，游戏结束");
                MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Death);
            }
            else
            {
                if (isThrow)
                {
                    // The star effect is destroyed after 2 seconds.
                    ShowThrowEffect();
                    resetNorY = 4f;
                    TypedObjectPair toolSendRandomQuest = new TypedObjectPair(AchievementKind.ThrowRoleFly, null);
                    MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, toolSendRandomQuest);
                    SessionContext tempTaskThrow = new SessionContext();
                    tempTaskThrow.Id = m_FamilyModel.CurrentStage;
                    MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Task_ThrowRole, tempTaskThrow);
                    TaskKey tempAchiThrow = new TaskKey();
                    tempAchiThrow.Variant = m_FamilyModel.CurrentStage;
                    tempAchiThrow.Group = (int)hurtType;
                    MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_ThrowFly, tempAchiThrow);
                    float abilitySpeedAdd = m_AbilityCtrl.CurrentAbility.HurtThrowNum;
                    float speedAddFromTool = ManagerLocator.DataStore.GetModule<UnitStatsProvider>().GetSpeedOrZero(CurRoleInfo.Id);
                    m_PlayerMoveCtrl.AddMoveFlySpeed(abilitySpeedAdd + speedAddFromTool);
                }
                else
                {
                    resetNorY = 0f;
                }
                Obj_CreatOwn(resetNorY);
            }
        }
        m_HeroMainCtrl.Skill.OnFreedSkill(1000, EventCategory.ordinary);
    }

    private void ShowThrowEffect()
    {
        Object.Instantiate(ResourceLoadHelper.LoadEffectObject("xingxingpaobu"), transform).AddComponent<DelayDestroy>().DelayTime(2f);
    }

    /// <summary>
    /// Starts an eased move of RoleRoot's local position toward target, which FixedUpdate carries
    /// out. A new call replaces any running move and its callback. With dis 0, the step setup is
    /// skipped and the curve input is set to 1.
    /// </summary>
    public void MoveTarget(Vector3 target, float time, float dis, System.Action callBack)
    {
        Debug.Log("高度移动目标=" + target);
        m_StopMove = true;
        m_CallBack = callBack;
        m_EndPos = target;
        halfTime = time;
        if (dis == 0f)
        {
            halfPosAll = 1f;
            return;
        }
        dis *= 60f;
        halfPos = Mathf.Abs(halfTime / dis);
        halfPosAll = 0;
    }

    public void SetRoleEffectNodeActive(object value)
    {
        // The value is unboxed as bool, so any other type throws.
        bool isActive = (bool)value;
        m_MainRoleCtrl.m_RoleEffectNode.SetActive(isActive);
    }

    /// <summary>
    /// Counts the entries of the given kind, including both the halves and the current role.
    /// </summary>
    private int GetKindCount(int kind)
    {
        int sameCount = 0;
        foreach (var item in netDatas)
        {
            if (item.Kind == kind)
            {
                sameCount++;
            }
        }
        return sameCount;
    }

    public List<PlacedObject> GetRoleList()
    {
        // Returns the live list rather than a copy, so changes by callers alter the stack.
        return netDatas;
    }

    private bool isFit2Of5()
    {
        // True when two or more kind 4 entries exist.
        if (GetKindCount(4) >= 2)
        {
            return true;
        }
        return false;
    }

    public Vector3 GetTopPosition()
    {
        return m_TopTra.position;
    }

}
