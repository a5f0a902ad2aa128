/*
 * Shows a looping cloud Spine animation while something loads, then plays a one-shot "open"
 * animation and closes itself. EnterUI starts the loop and listens for the load-finish message;
 * OnLoadFinish arms a short countdown that Update runs down before calling PlayOpenAnimation. When
 * "open" completes, the panel hides and calls LeaveUI, which stops the listening.
 */
using System;
using System.Collections.Generic;
using LitJson;
using Sirenix.OdinInspector;
using Spine;
using Spine.Unity;
using UnityEngine;
using MineNix;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;
using Slider = UnityEngine.UI.Slider;


//====云界面====

public class CloudLoadPanel : UIPanelBase
{
    
    public  SkeletonGraphic  m_CloudSpine;
    /// <summary>
    /// Countdown state: OnLoadFinish arms it and Update runs it down.
    /// </summary>
    private bool                          m_IsTiming;
    private float                         m_RemainTime;
    private Action                        m_TimerCallback;

    private void OnLoadFinish(object data)
    {
        Debug.Log("天堂加载完成");
        m_RemainTime=0.1f;
        m_TimerCallback=PlayOpenAnimation;
        m_IsTiming=true;
    }

    private void OnOpenAnimationComplete(TrackEntry trackEntry)
    {
        // Unsubscribe first so a later "open" on this reused skeleton does not run this handler
        // again.
        m_CloudSpine.AnimationState.Complete -= OnOpenAnimationComplete;
        Debug.Log("播放完成");
        gameObject.SetActive(false);
        LeaveUI();
    }

    public override void LeaveUI()
    {
        base.LeaveUI();
        // Without this, a load-finish message after leaving would re-arm the timer on a hidden
        // panel.
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_LoadFinish,OnLoadFinish);
    }

    public CloudLoadPanel()
    {
    }

    private void Update()
    {
        if(m_IsTiming){
                                             // A fixed step per frame, so the delay depends on
                                             // frame count rather than elapsed seconds.
                                             m_RemainTime-=0.02f;
                                             if(m_RemainTime<=0){
                                                 // Cleared before the callback so it fires only once
                                                 // per arming.
                                                 m_IsTiming=false;
                                                 m_TimerCallback();
                                             }
            }
    }

    private void PlayOpenAnimation()
    {
        Debug.Log("云计时器触发");
        
        m_CloudSpine.AnimationState.SetAnimation(0,"open",false);
        m_CloudSpine.AnimationState.Complete += OnOpenAnimationComplete;
    }

    public override void EnterUI(object param = null)
    {
        base.EnterUI(param);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_LoadFinish, OnLoadFinish);
        Debug.Log("云动画调用");
        
        // Resetting pose and tracks makes a reused panel start cleanly instead of from the end of
        // "open".
        m_CloudSpine.Skeleton.SetToSetupPose();
        m_CloudSpine.AnimationState.ClearTracks();
        m_CloudSpine.AnimationState.SetAnimation(0,"loading",true);
        Debug.Log("云调用结束");
    }
}
