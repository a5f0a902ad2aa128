/*
 * Advances this entity's step by one when a role-level event reports a level matching the
 * configured one. Each attach override subscribes the same handler to an event, then parses the
 * configured level from the entity's ExtraType into m_param, which the handler reads.
 */
using System;
using MineNix;

[KeyNameAttribute2("upRole")]
public class UpRoleController : ModuleBoundBase
{
    private UpRoleData m_param;

    private void WeChatShared(object obj)
    {
        // The payload must be an UpRoleData, or this cast throws.
        UpRoleData congratulation = (UpRoleData) obj;
        if (this.checkUpgrade(congratulation))
            this.RewindStep(this.EntityId, 1);
    }

    private bool checkUpgrade(UpRoleData param)
    {
        // Example: configured 5 with event level 3 returns false, while configured 0 accepts any
        // level.
        if (this.m_param.Level != 0 && this.m_param.Level != param.Level)
            return false;
        return true;
    }

    /// <param name="_id">
    /// level 等级 (0为任意等级)
    /// </param>
    private void Init(string _id)
    {
        string[] strArray = StringFieldParser.SplitByUnderscore(_id);
        this.m_param = new UpRoleData();
        // Only the first underscore-separated field is read, and a non-numeric value makes
        // int.Parse throw.
        this.m_param.Level = int.Parse(strArray[0]);
    }

    public override void AttachSlot11(int _id)
    {
        base.AttachSlot23(_id);
        ManagerBase<MessageManager>.Instance().AddClientCallback(GameEventId.Net_WXSuccess, new Action<object>(this.WeChatShared));
        string roleData = Entity.ExtraType;
        this.BeginAchieveConditionCheck(roleData);
    }

    /// <param name="_id">
    /// level 等级 (0为任意等级)
    /// </param>
    private void BeginAchieveConditionCheck(string _id)
    {
        string[] strArray = StringFieldParser.SplitByUnderscore(_id);
        this.m_param = new UpRoleData();
        this.m_param.Level = int.Parse(strArray[0]);
    }

    public override void AttachSlot14(int _id)
    {
        base.AttachSlot14(_id);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Achieve_UpRole, new Action<object>(this.WeChatShared));
        string roleData = Entity.ExtraType;
        this.Init(roleData);
    }
}
