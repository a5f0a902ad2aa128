/// <summary>
/// Completes a stage when a matching event message arrives: after base initialization, the first
/// underscore-separated field of the state's extra type sets a required counter, and a message
/// whose counter matches and whose id passes the access check invokes the completion callback with
/// a fixed result.
/// </summary>
[KeyName("breakRock")]
public class RockBreakTaskTracker : StagePanelBase
{
    CounterState counterState ;

    bool MatchesCounter(int counter)
    {
        // A configured counter of 0 acts as a wildcard.
        if (counterState.Counter == counter || counterState.Counter == 0)
        {return true;}
        return false;
    }

    public  override void InitializeFromKey(int stageId , System.Action<StageResult> onComplete)
    {
        Key  = GameEventId.Event_Task_BreakRock ;
        base.InitializeFromKey(stageId , onComplete);
        ParseParameters(State.ExtraType);
    }

    void ParseParameters(string parameters)
    {
        string[] fields = StringFieldParser.SplitByUnderscore (parameters);
        counterState = new CounterState ();
        // Only the first field is read, so "3_7" requires counter 3.
        counterState.Counter = int.Parse (fields[0]);
    }

    protected  override void OnMessageReceived(object message)
    {
        CounterState state = (CounterState)message;
        int id = state.Id ;
        if (MatchesCounter(state.Counter) && IsAccessAllowed(id))
        {
            StageResult result = new StageResult ();
            result.Stars  = StageId ;
            result.Score  = 1 ;
            result.Bonus  = 1 ;
            OnComplete.Invoke (result);
        }
    }
}
