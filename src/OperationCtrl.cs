/*
 * Switches the on-screen control scheme to match the active game settings. Enabling subscribes to
 * the role-control update event, which re-runs OperationInit, and disabling unsubscribes.
 * OperationInit hides the control shown last, then activates and initialises at most one of three
 * controls.
 */
using System.Collections.Generic;
using UnityEngine;
using MineNix;
public class OperationCtrl : MonoBehaviour
{
    public PanelTouch m_TouchOne;
    public BtnTouch m_BtnTouch;

    public PanningTouch m_PanningTouch;

    /// <summary>
    /// Holds the control object made visible by the last OperationInit so the next call can hide
    /// it; null until the first call.
    /// </summary>
    GameObject tmpObj;
    private void OnEnable()
    {
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_RoleCtrlUpdate, Event_Game_RoleCtrlUpdate);
    }

    private void OnDisable()
    {
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_RoleCtrlUpdate, Event_Game_RoleCtrlUpdate);
    }

    private void Event_Game_RoleCtrlUpdate(object obj)
    {
        OperationInit();
    }

    //操作初始化
    public void OperationInit()
    {
        GameSettings gameSettings = ManagerBase<DataManager>.Instance().GetModule<GameSettingsController>().ActiveSettings;
        // If neither touch type matches below, this object stays hidden and remains tmpObj.
        if (tmpObj != null)
        {
            tmpObj.SetActive(false);
        }

        if (gameSettings.m_TouchType == GuideType.Finger)
        {
            //单指触控
            if (gameSettings.m_JumpType == InputMode.click)
            {
                // Finger touch with click jumping uses the panning control; any other jump mode
                // uses the single panel touch.
                tmpObj = m_PanningTouch.gameObject;
                m_PanningTouch.gameObject.SetActive(true);
                m_PanningTouch.OnPanningTouchInit();
            }
            else
            {
                tmpObj = m_TouchOne.gameObject;
                m_TouchOne.gameObject.SetActive(true);
                m_TouchOne.OnTouchInit();
            }
        }
        else if (gameSettings.m_TouchType == GuideType.UI)
        {
            //UI触控
            m_BtnTouch.gameObject.SetActive(true);
            m_BtnTouch.BtnTouchInit();
            tmpObj = m_BtnTouch.gameObject;
        }
    }
}
