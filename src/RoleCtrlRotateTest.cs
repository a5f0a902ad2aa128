/*
 * Shows a role's current speed and durability, received as float payloads from MessageManager
 * events, and the live Time.timeScale in three UI Text fields. Handlers are registered on enable
 * and removed on disable.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class RoleCtrlRotateTest : MonoBehaviour {
    public Text m_NowSpeed;
    public Text m_NowDurable;
    public Text m_NowTimeSpeed;

    void OnEnable() {
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_RoleNowSpeed, new Action<object>(OnRoleNowSpeed));
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_RoleNowDurable, new Action<object>(OnRoleNowDurable));
    }

    private void OnRoleNowSpeed(object value) {
        // Unboxing needs the payload boxed as exactly float; a boxed int or double throws
        // InvalidCastException.
        float a = (float)value;
        m_NowSpeed.text = a + "";
    }

    private void OnRoleNowDurable(object value) {
        float a = (float)value;
        m_NowDurable.text = a + "";
    }

    /// <summary>
    /// Polled every frame because no event here reports timeScale changes.
    /// </summary>
    void Update() {
        m_NowTimeSpeed.text = Time.timeScale + "";
    }

    void OnDisable() {
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_RoleNowSpeed, new Action<object>(OnRoleNowSpeed));
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_RoleNowDurable, new Action<object>(OnRoleNowDurable));
    }
}
