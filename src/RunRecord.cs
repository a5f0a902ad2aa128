using UnityEngine;

/// <summary>
/// 单个游戏方案局数数据
/// </summary>
public class RunRecord
{
    /// <summary>
    /// 玩法类型
    /// </summary>
    public int RunNum;
    
    /// <summary>
    /// 新增局数
    /// </summary>
    public int Score;
}
