/*
 * Completes a stage when a received record's count reaches a threshold read from the stage's
 * extra-type string. InitializeFromKey sets the event key, runs base setup, then parses the
 * threshold, which OnMessageReceived checks.
 */
using System;

[KeyName("distance")]
public class DistanceTriggerTask : StagePanelBase {
    private CountedRecord distanceRecord;

    public override void InitializeFromKey(int id, Action<StageResult> onComplete) {
        Key = GameEventId.Event_Task_DistanceNum;
        base.InitializeFromKey(id, onComplete);
        ParseParameters(State.ExtraType);
    }

    private void ParseParameters(string parameters) {
        string[] parts = StringFieldParser.SplitByUnderscore(parameters);
        distanceRecord = new CountedRecord();
        // Only the first underscore-separated field is used: "500_x" gives threshold 500, and
        // non-numeric text makes int.Parse throw.
        distanceRecord.Count = int.Parse(parts[0]);
    }

    private bool IsDistanceReached(int distance) {
        // Inclusive, so a distance of exactly 500 against threshold 500 counts as reached.
        return distanceRecord.Count <= distance;
    }

    protected override void OnMessageReceived(object message) {
        CountedRecord record = (CountedRecord)message;
        int recordId = record.Id;
        int distance = record.Count;
        // Completion also needs the record's Id to pass IsAccessAllowed.
        if (IsDistanceReached(distance) && IsAccessAllowed(recordId)) {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 1;
            OnComplete.Invoke(result);
        }
    }
}
