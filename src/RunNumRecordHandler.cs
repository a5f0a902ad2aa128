using UnityEngine;
using MineNix;

/// <summary>
/// 需要某个游戏局数才能达成
/// </summary>
[KeyNameAttribute2("runNum")]
public class RunNumRecordHandler : ModuleBoundBase
{
    /// <summary>
    /// 需要对局数(0为无限制)
    /// </summary>
    RunRecord condition;

    /// <summary>
    /// 判断游戏数据是否满足要求
    /// </summary>
    /// <param name="record">消息包</param>
    /// <returns>true or false</returns>
    bool MatchesLock(RunRecord record)
    {
        // The record is accepted when the configured game type is 0 (any type) or equals the
        // record's type.
        return (condition.RunNum == 0 || condition.RunNum == record.RunNum);
    }

    /// <summary>
    /// 过滤包
    /// </summary>
    /// <param name="param">总包</param>
    void ParseParamsG(string param)
    {
        // The parameter string is split, and the type is read from the second field, so it needs
        // at least two fields. If it has fewer, an IndexOutOfRangeException is thrown.
        string[] parts = StringFieldParser.SplitByUnderscore(param);
        // Every parse replaces the previous condition, so the last registration to run decides
        // which type the handler checks.
        condition = new RunRecord();
        // int.Parse throws on text that is empty or not numeric. Nothing catches the exception, so
        // the registration stops at this point.
        condition.RunNum = int.Parse(parts[1]);
    }

    /// <summary>
    /// 初始化--重复接受
    /// </summary>
    /// <param name="slotId">索引</param>
    public virtual void OnEnterRegisterMiss(int slotId)
    {
        //接到达成条件类型和参数
        base.AttachSlot12(slotId);

        //注册新增游戏消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Task_MissRock, OnRunRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        // The parameter is read only after the base slot attach has run, which is where Entity is
        // expected to be available.
        ParseParamsG(param);
    }

    /// <summary>
    /// 初始化--只接受1次
    /// </summary>
    /// <param name="slotId">索引</param>
    public virtual void OnExitUnregisterMiss(int slotId)
    {
        //接到达成条件类型和参数
        base.AttachSlot05(slotId);

        //绑定消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Event_Task_MissExit, OnGameEndRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        ParseParamsZ(param);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="slotId">索引</param>
    public override void AttachSlot12(int slotId)
    {
        //基类调用原始
        base.AttachSlot18(slotId);

        //绑定消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Slot_Attach, OnLockRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        ParseParamsG(param);
    }

    /// <summary>
    /// 添加达成条件
    /// </summary>
    /// <param name="param">参数包</param>
    void ParseParamsZ(string param)
    {
        // This split is read from field 0, while ParseParamsG reads field 1. The two depend on
        // differently laid-out parameter strings.
        string[] parts = StringFieldParser.SplitByZ(param);
        condition = new RunRecord();
        condition.RunNum = int.Parse(parts[0]);
    }

    /// <summary>
    /// 新增游戏局数消息回调
    /// </summary>
    /// <param name="msg">消息包</param>
    void OnRunRecord(object msg)
    {
        // The cast throws InvalidCastException if the event sends anything other than a RunRecord.
        RunRecord data = (RunRecord)msg;

        if(MatchesRunNum(data))
        {
            // When a specific type is configured, every matching record is reported regardless of
            // its score.
            if (condition.RunNum != 0)
            {
                TransferItems(EntityId, data.Score);
                return;
            }

            // When any type is accepted (RunNum 0), a record is reported only if it beats the
            // stored best. For example, with a best of 120, a score of 150 is reported, and a
            // score of 120 is not because the comparison is strict.
            int best = Module.GetProgress(EntityId);
            if (data.Score > best)
            {
                TransferItems(EntityId, data.Score);
            }
        }
    }

    /// <summary>
    /// 过滤包
    /// </summary>
    /// <param name="param">总包</param>
    void ParseParamsD(string param)
    {
        // This reads the second field, so the string needs at least two
        // parts.
        string[] parts = StringFieldParser.SplitByUnderscore(param);
        condition = new RunRecord();
        condition.RunNum = int.Parse(parts[1]);
    }

    /// <summary>
    /// 游戏结束消息回调
    /// </summary>
    /// <param name="msg">消息包</param>
    void OnGameEndRecord(object msg)
    {
        // The cast throws InvalidCastException if the payload is not a RunRecord.
        RunRecord data = (RunRecord)msg;

        if(MatchesGameEnd(data))
        {
            if (condition.RunNum != 0)
            {
                TransferItems(EntityId, data.Score);
                return;
            }

            int best = Module.GetProgress(EntityId);
            if (data.Score > best)
            {
                ResetItems2(EntityId, data.Score);
            }
        }
    }

    /// <summary>
    /// 初始化--只接受1次
    /// </summary>
    /// <param name="slotId">索引</param>
    public virtual void OnEnterRegisterNoRock(int slotId)
    {
        //接到达成条件类型和参数
        base.AttachSlot29(slotId);

        //绑定消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Task_NoRock, OnRunRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        ParseParamsUnderscoreSecond(param);
    }

    /// <summary>
    /// 判断游戏数据是否满足要求
    /// </summary>
    /// <param name="record">消息包</param>
    /// <returns>true or false</returns>
    bool MatchesCard(RunRecord record)
    {
        return (condition.RunNum == 0 || condition.RunNum == record.RunNum);
    }

    /// <summary>
    /// 游戏局数消息回调
    /// </summary>
    /// <param name="msg">消息包</param>
    void OnJumpRecord(object msg)
    {
        // The cast throws InvalidCastException if the payload is not a RunRecord.
        RunRecord data = (RunRecord)msg;

        if(MatchesRunNum(data))
        {
            if (condition.RunNum != 0)
            {
                ExchangeItems3(EntityId, data.Score);
                return;
            }

            int best = Module.GetProgress(EntityId);
            if (data.Score > best)
            {
                MergeItems3(EntityId, data.Score);
            }
        }
    }

    /// <summary>
    /// 判断游戏数据是否满足要求
    /// </summary>
    /// <param name="record">消息包</param>
    /// <returns>true or false</returns>
    bool MatchesRunNum(RunRecord record)
    {
        // A configured type of 0 acts as a wildcard and matches every record type.
        if (condition.RunNum == 0 || condition.RunNum == record.RunNum)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="slotId">索引</param>
    public virtual void OnEnterRegisterGameLock(int slotId)
    {
        //基类调用原始
        base.AttachSlot11(slotId);

        //绑定消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Game_Lock, OnLockRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        ParseParamsZ(param);
    }

    /// <summary>
    /// 新增游戏局数消息回调
    /// </summary>
    /// <param name="msg">消息包</param>
    void OnTopRecord(object msg)
    {
        // The cast throws InvalidCastException if the payload is not a RunRecord.
        RunRecord data = (RunRecord)msg;

        if(MatchesTop(data))
        {
            if (condition.RunNum != 0)
            {
                TransferItems4(EntityId, data.Score);
                return;
            }

            // The best score is looked up per EntityId, so each entity is compared against its own
            // record.
            int best = Module.GetProgress(EntityId);
            if (data.Score > best)
            {
                ExchangeItems4(EntityId, data.Score);
            }
        }
    }

    /// <summary>
    /// 初始化--只接受1次
    /// </summary>
    /// <param name="slotId">索引</param>
    public virtual void OnEnterRegisterJumpNum(int slotId)
    {
        //接到达成条件类型和参数
        base.AttachSlot05(slotId);

        //绑定获得游戏局数消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Test_GetJumpNowNum, OnJumpRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        ParseParamsI(param);
    }

    /// <summary>
    /// 过滤包
    /// </summary>
    /// <param name="param">总包</param>
    void ParseParamsUnderscore(string param)
    {
        // This reads field 0 of an underscore-separated string, so "3_x" yields type 3.
        string[] parts = StringFieldParser.SplitByUnderscore(param);
        condition = new RunRecord();
        condition.RunNum = int.Parse(parts[0]);
    }

    /// <summary>
    /// 初始化--只接受1次
    /// </summary>
    /// <param name="slotId">索引</param>
    public virtual void OnEnterRegisterCardB(int slotId)
    {
        //接到达成条件类型和参数
        base.AttachSlot12(slotId);

        //绑定消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Card_B, OnCardRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        ParseParamsI(param);
    }

    /// <summary>
    /// 添加达成条件
    /// </summary>
    /// <param name="param">参数包</param>
    void ParseParamsUnderscoreSecond(string param)
    {
        // This reads field 1 of an underscore-separated string, so "x_3" yields type 3. The string
        // must contain an underscore, or the index throws.
        string[] parts = StringFieldParser.SplitByUnderscore(param);
        condition = new RunRecord();
        condition.RunNum = int.Parse(parts[1]);
    }

    /// <summary>
    /// 初始化--重复接受
    /// </summary>
    /// <param name="slotId">索引</param>
    public virtual void OnEnterRegisterTopAd(int slotId)
    {
        //接到达成条件类型和参数
        base.AttachSlot29(slotId);

        //绑定消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Event_Ad_Top, OnTopRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        ParseParamsD(param);
    }

    /// <summary>
    /// 初始化--重复接受
    /// </summary>
    /// <param name="slotId">索引</param>
    public virtual void OnEnterRegisterLoadAlt(int slotId)
    {
        //接到达成条件类型和参数
        base.AttachSlot28(slotId);

        //绑定消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Event_Load_Alt, OnCardRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        ParseParamsD(param);
    }

    /// <summary>
    /// 判断游戏数据是否满足要求
    /// </summary>
    /// <param name="record">消息包</param>
    /// <returns>true or false</returns>
    bool MatchesGameEnd(RunRecord record)
    {
        return (condition.RunNum == 0 || condition.RunNum == record.RunNum);
    }

    /// <summary>
    /// 初始化--重复接受
    /// </summary>
    /// <param name="slotId">索引</param>
    public virtual void OnEnterRegisterDayVideo(int slotId)
    {
        //接到达成条件类型和参数
        base.AttachSlot04(slotId);

        //注册每日观看广告消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Ad_DayShowVideo, OnGameEndRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        ParseParamsUnderscoreSecond(param);
    }

    /// <summary>
    /// 判断游戏数据是否满足要求
    /// </summary>
    /// <param name="record">消息包</param>
    /// <returns>true or false</returns>
    bool MatchesTop(RunRecord record)
    {
        return (condition.RunNum == 0 || condition.RunNum == record.RunNum);
    }

    /// <summary>
    /// 游戏结束消息回调
    /// </summary>
    /// <param name="msg">消息包</param>
    void OnLockRecord(object msg)
    {
        RunRecord data = (RunRecord)msg;

        if(MatchesLock(data))
        {
            if (condition.RunNum != 0)
            {
                MergeItems3(EntityId, data.Score);
                return;
            }

            int best = Module.GetProgress(EntityId);
            if (data.Score > best)
            {
                ResetItems(EntityId, data.Score);
            }
        }
    }

    /// <summary>
    /// 初始化--只接受1次
    /// </summary>
    /// <param name="slotId">索引</param>
    public virtual void OnEnterRegisterSixC(int slotId)
    {
        //接到达成条件类型和参数
        base.AttachSlot13(slotId);

        //绑定消息事件
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Six_C, OnGameEndRecord);

        //解析条件参数
        string param = Entity.ExtraType;
        ParseParamsUnderscore(param);
    }

    /// <summary>
    /// 判断游戏数据是否不满足要求
    /// </summary>
    /// <param name="record">消息包</param>
    /// <returns>true or false</returns>
    bool MismatchesRunNum(RunRecord record)
    {
        // This returns true only when a nonzero type is configured and the record's type differs
        // from it. It is the exact opposite of MatchesRunNum.
        if (condition.RunNum == 0 || condition.RunNum == record.RunNum)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 添加达成条件
    /// </summary>
    /// <param name="param">参数包</param>
    void ParseParamsI(string param)
    {
        // This reads field 0 of the I-delimited parameter, and int.Parse throws if that field is
        // not an integer.
        string[] parts = StringFieldParser.SplitByUnderscore(param);
        condition = new RunRecord();
        condition.RunNum = int.Parse(parts[0]);
    }

    /// <summary>
    /// 初始化--重复接受
    /// </summary>
    public override void AttachSlot14(int slotId)
    {
        // The base attach runs first, so Entity is set before its parameter is read below.
        base.AttachSlot14(slotId);

        // Register is used here rather than AddClientListener, and it wires this slot to run-count
        // records.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Achieve_TopRunNum, OnRunRecord);

        //接到达成条件类型和参数
        string param = Entity.ExtraType;
        ParseParamsUnderscore(param);
    }

    /// <summary>
    /// 新增游戏局数消息回调
    /// </summary>
    /// <param name="msg">消息包</param>
    void OnCardRecord(object msg)
    {
        // The cast throws InvalidCastException if the payload is not a RunRecord.
        RunRecord data = (RunRecord)msg;

        if(MatchesCard(data))
        {
            if (condition.RunNum != 0)
            {
                ExchangeItems2(EntityId, data.Score);
                return;
            }

            // The best score is read with GetProgress, the same store that OnLockRecord compares
            // against.
            int best = Module.GetProgress(EntityId);
            if (data.Score > best)
            {
                MergeItems(EntityId, data.Score);
            }
        }
    }
}
