/*
 * Keeps a running speed total for a scene item and reports each change through MessageManager.
 * Each public Add method adds a fixed amount to addedSpeed, stores the caller's callback, and
 * sends the positive amount under its own event id. Lifecycle overrides (collision, leave, drop,
 * pause, end of round and many base hooks) route to one of several Release methods. Each Release
 * method invokes the stored callback, sends the negated total under its own event id, and zeroes
 * the total. The remaining overrides pass straight through to base report methods and leave the
 * total alone.
 */
using UnityEngine;
using MineNix;
using System;
public class IceLandItem : ScenesItemBase
{
    /// <summary>
    /// Running sum of every speed added since the last release. Each Add method increases it, e.g.
    /// OnIceTrigger then AddGamePanelSpeed gives 1 + 2 = 3. Every release path resets it to 0.
    /// </summary>
    float addedSpeed = 0;
    /// <summary>
    /// Holds only the callback from the most recent Add call, because each Add overwrites it.
    /// Release methods invoke it but never clear it, so two releases with no Add between them call
    /// the same callback twice, and a release before any Add skips the call because the field is
    /// null.
    /// </summary>
    Action speedCallback;
    public override void KAIDHPCNHIH()
    {
        base.NotifyRoleStateChange();
    }
    public override void GFLLANKCEIP()
    {
        base.ReportRoleDeath();
    }

    /// <summary>
    /// A collision start ends the current boost through ReleaseSpeedG. For example, after AddSpeedG
    /// alone it sends -406.
    /// </summary>
    public override void OnCollisionStart()
    {
        ReleaseSpeedG();
    }
    /// <summary>
    /// Every Release method follows the same three steps in the same order: callback, then the
    /// negated total, then reset. Only the event id and the send method (DispatchClientMessage or
    /// SendMessage) differ. With a total of 0 the message still goes out, carrying negated zero.
    /// </summary>
    void ReleaseSpeedG () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().DispatchClientMessage(GameEventId.SLG_UpdateGold, -addedSpeed);
        // After this, addedSpeed is 0, so the next Add starts from nothing.
        addedSpeed = 0;
    }
    public override void POCJMJALDLA()
    {
        base.ReportAbilityAndPhoto();
    }
    /// <summary>
    /// Every Add method has this shape: a fixed amount, overwrite the callback, add to the total,
    /// send the positive amount. Calling AddSpeedD twice makes the total 1025 + 1025 = 2050, and a
    /// later release sends -2050 in one message.
    /// </summary>
    public void AddSpeedD(Action callback)
    {
        float speed = 1025f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.Event_Ad_GeneralHammerIncreaseChance, speed);
    }
    public override void PODIMHEKIOO()
    {
        base.ReportRoleJump();
    }
    public void AddNowSpeed(Action callback)
    {
        float speed = 1275f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Test_NowSpeed, speed);
    }
    public override void MMOILGOJHKP()
    {
        base.ReportRoleJump();
    }
    public override void JABHOGNLNNM()
    {
        base.ReportBuildAndVideo();
    }
    public override void MNLOJNKPOCJ()
    {
        base.ReportBuildAndVideo();
    }
    public void AddTestSpeed(Action callback)
    {
        float speed = 1547f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.Test_SpeedNum, speed);
    }
    public override void EHONAIKMGAM()
    {
        ReleaseSpeedB();
    }
    public override void JFBAFBHFHPC()
    {
        ReleaseSpeedC();
    }
    public override void ONHIFAGNAGL()
    {
        ReleaseRoleDeadSpeed();
    }
    public override void EMCBGHAIHPH()
    {
        base.ReportRoleChange();
    }
    public override void CAIPDCAIBPM()
    {
        ReleaseRevivalSpeed();
    }
    /// <summary>
    /// Reached only from NGKJIKKOHMN, and it sends through SendMessage rather than
    /// DispatchClientMessage.
    /// </summary>
    void ReleaseSpeedF () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().SendMessage(GameEventId.SceneItem_SetCollectionEdge, -addedSpeed);
        addedSpeed = 0;
    }
    /// <summary>
    /// Leaving the scene uses the same removal path as OnDrop, so both send the negated total under
    /// SceneItem_Sand_AddSpeed.
    /// </summary>
    public override void Leave()
    {
        RemoveAddedSpeed();
    }
    public override void NotifyRoleStateChange()
    {
        base.NotifyRoleStateChange();
    }
    /// <summary>
    /// Shared by three overrides: CAIPDCAIBPM, COHMKKDJNDF and HEFDLGPFJFA.
    /// </summary>
    void ReleaseRevivalSpeed () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Ad_Revival, -addedSpeed);
        addedSpeed = 0;
    }
    /// <summary>
    /// Sends the same event id through the same method as ReleaseSpeedA, so the two have the same
    /// effect on listeners.
    /// </summary>
    void ReleaseDurableSpeed () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().DispatchClientMessage(GameEventId.Skill_AddDurableNum, -addedSpeed);
        addedSpeed = 0;
    }
    public override void NGKJIKKOHMN()
    {
        ReleaseSpeedF();
    }
    public override void NHJAOGFEGBI()
    {
        ReleaseDurableSpeed();
    }
    /// <summary>
    /// The most widely shared release. Five overrides reach it: JICPPFLOLEM, JFFKKIHJMOE,
    /// JAAPOLGAGPI, DDNONJJCIPF and NNCDCOEBAGI.
    /// </summary>
    void ReleaseRoleCtrlSpeed () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Game_RoleCtrlUpdate, -addedSpeed);
        addedSpeed = 0;
    }
    void ReleaseSpeedC () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().SendMessage(GameEventId.SLG_GamePanelTouchHandler, -addedSpeed);
        addedSpeed = 0;
    }
    public override void DHEKLAPNLOF()
    {
        base.ReportWaitDeath();
    }
    void ReleaseSpeedH () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Guide_HammerDown, -addedSpeed);
        addedSpeed = 0;
    }
    /// <summary>
    /// The end of a round and PKNALKOFAGP both release through ReleaseRedSpeed.
    /// </summary>
    public override void OnEndRound()
    {
        ReleaseRedSpeed();
    }
    public override void PKNALKOFAGP()
    {
        ReleaseRedSpeed();
    }
    public override void MPBFKBALBAA()
    {
        base.ReportJumpAchievement();
    }
    /// <summary>
    /// SLG_UpdateRed is also the event AddRedSpeed uses, but here it goes out through
    /// DispatchClientMessage instead of SendMessage. After AddRedSpeed alone, the total 1747 is
    /// sent here as -1747.
    /// </summary>
    void ReleaseRedSpeed () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().DispatchClientMessage(GameEventId.SLG_UpdateRed, -addedSpeed);
        addedSpeed = 0;
    }
    void ReleaseSpeedE () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().SendMessage(GameEventId.SceneItem_SetHPNum, -addedSpeed);
        addedSpeed = 0;
    }
    public override void DFCOLBBGIBI()
    {
        base.ReportJumpAchievement();
    }
    /// <summary>
    /// Shared by EHONAIKMGAM, MDMONLPAAKM and EBPPCEDBADA.
    /// </summary>
    void ReleaseSpeedB () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().DispatchClientMessage(GameEventId.SceneItem_SetDurableNum, -addedSpeed);
        addedSpeed = 0;
    }
    /// <summary>
    /// Reached from ONHIFAGNAGL and BGIKCHAHLFP. It sends through SendMessage.
    /// </summary>
    void ReleaseRoleDeadSpeed () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().SendMessage(GameEventId.Event_Achieve_RoleDead, -addedSpeed);
        addedSpeed = 0;
    }
    public override void BCMBJGJLDNE()
    {
        ReleaseSpeedE();
    }
    public override void IENPAKHPMIM()
    {
        base.ReportRoleJump();
    }
    public override void MDMONLPAAKM()
    {
        ReleaseSpeedB();
    }
    public override void COHMKKDJNDF()
    {
        ReleaseRevivalSpeed();
    }
    public override void JICPPFLOLEM()
    {
        ReleaseRoleCtrlSpeed();
    }
    public override void JFFKKIHJMOE()
    {
        ReleaseRoleCtrlSpeed();
    }
    public override void JAAPOLGAGPI()
    {
        ReleaseRoleCtrlSpeed();
    }
    public override void HEFDLGPFJFA()
    {
        ReleaseRevivalSpeed();
    }
    public override void BIMNMEMCANE()
    {
        base.NotifyRoleStateChange();
    }
    /// <summary>
    /// Adds nothing to the base behaviour and does not touch addedSpeed, so death by itself leaves
    /// any boost in place until some release path runs.
    /// </summary>
    public override void SelfDead()
    {
        base.SelfDead();
    }
    public override void LLGGFBOFPFC()
    {
        base.SelfDead();
    }
    public override void DDNONJJCIPF()
    {
        ReleaseRoleCtrlSpeed();
    }
    public override void FBKFGKENNNB()
    {
        ReleaseSpeedH();
    }
    public override void GJODPFHDFBE()
    {
        ReleaseSpeedE();
    }
    public override void MELGADIEFDF()
    {
        ReleaseInfluenceSpeed();
    }
    public override void MMCEHDCIGMB()
    {
        ReleaseInfluenceSpeed();
    }
    public override void BADMIDJKINK()
    {
        ReleaseInfluenceSpeed();
    }
    
    /// <summary>
    /// Adds 655. Like every Add, it does not release earlier boosts first, so its amount stacks on
    /// whatever total is already there.
    /// </summary>
    public void AddRewardFailureSpeed(Action callback)
    {
        float speed = 655f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Ad_RewardFailure, speed);
    }
    public override void OEOIDIDAADO()
    {
        base.SelfDead();
    }
    /// <summary>
    /// Shared by MELGADIEFDF, MMCEHDCIGMB and BADMIDJKINK.
    /// </summary>
    void ReleaseInfluenceSpeed () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().DispatchClientMessage(GameEventId.Test_SetInfluence, -addedSpeed);
        addedSpeed = 0;
    }
    public override void MHCLIPKHFDF()
    {
        base.ReportWaitDeath();
    }
    public override void KFFBCPNEPLL()
    {
        base.ReportWaitDeath();
    }
    public override void HKLLIMHANPP()
    {
        base.NotifyServerListRequest();
    }
    public override void POEJBNGLDBE()
    {
        base.ReportRoleJump();
    }
    /// <summary>
    /// Reached from OnPause and OPGEDOJGMPB.
    /// </summary>
    void ReleaseSpeedD () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().DispatchClientMessage(GameEventId.SceneItem_CheckCollectionNum, -addedSpeed);
        addedSpeed = 0;
    }
    public override void NNCDCOEBAGI()
    {
        ReleaseRoleCtrlSpeed();
    }
    /// <summary>
    /// This release path resets the total to 0. The same event id is used by
    /// OnIceTrigger with a positive value, so the two sum to zero.
    /// </summary>
    void RemoveAddedSpeed () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().SendMessage(GameEventId.SceneItem_Sand_AddSpeed, -addedSpeed);
        addedSpeed = 0;
    }
    /// <summary>
    /// Adds the smallest amount, 1. The amounts are whole numbers, so the float total stays exact
    /// until it passes 16,777,216, and the negated value a release sends equals the sum of the
    /// positive messages.
    /// </summary>
    public void OnIceTrigger(Action callback)
    {
        float speed = 1f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.SceneItem_Sand_AddSpeed, speed);
    }
    public override void IIGDHFCCPFE()
    {
        base.ReportRoleJump();
    }
    public override void OnDrop()
    {
        RemoveAddedSpeed();
    }
    /// <summary>
    /// Adds 2 under SLG_GamePanelStart. That event id has no matching release, so the total it adds
    /// is taken back under whichever release event fires next.
    /// </summary>
    public void AddGamePanelSpeed(Action callback)
    {
        float speed = 2f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.SLG_GamePanelStart, speed);
    }
    public override void BGIKCHAHLFP()
    {
        ReleaseRoleDeadSpeed();
    }
    /// <summary>
    /// AddSpeedA through AddSpeedL each use a different event id and a different fixed amount, but
    /// all of them feed the single shared total. A release therefore cancels them together: after
    /// AddSpeedA (1599) and AddSpeedB (892), one release sends -2491.
    /// </summary>
    public void AddSpeedA(Action callback)
    {
        float speed = 1599f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Game_SpeedUp, speed);
    }
    public void AddSpeedB(Action callback)
    {
        float speed = 892f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.Guide_Stepping_TakeStone, speed);
    }
    public void AddSpeedC(Action callback)
    {
        float speed = 851f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.SceneItem_SetSpeed, speed);
    }
    public void AddJumpSpeed(Action callback)
    {
        float speed = 1162f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.Test_GetJumpNowNum, speed);
    }
    /// <summary>
    /// The positive half goes out through SendMessage, while ReleaseRedSpeed later sends the
    /// negative half under the same id through DispatchClientMessage.
    /// </summary>
    public void AddRedSpeed(Action callback)
    {
        float speed = 1747f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.SLG_UpdateRed, speed);
    }
    public void AddSpeedE(Action callback)
    {
        float speed = 1773f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.Skill_InstanceOther, speed);
    }
    public void AddSpeedF(Action callback)
    {
        float speed = 1758f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Game_SpeedChange, speed);
    }
    public void AddSpeedG(Action callback)
    {
        float speed = 406f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().DispatchClientMessage(GameEventId.SceneItem_Ice_Slide, speed);
    }
    public void AddSpeedH(Action callback)
    {
        float speed = 775f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().DispatchClientMessage(GameEventId.SceneItem_Ice_Boost, speed);
    }
    public void AddShowUISpeed(Action callback)
    {
        float speed = 392f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Mgr_ShowUI, speed);
    }
    public void AddBreakRockSpeed(Action callback)
    {
        float speed = 793f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.Event_Achieve_BreakRock, speed);
    }
    public void AddSpeedI(Action callback)
    {
        float speed = 306f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.Event_Multiple_AccessRedStone, speed);
    }
    public void AddSpeedJ(Action callback)
    {
        float speed = 1782f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.SLG_GamePanelUpdateSpeed, speed);
    }
    public void AddSpeedK(Action callback)
    {
        float speed = 1019f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().SendMessage(GameEventId.Event_Role_SpeedUp, speed);
    }
    /// <summary>
    /// Adds 1706 under SceneItem_Ice_AddSpeed. Only the callback from this call survives if it is
    /// the last Add before release.
    /// </summary>
    public void AddSpeedL(Action callback)
    {
        float speed = 1706f;
        speedCallback = callback;
        addedSpeed += speed;
        MessageManager.Instance().DispatchClientMessage(GameEventId.SceneItem_Ice_AddSpeed, speed);
    }
    /// <summary>
    /// Ends the boost through ReleaseSpeedC, the same path JFBAFBHFHPC uses.
    /// </summary>
    public override void LAJKCFONNNE()
    {
        ReleaseSpeedC();
    }
    public override void MOHEGHODOCE()
    {
        base.ReportWaitDeath();
    }
    public override void EBPPCEDBADA()
    {
        ReleaseSpeedB();
    }
    public override void KLDJAHAPAAM()
    {
        base.ReportJumpAchievement();
    }
    public override void PCGJGGKDJEG()
    {
        ReleaseSpeedE();
    }
    /// <summary>
    /// IBHPGHKEFMJ, DNLIONJLFLA and NHJAOGFEGBI all release through ReleaseDurableSpeed.
    /// </summary>
    public override void IBHPGHKEFMJ()
    {
        ReleaseDurableSpeed();
    }
    public override void DNLIONJLFLA()
    {
        ReleaseDurableSpeed();
    }
    public override void OPGEDOJGMPB()
    {
        ReleaseSpeedD();
    }
    /// <summary>
    /// Releases through ReleaseSpeedA, which sends the same message as ReleaseDurableSpeed.
    /// </summary>
    public override void EEJBLNFNCGO()
    {
        ReleaseSpeedA();
    }
    /// <summary>
    /// Identical in effect to ReleaseDurableSpeed: same callback, same event id
    /// Skill_AddDurableNum, same dispatch method, same reset.
    /// </summary>
    void ReleaseSpeedA () 
    {
        speedCallback?.Invoke();
        MessageManager.Instance().DispatchClientMessage(GameEventId.Skill_AddDurableNum, -addedSpeed);
        addedSpeed = 0;
    }
    /// <summary>
    /// Pausing releases through ReleaseSpeedD, which zeroes the total, so speed added after
    /// resuming starts from 0.
    /// </summary>
    public override void OnPause()
    {
        ReleaseSpeedD();
    }
    /// <summary>
    /// Passes through to the base report method and leaves the speed total and callback unchanged.
    /// </summary>
    public override void HHKNEBGDDFC()
    {
        base.ReportAbilityAndPhoto();
    }
}
