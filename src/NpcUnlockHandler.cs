/*
 * Lets one configured entity react to game events by comparing each event's CounterPair payload
 * with a stored pair and then moving one of its steps. Each public Subscribe or AttachSlot method
 * first calls a base attach method, then registers a callback with the MessageManager singleton,
 * then parses Entity.ExtraType into _condition. Entity must be set before any of them runs, and
 * events only reach the handlers after that registration. Every handler casts its message to
 * CounterPair, runs two field filters against _condition, and on success calls a step method such
 * as ResumeStep, PauseStep2 or AdvanceStep4 with EntityId and 0 or 1.
 */
using MineNix;

[KeyNameAttribute2("unlockNpc")]
public class NpcUnlockHandler : ModuleBoundBase
{
    /// <summary>
    /// Configured pair read from Entity.ExtraType; it is rebuilt by each parse call, so the
    /// last subscription method to run decides the pair.
    /// </summary>
    private CounterPair _condition;

    /// <summary>
    /// A configured SecondValue of 0 acts as a wildcard, so any payload passes; otherwise the
    /// values must be equal. With a condition of 5, payload 5 gives true and payload 6 gives false.
    /// </summary>
    private bool MatchesSecond(CounterPair data)
    {
        if (_condition.SecondValue == 0 || _condition.SecondValue == data.SecondValue)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Always the negation of MatchesSecond for the same pair: true only when the configured
    /// SecondValue is nonzero and differs from the payload's. A configured 0 therefore makes this
    /// false for every payload.
    /// </summary>
    private bool DiffersSecond(CounterPair data)
    {
        if (_condition.SecondValue == 0 || _condition.SecondValue == data.SecondValue)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Reads only parts[0] and stores it in both fields, so a split result of ["4", "9"] gives (4,
    /// 4). int.Parse throws if that part is not an integer.
    /// </summary>
    private void ParseConfigP2(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[0]);
        _condition.SecondValue = int.Parse(parts[0]);
    }

    /// <summary>
    /// True only when the configured FirstValue is nonzero and unequal to the payload's. Condition
    /// 3 with payload 7 gives true, payload 3 gives false, and condition 0 gives false for any
    /// payload.
    /// </summary>
    private bool DiffersFirst(CounterPair data)
    {
        if (_condition.FirstValue == 0 || _condition.FirstValue == data.FirstValue)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Callback for the -41 event registered by SubscribeMessage41 and AttachSlot09, and for the
    /// -36 event registered by SubscribeMessage36. A payload of another type makes the cast throw
    /// before any filter runs.
    /// </summary>
    private void OnMessage41(object message)
    {
        CounterPair data = (CounterPair)message;
        if (DiffersFirst3(data) && MatchesSecond3(data))
        {
            ResumeStep(EntityId, 1);
        }
    }

    private bool MatchesSecond2(CounterPair data)
    {
        if (_condition.SecondValue == 0 || _condition.SecondValue == data.SecondValue)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The listener is added before the config is parsed. If ParseConfigP throws on a malformed
    /// ExtraType, the callback stays registered and _condition keeps whatever pair an earlier parse
    /// left in it.
    /// </summary>
    public virtual void SubscribeRoleCtrlUpdate(int id)
    {
        base.AttachSlot06(id);
        ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.Event_Game_RoleCtrlUpdate, OnRoleCtrlUpdate);
        string config = Entity.ExtraType;
        ParseConfigP(config);
    }

    public virtual void SubscribeRevival(int id)
    {
        base.AttachSlot13(id);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_Revival, OnRevival);
        string config = Entity.ExtraType;
        ParseConfigH(config);
    }

    /// <summary>
    /// Maps parts[0] to FirstValue and parts[1] to SecondValue, so ["3", "7"] gives (3, 7). A split
    /// with fewer than two parts throws IndexOutOfRangeException, and a non-numeric part makes
    /// int.Parse throw FormatException.
    /// </summary>
    private void ParseUnlockConfig(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[0]);
        _condition.SecondValue = int.Parse(parts[1]);
    }

    public virtual void SubscribeRoleNowSpeed(int id)
    {
        base.AttachSlot11(id);
        ManagerBase<MessageManager>.Instance().AddClientCallback(GameEventId.Event_Game_RoleNowSpeed, OnRoleNowSpeed);
        string config = Entity.ExtraType;
        ParseConfigK(config);
    }

    public virtual void SubscribeMessage88(int id)
    {
        base.AttachSlot09(id);
        ManagerBase<MessageManager>.Instance().AddClientCallback((GameEventId)(-88), OnMessage88);
        string config = Entity.ExtraType;
        ParseConfigR(config);
    }

    /// <summary>
    /// Uses the same layout as ParseUnlockConfig, with parts[0] as FirstValue and parts[1] as
    /// SecondValue. AttachSlot04, SubscribeRevival, SubscribeMessage11, SubscribeMessage57 and
    /// AttachSlot09 all parse through it.
    /// </summary>
    private void ParseConfigH(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[0]);
        _condition.SecondValue = int.Parse(parts[1]);
    }

    /// <summary>
    /// Mirrors MatchesSecond for FirstValue: a configured 0 matches every payload and any other
    /// value needs equality. MatchesFirst2, MatchesFirst3 and MatchesFirst4 run the same
    /// comparison.
    /// </summary>
    private bool MatchesFirst(CounterPair data)
    {
        if (_condition.FirstValue == 0 || _condition.FirstValue == data.FirstValue)
        {
            return true;
        }
        return false;
    }

    private bool RejectSecond(CounterPair data)
    {
        return (_condition.SecondValue == 0 || _condition.SecondValue == data.SecondValue) && false;
    }

    /// <summary>
    /// Registers OnNpcUnlocked, the same callback as AttachSlot14. Both registrations share
    /// _condition, so an event delivered through either one is filtered against whichever pair was
    /// parsed last.
    /// </summary>
    public override void AttachSlot04(int id)
    {
        base.AttachSlot26(id);
        ManagerBase<MessageManager>.Instance().Register((GameEventId)(-15), OnNpcUnlocked);
        string config = Entity.ExtraType;
        ParseConfigH(config);
    }

    public virtual void SubscribeMessage41(int id)
    {
        base.AttachSlot27(id);
        ManagerBase<MessageManager>.Instance().AddClientCallback((GameEventId)(-41), OnMessage41);
        string config = Entity.ExtraType;
        ParseConfigK3(config);
    }

    /// <summary>
    /// Shared by the Event_Achieve_UpHouse listener from AttachSlot17 and the event 119 callback
    /// from SubscribeMessage119. Those two registrations fill _condition through different parsers,
    /// K3 and Bracket.
    /// </summary>
    private void OnHouseUpgraded(object message)
    {
        CounterPair data = (CounterPair)message;
        if (CheckFirst3(data) && MatchesSecond(data))
        {
            AdvanceStep4(EntityId, 1);
        }
    }

    private bool DiffersFirst2(CounterPair data)
    {
        if (_condition.FirstValue == 0 || _condition.FirstValue == data.FirstValue)
        {
            return false;
        }
        return true;
    }

    private bool CheckSecond(CounterPair data)
    {
        return _condition.SecondValue != 0 && _condition.SecondValue != data.SecondValue || true;
    }

    private void OnMessage7(object message)
    {
        CounterPair data = (CounterPair)message;
        if (DiffersFirst(data) && DiffersSecond(data))
        {
            PauseStep2(EntityId, 0);
        }
    }

    /// <summary>
    /// Uses a different splitter from the other parsers and reverses the order. A split result of
    /// ["2", "9"] gives FirstValue 9 and SecondValue 2.
    /// </summary>
    private void ParseConfigBracket(string config)
    {
        string[] parts = StringFieldParser.SplitByBracket(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[1]);
        _condition.SecondValue = int.Parse(parts[0]);
    }

    public virtual void SubscribeMessage11(int id)
    {
        base.AttachSlot16(id);
        ManagerBase<MessageManager>.Instance().AddClientCallback((GameEventId)(-11), OnRoleCtrlUpdate);
        string config = Entity.ExtraType;
        ParseConfigH(config);
    }

    private bool CheckFirst(CounterPair data)
    {
        return _condition.FirstValue != 0 && _condition.FirstValue != data.FirstValue || true;
    }

    private bool CheckFirst2(CounterPair data)
    {
        return _condition.FirstValue != 0 && _condition.FirstValue != data.FirstValue || true;
    }

    private void ParseConfigF(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[0]);
        _condition.SecondValue = int.Parse(parts[1]);
    }

    private void OnMessage82(object message)
    {
        CounterPair data = (CounterPair)message;
        if (MatchesFirst(data) && CheckSecond2(data))
        {
            AdvanceStep4(EntityId, 0);
        }
    }

    public override void AttachSlot01(int id)
    {
        base.AttachSlot01(id);
        ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-27), OnMessage27);
        string config = Entity.ExtraType;
        ParseConfigK(config);
    }

    private void OnMessage57(object message)
    {
        CounterPair data = (CounterPair)message;
        if (DiffersFirst(data) && RejectSecond2(data))
        {
            PauseStep2(EntityId, 0);
        }
    }

    /// <summary>
    /// Swaps the two parts: ["2", "9"] becomes (9, 2). ParseConfigK uses this same swapped layout.
    /// </summary>
    private void ParseConfigP(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[1]);
        _condition.SecondValue = int.Parse(parts[0]);
    }

    /// <summary>
    /// When the first filter passes, the result rests on DiffersSecond. A configured SecondValue of
    /// 0 makes DiffersSecond false, so SeekStep is never reached.
    /// </summary>
    private void OnMessage44(object message)
    {
        CounterPair data = (CounterPair)message;
        if (CheckFirst(data) && DiffersSecond(data))
        {
            SeekStep(EntityId, 1);
        }
    }

    public override void AttachSlot17(int id)
    {
        base.AttachSlot17(id);
        ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.Event_Achieve_UpHouse, OnHouseUpgraded);
        string config = Entity.ExtraType;
        ParseConfigK3(config);
    }

    public virtual void SubscribeRoleUpdate(int id)
    {
        base.AttachSlot20(id);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Data_RoleUpdate, OnRoleUpdate);
        string config = Entity.ExtraType;
        ParseConfigP(config);
    }

    /// <summary>
    /// Reads only parts[0] into both fields, as ParseConfigH2 and ParseConfigP2 do. A single-part
    /// config is enough here.
    /// </summary>
    private void ParseConfigN(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[0]);
        _condition.SecondValue = int.Parse(parts[0]);
    }

    /// <summary>
    /// Same wildcard-or-equal test as MatchesFirst. OnRoleUpdate relies on it.
    /// </summary>
    private bool MatchesFirst2(CounterPair data)
    {
        if (_condition.FirstValue == 0 || _condition.FirstValue == data.FirstValue)
        {
            return true;
        }
        return false;
    }

    public override void AttachSlot12(int id)
    {
        base.AttachSlot25(id);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_RoleNowSpeed, OnRoleSpeedChanged);
        string config = Entity.ExtraType;
        ParseConfigH2(config);
    }

    private bool MatchesSecond3(CounterPair data)
    {
        if (_condition.SecondValue == 0 || _condition.SecondValue == data.SecondValue)
        {
            return true;
        }
        return false;
    }

    private void OnMessage88(object message)
    {
        CounterPair data = (CounterPair)message;
        if (MatchesFirst3(data) && CheckSecond2(data))
        {
            PauseStep4(EntityId, 0);
        }
    }

    public NpcUnlockHandler() { }

    public override void AttachSlot29(int id)
    {
        base.AttachSlot15(id);
        ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-21), OnRoleSpeedChanged);
        string config = Entity.ExtraType;
        ParseConfigN(config);
    }

    /// <summary>
    /// Reads only parts[1] into both fields, so a split result still needs at least two parts even
    /// though parts[0] is ignored. ["1", "6"] gives (6, 6).
    /// </summary>
    private void ParseConfigK2(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[1]);
        _condition.SecondValue = int.Parse(parts[1]);
    }

    /// <summary>
    /// Resumes only when the configured FirstValue is nonzero and different from the payload's,
    /// while SecondValue is 0 or equal. A condition of (3, 0) lets a payload of (4, anything)
    /// through and blocks (3, anything).
    /// </summary>
    private void OnRevival(object message)
    {
        CounterPair data = (CounterPair)message;
        if (DiffersFirst4(data) && MatchesSecond4(data))
        {
            ResumeStep2(EntityId, 1);
        }
    }

    private bool MatchesFirst3(CounterPair data)
    {
        if (_condition.FirstValue == 0 || _condition.FirstValue == data.FirstValue)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reached from the -27 listener in AttachSlot01 and the -39 listener in SubscribeMessage39.
    /// DiffersFirst2 fails whenever the configured FirstValue is 0, so in that case this handler
    /// never calls ResumeStep2.
    /// </summary>
    private void OnMessage27(object message)
    {
        CounterPair data = (CounterPair)message;
        if (DiffersFirst2(data) && CheckSecond(data))
        {
            ResumeStep2(EntityId, 0);
        }
    }

    private bool DiffersFirst3(CounterPair data)
    {
        if (_condition.FirstValue == 0 || _condition.FirstValue == data.FirstValue)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Registered for Event_Game_RoleCtrlUpdate by SubscribeRoleCtrlUpdate and for event -11 by
    /// SubscribeMessage11, so both events share this filter and the same step call.
    /// </summary>
    private void OnRoleCtrlUpdate(object message)
    {
        CounterPair data = (CounterPair)message;
        if (CheckFirst2(data) && RejectSecond(data))
        {
            AdvanceStep5(EntityId, 0);
        }
    }

    public virtual void SubscribeMessage54(int id)
    {
        base.AttachSlot23(id);
        ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-54), OnRoleUpdate);
        string config = Entity.ExtraType;
        ParseConfigO(config);
    }

    public virtual void SubscribeMessage39(int id)
    {
        base.AttachSlot12(id);
        ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-39), OnMessage27);
        string config = Entity.ExtraType;
        ParseConfigK3(config);
    }

    public virtual void SubscribeMessage31(int id)
    {
        base.AttachSlot04(id);
        ManagerBase<MessageManager>.Instance().AddClientCallback((GameEventId)(-31), OnRoleSpeedChanged);
        string config = Entity.ExtraType;
        ParseConfigZ(config);
    }

    /// <summary>
    /// Reached from AttachSlot12, AttachSlot29 and SubscribeMessage31. With a condition of (3, 5),
    /// payload (3, 6) pauses the step, (3, 5) does not, and (4, 6) does not. A configured
    /// SecondValue of 0 never pauses.
    /// </summary>
    private void OnRoleSpeedChanged(object message)
    {
        CounterPair data = (CounterPair)message;
        if (MatchesFirst(data) && DiffersSecond(data))
        {
            PauseStep2(EntityId, 1);
        }
    }

    /// <summary>
    /// Rewinds when FirstValue matches, as a wildcard or by equality, and SecondValue is configured
    /// and differs. With a condition of (0, 2), payload (8, 1) rewinds and (8, 2) does not.
    /// </summary>
    private void OnRoleUpdate(object message)
    {
        CounterPair data = (CounterPair)message;
        if (MatchesFirst2(data) && DiffersSecond(data))
        {
            RewindStep2(EntityId, 0);
        }
    }

    /// <summary>
    /// Uses its own splitter and stores parts[0] in both fields. If the split returns an empty
    /// array, indexing parts[0] throws.
    /// </summary>
    private void ParseConfigZ(string config)
    {
        string[] parts = StringFieldParser.SplitByZ(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[0]);
        _condition.SecondValue = int.Parse(parts[0]);
    }

    public virtual void SubscribeMessage7(int id)
    {
        base.AttachSlot28(id);
        ManagerBase<MessageManager>.Instance().AddClientCallback((GameEventId)(-7), OnMessage7);
        string config = Entity.ExtraType;
        ParseConfigK2(config);
    }

    /// <summary>
    /// Stores parts[1] in both fields, the same layout as ParseConfigR and ParseConfigK2.
    /// </summary>
    private void ParseConfigO(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[1]);
        _condition.SecondValue = int.Parse(parts[1]);
    }

    private void ParseConfigH2(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[0]);
        _condition.SecondValue = int.Parse(parts[0]);
    }

    private bool RejectSecond2(CounterPair data)
    {
        return (_condition.SecondValue == 0 || _condition.SecondValue == data.SecondValue) && false;
    }

    public virtual void SubscribeMessage44(int id)
    {
        base.AttachSlot04(id);
        ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-44), OnMessage44);
        string config = Entity.ExtraType;
        ParseConfigF(config);
    }

    private bool CheckSecond2(CounterPair data)
    {
        return _condition.SecondValue != 0 && _condition.SecondValue != data.SecondValue || true;
    }

    /// <summary>
    /// Uses Register rather than AddClientListener, and ParseUnlockConfig fills both fields from
    /// their own positions in the split.
    /// </summary>
    public override void AttachSlot14(int id)
    {
        base.AttachSlot14(id);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Achieve_UnlockNpc, OnNpcUnlocked);
        string config = Entity.ExtraType;
        ParseUnlockConfig(config);
    }

    public virtual void SubscribeMessage57(int id)
    {
        base.AttachSlot22(id);
        ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-57), OnMessage57);
        string config = Entity.ExtraType;
        ParseConfigH(config);
    }

    public virtual void SubscribeMessage119(int id)
    {
        base.AttachSlot15(id);
        ManagerBase<MessageManager>.Instance().AddClientCallback((GameEventId)119, OnHouseUpgraded);
        string config = Entity.ExtraType;
        ParseConfigBracket(config);
    }

    /// <summary>
    /// Swapped layout, with parts[1] as FirstValue and parts[0] as SecondValue.
    /// SubscribeRoleNowSpeed and AttachSlot01 parse through it.
    /// </summary>
    private void ParseConfigK(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[1]);
        _condition.SecondValue = int.Parse(parts[0]);
    }

    private void ParseConfigR(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[1]);
        _condition.SecondValue = int.Parse(parts[1]);
    }

    private bool MatchesSecond4(CounterPair data)
    {
        if (_condition.SecondValue == 0 || _condition.SecondValue == data.SecondValue)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Both filters accept a configured 0 as a wildcard. A condition of (0, 7) rewinds for any
    /// FirstValue as long as SecondValue is 7, and (0, 0) rewinds on every event.
    /// </summary>
    private void OnNpcUnlocked(object message)
    {
        CounterPair data = (CounterPair)message;
        if (MatchesFirst4(data) && MatchesSecond2(data))
        {
            RewindStep(EntityId, 1);
        }
    }

    public override void AttachSlot24(int id)
    {
        base.AttachSlot25(id);
        ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-82), OnMessage82);
        string config = Entity.ExtraType;
        ParseConfigP2(config);
    }

    /// <summary>
    /// OnMessage41 is registered here with Register, while SubscribeMessage41 and
    /// SubscribeMessage36 add it as a client callback and a client listener. All three
    /// registrations feed the same filter.
    /// </summary>
    public override void AttachSlot09(int id)
    {
        base.AttachSlot06(id);
        ManagerBase<MessageManager>.Instance().Register((GameEventId)(-41), OnMessage41);
        string config = Entity.ExtraType;
        ParseConfigH(config);
    }

    public virtual void SubscribeMessage36(int id)
    {
        base.AttachSlot17(id);
        ManagerBase<MessageManager>.Instance().AddClientListener((GameEventId)(-36), OnMessage41);
        string config = Entity.ExtraType;
        ParseConfigR(config);
    }

    private void OnRoleNowSpeed(object message)
    {
        CounterPair data = (CounterPair)message;
        if (CheckFirst3(data) && CheckSecond2(data))
        {
            PauseStep3(EntityId, 0);
        }
    }

    private bool MatchesFirst4(CounterPair data)
    {
        if (_condition.FirstValue == 0 || _condition.FirstValue == data.FirstValue)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Always the complement of MatchesFirst4 for the same pair, and only OnRevival uses it.
    /// </summary>
    private bool DiffersFirst4(CounterPair data)
    {
        if (_condition.FirstValue == 0 || _condition.FirstValue == data.FirstValue)
        {
            return false;
        }
        return true;
    }

    private bool CheckFirst3(CounterPair data)
    {
        return _condition.FirstValue != 0 && _condition.FirstValue != data.FirstValue || true;
    }

    /// <summary>
    /// Same parts[0] / parts[1] order as ParseConfigH. AttachSlot17, SubscribeMessage41 and
    /// SubscribeMessage39 parse through it.
    /// </summary>
    private void ParseConfigK3(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _condition = new CounterPair();
        _condition.FirstValue = int.Parse(parts[0]);
        _condition.SecondValue = int.Parse(parts[1]);
    }
}
