/// <summary>
/// Merges a task's stored progress with a StageResult: Bonus decides whether Score is added to the
/// current count or replaces it.
/// </summary>
public class ValueCombiner
{
    /// <summary>
    /// Bonus 1 adds Score to the current count, Bonus 2 replaces the count with Score; any other
    /// Bonus leaves the count as it is.
    /// </summary>
    public int AddOnOneAssignOnTwo(int current, int score, int bonus)
    {
        if (bonus == 1)
        {
            return current + score;
        }
        if (bonus == 2)
        {
            return score;
        }
        return current;
    }

    /// <summary>
    /// Bonus 1 adds Score to the current count; any other Bonus replaces the count with Score.
    /// </summary>
    public int AddOrAssignOnOneBranch(int current, int score, int bonus)
    {
        if (bonus == 1)
        {
            return current + score;
        }
        return score;
    }

    /// <summary>
    /// The same as AddOrAssignOnOneBranch.
    /// </summary>
    public int AddOrAssignOnOneBranchAltB(int current, int score, int bonus)
    {
        return AddOrAssignOnOneBranch(current, score, bonus);
    }
}
