using UnityEngine;
using MineNix;


/// <summary>
/// Skill pickup. Each override forwards one scene event to the base handler, and the pooling
/// variants then return the object to the pool through a given despawn call.
/// </summary>
public class ScenesSkillItem: ScenesItemBase
{
    public int m_SkillItemId;
   
    /// <summary>
    /// Base notification first, despawn second: once despawned the object may be reused, so the
    /// handler must see it while it is still in place.
    /// </summary>
    public override void ReleaseSkillToPool()
    {
        base.NotifyRoleStateChange();
        ManagerBase<PoolCtrl>.Instance().DespawnStartGamePanel(gameObject.transform);
    }

    public override void ContinueSkill()
    {
        base.OnIdle();
    }

    /// <summary>
    /// Uses DesObj, the same return call as ScenesNpcNode.RemoveNpc.
    /// </summary>
    public override void DestroySkillEffect()
    {
        base.ReportRoleDeath();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public override void PoolSkillAfterStart()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DespawnStartGamePanel(gameObject.transform);
    }

    /// <summary>
    /// OnResumeScene is remapped to reward handling. The ForwardSkill* methods call
    /// base.OnResumeScene and skip this override.
    /// </summary>
    public override void OnResumeScene()
    {
        base.OnRewardCollected();
    }

    public override void ForwardSkillAction()
    {
        base.OnResumeScene();
    }

    public override void ForwardSkillStep()
    {
        base.OnShake();
    }

    public override void ClearSkillAndPool()
    {
        base.NotifyServerListRequest();
        ManagerBase<PoolCtrl>.Instance().DespawnExtraType(gameObject.transform);
    }

    public override void ForwardSkillWait()
    {
        base.OnShake();
    }

    public override void FinishSkillToPool()
    {
        base.ReportRoleDeath();
        ManagerBase<PoolCtrl>.Instance().DespawnWrongTableEntry(gameObject.transform);
    }

    public override void ResetSkillToPool()
    {
        base.ReportWaitDeath();
        ManagerBase<PoolCtrl>.Instance().DespawnExtraType(gameObject.transform);
    }

    public override void ProcessSkillHit()
    {
        base.OnStep();
    }

    public override void CompleteSkillToPool()
    {
        base.NotifyServerListRequest();
        ManagerBase<PoolCtrl>.Instance().DespawnNoType(gameObject.transform);
    }

    public override void InterruptSkillToPool()
    {
        base.NotifyStatusUpdate();
        ManagerBase<PoolCtrl>.Instance().DespawnGotCoinEffect(gameObject.transform);
    }

    public override void ApplySkillEffect()
    {
        base.OnRewardCollected();
    }

    public override void SkillCooldownTick()
    {
        base.OnRelease();
    }

    /// <summary>
    /// Just calls the base method. Kept so Again stays the same when reached through this type.
    /// </summary>
    public override void Again()
    {
        base.Again();
    }

    /// <summary>
    /// DieAndRecycleSkill and DieSkillAndRelease do the same thing: SelfDead, then
    /// DespawnLimitSpeed.
    /// </summary>
    public override void DieAndRecycleSkill()
    {
        base.SelfDead();
        ManagerBase<PoolCtrl>.Instance().DespawnLimitSpeed(gameObject.transform);
    }

    public override void SkillSettle()
    {
        base.OnFinishLoop();
    }

    /// <summary>
    /// Runs the base death handling first, then returns to the pool. Callers must not touch the
    /// object afterwards.
    /// </summary>
    public override void SelfDead()
    {
        base.SelfDead();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    /// <summary>
    /// DieSkillAndCompact and DieSkillAndStore are the same: base SelfDead, then DespawnNoType.
    /// </summary>
    public override void DieSkillAndCompact()
    {
        base.SelfDead();
        ManagerBase<PoolCtrl>.Instance().DespawnNoType(gameObject.transform);
    }

    public override void DieSkillAndStore()
    {
        base.SelfDead();
        ManagerBase<PoolCtrl>.Instance().DespawnNoType(gameObject.transform);
    }

    public override void StartSkillToPool()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DespawnExtraType(gameObject.transform);
    }

    public override void StartSkillAndStore()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DespawnNoType(gameObject.transform);
    }

    /// <summary>
    /// OnStep is remapped to the base idle handling, so for skills a step reaches OnIdle, not the
    /// base OnStep.
    /// </summary>
    public override void OnStep()
    {
        base.OnIdle();
    }

    public override void RestartSkill()
    {
        base.Again();
    }

    public override void EndSkillAndSpawn()
    {
        base.ReportBuildAndVideo();
        ManagerBase<PoolCtrl>.Instance().DespawnInterim(gameObject.transform);
    }

    public override void StartSkillAndRelease()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DespawnLimitSpeed(gameObject.transform);
    }

    /// <summary>
    /// OnShake is remapped to reward handling. ForwardSkillStep and ForwardSkillWait call
    /// base.OnShake, so they do not reach this override.
    /// </summary>
    public override void OnShake()
    {
        base.OnRewardCollected();
    }

    public override void ProcessSkillTick()
    {
        base.OnIdle();
    }

    public override void SkillCooldownEnd()
    {
        base.OnRelease();
    }

    public override void DieSkillAndRelease()
    {
        base.SelfDead();
        ManagerBase<PoolCtrl>.Instance().DespawnLimitSpeed(gameObject.transform);
    }

    public override void FinishSkillPhase()
    {
        base.OnWin();
    }

    public override void FinishSkillCycle()
    {
        base.OnWin();
    }

    public override void ApplySkillBurst()
    {
        base.OnRewardCollected();
    }

    public override void ConcludeSkillSpawn()
    {
        base.ReportBuildAndVideo();
        ManagerBase<PoolCtrl>.Instance().DespawnInterim(gameObject.transform);
    }

    public override void ReleaseSkillRecord()
    {
        base.NotifyRoleStateChange();
        ManagerBase<PoolCtrl>.Instance().DespawnFatigueSkill(gameObject.transform);
    }

    public override void ForwardSkillHandle()
    {
        base.OnResumeScene();
    }

    public override void BeginSkillRelease()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DespawnLimitSpeed(gameObject.transform);
    }

    public override void SkillPreCheck()
    {
        base.OnSelect();
    }

    public override void ReportAbilityAndPhoto()
    {
        base.NotifyRoleStateChange();
        ManagerBase<PoolCtrl>.Instance().DespawnGotCoinEffect(gameObject.transform);
    }

    public override void FailSkillToPool()
    {
        base.ReportRoleDeath();
        ManagerBase<PoolCtrl>.Instance().DespawnPauseClick(gameObject.transform);
    }

    public override void CloseSkillRecord()
    {
        base.ReportBuildAndVideo();
        ManagerBase<PoolCtrl>.Instance().DespawnFatigueSkill(gameObject.transform);
    }

    public override void ShowSkillTrigger()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DespawnExtraType(gameObject.transform);
    }

    public override void StartSkillDestroy()
    {
        base.ReportRoleJump();
        ManagerBase<PoolCtrl>.Instance().DesObj(gameObject.transform);
    }

    public override void ApplySkillTwice()
    {
        base.OnRewardCollected();
    }

    public override void LaunchSkillRelease()
    {
        base.ReportAbilityAndPhoto();
        ManagerBase<PoolCtrl>.Instance().DespawnLimitSpeed(gameObject.transform);
    }

    public override void ArmSkillRelease()
    {
        base.ReportRoleChange();            
        ManagerBase<PoolCtrl>.Instance().DespawnLimitSpeed(gameObject.transform);
    }

    public override void PrepareSkillRelease()
    {
        base.ReportWaitDeath();
        ManagerBase<PoolCtrl>.Instance().DespawnLimitSpeed(gameObject.transform);
    }

    public override void ProcessSkillTrigger()
    {
        base.OnIdle();
    }

    public override void ReplaySkill()
    {
        base.Again();
    }

    public override void ReplaySkillCycle()
    {
        base.Again();
    }

    public override void ProcessSkillFrame()
    {
        base.OnStep();
    }

    public override void PrepareSkillSpawn()
    {
        base.ReportWaitDeath();
        ManagerBase<PoolCtrl>.Instance().DespawnWithErrorLog(gameObject.transform);
    }

    public override void ProcessSkillResult()
    {
        base.OnStep();
    }

    public override void CompleteSkillCheck()
    {
        base.OnCleanup();
    }

    /// <summary>
    /// OnFinishLoop is remapped to the player-left handler. SkillSettle calls base.OnFinishLoop and
    /// skips this override.
    /// </summary>
    public override void OnFinishLoop()
    {
        base.OnPlayerLeft();
    }

    public override void LaunchSkillEnd()
    {
        base.ReportAbilityAndPhoto();
        ManagerBase<PoolCtrl>.Instance().DespawnWrongTableEntry(gameObject.transform);
    }

    public override void PrepareSkillLoop()
    {
        base.ReportWaitDeath();
        ManagerBase<PoolCtrl>.Instance().DespawnStartGamePanel(gameObject.transform);
    }

    public override void InterruptSkillStore()
    {
        base.NotifyStatusUpdate();
        ManagerBase<PoolCtrl>.Instance().DespawnPauseClick(gameObject.transform);
    }

    public override void ForwardSkillSync()
    {
        base.OnResumeScene();
    }

    public override void ConcludeSkillStore()
    {
        base.ReportBuildAndVideo();
        ManagerBase<PoolCtrl>.Instance().DespawnGotCoinEffect(gameObject.transform);
    }

    public override void PrepareSkillStore()
    {
        base.ReportWaitDeath();
        ManagerBase<PoolCtrl>.Instance().DespawnPauseClick(gameObject.transform);
    }
}
