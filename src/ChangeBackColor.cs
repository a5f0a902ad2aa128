/*
 * Fades the attached camera's background colour toward a target colour whenever a
 * Land_IsTransition message arrives. InitColor must run first, since it caches the camera that
 * every other method writes to. The message handler resets the fade progress, takes the target
 * colour from the GameLandCtrl it receives, and passes the player's move speed on to the public
 * OnWillChangeColor. Update then advances a 0-to-1 fraction and interpolates from the captured old
 * colour toward the new one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MineNix;




public class ChangeBackColor : MonoBehaviour
{



    /// <summary>
    /// Used only to read the player's current move speed when a transition message arrives.
    /// </summary>
    private MainPlayerCtrl m_player;

    private Color oldColor;

    private Color newColor;

    private float changeSpeed = 1f;


    /// <summary>
    /// Interpolation fraction from oldColor to newColor; the fade ends once it reaches 1.
    /// </summary>
    private float steps = 0;


    private bool m_ShouldChange;


    private Camera m_Camera;


    private void OnDisable()
    {
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Land_IsTransition, new Action<object>(OnWillChangeColor));
    }


    #region Event

    void Start()
    {

        ManagerBase<MessageManager>.Instance().Register(GameEventId.Land_IsTransition, new Action<object>(OnWillChangeColor));
    }

    #endregion




    #region UnityLife


    void Update()
    {
        if (m_ShouldChange)
        {
            // Frames outside the gameStart state add nothing to steps, so the fade resumes where it
            // stopped.
            if (ManagerBase<TimeMgr>.Instance().State == GameStateEvent.gameStart)
            {
                steps += Time.deltaTime * changeSpeed;
                ChangeColor();
            }
        }
    }


    void ChangeColor()
    {
        // Color.Lerp clamps steps to 0..1, so an overshoot on the final frame lands exactly on
        // newColor.
        m_Camera.backgroundColor = Color.Lerp(oldColor, newColor, steps);

        if (steps >= 1)
        {
            m_ShouldChange = false;
        }
    }


    #endregion




    #region 设置颜色


    public void InitColor(MainPlayerCtrl player)
    {
        m_player = player;
        m_Camera = gameObject.GetComponent<Camera>();
        int land = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().CurrentStage;
        m_Camera.backgroundColor = Singleton<ConfigTable9>.Instance.GetStage(land).StartColor;
        m_ShouldChange = false;
        // Color.clear tells GetBackColor that no target colour has been set yet.
        newColor = Color.clear;
    }


    public void SetBackColor(Color color)
    {
        m_Camera.backgroundColor = color;
    }


    public Color GetBackColor()
    {
        // While a target exists it is returned even mid-fade, so callers see the colour being
        // faded toward.
        if (newColor != Color.clear)
        {
            return newColor;
        }
        return m_Camera.backgroundColor;
    }



    /// <summary>
    /// 颜色过度
    /// </summary>
    /// <param name="color1"></param>
    /// <param name="speed"></param>
    public void OnWillChangeColor(Color color1, float speed = 1)
    {
        // A speed of 5 gives 0.4 per second, so the fade takes 2.5 seconds of gameStart time;
        // steps is not reset here.
        changeSpeed = speed * 0.08f;
        oldColor = m_Camera.backgroundColor;
        newColor = color1;
        m_ShouldChange = true;
    }
    #endregion




    #region 颜色message



    /// <summary>
    /// 颜色过度
    /// </summary>
    /// <param name="obj"></param>
    void OnWillChangeColor(object obj)
    {
        var backColor = ((GameLandCtrl)obj).m_TargetColor;
        // Restarts the fade from the current camera colour.
        steps = 0;
        var speed = m_player.MoveCtrl.MoveSpeed;
        OnWillChangeColor(backColor, speed);
    }



    #endregion



}
