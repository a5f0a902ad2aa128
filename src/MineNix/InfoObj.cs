/*
 * Defines InfoObj, the player save record that InfoArchive encrypts to disk, and Distances, a
 * per-chapter distance entry kept in its list. Field initializers set fixed defaults. The
 * parameterless constructor then overrides gold and energy and seeds tasks, items, the first
 * unlocked chapter and a starting friend from node config 1.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DictionaryContainer;

namespace MineNix
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("InfoObj", IsNullable = false)]
    [Serializable]
    public class InfoObj
    {
        public int allGold;//钞票数
        /// <summary>
        /// The constructor replaces 100 with the config's EnergyNum, because field initializers run
        /// before the constructor body.
        /// </summary>
        public int allEnergy = 100;
        /// <summary>
        /// The constructor uses this value as both the key and the id of the starting friend, so
        /// changing it also changes that entry.
        /// </summary>
        public int nowSkinId = 2000001;
        public int totalDistance;
        public int jumpNum;
        public long taskTime;
        public long energyTime;
        public int beforeChpter = 3000001;
        /// <summary>
        /// XmlElement on a list makes XmlSerializer write each Distances item as its own DisList
        /// element directly under the root, with no wrapping list element. buildSequence is written
        /// the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DisList")]
        public List<Distances> DisList = new List<Distances>();
        public GameSettings gameSettings = new GameSettings();
        public NoviceObj noviceObj = new NoviceObj();
        public RecordTime recordTime = new RecordTime();
        public SerializableDictionary<int, SystemAbilityTime> systemAbilityDic = new SerializableDictionary<int, SystemAbilityTime>();
        public SerializableDictionary<int, List<int>> unlockChapterDic = new SerializableDictionary<int, List<int>>();
        public SerializableDictionary<int, FriendsObj> friendsDic = new SerializableDictionary<int, FriendsObj>();
        [System.Xml.Serialization.XmlElement("buildSequence")]
        public List<int> buildSequence = new List<int>();
        public SerializableDictionary<int, BuildObj> buildDic = new SerializableDictionary<int, BuildObj>();
        //物品
        public SerializableDictionary<int, int> itemDic = new SerializableDictionary<int, int>();
        /// <summary>
        /// 每日任务存储信息，主key，副key 任务id 任务进度
        /// </summary>
        public SerializableDictionary<int, TaskScheduleObj> taskDic = new SerializableDictionary<int, TaskScheduleObj>();
        /// <summary>
        /// 成就任务 副key 任务id 任务进度
        /// </summary>
        public SerializableDictionary<int, AchieveInfo> achievementNumDic = new SerializableDictionary<int, AchieveInfo>();
        /// <summary>
        /// 成就任务 副key 任务id 领取状态 是否已领取
        /// </summary>
        public SerializableDictionary<int, int> achievementRewarDic = new SerializableDictionary<int, int>();
        //关卡任务
        public SerializableDictionary<int, TaskScheduleObj> stageUnlockTaskDic = new SerializableDictionary<int, TaskScheduleObj>();


        /// <summary>
        /// Needs Singleton&lt;NodeConfigTable&gt;.Instance to return a node for key 1. Every task
        /// id in its TaskList becomes a taskDic entry with state 1, and each configured item id
        /// maps to its count.
        /// </summary>
        public InfoObj()
        {
            NodeConfig del = Singleton<NodeConfigTable>.Instance.GetNodeByKey(1);
            allGold = del.MoneyNum;
            allEnergy = del.EnergyNum;
            foreach (var item in del.TaskList)
            {
                TaskScheduleObj taskObj = new TaskScheduleObj();
                taskObj.taskId = item;
                taskObj.state = 1;
                taskDic.Add(item, taskObj);
            }
            foreach (var item in del.Items)
            {
                itemDic.Add(item.ItemId, item.ItemNum);
            }

            // Seeds chapter 3000001, the same value as the beforeChpter default, with one unlocked
            // entry, 3100101.
            List<int> intList = new List<int>() { 3100101 };
            unlockChapterDic.Add(3000001, intList);
            // With the default nowSkinId, this adds key 2000001, mapped to a level 1 friend with
            // the same id.
            FriendsObj obj = new FriendsObj() { lv = 1, friendsId = nowSkinId };
            friendsDic.Add(nowSkinId, obj);
        }
    }
    /// <summary>
    /// Holds one distance value for a chapter id. Each instance is stored as a DisList element of
    /// InfoObj.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Distances", IsNullable = false)]
    public class Distances
    {
        public int chapterId;
        public int dis;
    }
}
