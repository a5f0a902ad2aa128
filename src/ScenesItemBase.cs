/*
 * Base component for items placed on a scene map. It holds a scene id and several anchor objects,
 * and subclasses such as ScenesGoldItem animate and move these. The height anchor is placed
 * relative to the depth anchor by many setters that all do the same thing: keep the depth anchor's
 * x and z and add an offset to its y. Getters read back either anchor's world y and return a fixed
 * number when the depth anchor is unassigned. Report methods read a stage number from
 * ChapterProgressManager and send two payloads tagged with m_SceneId through MessageManager; the
 * empty virtual methods are hooks with no default behaviour.
 */
using UnityEngine;
using MineNix;

/// <summary>
/// Being a MonoBehaviour, it lives on a GameObject; the public anchor fields are filled in the
/// Inspector or by other code before any setter or getter is used.
/// </summary>
public class ScenesItemBase : MonoBehaviour
{

    /// <summary>
    /// Copied into every event payload below, as TaskFilter.SubId and as CounterState.Counter.
    /// </summary>
    public int m_SceneId;//大地图ID
    /// <summary>
    /// ScenesGoldItem gets an Animator from this object on each trigger call, so for that subclass
    /// it must carry one.
    /// </summary>
    public GameObject m_SpriteObj;//图片物体
    /// <summary>
    /// Every height setter moves this object, and HeightY and each HeightYFallback getter return
    /// its world y.
    /// </summary>
    public GameObject m_ItemHeight;//物件高度位置
    /// <summary>
    /// Reference point for the height setters, which keep its x and z and add an offset to its y;
    /// the getters test this field, not m_ItemHeight, for null.
    /// </summary>
    public GameObject m_ItemDeep;//物件深度   是人物经过还是在前面的排序
    public GameObject m_OrderPoint;//排序点，用于锚点排序
    
    /// <summary>
    /// Takes the stage from the CurrentStage property of the module reached through
    /// ManagerLocator.DataStore. It then sends SLG_UpBuild with a TaskFilter and Event_Ad_VideoTime
    /// with a CounterState, both through SendMessage. Both payloads carry the same two numbers in
    /// differently named fields: for scene 5 at stage 3 they hold SubId 5 and CategoryId 3, then
    /// Counter 5 and Id 3.
    /// </summary>
    public virtual void ReportBuildAndVideo()
    {
        int GUID = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().CurrentStage;

        // A new payload object is built for each send, so the two events are not given the same
        // instance.
        TaskFilter EventAdSend = new TaskFilter();
        EventAdSend.SubId = m_SceneId;
        EventAdSend.CategoryId = GUID;
        MessageManager.Instance().SendMessage(GameEventId.SLG_UpBuild, EventAdSend);

        CounterState EventAdResult = new CounterState();
        EventAdResult.Counter = m_SceneId;
        EventAdResult.Id = GUID;
        MessageManager.Instance().SendMessage(GameEventId.Event_Ad_VideoTime, EventAdResult);
    }

    /// <summary>
    /// Same two-payload pattern as above, but the stage comes from MMENEOBGAIB() on the module
    /// reached through GetDataManager(). The ability event goes through DispatchClientMessage and
    /// the photo event through SendMessage.
    /// </summary>
    public virtual void ReportAbilityAndPhoto()
    {
        int GUID = ManagerLocator.GetDataManager().GetModule<ChapterProgressManager>().MMENEOBGAIB();

        TaskFilter EventAbility = new TaskFilter();
        EventAbility.SubId = m_SceneId;
        EventAbility.CategoryId = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.SLG_AddSystemAbility, EventAbility);

        CounterState EventPhoto = new CounterState();
        EventPhoto.Counter = m_SceneId;
        EventPhoto.Id = GUID;
        MessageManager.Instance().SendMessage(GameEventId.Event_Tool_PhotoGet, EventPhoto);
    }

    /// <summary>
    /// Like every other empty virtual in this class, this has no default behaviour, so an override
    /// loses nothing by not calling the base.
    /// </summary>
    public virtual void OnEnterScene()
    {

    }

    public virtual void OnExitScene()
    {

    }

    public virtual void OnPreload()
    {

    }

    public virtual void OnPostLoad()
    {

    }

    public virtual void OnTouchEnd()
    {

    }

    public virtual void OnCollisionStart()
    {

    }

    public virtual void OnCollisionEnd()
    {

    }

    /// <summary>
    /// 记录跳跃次数
    /// </summary>
    public virtual void ReportJumpAchievement()
    {
        // Reads CurrentStage through GetDataManager() rather than DataStore. Both jump events go
        // out through DispatchClientMessage, with the TaskFilter under the task id and the
        // CounterState under the achievement id.
        int GUID = ManagerLocator.GetDataManager().GetModule<ChapterProgressManager>().CurrentStage;

        TaskFilter EventTaskJump = new TaskFilter();
        EventTaskJump.SubId = m_SceneId;
        EventTaskJump.CategoryId = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Task_JumpNum, EventTaskJump);

        CounterState EventAchJump = new CounterState();
        EventAchJump.Counter = m_SceneId;
        EventAchJump.Id = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Achieve_JumpNum, EventAchJump);
    }

    public virtual void OnTriggerStart()
    {

    }

    /// <summary>
    /// The stage comes from OGOIPFGCEJM(). The pairing is the reverse of ReportJumpAchievement: the
    /// TaskFilter goes out under the achievement id Event_Achieve_CelePit via SendMessage, and the
    /// CounterState under the task id via DispatchClientMessage.
    /// </summary>
    public virtual void NotifyStatusUpdate()
    {
        int GUID = ManagerLocator.GetDataManager().GetModule<ChapterProgressManager>().OGOIPFGCEJM();

        TaskFilter EventAchJump = new TaskFilter();
        EventAchJump.SubId = m_SceneId;
        EventAchJump.CategoryId = GUID;
        MessageManager.Instance().SendMessage(GameEventId.Event_Achieve_CelePit, EventAchJump);

        CounterState EventTaskJump = new CounterState();
        EventTaskJump.Counter = m_SceneId;
        EventTaskJump.Id = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Task_CelePit, EventTaskJump);
    }

    /// <summary>
    /// 底部层级落地点标记
    /// </summary>
    public float DeepY
    {
        // Returns 0 rather than throwing when no depth anchor is set, so a caller cannot tell a
        // missing anchor from one that sits at y 0.
        get
        {
            if (m_ItemDeep != null)
            {
                return m_ItemDeep.transform.position.y;
            }
            return 0;
        }
    }

    /// <summary>
    /// 顶部层级高度标记
    /// </summary>
    public float HeightY
    {
        get
        {
            // Returns 0 only when m_ItemDeep is unassigned. m_ItemHeight is read without its own
            // null test, so it must be assigned whenever m_ItemDeep is.
            if (m_ItemDeep != null)
            {
                return m_ItemHeight.transform.position.y;
            }
            return 0;
        }
    }

    /// <summary>
    /// 设置物品Y轴的高度
    /// </summary>
    public void SetHeight(float Height)
    {
        // The offset is measured from the depth anchor, not added to the height anchor's current
        // y, so repeated calls do not add up: with the depth anchor at y 2, Height 30 gives y 32
        // every time. ScenesGoldItem passes 30 when a coin starts to fly and 1 in OnDisable. Both
        // anchors must be assigned, or the transform access throws.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        // x and z are taken from the depth anchor as well, so this call also pulls the height
        // anchor sideways onto it.
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    public virtual void OnTriggerEnd()
    {

    }

    public virtual void ReportRoleJump()
    {
        // The stage comes from OGOIPFGCEJM() via DataStore. Event_Achieve_JumpRole goes through
        // DispatchClientMessage and Event_Task_JumpRole through SendMessage.
        int GUID = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().OGOIPFGCEJM();

        TaskFilter EventAchJump = new TaskFilter();
        EventAchJump.SubId = m_SceneId;
        EventAchJump.CategoryId = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Achieve_JumpRole, EventAchJump);

        CounterState EventTaskJump = new CounterState();
        EventTaskJump.Counter = m_SceneId;
        EventTaskJump.Id = GUID;
        MessageManager.Instance().SendMessage(GameEventId.Event_Task_JumpRole, EventTaskJump);
    }

    public virtual void NotifyRoleStateChange()
    {
        // Stage from MMENEOBGAIB() via DataStore; both change-role events go through
        // DispatchClientMessage.
        int GUID = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().MMENEOBGAIB();

        TaskFilter EventAchJump = new TaskFilter();
        EventAchJump.SubId = m_SceneId;
        EventAchJump.CategoryId = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Achieve_ChangeRole, EventAchJump);

        CounterState EventTaskJump = new CounterState();
        EventTaskJump.Counter = m_SceneId;
        EventTaskJump.Id = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Task_ChangeRole, EventTaskJump);
    }

    public virtual void OnStep()
    {

    }

    /// <summary>
    /// 角色进入 
    /// </summary>
    public virtual void OnSelfEnter()
    {

    }

    public virtual void OnReset()
    {

    }

    /// <summary>
    /// 破坏岩石
    /// </summary>
    public virtual void SelfDead()
    {
        // It only reports: it sends Event_Achieve_BreakRock and Event_Task_BreakRock with the
        // CurrentStage value, both through SendMessage, and leaves the object itself active.
        int GUID = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().CurrentStage;

        TaskFilter EventAchJump = new TaskFilter();
        EventAchJump.SubId = m_SceneId;
        EventAchJump.CategoryId = GUID;
        MessageManager.Instance().SendMessage(GameEventId.Event_Achieve_BreakRock, EventAchJump);

        CounterState EventTaskJump = new CounterState();
        EventTaskJump.Counter = m_SceneId;
        EventTaskJump.Id = GUID;
        MessageManager.Instance().SendMessage(GameEventId.Event_Task_BreakRock, EventTaskJump);
    }

    /// <summary>
    /// 向上移动传入
    /// </summary>
    /// <param name="Height"></param>
    public void AlignHeightAboveDeep(float Height)
    {
        // Same computation as SetHeight, so it can be swapped with any other height setter in this
        // class without changing the result.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    /// <summary>
    /// 向上移动传入
    /// </summary>
    /// <param name="Height"></param>
    public void RaiseHeightAboveDeep(float Height)
    {
        // ScenesGoldItem.BeginRetreat calls this with 474. With the depth anchor at y 6, the
        // height anchor ends at y 480, wherever it was before.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    /// <summary>
    /// 向上移动传入
    /// </summary>
    /// <param name="Height"></param>
    public void ShiftHeightAboveDeep(float Height)
    {
        // Identical to SetHeight.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    public virtual void OnPauseScene()
    {

    }

    public virtual void OnResumeScene()
    {

    }

    public virtual void OnBeginRound()
    {

    }

    public virtual void OnEndRound()
    {

    }

    /// <summary>
    /// 向上移动传入
    /// </summary>
    /// <param name="Height"></param>
    public void OffsetHeightAboveDeep(float Height)
    {
        // Identical to SetHeight.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    public virtual void OnHit()
    {

    }

    /// <summary>
    /// 向上移动传入
    /// </summary>
    /// <param name="Height"></param>
    public void PositionHeightAboveDeep(float Height)
    {
        // ScenesGoldItem.BeginFollow passes 494. With the depth anchor at y -10, the height anchor
        // ends at y 484.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    /// <summary>
    /// Like HeightY, but returns 1331 instead of 0 when m_ItemDeep is unassigned. The null test
    /// again covers only the depth anchor.
    /// </summary>
    public float HeightYFallback1331()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 1331;
    }

    /// <summary>
    /// Like DeepY, with 1550 as the result when there is no depth anchor. A caller can only spot
    /// the missing anchor if no real y equals 1550.
    /// </summary>
    public float DeepYFallback1550()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemDeep.transform.position.y;
        }
        return 1550;
    }

    /// <summary>
    /// Like DeepY, with 473 as the missing-anchor result.
    /// </summary>
    public float DeepYFallback473()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemDeep.transform.position.y;
        }
        return 473;
    }

    /// <summary>
    /// Like HeightY, with 1113 as the missing-anchor result; HeightYFallbackAlt1113 further down
    /// returns the same values.
    /// </summary>
    public float HeightYFallback1113()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 1113;
    }

    /// <summary>
    /// Empty hook, like those around it.
    /// </summary>
    public virtual void OnTouchBegin()
    {

    }

    public virtual void OnRelease()
    {

    }

    public virtual void OnStartAnimation()
    {

    }

    public virtual void OnEndAnimation()
    {

    }

    public virtual void OnSpawn()
    {

    }

    public virtual void OnDespawn()
    {

    }

    public virtual void OnSelect()
    {

    }

    /// <summary>
    /// Like DeepY, with 940 as the missing-anchor result.
    /// </summary>
    public float DeepYFallback940()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemDeep.transform.position.y;
        }
        return 940;
    }

    /// <summary>
    /// Like DeepY, with 906 as the missing-anchor result.
    /// </summary>
    public float DeepYFallback906()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemDeep.transform.position.y;
        }
        return 906;
    }

    public virtual void NotifyServerListRequest()
    {
        // Sends Event_Game_GuideAd with the TaskFilter through SendMessage and
        // Net_ServerListFinish with the CounterState through DispatchClientMessage. Both are
        // tagged with m_SceneId and the MMENEOBGAIB() stage.
        int GUID = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().MMENEOBGAIB();

        TaskFilter EventGameShort = new TaskFilter();
        EventGameShort.SubId = m_SceneId;
        EventGameShort.CategoryId = GUID;
        MessageManager.Instance().SendMessage(GameEventId.Event_Game_GuideAd, EventGameShort);

        CounterState EventServerList = new CounterState();
        EventServerList.Counter = m_SceneId;
        EventServerList.Id = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Net_ServerListFinish, EventServerList);
    }

    public virtual void OnDeselect()
    {

    }

    /// <summary>
    /// 角色死亡
    /// </summary>
    public virtual void ReportRoleDeath()
    {
        // Dispatches Event_Achieve_RoleDead with the TaskFilter. The CounterState then goes out
        // under Event_ShortLoadFinish, and that id is the one listeners receive.
        int GUID = ManagerLocator.GetDataManager().GetModule<ChapterProgressManager>().MMENEOBGAIB();

        TaskFilter EventAchJump = new TaskFilter();
        EventAchJump.SubId = m_SceneId;
        EventAchJump.CategoryId = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Achieve_RoleDead, EventAchJump);

        CounterState EventTaskJump = new CounterState();
        EventTaskJump.Counter = m_SceneId;
        EventTaskJump.Id = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_ShortLoadFinish, EventTaskJump);
    }

    /// <summary>
    /// Like HeightY, with 1215 as the missing-anchor result.
    /// </summary>
    public float HeightYFallback1215()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 1215;
    }

    /// <summary>
    /// Like DeepY, with 764 as the missing-anchor result.
    /// </summary>
    public float DeepYFallback764()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemDeep.transform.position.y;
        }
        return 764;
    }

    /// <summary>
    /// Like HeightY, with 229 as the missing-anchor result.
    /// </summary>
    public float HeightYFallback229()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 229;
    }
    
    /// <summary>
    /// 向上移动传入
    /// </summary>
    /// <param name="Height"></param>
    public void ReachHeightAboveDeep(float Height)
    {
        // Identical to SetHeight.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }
    
    /// <summary>
    /// 向上移动传入
    /// </summary>
    /// <param name="Height"></param>
    public void TuneHeightAboveDeep(float Height)
    {
        // Identical to SetHeight.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    /// <summary>
    /// 向上移动传入
    /// </summary>
    /// <param name="Height"></param>
    public void ElevateHeightAboveDeep(float Height)
    {
        // Identical to SetHeight, so the height anchor is only raised when Height is positive.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    /// <summary>
    /// 离开游戏
    /// </summary>
    public virtual void Leave()
    {

    }

    /// <summary>
    /// Empty, like Leave above it.
    /// </summary>
    public virtual void Again()
    {

    }

    /// <summary>
    /// 更换游戏角色
    /// </summary>
    public virtual void ReportRoleChange()
    {
        // Stage from MMENEOBGAIB(). Event_Game_ChangeRole carries the TaskFilter and
        // Event_Achieve_Pit the CounterState, both sent through DispatchClientMessage.
        int GUID = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().MMENEOBGAIB();

        TaskFilter EventChangeRole = new TaskFilter();
        EventChangeRole.SubId = m_SceneId;
        EventChangeRole.CategoryId = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Game_ChangeRole, EventChangeRole);

        CounterState EventPit = new CounterState();
        EventPit.Counter = m_SceneId;
        EventPit.Id = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Achieve_Pit, EventPit);
    }

    public virtual void ReportWaitDeath()
    {
        // Stage from OGOIPFGCEJM(). Event_Game_WaitDeath is dispatched with the TaskFilter and
        // Event_Task_WaitDeath is sent with the CounterState.
        int GUID = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().OGOIPFGCEJM();

        TaskFilter EventWaitDeath = new TaskFilter();
        EventWaitDeath.SubId = m_SceneId;
        EventWaitDeath.CategoryId = GUID;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Game_WaitDeath, EventWaitDeath);

        CounterState EventTaskWaitDeath = new CounterState();
        EventTaskWaitDeath.Counter = m_SceneId;
        EventTaskWaitDeath.Id = GUID;
        MessageManager.Instance().SendMessage(GameEventId.Event_Task_WaitDeath, EventTaskWaitDeath);
    }

    /// <summary>
    /// 设置物品Y轴的高度
    /// </summary>
    public void LiftHeightAboveDeep(float Height)
    {
        // This and the four setters after it repeat SetHeight exactly. Each places the height
        // anchor at the depth anchor's y plus Height.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    /// <summary>
    /// 设置物品Y轴的高度
    /// </summary>
    public void PlaceHeightAboveDeep(float Height)
    {
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    /// <summary>
    /// 设置物品Y轴的高度
    /// </summary>
    public void HoistHeightAboveDeep(float Height)
    {
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    /// <summary>
    /// 设置物品Y轴的高度
    /// </summary>
    public void DropHeightAboveDeep(float Height)
    {
        // This setter also adds Height, so putting the height anchor below the depth anchor needs
        // a negative argument: depth at y 20 and Height -5 gives y 15.
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    /// <summary>
    /// 设置物品Y轴的高度
    /// </summary>
    public void SettleHeightAboveDeep(float Height)
    {
        Vector3 DeepPos = m_ItemDeep.transform.position;
        m_ItemHeight.transform.position = new Vector3(DeepPos.x, DeepPos.y + Height, DeepPos.z);
    }

    /// <summary>
    /// Like DeepY, with 928 as the missing-anchor result.
    /// </summary>
    public float DeepYFallback928()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemDeep.transform.position.y;
        }
        return 928;
    }

    /// <summary>
    /// Like DeepY, with 442 as the missing-anchor result.
    /// </summary>
    public float DeepYFallback442()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemDeep.transform.position.y;
        }
        return 442;
    }

    /// <summary>
    /// Like DeepY, with 1312 as the missing-anchor result.
    /// </summary>
    public float DeepYFallback1312()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemDeep.transform.position.y;
        }
        return 1312;
    }

    /// <summary>
    /// Like DeepY, with 731 as the missing-anchor result.
    /// </summary>
    public float DeepYFallback731()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemDeep.transform.position.y;
        }
        return 731;
    }

    /// <summary>
    /// Like HeightY, with 1350 as the missing-anchor result.
    /// </summary>
    public float HeightYFallback1350()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 1350;
    }

    /// <summary>
    /// Like HeightY, with 558 as the missing-anchor result.
    /// </summary>
    public float HeightYFallback558()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 558;
    }

    /// <summary>
    /// Like HeightY, with 1909 as the missing-anchor result.
    /// </summary>
    public float HeightYFallback1909()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 1909;
    }

    /// <summary>
    /// Like HeightY, with 321 as the missing-anchor result.
    /// </summary>
    public float HeightYFallback321()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 321;
    }

    /// <summary>
    /// Like HeightY, with 1562 as the missing-anchor result.
    /// </summary>
    public float HeightYFallback1562()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 1562;
    }

    /// <summary>
    /// Like HeightY, with 1964 as the missing-anchor result.
    /// </summary>
    public float HeightYFallback1964()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 1964;
    }

    /// <summary>
    /// Returns the same values as HeightYFallback1113, both with an anchor and without one.
    /// </summary>
    public float HeightYFallbackAlt1113()
    {
        if (m_ItemDeep != null)
        {
            return m_ItemHeight.transform.position.y;
        }
        return 1113;
    }

    /// <summary>
    /// The hooks from here down to OnHoldEnd also have empty bodies, so calling them on a plain
    /// ScenesItemBase has no effect.
    /// </summary>
    public virtual void OnRewardCollected()
    {

    }

    public virtual void OnTimerTick()
    {

    }

    public virtual void OnPlayerEntered()
    {

    }

    public virtual void OnPlayerLeft()
    {

    }

    public virtual void OnStageClear()
    {

    }

    public virtual void OnStageFail()
    {

    }

    public virtual void OnRetry()
    {

    }

    public virtual void OnPause()
    {

    }

    public virtual void OnContinue()
    {

    }

    public virtual void OnCelebrate()
    {

    }

    public virtual void OnFinishLoop()
    {

    }

    public virtual void OnIdle()
    {

    }

    public virtual void OnWake()
    {

    }

    public virtual void OnSleep()
    {

    }

    public virtual void OnGlow()
    {

    }

    public virtual void OnFade()
    {

    }

    public virtual void OnShake()
    {

    }

    public virtual void OnBounce()
    {

    }

    public virtual void OnSpin()
    {

    }

    public virtual void OnDrop()
    {

    }

    public virtual void OnLift()
    {

    }

    public virtual void OnWin()
    {

    }

    public virtual void OnLose()
    {

    }

    public virtual void OnPrepare()
    {

    }

    public virtual void OnCleanup()
    {

    }

    public virtual void OnHoldStart()
    {

    }

    public virtual void OnHoldEnd()
    {

    }

    // Hooks under obfuscated names that IceLandItem overrides; here they do nothing.
    public virtual void KAIDHPCNHIH() { }
    public virtual void GFLLANKCEIP() { }
    public virtual void POCJMJALDLA() { }
    public virtual void PODIMHEKIOO() { }
    public virtual void MMOILGOJHKP() { }
    public virtual void JABHOGNLNNM() { }
    public virtual void MNLOJNKPOCJ() { }
    public virtual void EHONAIKMGAM() { }
    public virtual void JFBAFBHFHPC() { }
    public virtual void ONHIFAGNAGL() { }
    public virtual void EMCBGHAIHPH() { }
    public virtual void CAIPDCAIBPM() { }
    public virtual void NGKJIKKOHMN() { }
    public virtual void NHJAOGFEGBI() { }
    public virtual void DHEKLAPNLOF() { }
    public virtual void PKNALKOFAGP() { }
    public virtual void MPBFKBALBAA() { }
    public virtual void DFCOLBBGIBI() { }
    public virtual void BCMBJGJLDNE() { }
    public virtual void IENPAKHPMIM() { }
    public virtual void MDMONLPAAKM() { }
    public virtual void COHMKKDJNDF() { }
    public virtual void JICPPFLOLEM() { }
    public virtual void JFFKKIHJMOE() { }
    public virtual void JAAPOLGAGPI() { }
    public virtual void HEFDLGPFJFA() { }
    public virtual void BIMNMEMCANE() { }
    public virtual void LLGGFBOFPFC() { }
    public virtual void DDNONJJCIPF() { }
    public virtual void FBKFGKENNNB() { }
    public virtual void GJODPFHDFBE() { }
    public virtual void MELGADIEFDF() { }
    public virtual void MMCEHDCIGMB() { }
    public virtual void BADMIDJKINK() { }
    public virtual void OEOIDIDAADO() { }
    public virtual void MHCLIPKHFDF() { }
    public virtual void KFFBCPNEPLL() { }
    public virtual void HKLLIMHANPP() { }
    public virtual void POEJBNGLDBE() { }
    public virtual void NNCDCOEBAGI() { }
    public virtual void IIGDHFCCPFE() { }
    public virtual void BGIKCHAHLFP() { }
    public virtual void LAJKCFONNNE() { }
    public virtual void MOHEGHODOCE() { }
    public virtual void EBPPCEDBADA() { }
    public virtual void KLDJAHAPAAM() { }
    public virtual void PCGJGGKDJEG() { }
    public virtual void IBHPGHKEFMJ() { }
    public virtual void DNLIONJLFLA() { }
    public virtual void OPGEDOJGMPB() { }
    public virtual void EEJBLNFNCGO() { }
    public virtual void HHKNEBGDDFC() { }
}
