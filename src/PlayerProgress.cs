/*
 * Holds a player's gold, energy, distances and jump count. It is built by copying fields from a
 * MineNix.InfoObj and turning that object's distance list into a dictionary keyed by chapter id.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using LitJson;



public class PlayerProgress {

    /// <summary>
    ///玩家拥有金币数
    /// </summary>
    public int Gold;
    /// <summary>
    /// 拥有能量总数
    /// </summary>
    public int Energy;
    /// <summary>
    /// 体力恢复周期开始时刻
    /// </summary>
    public long EnergyTime;
    /// <summary>
    /// 玩家总和游戏里程数
    /// </summary>
    public int TotalDistance;
    /// <summary>
    /// Key:章节id,Value:章节玩家里程数
    /// </summary>
    public Dictionary<int, int> ChapterDistances;
    /// <summary>
    /// 玩家跳跃总次数
    /// </summary>
    public int JumpCount;
    /// <summary>
    /// Energy cap, defaulting to 100; IIGEJMHDFNH returns this same value.
    /// </summary>
    public int MaxEnergy = 100;
    public int IIGEJMHDFNH => MaxEnergy;

    public PlayerProgress(MineNix.InfoObj _info) {
        this.Gold = _info.allGold;
        this.Energy = _info.allEnergy;
        this.EnergyTime = _info.energyTime;
        this.TotalDistance = _info.totalDistance;
        this.JumpCount = _info.jumpNum;
        this.ChapterDistances = new Dictionary<int, int>();

        List<MineNix.Distances> _listDis = _info.DisList;
        for (int i = 0; i < _listDis.Count; i++) {
            // Dictionary.Add throws if two entries share a chapterId, so each chapter must appear
            // at most once.
            this.ChapterDistances.Add(_listDis[i].chapterId, _listDis[i].dis);
        }
    }

    /// <summary>
    /// Leaves ChapterDistances null and the numeric fields at zero, except MaxEnergy, which stays
    /// at 100.
    /// </summary>
    public PlayerProgress() {
    }

}
