/*
 * A stage task that finishes when an incoming record's value passes a check against a required id
 * taken from the stage's extra-type string. Each initializer sets Key, runs the base setup, and
 * then parses that id into requiredRole. The two message handlers read the record's Id and Value
 * and report a StageResult whose Stars holds StageId. requiredRole must be parsed before any
 * message arrives.
 */
using System;

[KeyName("jumpRole")]
public class JumpRoleTask : StagePanelBase
{
    /// <summary>
    /// Only Value is used; it is set by one of the parse methods, and 0 means "any id".
    /// </summary>
    private ExtendedRecord requiredRole;

    protected virtual void RaiseRoleCheckedEvent(System.Object message)
    {
        ExtendedRecord record = (ExtendedRecord)message;
        int id = record.Id;
        int value = record.Value;
        // The reported result differs from OnMessageReceived only in its Bonus of 0.
        if(DiffersFromItem(value) && (IsAccessAllowed(id)))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 0;
            OnComplete(result);
        }
    }
    public virtual void SetInfluenceOnTest(int stageId, System.Action<StageResult> onComplete)
    {
        Key = GameEventId.Test_SetInfluence;
        base.InitializeFromKey(stageId, onComplete);
        ParseFieldParameters(State.ExtraType);
    }
    private void ParseFieldParameters(string parameters)
    {
        // Only the first underscore-separated field is used, so "12_3" yields 12. A non-numeric
        // first field makes int.Parse throw.
        var fields = StringFieldParser.SplitByUnderscore(parameters);
        requiredRole = new ExtendedRecord();
        requiredRole.Value = int.Parse(fields[0]);
    }
    public override void InitializeFromKey(int stageId, System.Action<StageResult> onComplete)
    {
        Key = GameEventId.Event_Task_JumpRole;
        base.InitializeFromKey(stageId, onComplete);
        ParseUnderscoreParameters(State.ExtraType);
    }
    private bool DiffersFromItem(int itemId)
    {
        var item = Singleton<ConfigTable7>.Instance.GetItem(itemId);
        // With a required id of 5, an item whose id is 5 returns false, and a required id of 0
        // returns false for every item.
        if(requiredRole.Value == item.Id || requiredRole.Value == 0)
        {
            return (false);
        }
        return (true);
    }
    protected override void OnMessageReceived(System.Object message)
    {
        ExtendedRecord record = (ExtendedRecord)message;
        int id = record.Id;
        int value = record.Value;
        if(MatchesCostume(value) && (IsAccessAllowed(id)))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 1;
            OnComplete(result);
        }
    }
    public override void InitializeFromSlot(int stageId, System.Action<StageResult> onComplete)
    {
        Key = GameEventId.Net_UserLogout;
        base.InitializeFromIndex(stageId, onComplete);
        ParseFieldParameters(State.ExtraType);
    }
    private bool MatchesCostume(int costumeId)
    {
        var costume = Singleton<ConfigTable7>.Instance.GetCostume(costumeId);
        // A required id of 0 matches every costume, so any value passes here.
        if(requiredRole.Value == costume.Id || requiredRole.Value == 0)
        {
            return (true);
        }
        return (false);
    }
    private void ParseUnderscoreParameters(string parameters)
    {
        var fields = StringFieldParser.SplitByUnderscore(parameters);
        requiredRole = new ExtendedRecord();
        requiredRole.Value = int.Parse(fields[0]);
    }
}
