/*
 * Turns swing-angle messages into a damped swing value and tilts the controller's listed objects
 * with it. A nonzero input pushes the swing at full strength, and releasing it reverses the push.
 * Each Update adds the push to the swing value and keeps it in [-1, 1]. FixedUpdate rotates the
 * objects only after SwingInit and while the battle controller is 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class PlayerSwing : MonoBehaviour
{
    private PlayerChildCtrl roleCtrl;
    private float powerFix = 0;             // 摆动力度修正
    private float maxSwing = 0;             // 最大摆动量
    private float swing = 0;                // 摆动量
    private float angle = 0;
    private float minSpeed = -5f, maxSpeed = 5f;
    private bool bNeedSwing = true;
    private bool bPlusSwing = false;
    private bool bSwing = false;

    private void OnEnable()
    {
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_SwingAngle, new System.Action<object>(OnRunAngle));
    }

    private void OnDisable()
    {
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_SwingAngle, new System.Action<object>(OnRunAngle));
    }

    private void Update()
    {
        UpdateSwing();
    }

    private void FixedUpdate()
    {
        if (bSwing && ManagerLocator.DataStore.GetModule<BattleUnit>().Controller == 0)
        {
            RotateChildren();
        }
    }

    public void SwingInit(PlayerChildCtrl ctrl)
    {
        roleCtrl = ctrl;
        bSwing = true;
        swing = 0f;
    }

    private void UpdateSwing()
    {
        swing += (powerFix * 0.06f);
        if (bNeedSwing && Mathf.Abs(swing - maxSwing) < 0.1f)
        {
            // When swing reaches its target, the target flips sign and shrinks by 1.5, so 0.9
            // becomes -0.6 and then 0.4. The push follows the new target, and once it is about
            // zero the oscillation stops.
            maxSwing = -maxSwing / 1.5f;
            powerFix = maxSwing;
            if (Mathf.Abs(powerFix - 0) < 0.0001f) bNeedSwing = false;
        }
        swing = Mathf.Clamp(swing, -1, 1);
    }

    public void OnRunAngle(object value)
    {
        // The message value is negated and clamped. Any nonzero value pushes at ±1 and pauses
        // damping.
        float input = -(float)value;
        input = Mathf.Clamp(input, -1, 1);
        if (input < 0)
        {
            powerFix = -1;
            bPlusSwing = true;
            bNeedSwing = false;
        }
        if (input > 0)
        {
            powerFix = 1;
            bPlusSwing = true;
            bNeedSwing = false;
        }
        if (bPlusSwing && input == 0)
        {
            OnUp();
            bPlusSwing = false;
        }
    }

    public void OnUp()
    {
        // The current swing becomes the first target, and the push reverses toward it.
        maxSwing = swing;
        bNeedSwing = true;
        powerFix *= -1f;
    }

    private void RotateChildren()
    {
        List<PlacedObject> allHotChilds = roleCtrl.RoleList;
        // In FixedUpdate, deltaTime is the fixed step. For example, swing 0.5 at 0.02 gives 2
        // degrees, capped at ±5.
        angle = 200 * swing * Time.deltaTime;
        angle = Mathf.Clamp(angle, minSpeed, maxSpeed);
        for (int i = 0; i < allHotChilds.Count - 1; i++)
        {
            // The rotation is set outright each step, not added to the previous one.
            allHotChilds[i].Instance.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, angle));
        }
    }
}
