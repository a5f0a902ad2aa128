/*
 * Parses the entity's ExtraType into a TaskFilter of sub and category ids when attached, and
 * listens for break-rock achievement messages. Each message carries its own TaskFilter, and
 * RewindStep(EntityId, 1) runs only when both ids pass the configured filter. The handler reads
 * the parsed filter, so AttachSlot14 must run first.
 */
using MineNix;

/**
* 在任务条件中注册击碎岩石的成就计数，用于判断是否满足任务条件
*/
[KeyNameAttribute2("breakRock")]
public class BreakRockTask : ModuleBoundBase
{
    // 任务限制条件
    private TaskFilter conditionMatchInfo;

    public override void AttachSlot14(int _key)
    {
        base.AttachSlot14(_key);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Achieve_BreakRock, PlusTaskFinishNumberEvent_BreakRock);
        string description = Entity.ExtraType;
        init_Paras(description);
    }

    // 约定字符串格式 示例: "1_3" 前面表示子类型，后面表示类别，0表示不作为限制条件
    private void init_Paras(string description)
    {
        string[] list = StringFieldParser.SplitByUnderscore(description);
        conditionMatchInfo = new TaskFilter();

        // For "1_3", SubId is 1 and CategoryId is 3; a missing part or a non-number throws.
        conditionMatchInfo.SubId = int.Parse(list[0]);
        conditionMatchInfo.CategoryId = int.Parse(list[1]);
    }

    /**
     * 击碎岩石
     */
    private void PlusTaskFinishNumberEvent_BreakRock(object arg)
    {
        // A payload of any other type throws InvalidCastException.
        TaskFilter msgData = (TaskFilter)arg;
        if (IsMatchCategory(msgData) && IsMatchSub(msgData))
        {
            RewindStep(EntityId, 1);
        }
    }

    private bool IsMatchCategory(TaskFilter msgData)
    {
        // Zero accepts any category: configured 0 matches 7, while configured 3 matches only 3.
        if (conditionMatchInfo.CategoryId == 0 || conditionMatchInfo.CategoryId == msgData.CategoryId)
        {
            return true;
        }
        return false;
    }

    private bool IsMatchSub(TaskFilter msgData)
    {
        if (conditionMatchInfo.SubId == 0 || conditionMatchInfo.SubId == msgData.SubId)
        {
            return true;
        }
        return false;
    }
}

/// <summary>
/// Serves both as the configured condition and as the message payload.
/// </summary>
public class TaskFilter
{
    public int SubId;
    public int CategoryId;

    public TaskFilter()
    {
    }
}
