/*
 * Completes the stage on a MissRock event whose counter value matches a target read from
 * State.ExtraType at initialization, then reports a result with Score and Bonus of 1.
 */
using System;
[KeyName("missItem")]
public class MissItemHandler:StagePanelBase
{
    private IntCounter targetFilter;
    private bool MatchesTarget(int value)
    {
        // A target of 0 acts as a wildcard, so any value matches; with target 3, only 3 matches.
        if(targetFilter.Value==value||targetFilter.Value==0)
        {
            return true;
        }
        return false;
    }
    #region InitializeFromKey+Event_Task_MissRock
    public override void InitializeFromKey(int id,Action<StageResult>callback){
		Key=GameEventId.Event_Task_MissRock;
		base.InitializeFromKey(id,callback);
		// Parse runs after base initialization so State.ExtraType is available.
		ParseTarget(State.ExtraType);
	}
    protected override void OnMessageReceived(object message)
        {
            // The cast throws if the message is not an IntCounter.
            IntCounter counter =(IntCounter)message;
            int componentId=counter.Id;
            if(MatchesTarget(counter.Value)&&IsAccessAllowed(componentId))
            {
				StageResult result=new StageResult
				();
				result.Stars=StageId;
				result.Score=1;
				result.Bonus=1;
				OnComplete.Invoke(result);
            }
        }
    private void ParseTarget(string data)
    {
        string[] items = StringFieldParser.SplitByUnderscore(data);
        targetFilter=new IntCounter();
        // Only the first underscore-separated field is used, and int.Parse throws on non-numeric
        // text.
        targetFilter.Value=int.Parse(items[0]);
    }
	#endregion
}
