/*
 * Maps many skill-item entry points onto the event handlers inherited from ScenesItemBase, with a
 * few overrides rerouting base events to other handlers. Methods ending in PoolCtrl.DesObj return
 * the object to the pool right after the base handler runs, so the instance should not be used
 * after such a call. Wrappers call base versions directly, bypassing this class's overrides:
 * OnStep on this item reaches base OnIdle, but ProcessSkillHit reaches the base OnStep. Many
 * wrappers are exact duplicates of one another.
 */
using UnityEngine;
using MineNix;


/// <summary>
/// Skill pickup. Each method forwards one scene event to the base handler, and the pooling
/// variants then return the object to the pool through PoolCtrl.DesObj.
/// </summary>
public class ScenesSkillItem: ScenesItemBase
{
    public int m_SkillItemId;
   
    /// <summary>
    /// The base handler runs while the object is still out of the pool; ReleaseSkillRecord does the
    /// same.
    /// </summary>
    public void ReleaseSkillToPool()
    {
        base.NotifyRoleStateChange();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// ContinueSkill, ProcessSkillTick and ProcessSkillTrigger all call base OnIdle, the same
    /// target the OnStep override uses.
    /// </summary>
    public void ContinueSkill()
    {
        base.OnIdle();
    }

    public void DestroySkillEffect()
    {
        // DestroySkillEffect, FinishSkillToPool and FailSkillToPool are identical: base
        // ReportRoleDeath, then DesObj.
        base.ReportRoleDeath();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// PoolSkillAfterStart, StartSkillToPool, StartSkillAndStore, StartSkillAndRelease,
    /// BeginSkillRelease, ShowSkillTrigger and StartSkillDestroy all run base ReportRoleJump, then
    /// DesObj.
    /// </summary>
    public void PoolSkillAfterStart()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// Virtual dispatch sends every OnResumeScene call on this item, including one made from base
    /// code, to base OnRewardCollected.
    /// </summary>
    public override void OnResumeScene()
    {
        base.OnRewardCollected();
    }

    /// <summary>
    /// Calls the base OnResumeScene directly, skipping the override above, so it does not reach
    /// OnRewardCollected; ForwardSkillHandle and ForwardSkillSync do the same.
    /// </summary>
    public void ForwardSkillAction()
    {
        base.OnResumeScene();
    }

    public void ForwardSkillStep()
    {
        base.OnShake();
    }

    /// <summary>
    /// ClearSkillAndPool and CompleteSkillToPool both run base NotifyServerListRequest, then
    /// DesObj.
    /// </summary>
    public void ClearSkillAndPool()
    {
        base.NotifyServerListRequest();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void ForwardSkillWait()
    {
        base.OnShake();
    }

    public void FinishSkillToPool()
    {
        base.ReportRoleDeath();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void ResetSkillToPool()
    {
        base.ReportWaitDeath();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// Targets base OnStep rather than this class's override, so it does not end in OnIdle;
    /// ProcessSkillFrame and ProcessSkillResult match it.
    /// </summary>
    public void ProcessSkillHit()
    {
        base.OnStep();
    }

    public void CompleteSkillToPool()
    {
        base.NotifyServerListRequest();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// InterruptSkillToPool and InterruptSkillStore both run base NotifyStatusUpdate, then DesObj.
    /// </summary>
    public void InterruptSkillToPool()
    {
        base.NotifyStatusUpdate();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// ApplySkillEffect, ApplySkillBurst and ApplySkillTwice call base OnRewardCollected, the same
    /// target as the OnResumeScene and OnShake overrides.
    /// </summary>
    public void ApplySkillEffect()
    {
        base.OnRewardCollected();
    }

    /// <summary>
    /// SkillCooldownTick and SkillCooldownEnd both call base OnRelease.
    /// </summary>
    public void SkillCooldownTick()
    {
        base.OnRelease();
    }

    /// <summary>
    /// Only delegates; RestartSkill, ReplaySkill and ReplaySkillCycle reach the same base Again.
    /// </summary>
    public override void Again()
    {
        base.Again();
    }

    /// <summary>
    /// DieAndRecycleSkill and DieSkillAndRelease do the same thing: SelfDead, then
    /// DesObj.
    /// </summary>
    public void DieAndRecycleSkill()
    {
        base.SelfDead();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// Calls base OnFinishLoop directly, bypassing the override that routes to OnPlayerLeft.
    /// </summary>
    public void SkillSettle()
    {
        base.OnFinishLoop();
    }

    /// <summary>
    /// Every SelfDead call, virtual or from base code, pools the item right after base death
    /// handling; the Die* methods call base.SelfDead, not this override, so each issues DesObj
    /// once.
    /// </summary>
    public override void SelfDead()
    {
        base.SelfDead();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// DieSkillAndCompact and DieSkillAndStore are the same: base SelfDead, then DesObj.
    /// </summary>
    public void DieSkillAndCompact()
    {
        base.SelfDead();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void DieSkillAndStore()
    {
        base.SelfDead();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void StartSkillToPool()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void StartSkillAndStore()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public override void OnStep()
    {
        base.OnIdle();
    }

    public void RestartSkill()
    {
        base.Again();
    }

    /// <summary>
    /// EndSkillAndSpawn, ConcludeSkillSpawn, CloseSkillRecord and ConcludeSkillStore run base
    /// ReportBuildAndVideo, then DesObj.
    /// </summary>
    public void EndSkillAndSpawn()
    {
        base.ReportBuildAndVideo();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void StartSkillAndRelease()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// ForwardSkillStep and ForwardSkillWait call base OnShake directly and so skip this reroute.
    /// </summary>
    public override void OnShake()
    {
        base.OnRewardCollected();
    }

    public void ProcessSkillTick()
    {
        base.OnIdle();
    }

    public void SkillCooldownEnd()
    {
        base.OnRelease();
    }

    public void DieSkillAndRelease()
    {
        base.SelfDead();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// FinishSkillPhase and FinishSkillCycle both run base OnWin.
    /// </summary>
    public void FinishSkillPhase()
    {
        base.OnWin();
    }

    public void FinishSkillCycle()
    {
        base.OnWin();
    }

    public void ApplySkillBurst()
    {
        base.OnRewardCollected();
    }

    public void ConcludeSkillSpawn()
    {
        base.ReportBuildAndVideo();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void ReleaseSkillRecord()
    {
        base.NotifyRoleStateChange();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void ForwardSkillHandle()
    {
        base.OnResumeScene();
    }

    public void BeginSkillRelease()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void SkillPreCheck()
    {
        base.OnSelect();
    }

    /// <summary>
    /// Replaces the base ReportAbilityAndPhoto with NotifyRoleStateChange plus pooling;
    /// LaunchSkillRelease and LaunchSkillEnd call the base version directly instead.
    /// </summary>
    public override void ReportAbilityAndPhoto()
    {
        base.NotifyRoleStateChange();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void FailSkillToPool()
    {
        base.ReportRoleDeath();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void CloseSkillRecord()
    {
        base.ReportBuildAndVideo();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void ShowSkillTrigger()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void StartSkillDestroy()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void ApplySkillTwice()
    {
        base.OnRewardCollected();
    }

    public void LaunchSkillRelease()
    {
        base.ReportAbilityAndPhoto();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void ArmSkillRelease()
    {
        // The only method here that runs base ReportRoleChange before pooling.
        base.ReportRoleChange();            
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// PrepareSkillRelease, ResetSkillToPool, PrepareSkillSpawn, PrepareSkillLoop and
    /// PrepareSkillStore all run base ReportWaitDeath, then DesObj.
    /// </summary>
    public void PrepareSkillRelease()
    {
        base.ReportWaitDeath();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void ProcessSkillTrigger()
    {
        base.OnIdle();
    }

    public void ReplaySkill()
    {
        base.Again();
    }

    public void ReplaySkillCycle()
    {
        base.Again();
    }

    public void ProcessSkillFrame()
    {
        base.OnStep();
    }

    public void PrepareSkillSpawn()
    {
        base.ReportWaitDeath();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void ProcessSkillResult()
    {
        base.OnStep();
    }

    public void CompleteSkillCheck()
    {
        base.OnCleanup();
    }

    /// <summary>
    /// SkillSettle bypasses this reroute by calling base OnFinishLoop.
    /// </summary>
    public override void OnFinishLoop()
    {
        base.OnPlayerLeft();
    }

    public void LaunchSkillEnd()
    {
        base.ReportAbilityAndPhoto();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void PrepareSkillLoop()
    {
        base.ReportWaitDeath();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void InterruptSkillStore()
    {
        base.NotifyStatusUpdate();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void ForwardSkillSync()
    {
        base.OnResumeScene();
    }

    public void ConcludeSkillStore()
    {
        base.ReportBuildAndVideo();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public void PrepareSkillStore()
    {
        base.ReportWaitDeath();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }
}
