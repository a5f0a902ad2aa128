/*
 * Subscribes to the role-dead message when attached, reads a filter amount from the entity's extra
 * type, and calls RewindStep with this entity's id and 1 for each matching death.
 */
using UnityEngine;
using System;
using MineNix;

/// <summary>
///     角色死亡
/// </summary>
[KeyNameAttribute2("roleDead")]
public class EventTriggerFeature : ModuleBoundBase
{
    //监听消息
    private CounterHolder listenData;

    public EventTriggerFeature()
    {
    }

    public override void AttachSlot14(int value)
    {
        base.AttachSlot14(value);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Achieve_RoleDead, new System.Action<System.Object>(OnRoleDead));
        string a = Entity.ExtraType;
        ParseParams(a);
    }

    private void OnRoleDead(System.Object data)
    {
        // The payload is cast directly, so any non-CounterHolder message data throws here.
        CounterHolder a = ((CounterHolder)data);
        if (IsMatch(a))
        {
            RewindStep(EntityId, 1);
        }

    }

    private bool IsMatch(CounterHolder other)
    {
        // Zero acts as a wildcard: a parsed "0" matches every death, while "3" matches only data
        // whose Amount is 3.
        if (listenData.Amount == 0 || listenData.Amount == other.Amount)
        {
            return true;
        }
        return false;
    }

    private void ParseParams(string param)
    {
        string[] a = StringFieldParser.SplitByUnderscore(param);
        listenData = new CounterHolder();
        // Only the first underscore-separated field is used, and int.Parse throws if it is not an
        // integer.
        listenData.Amount = int.Parse(a[0]);
    }

}
