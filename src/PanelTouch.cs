/*
 * Turns the first touch on screen into game messages. While detection is on, it sends the
 * horizontal finger delta as a run value every frame. It also sums vertical swipe displacement
 * over a sliding window of recent move frames and sends a jump or a lock message when that sum
 * crosses a threshold. The thresholds and window size come from the active game settings on
 * enable. Test messages can change them at runtime, and those changes are written back to the same
 * settings object. Detection runs only after a start method sets IsTouch, and disabling the
 * component stops it and unregisters the handlers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MineNix;


public class PanelTouch : MonoBehaviour
{
    bool IsTouch;
    bool IsTouchStopStart;
    Vector2 TouchDartPos;
    bool IsTouchMoveThree;
    float TouchYForce;
    bool IsTouchMoveLeft;
    bool IsLastTouchOrientation;
    float PointerDisX;
    Vector3 TouchMove;
    float TouchNowPosY;
    float TouchMovePreY;
    Vector2 mouseOriginal = Vector2.zero;
    Vector2 moveDistance = Vector2.zero;
    GameSettings m_gameSettings;

    /// <summary>
    /// Holds each vertical amount added to TouchNowPosY so the oldest can be subtracted once the
    /// window is full; it is cleared whenever the sum resets.
    /// </summary>
    Queue<float> touchValueNumList = new Queue<float>();

    private float m_jumpNum = 400;
    private float m_downNum = 400;
    private int m_detectedFrames = 10;

    void Update()
    {
        if (IsTouch)//是否开启滑动
        {
            CheckTouch();
        }
    }

    private void OnEnable()
    {
        // The same delegates are removed in OnDisable; the settings read afterwards replace the
        // field defaults of 400, 400 and 10.
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Test_SetJumpNowNum, SetJumpNum);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Test_SetDownNowNum, SetDownNum);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Test_SetDetectedFrames, SetDetectedFrames);
        m_gameSettings = ManagerBase<DataManager>.Instance().GetModule<GameSettingsController>().ActiveSettings;
        m_jumpNum = m_gameSettings.m_JumpNum;
        m_downNum = m_gameSettings.m_DownNum;
        m_detectedFrames = m_gameSettings.m_FramesNum;
    }

    private void SetDownNum(object value)
    {
        // The payload must be a boxed float here (a boxed int in SetDetectedFrames), or the
        // unboxing cast throws InvalidCastException.
        m_downNum = (float)value;
        m_gameSettings.m_DownNum = m_downNum;
    }

    private void SetJumpNum(object value)
    {
        m_jumpNum = (float)value;
        m_gameSettings.m_JumpNum = m_jumpNum;
    }

    private void SetDetectedFrames(object value)
    {
        m_detectedFrames = (int)value;
        m_gameSettings.m_FramesNum = m_detectedFrames;
    }

    private void OnDisable()
    {
        // After a re-enable, Update stays idle until one of the start methods sets IsTouch again.
        OnStop();
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Test_SetJumpNowNum, SetJumpNum);
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Test_SetDownNowNum, SetDownNum);
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Test_SetDetectedFrames, SetDetectedFrames);
    }
    private void CheckTouch()
    {
        if (Input.touchCount > 0)//点击第一个屏幕
        {
            // A touch over UI whose currently selected object has a Button is ignored entirely,
            // including the Event_Game_Run send at the end.
            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
            {
                GameObject tempGo = EventSystem.current.currentSelectedGameObject;
                if (tempGo != null && tempGo.GetComponent<Button>() != null)
                {
                    return;
                }
            }

            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // The touch-down position becomes the anchor that TouchMove is measured from.
                TouchDartPos = Input.GetTouch(0).position;
                IsTouchStopStart = true;
                TouchNowPosY = 0;
                touchValueNumList.Clear();
                IsTouchMoveLeft = false;
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_StartTouch);
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Lock);
            }

            if (IsTouchStopStart)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    IsTouchMoveLeft = false;
                    TouchNowPosY = 0;
                    PointerDisX = 0;
                    touchValueNumList.Clear();
                    Debug.Log("抬起");
                }

                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    if (Input.GetTouch(0).position.x - TouchYForce < 0)
                    {
                        IsLastTouchOrientation = false;
                    }
                    else
                    {
                        IsLastTouchOrientation = true;
                    }

                    // When the orientation flag flips, the anchor moves to the current position,
                    // so displacement is measured afresh from there.
                    if (IsTouchMoveThree != IsLastTouchOrientation)
                    {
                        TouchDartPos = Input.GetTouch(0).position;
                        IsTouchMoveThree = IsLastTouchOrientation;
                    }
                    // Negated so that dragging left gives a positive run value.
                    PointerDisX = -Input.GetTouch(0).deltaPosition.x;
                    // Anchor minus current position; since screen y grows upward, an upward drag
                    // gives a negative y.
                    TouchMove = (TouchDartPos - Input.GetTouch(0).position);
                    IsTouchMoveLeft = true;
                    CheckSwipe();
                }
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Test_GetJumpNowNum, TouchNowPosY);
            }

            // A resting finger re-anchors only if it had been moving, and the run value drops to
            // zero.
            if (Input.GetTouch(0).phase == TouchPhase.Stationary)
            {
                Debug.Log("未移动");
                if (IsTouchMoveLeft)
                {
                    TouchDartPos = Input.GetTouch(0).position;
                }
                PointerDisX = 0;
                IsTouchMoveLeft = false;
            }
        }
        // Sent every frame while detection is on, even with no touch; PointerDisX keeps its last
        // value until Ended, Stationary or a new move changes it.
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Run, PointerDisX);
    }

    /// <summary>
    /// 开始滑动检测
    /// </summary>
    public void OnTouchInit()
    {
        IsTouch = true;
    }

    public void OnStop()
    {
        IsTouch = false;
    }
    /// <summary>
    /// 开始滑动检测
    /// </summary>
    public void ActivateMotion()
    {
        IsTouch = true;
    }

    public void PauseMotion()
    {
        IsTouch = false;
    }
    public void EnableMotion()
    {
        IsTouch = true;
    }
    public void DisableMotion()
    {
        IsTouch = false;
    }
    public void ResumeMotion()
    {
        IsTouch = true;
    }
    public void RestartMotion()
    {
        IsTouch = true;
    }

    private void CheckSwipe()//跳转方法
    {
        // Opposite signs mean the vertical direction reversed, so the window restarts.
        if (TouchNowPosY * TouchMove.y < 0)
        {
            TouchNowPosY = 0;
            touchValueNumList.Clear();
        }

        // Mostly horizontal moves add zero but still take a window slot.
        if (Mathf.Abs(TouchMove.y) < Mathf.Abs(TouchMove.x))
        {
            TouchMovePreY = 0;
        }
        else
        {
            TouchMovePreY = TouchMove.y;
        }

        // TouchMove is total displacement from the anchor, not a per-frame delta, so a held drag
        // keeps adding: -100, -200 and -300 sum to -600, past -400, giving a jump.
        TouchNowPosY += TouchMovePreY;
        touchValueNumList.Enqueue(TouchMovePreY);
        if (TouchNowPosY <= -m_jumpNum)
        {
            TouchNowPosY = 0;
            touchValueNumList.Clear();
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Jump);
        }

        // A downward drag builds a positive sum, which sends the lock message.
        if (TouchNowPosY >= m_downNum)
        {
            TouchNowPosY = 0;
            touchValueNumList.Clear();
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Lock);
        }

        // The thresholds are tested before trimming, so with m_detectedFrames at 10 the checked
        // sum can cover 11 entries; afterwards it covers the latest 10.
        if (touchValueNumList.Count > m_detectedFrames)
        {
            TouchNowPosY -= touchValueNumList.Dequeue();
        }
    }
}
