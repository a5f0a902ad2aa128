/// <summary>
/// Merges a task's stored count with a StageResult. Score picks the rule and Bonus is the amount:
/// Score 1 adds Bonus to the count, Score 2 replaces the count with Bonus, and any other Score
/// leaves the count as it is. The trackers report Score 1 with Bonus 1 for one more step, Score 1
/// with Bonus 0 for a test completion that adds nothing, and Score 2 with a message's Amount.
/// </summary>
public class ValueCombiner
{
    public int AddOnOneAssignOnTwo(int current, int score, int bonus)
    {
        if (score == 1)
        {
            return current + bonus;
        }
        if (score == 2)
        {
            return bonus;
        }
        return current;
    }
}
