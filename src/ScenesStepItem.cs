/*
 * Routes named step actions to handlers inherited from ScenesItemBase and overrides several base
 * events to point at other handlers; no method here returns the object to PoolCtrl. Wrappers call
 * base versions directly and skip this class's overrides: ProcessStepFrame reaches the base
 * OnStep, while OnStep on the item reaches base OnWin.
 */
using UnityEngine;
using MineNix;


public class ScenesStepItem: ScenesItemBase
{
    public void ConcludeStep()
    {
        base.ReportBuildAndVideo();
    }

    /// <summary>
    /// NotifyStatusUpdate on this item reports build and video instead.
    /// </summary>
    public override void NotifyStatusUpdate()
    {
        base.ReportBuildAndVideo();
    }

    public void PreCheckStep()
    {
        base.OnSelect();
    }

    public void ReplayStep()
    {
        base.Again();
    }

    public void LaunchStep()
    {
        base.ReportAbilityAndPhoto();
    }

    /// <summary>
    /// The SelfDead, OnWin and Again overrides here only delegate to the base.
    /// </summary>
    public override void SelfDead()
    {
        base.SelfDead();
    }

    /// <summary>
    /// PrepareStepAction and BeginStepLoop call the base ReportWaitDeath and so skip this reroute
    /// to NotifyServerListRequest.
    /// </summary>
    public override void ReportWaitDeath()
    {
        base.NotifyServerListRequest();
    }

    public void ProcessStepFrame()
    {
        base.OnStep();
    }

    public void ProcessStepTrigger()
    {
        base.OnIdle();
    }

    public void ContinueStep()
    {
        base.Again();
    }

    public void CompleteStepCheck()
    {
        base.OnCleanup();
    }

    public override void OnStep()
    {
        base.OnWin();
    }

    public void StepCooldownTick()
    {
        base.OnRelease();
    }

    public void StepSettle()
    {
        base.ReportJumpAchievement();
    }

    public void FinishStepResult()
    {
        base.OnStep();
    }

    public void FailStep()
    {
        base.ReportRoleDeath();
    }

    public void BeginStepWait()
    {
        base.NotifyServerListRequest();
    }

    public void BeginStepNow()
    {
        base.NotifyServerListRequest();
    }

    public void PrepareStepAction()
    {
        base.ReportWaitDeath();
    }

    public void StartStepPhase()
    {
        base.ReportRoleJump();
    }

    public void ApplyStepEffect()
    {
        base.OnShake();
    }

    public void ValidateStep()
    {
        base.OnSelect();
    }

    /// <summary>
    /// ApplyStepEffect and ApplyStepWait call the base OnShake, so they skip this reroute to
    /// OnRelease.
    /// </summary>
    public override void OnShake()
    {
        base.OnRelease();
    }

    public void ApplyStepOnce()
    {
        base.OnRewardCollected();
    }

    public override void OnWin()
    {
        base.OnWin();
    }

    public void ApplyStepWait()
    {
        base.OnShake();
    }

    public void BeginStepLoop()
    {
        base.ReportWaitDeath();
    }

    public void BeginStepBurst()
    {
        base.NotifyServerListRequest();
    }

    public void StepCooldownStart()
    {
        base.OnRelease();
    }

    /// <summary>
    /// CompleteStepCheck and ForwardStepTick call base OnCleanup and so do not reach OnResumeScene.
    /// </summary>
    public override void OnCleanup()
    {
        base.OnResumeScene();
    }

    public void LaunchStepEnd()
    {
        base.ReportAbilityAndPhoto();
    }

    public void ForwardStepTick()
    {
        base.OnCleanup();
    }

    public void ReplayStepTick()
    {
        base.Again();
    }

    public void ArmStep()
    {
        base.ReportRoleChange();
    }

    public void ApplyStepRepeat()
    {
        base.OnRewardCollected();
    }

    public void ForwardStepAction()
    {
        base.OnResumeScene();
    }

    public void LaunchStepAction()
    {
        base.ReportAbilityAndPhoto();
    }

    public override void Again()
    {
        base.Again();
    }

    public void BeginStepFinal()
    {
        base.NotifyServerListRequest();
    }

    /// <summary>
    /// Calls base OnCleanup directly, not the override above, so OnIdle does not end in
    /// OnResumeScene.
    /// </summary>
    public override void OnIdle()
    {
        base.OnCleanup();
    }

    /// <summary>
    /// ReportAbilityAndPhoto on this item reports role death; LaunchStep, LaunchStepEnd and
    /// LaunchStepAction call the base version instead.
    /// </summary>
    public override void ReportAbilityAndPhoto()
    {
        base.ReportRoleDeath();
    }

    public void ForwardStepHandle()
    {
        base.OnResumeScene();
    }

    public void ReleaseStepRecord()
    {
        base.NotifyRoleStateChange();
    }

    public void StartStepLoop()
    {
        base.ReportRoleJump();
    }

    public void ProcessStepFlow()
    {
        base.OnStep();
    }

    public void ProcessStepOnce()
    {
        base.OnIdle();
    }

    public void SettleStep()
    {
        base.OnPlayerLeft();
    }

    /// <summary>
    /// Goes to the base ReportAbilityAndPhoto, not the override above, so ReportRoleChange does not
    /// end in ReportRoleDeath.
    /// </summary>
    public override void ReportRoleChange()
    {
        base.ReportAbilityAndPhoto();
    }

    public void SettleStepFinal()
    {
        base.OnPlayerLeft();
    }

    public void ReleaseStepNow()
    {
        base.NotifyRoleStateChange();
    }

    public void ReplayStepLoop()
    {
        base.Again();
    }

    public void ResolveStepNow()
    {
        base.OnWin();
    }

    public void ReplayStepWait()
    {
        base.Again();
    }
}
