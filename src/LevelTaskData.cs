/*
 * Holds one level task record built from flat constructor arguments: each scalar argument is
 * copied into its matching public field, and the three reward id/count pairs are packed into the
 * Rewards list. The class derives from EventHandlerBase.
 */
using System.Collections.Generic;
public class LevelTaskData : EventHandlerBase
{
    public int LevelTaskId;      // level_task_id
    public int ReservedIntValue;
    public int Quality;      // quality
    public int Weights;      // weights
    public int RandomStageId;      // random_stage_id
    public int TaskDescribe;      // task_describe
    public int IsShowCount;      // is_show_count
    public int TriggerStageId;      // trigger_stage_id
    public int TimeType;      // time_type
    public int TimeNum;      // time_num
    public string TriggerType;   // trigger_type
    public int TriggerNum;      // trigger_num
    public string ExtraType = "";  // extra_type
    /// <summary>
    /// The constructor always appends exactly three entries in argument order, so index 0 holds the
    /// first pair; a pair is added even when its id or count is zero.
    /// </summary>
    public List<RewardItem> Rewards = new List<RewardItem>();  // rewards

    /// <summary>
    /// Each argument maps onto one field, except the six reward arguments, which are read in pairs
    /// as id then count.
    /// </summary>
    public LevelTaskData(int _levelTaskId, int _quality, int _weights, int _randomStageId,
        int _taskDescribe, int _isShowCount, int _triggerStageId, int _timeType, int _timeNum,
        string _triggerType, int _triggerNum, string _extraType,
        int _rewardItem1, int _rewardItem1Num, int _rewardItem2, int _rewardItem2Num,
        int _rewardItem3, int _rewardItem3Num)
    {
        this.LevelTaskId = _levelTaskId;
        this.Quality = _quality;
        this.Weights = _weights;
        this.RandomStageId = _randomStageId;
        this.TaskDescribe = _taskDescribe;
        this.IsShowCount = _isShowCount;
        this.TriggerStageId = _triggerStageId;
        this.TimeType = _timeType;
        this.TimeNum = _timeNum;
        this.TriggerType = _triggerType;
        this.TriggerNum = _triggerNum;
        // This overwrites the empty-string default, so a null argument leaves ExtraType null.
        this.ExtraType = _extraType;
        RewardItem reward1 = new RewardItem
        {
            ItemId = _rewardItem1,
            ItemNum = _rewardItem1Num
        };
        this.Rewards.Add(reward1);
        RewardItem reward2 = new RewardItem
        {
            ItemId = _rewardItem2,
            ItemNum = _rewardItem2Num
        };
        this.Rewards.Add(reward2);
        RewardItem reward3 = new RewardItem
        {
            ItemId = _rewardItem3,
            ItemNum = _rewardItem3Num
        };
        this.Rewards.Add(reward3);
    }
}
