using UnityEngine;
using MineNix;


/// <summary>
/// Step tile. It only forwards events to base handlers and never despawns itself, so it stays in
/// the scene.
/// </summary>
public class ScenesStepItem: ScenesItemBase
{
    public override void ConcludeStep()
    {
        base.ReportBuildAndVideo();
    }

    /// <summary>
    /// Status updates are turned into the build-and-video report.
    /// </summary>
    public override void NotifyStatusUpdate()
    {
        base.ReportBuildAndVideo();
    }

    public override void PreCheckStep()
    {
        base.OnSelect();
    }

    public override void ReplayStep()
    {
        base.Again();
    }

    public override void LaunchStep()
    {
        base.ReportAbilityAndPhoto();
    }

    /// <summary>
    /// Only calls the base method. The step item is not returned to the pool on death.
    /// </summary>
    public override void SelfDead()
    {
        base.SelfDead();
    }

    /// <summary>
    /// ReportWaitDeath is remapped to the server-list request. PrepareStepAction and BeginStepLoop
    /// call base.ReportWaitDeath and skip this remap.
    /// </summary>
    public override void ReportWaitDeath()
    {
        base.NotifyServerListRequest();
    }

    public override void ProcessStepFrame()
    {
        base.OnStep();
    }

    public override void ProcessStepTrigger()
    {
        base.OnIdle();
    }

    public override void ContinueStep()
    {
        base.Again();
    }

    public override void CompleteStepCheck()
    {
        base.OnCleanup();
    }

    /// <summary>
    /// A step on this tile counts as a win. FinishStepResult, ProcessStepFrame and ProcessStepFlow
    /// call base.OnStep and skip this override.
    /// </summary>
    public override void OnStep()
    {
        base.OnWin();
    }

    public override void StepCooldownTick()
    {
        base.OnRelease();
    }

    public override void StepSettle()
    {
        base.ReportJumpAchievement();
    }

    public override void FinishStepResult()
    {
        base.OnStep();
    }

    public override void FailStep()
    {
        base.ReportRoleDeath();
    }

    public override void BeginStepWait()
    {
        base.NotifyServerListRequest();
    }

    public override void BeginStepNow()
    {
        base.NotifyServerListRequest();
    }

    public override void PrepareStepAction()
    {
        base.ReportWaitDeath();
    }

    public override void StartStepPhase()
    {
        base.ReportRoleJump();
    }

    public override void ApplyStepEffect()
    {
        base.OnShake();
    }

    public override void ValidateStep()
    {
        base.OnSelect();
    }

    /// <summary>
    /// OnShake is remapped to release. ApplyStepEffect and ApplyStepWait call base.OnShake and skip
    /// this.
    /// </summary>
    public override void OnShake()
    {
        base.OnRelease();
    }

    public override void ApplyStepOnce()
    {
        base.OnRewardCollected();
    }

    public override void OnWin()
    {
        base.OnWin();
    }

    public override void ApplyStepWait()
    {
        base.OnShake();
    }

    public override void BeginStepLoop()
    {
        base.ReportWaitDeath();
    }

    public override void BeginStepBurst()
    {
        base.NotifyServerListRequest();
    }

    public override void StepCooldownStart()
    {
        base.OnRelease();
    }

    /// <summary>
    /// OnCleanup resumes the scene. CompleteStepCheck and ForwardStepTick call base.OnCleanup and
    /// skip this override.
    /// </summary>
    public override void OnCleanup()
    {
        base.OnResumeScene();
    }

    public override void LaunchStepEnd()
    {
        base.ReportAbilityAndPhoto();
    }

    public override void ForwardStepTick()
    {
        base.OnCleanup();
    }

    public override void ReplayStepTick()
    {
        base.Again();
    }

    public override void ArmStep()
    {
        base.ReportRoleChange();
    }

    public override void ApplyStepRepeat()
    {
        base.OnRewardCollected();
    }

    public override void ForwardStepAction()
    {
        base.OnResumeScene();
    }

    public override void LaunchStepAction()
    {
        base.ReportAbilityAndPhoto();
    }

    public override void Again()
    {
        base.Again();
    }

    public override void BeginStepFinal()
    {
        base.NotifyServerListRequest();
    }

    /// <summary>
    /// Idle is turned into the base cleanup.
    /// </summary>
    public override void OnIdle()
    {
        base.OnCleanup();
    }

    /// <summary>
    /// ReportAbilityAndPhoto is remapped to the role-death report. The Launch* methods call
    /// base.ReportAbilityAndPhoto and skip this remap.
    /// </summary>
    public override void ReportAbilityAndPhoto()
    {
        base.ReportRoleDeath();
    }

    public override void ForwardStepHandle()
    {
        base.OnResumeScene();
    }

    public override void ReleaseStepRecord()
    {
        base.NotifyRoleStateChange();
    }

    public override void StartStepLoop()
    {
        base.ReportRoleJump();
    }

    public override void ProcessStepFlow()
    {
        base.OnStep();
    }

    public override void ProcessStepOnce()
    {
        base.OnIdle();
    }

    public override void SettleStep()
    {
        base.OnPlayerLeft();
    }

    /// <summary>
    /// ReportRoleChange goes to the base ability report, not to this class's death remap. ArmStep
    /// calls base.ReportRoleChange and skips this override.
    /// </summary>
    public override void ReportRoleChange()
    {
        base.ReportAbilityAndPhoto();
    }

    public override void SettleStepFinal()
    {
        base.OnPlayerLeft();
    }

    public override void ReleaseStepNow()
    {
        base.NotifyRoleStateChange();
    }

    public override void ReplayStepLoop()
    {
        base.Again();
    }

    public override void ResolveStepNow()
    {
        base.OnWin();
    }

    public override void ReplayStepWait()
    {
        base.Again();
    }
}
