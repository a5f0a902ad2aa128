/*
 * Drives two animators: it swaps the half-position controller by list index, sets the player's
 * isTop flag, fires the add-role trigger, and scales half-position playback to the role speed
 * while enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class HalfAnimatorCtrl : MonoBehaviour
{
    public Animator m_PlayerAn;
    public Animator m_HalfPosAn;
    public List<RuntimeAnimatorController> m_HalfPosAnList;

    public void ChangeHalfAntor(int index)
    {
        // index must lie within m_HalfPosAnList, or the list lookup throws.
        m_HalfPosAn.runtimeAnimatorController = m_HalfPosAnList[index];
    }

    public void SetHalfState(bool isUp)
    {
        if (isUp)
        {
            m_PlayerAn.SetBool("isTop", true);
        }
        else
        {
            m_PlayerAn.SetBool("isTop", false);
        }
    }

    public void ShowHalfAniAddRole()
    {
        m_HalfPosAn.SetTrigger("isAddRole");
    }

    private void OnRoleNowSpeed(object objMessage)
    {
        // The message must box a float, or the unboxing cast throws; speed 7.5 gives playback 1.0,
        // and 15 gives 2.0.
        float speed = (float)objMessage;
        m_HalfPosAn.speed = (speed / 7.5f);
    }

    private void OnEnable()
    {
        // Pairs with the Remove in OnDisable, so a disabled object receives no speed updates.
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_RoleNowSpeed, OnRoleNowSpeed);
    }

    private void OnDisable()
    {
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_RoleNowSpeed, OnRoleNowSpeed);
    }
}
