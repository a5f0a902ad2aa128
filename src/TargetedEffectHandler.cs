/*
 * Ties an entity to event-driven rewind and pause steps. Each attach or start method first calls a
 * base attach method with the slot. It then registers one handler for one game event and parses
 * the entity's ExtraType into currentTarget. Each handler casts the event data to TargetData and
 * filters it: match, mismatch, or accept all. When the filter passes, it calls a rewind or pause
 * step with EntityId. The matching filters treat a target Id of 0 as "any target".
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

[KeyNameAttribute2("pit")]
public class TargetedEffectHandler : ModuleBoundBase
{
    /// <summary>
    /// The id parsed from ExtraType is shared by both matching filters. It must be set by a parse
    /// before they run.
    /// </summary>
    TargetData currentTarget;

    /// <summary>
    /// Returns true when no target is set (Id 0) or the ids are equal. For example, a current Id of
    /// 0 matches every event, while a current Id of 5 matches only an event Id of 5.
    /// </summary>
    bool MatchesTarget(TargetData target)
    {
        if(currentTarget.Id == 0 || currentTarget.Id == target.Id)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Ignores currentTarget, so HandleRewind3 acts on every event it receives.
    /// </summary>
    bool AcceptsTarget(TargetData target)
    {
        return true;
    }

    /// <summary>
    /// The cast throws if the event data is not a TargetData. On a match, it rewinds with
    /// RewindStep4 and argument 0.
    /// </summary>
    void HandleMatchRewind4(object data)
    {
        TargetData target=(TargetData)data;
        if(MatchesTarget(target))
        {
            RewindStep4(EntityId,0);
        }
    }

    /// <summary>
    /// Takes the first field from SplitByUnderscore as the id. int.Parse throws if that field is
    /// not an integer.
    /// </summary>
    void ParseTargetH(string text)
    {
        var parts=StringFieldParser.SplitByUnderscore(text);
        
        currentTarget = new TargetData();
        
        currentTarget.Id=int.Parse(parts[0]);
    }

    /// <summary>
    /// Takes the second field, so the split must yield at least two parts, or the index throws.
    /// </summary>
    void ParseTargetP(string text)
    {
        var parts=StringFieldParser.SplitByUnderscore(text);
        
        currentTarget = new TargetData();
        
        currentTarget.Id=int.Parse(parts[1]);
    }

    /// <summary>
    /// Listens with HandleRewind3, which accepts every event, so the parsed id does not affect it.
    /// </summary>
    public virtual void OnStartSetTarget(int slot)
    {
        base.AttachSlot15(slot);

        ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.showPerksDragonLotLimit,HandleRewind3);
        
        string roleData=Entity.ExtraType;
        ParseTargetF(roleData);
    }

    public virtual void OnResumeSetFirst(int slot)
    {
        base.AttachSlot29(slot);

        ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.showIllustratedDragon,HandleMatchRewind);
        
        string roleData=Entity.ExtraType;
        ParseTargetH(roleData);
    }

    /// <summary>
    /// Pauses with argument 1 only when a specific target is set and the event's id is different.
    /// </summary>
    void HandleMismatchPause(object data)
    {
        TargetData target=(TargetData)data;
        if(DiffersFromTarget(target))
        {
            PauseStep(EntityId,1);
        }
    }

    /// <summary>
    /// Registers through AddClientCallback rather than AddClientListener, the only method here that
    /// does so.
    /// </summary>
    public virtual void OnTestSetBackNum(int slot)
    {
        base.AttachSlot07(slot);

        ManagerBase<MessageManager>.Instance().AddClientCallback(GameEventId.Test_SetBackNum,HandleRewind3);
        
        string roleData=Entity.ExtraType;
        ParseTargetS(roleData);
    }

    void ParseTargetF(string text)
    {
        var parts=StringFieldParser.SplitByUnderscore(text);
        
        currentTarget = new TargetData();
        
        currentTarget.Id=int.Parse(parts[1]);
    }

    public override void AttachSlot12(int slot)
    {
        base.AttachSlot05(slot);

        ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.showRelaxTrain,HandleMismatchPause);
        
        string roleData=Entity.ExtraType;
        ParseTargetS(roleData);
    }

    public override void AttachSlot16(int slot)
    {
        base.AttachSlot04(slot);

        ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.showSHopPackageDragon,HandleRewind3);
        
        string roleData=Entity.ExtraType;
        ParseTargetF(roleData);
    }

    /// <summary>
    /// Exact negation of MatchesTarget. With a current Id of 5, an event Id of 3 gives true; with a
    /// current Id of 0, every event gives false.
    /// </summary>
    bool DiffersFromTarget(TargetData target)
    {
        if(currentTarget.Id == 0 || currentTarget.Id == target.Id)
        {
            return false;
        }
        return true;
    }

    public override void AttachSlot24(int slot)
    {
        base.AttachSlot26(slot);

        ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.showCompetitionMainDragon,HandleMatchRewind);
        
        string roleData=Entity.ExtraType;
        ParseTargetP(roleData);
    }

    /// <summary>
    /// Same matching filter as HandleMatchRewind4, but it rewinds through RewindStep with argument
    /// 1.
    /// </summary>
    void HandleMatchRewind(object data)
    {
        TargetData target=(TargetData)data;
        if(MatchesTarget(target))
        {
            RewindStep(EntityId,1);
        }
    }

    /// <summary>
    /// Splits with SplitByDelimiterS instead of the underscore splitter, then takes the first
    /// field.
    /// </summary>
    void ParseTargetS(string text)
    {
        var parts=StringFieldParser.SplitByDelimiterS(text);
        
        currentTarget = new TargetData();
        
        currentTarget.Id=int.Parse(parts[0]);
    }

    void HandleRewind3(object data)
    {
        TargetData target=(TargetData)data;
        if(AcceptsTarget(target))
        {
            RewindStep3(EntityId,0);
        }
    }

    /// <summary>
    /// Parses the same way as ParseTargetH.
    /// </summary>
    void ParseTargetUnderscore(string text)
    {
        var parts=StringFieldParser.SplitByUnderscore(text);
        
        currentTarget = new TargetData();
        
        currentTarget.Id=int.Parse(parts[0]);
    }

    public virtual void OnBindTarget(int slot)
    {
        base.AttachSlot27(slot);

        ManagerBase<MessageManager>.Instance().Register(GameEventId.showPerksDragon,HandleMatchRewind4);
        
        string roleData=Entity.ExtraType;
        ParseTargetP(roleData);
    }

    /// <summary>
    /// Unlike the other overrides, this one calls the base method of the same name.
    /// </summary>
    public override void AttachSlot14(int slot)
    {
        base.AttachSlot14(slot);

        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Achieve_RoleDead,HandleMatchRewind);
        
        string roleData=Entity.ExtraType;
        ParseTargetUnderscore(roleData);
    }

    public override void AttachSlot10(int slot)
    {
        base.AttachSlot06(slot);

        ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.showSelectActivityDragon,HandleRewind3);
        
        string roleData=Entity.ExtraType;
        ParseTargetF(roleData);
    }

    /// <summary>
    /// Registers HandleRewind3, so every ElementSkeleton event triggers a rewind, whatever the
    /// parsed id is.
    /// </summary>
    public override void AttachSlot11(int slot)
    {
        base.AttachSlot08(slot);

        ManagerBase<MessageManager>.Instance().Register(GameEventId.ElementSkeleton,HandleRewind3);
        
        string roleData=Entity.ExtraType;
        ParseTargetH(roleData);
    }
}
