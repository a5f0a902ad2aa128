/*
 * Tracks a stage objective tied to the jump-count task event: initialization sets the event key
 * and stage values, then each incoming message whose id passes the access check reports a
 * StageResult through the completion callback.
 */
using System;

[KeyName("jumpNum")]
public class JumpNumTracker : StagePanelBase
{
    private DefaultComponent parsedParameters;

    private void ParseParameters(string value)
    {
        StringFieldParser.SplitByUnderscore(value);
        parsedParameters = new DefaultComponent();
    }

    public override void InitializeFromKey(Int32 stageId, System.Action<StageResult> onComplete)
    {
        Key = GameEventId.Event_Task_JumpNum;
        base.InitializeFromKey(stageId, onComplete);
        // Runs after base setup, which supplies the stage values State may rely on.
        ParseParameters(State.ExtraType);
    }

    protected override void OnMessageReceived(System.Object message)
    {
        // The cast throws InvalidCastException for any message that is not a DefaultComponent.
        Int32 id = ((DefaultComponent)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 1;
            OnComplete(result);
        }
    }
}
