/*
 * Drives a single Unity Animator held in one private field, letting callers swap which Animator is
 * used, switch the component on or off, write bool parameters, and scale playback speed from a
 * stored run speed. Each speed setter stores its argument in runSpeed and then calls a private
 * helper that divides runSpeed by that helper's fixed constant into animator.speed. While the
 * component is enabled it listens for the role-speed message and routes the payload through
 * SetNowRunSpeed. The PlayTimeState methods map normal and under to one bool write each. An
 * Animator must be assigned before any call that writes parameters, speed or enabled state,
 * because those calls dereference the field directly.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerAnimatorCtrl : MonoBehaviour
{
    /// <summary>
    /// Private and not serialized, so it stays null until one of the reference setters assigns it;
    /// every parameter, speed and enabled write goes to this one Animator.
    /// </summary>
    private Animator animator;//animator

    /// <summary>
    /// Holds the last value given to any speed setter. Each ApplySpeed helper divides it by its own
    /// constant, so the current animator.speed depends on which setter ran last.
    /// </summary>
    private float runSpeed;//角色速度

    /// <summary>
    /// Example: runSpeed 1954 gives speed 1.0, and 977 gives 0.5.
    /// </summary>
    private void ApplySpeed1954()
    {
        animator.speed = runSpeed / 1954.0f;
    }

    /// <summary>
    /// Stores the value first and applies it at once, so the Animator must already be assigned.
    /// </summary>
    public void SetRunSpeed351(float speed)
    {
        runSpeed = speed;
        ApplySpeed351();
    }

    public void SetContentFlag(bool value)
    {
        animator.SetBool("content", value);
    }

    public void SetAssetBundleFlag(bool value)
    {
        animator.SetBool("/Assetbundle/Assets", value);
    }

    public void SetRunSpeed490(float speed)
    {
        runSpeed = speed;
        ApplySpeed490();
    }

    public void SetGamePanelFlag(bool value)
    {
        animator.SetBool("UILayer/SetGamePanel", value);
    }

    /// <summary>
    /// Replaces the same field as AnimatorInit and every other SetAnimatorRef variant, so whichever
    /// of them runs last decides the target of all later calls.
    /// </summary>
    public void SetAnimatorRef08(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void SetRunSpeed1323(float speed)
    {
        runSpeed = speed;
        ApplySpeed1323();
    }

    public void SetLoadTaskFlag(bool value)
    {
        animator.SetBool("Load===增加任务", value);
    }


    public void SetAnimatorRef11(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    /// <summary>
    /// This is the path the role-speed message takes; it uses the divisor 7.5 rather than one of
    /// the large constants.
    /// </summary>
    public void SetNowRunSpeed(float speed)
    {
        runSpeed = speed;
        UpdateAnimatorSpeed();
    }

    private void UpdateAnimatorSpeed()
    {
        // Example: runSpeed 7.5 gives 1.0 (normal rate), 15 gives 2.0, and 0 pauses playback.
        animator.speed = runSpeed / 7.5f;
    }

    private void ApplySpeed1782()
    {
        // Example: runSpeed 1782 gives 1.0, and 891 gives 0.5.
        animator.speed = runSpeed / 1782.0f;
    }

    /// <summary>
    /// Only normal and under write isUnder; any other PlayTimeState value leaves the parameter at
    /// its previous value.
    /// </summary>
    public void SetPlayerState(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("isUnder", false);
                break;
            case PlayTimeState.under:
                animator.SetBool("isUnder", true);
                break;
        }
    }

    public void SetEmptyKeyFlag(bool value)
    {
        animator.SetBool("bSkip", value);
    }

    public void SetAnimatorRef12(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    /// <summary>
    /// Toggles the Animator component itself rather than a parameter; while false the Animator
    /// stops updating. Every SetBehaviourEnabled variant and SetPlayAn write this same property.
    /// </summary>
    public void SetBehaviourEnabled08(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    public void SetBehaviourEnabled09(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    public void SetPlayAn(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    public void SetBehaviourEnabled07(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    public void SetBehaviourEnabled10(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    public void SetBehaviourEnabled11(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    public void SetBehaviourEnabled06(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    /// <summary>
    /// A bool parameter is not reset by the Animator, so jump stays at the given value until a
    /// later call writes it again.
    /// </summary>
    public void PlayerJump(bool value)
    {
        animator.SetBool("jump", value);
    }

    public void SetAnimatorRef14(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void SetBehaviourEnabled12(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    public void SetBehaviourEnabled04(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    public void SetBehaviourEnabled05(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    /// <summary>
    /// Writes the same parameter that the normal branch of ApplyStateEffect03 sets to false.
    /// </summary>
    public void SetIdFlag(bool value)
    {
        animator.SetBool("读表有问题，已有id", value);
    }

    public void SetClearedFlag(bool value)
    {
        animator.SetBool("被清理掉+++++++++++++++++++++++++++++++++++++", value);
    }

    public void SetAnimatorRef03(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void SetAnimatorRef10(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void SetAnimatorRef09(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void AnimatorInit(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    /// <summary>
    /// Both branches only set a parameter to true, and each branch uses a different parameter, so
    /// the one not chosen keeps its earlier value.
    /// </summary>
    public void ApplyStateEffect01(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("<color=#5C9519>", true);
                break;
            case PlayTimeState.under:
                animator.SetBool("startSession", true);
                break;
        }
    }

    public void SetTriggerNumFlag(bool value)
    {
        animator.SetBool("triggerNum", value);
    }

    public void SetRunSpeed1202(float speed)
    {
        runSpeed = speed;
        ApplySpeed1202();
    }

    /// <summary>
    /// Example: runSpeed 1202 gives 1.0, and 601 gives 0.5.
    /// </summary>
    private void ApplySpeed1202()
    {
        animator.speed = runSpeed / 1202.0f;
    }

    public void ApplyStateEffect03(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                // Uses the same parameter name as SetIdFlag, so this clears the flag that method
                // sets.
                animator.SetBool("读表有问题，已有id", false);
                break;
            case PlayTimeState.under:
                animator.SetBool("广告播放完成=", true);
                break;
        }
    }

    public void SetAnimatorRef05(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void SetAnimatorRef04(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void SetAnimatorRef13(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    private void OnEnable()
    {
        // Registers on every enable and is paired with the Remove in OnDisable, so a disabled
        // component gets no speed updates.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_RoleNowSpeed, OnRoleNowSpeed);
    }

    private void OnDisable()
    {
        // Passes the same instance method as Register, so the two delegates compare equal and the
        // manager can match the handler.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_RoleNowSpeed, OnRoleNowSpeed);
    }

    private void OnRoleNowSpeed(object data)
    {
        // This is an unboxing cast: the payload must be a boxed float, and a boxed int or double
        // throws InvalidCastException here.
        float a = (float)data;
        SetNowRunSpeed(a);
    }

    /// <summary>
    /// The normal branch sets one parameter to true and the under branch sets a different one to
    /// false.
    /// </summary>
    public void ApplyBranchState06(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("incomeTime", true);
                break;
            case PlayTimeState.under:
                animator.SetBool("unlockType1", false);
                break;

        }
    }

    public void SetLvFlag(bool value)
    {
        animator.SetBool("Lv.", value);
    }

    public void SetAnimatorRef07(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void SetBehaviourEnabled03(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    public void SetManualSessionFlag(bool value)
    {
        animator.SetBool("setEnabledManualSessionHandling", value);
    }

    public void SetBehaviourEnabled01(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    public void SetProgressionFlag(bool value)
    {
        animator.SetBool("Validation fail - progression event: 03 found but 01+02 are invalid. Progression must be set as either 01, 01+02 or 01+02+03.", value);
    }

    public void SetSkillIdFlag(bool value)
    {
        animator.SetBool("技能ID=", value);
    }

    public void SetScenesItemFlag(bool value)
    {
        animator.SetBool("GamePrefab/ScenesItem/", value);
    }

    public void ApplyStateEffect06(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("复活", true);
                break;
            case PlayTimeState.under:
                animator.SetBool("bgm==", true);
                break;
        }
    }

    public void ApplyStateEffect02(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("UILayer/CloudLoadPanel", false);
                break;
            case PlayTimeState.under:
                animator.SetBool("\n", true);
                break;
        }
    }

    public void SetAnimatorRef06(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void SetAnimatorRef02(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void SetAnimatorRef01(Animator targetAnimator)
    {
        animator = targetAnimator;
    }

    public void SetAnalyticsFlag(bool value)
    {
        animator.SetBool("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW", value);
    }

    public void SetBehaviourEnabled02(bool isEnabled)
    {
        animator.enabled = isEnabled;
    }

    /// <summary>
    /// Both branches set a parameter to true; "name" is also set by the under branch of
    /// ApplyBranchState05.
    /// </summary>
    public void ApplyBranchState07(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("name", true);
                break;
            case PlayTimeState.under:
                animator.SetBool("0", true);
                break;
        }
    }

    /// <summary>
    /// Neither branch ever sets true; each only clears its own parameter.
    /// </summary>
    public void ApplyBranchState04(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("end", false);
                break;
            case PlayTimeState.under:
                animator.SetBool("startTimer", false);
                break;
        }
    }

    public void ApplyBranchState01(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("statisticsId", false);
                break;
            case PlayTimeState.under:
                animator.SetBool("des", true);
                break;
        }
    }

    public void ApplyBranchState03(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("chapter", true);
                break;
            case PlayTimeState.under:
                animator.SetBool("", true);
                break;
        }
    }

    public void ApplyBranchState02(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("SnowBallEffect", true);
                break;
            case PlayTimeState.under:
                animator.SetBool("946232549", false);
                break;
        }
    }

    /// <summary>
    /// Both branches only clear a parameter.
    /// </summary>
    public void ApplyStateEffect04(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("读表有问题", false);
                break;
            case PlayTimeState.under:
                animator.SetBool("获得下一个", false);
                break;
        }
    }

    /// <summary>
    /// Behaves the same as SetRunSpeedB1782; both store the value and use the 1782 divisor.
    /// </summary>
    public void SetRunSpeed1782(float speed)
    {
        runSpeed = speed;
        ApplySpeed1782();
    }

    public void ApplyBranchState05(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("-", true);
                break;
            case PlayTimeState.under:
                animator.SetBool("name", true);
                break;
        }
    }

    /// <summary>
    /// Behaves the same as SetRunSpeed490. Example: speed 245 gives animator.speed 0.5.
    /// </summary>
    public void SetRunSpeedB490(float speed)
    {
        runSpeed = speed;
        ApplySpeed490();
    }

    /// <summary>
    /// Example: runSpeed 490 gives 1.0, and 980 gives 2.0.
    /// </summary>
    private void ApplySpeed490()
    {
        animator.speed = runSpeed / 490.0f;
    }

    public void ApplyStateEffect05(PlayTimeState state)
    {
        switch (state)
        {
            case PlayTimeState.normal:
                animator.SetBool("被处理角色=", true);
                break;
            case PlayTimeState.under:
                animator.SetBool("q", false);
                break;
        }
    }

    public void SetRunSpeedB1782(float speed)
    {
        runSpeed = speed;
        ApplySpeed1782();
    }

    public void SetRunSpeedB1954(float speed)
    {
        runSpeed = speed;
        ApplySpeed1954();
    }

    /// <summary>
    /// Behaves the same as SetRunSpeedB1954.
    /// </summary>
    public void SetRunSpeed1954(float speed)
    {
        runSpeed = speed;
        ApplySpeed1954();
    }

    public void SetRunSpeedB351(float speed)
    {
        runSpeed = speed;
        ApplySpeed351();
    }

    /// <summary>
    /// Example: runSpeed 351 gives 1.0, and 702 gives 2.0.
    /// </summary>
    private void ApplySpeed351()
    {
        animator.speed = runSpeed / 351.0f;
    }

    /// <summary>
    /// Example: runSpeed 1323 gives 1.0, and 2646 gives 2.0.
    /// </summary>
    private void ApplySpeed1323()
    {
        animator.speed = runSpeed / 1323.0f;
    }

    public void SetGoldNumFlag(bool value)
    {
        animator.SetBool("goldNum", value);
    }

    public void SetQuoteFlag(bool value)
    {
        animator.SetBool("\"}", value);
    }

    public void SetX4Flag(bool value)
    {
        // Like the other flag setters, passes value straight to the parameter, which keeps it
        // until the next write.
        animator.SetBool("x4", value);
    }
}
