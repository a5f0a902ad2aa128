/*
 * Holds one skill effect's settings in public fields, which the constructor fills in directly from
 * its arguments, and exposes the effect amount and duration again through two read-only
 * properties.
 */
using System.Collections.Generic;

public class SkillEffectAction : EventHandlerBase
{
    public int NodeId; // node
    public int EffectType; // type
    public int ShowType; // showType
    public List<int> TargetIdList; // targetIdList
    public List<string> TargetTags; // targetTag
    public float DelayTime; // delayTime
    public float ContinuedTime; // continuedTime
    public float EffectNum; // effectNum
    public int FreedSkillId; // freedSkillId

    /// <summary>
    /// Both lists are stored by reference with no copy or null check, so later changes to the
    /// caller's lists show up here.
    /// </summary>
    public SkillEffectAction(int _node, int _type, int _showType, List<int> _targetIdList, List<string> _targetTag, float _delayTime, float _continuedTime, float _effectNum, int _freedSkillId)
    {
        NodeId = _node;
        EffectType = _type;
        ShowType = _showType;
        TargetIdList = _targetIdList;
        TargetTags = _targetTag;
        DelayTime = _delayTime;
        ContinuedTime = _continuedTime;
        EffectNum = _effectNum;
        FreedSkillId = _freedSkillId;
    }
    /// <summary>
    /// Returns EffectNum as is; the next property does the same for ContinuedTime.
    /// </summary>
    public float FIDIDLJNKIP => EffectNum;
    public float JGHKJMEIJLF => ContinuedTime;
}
