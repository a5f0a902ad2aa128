using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DictionaryContainer;
using MineNix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The save (persistentDataPath/Archive/Info.xml) through the modules DataManager attaches at the
    /// start (a second start is a fresh engine over the same save folder), and its records in XML.
    /// </summary>
    public class SaveTests : Player
    {
        static T Module<T>() where T : ModuleBase => ManagerBase<DataManager>.Instance().GetModule<T>();

        static InfoObj Saved() => InfoArchive.LoadInfoWithWrite();

        static void StartAgain()
        {
            Engine.Reset();
            StartGame();
        }

        [Fact]
        public void FirstStartWritesTheTableDefaultsAndASecondStartReadsTheChangesBack()
        {
            StartGame();
            Assert.True(File.Exists(Path.Combine(DataPath, "Archive", "Info.xml")));
            NodeConfig node = Singleton<NodeConfigTable>.Instance.GetNodeByKey(1);
            InfoObj saved = Saved();
            Assert.Equal(node.MoneyNum, saved.allGold);
            Assert.Equal(node.EnergyNum, saved.allEnergy);
            Assert.Equal(node.TaskList, saved.taskDic.Keys);
            Assert.Equal(node.Items[0].ItemNum, saved.itemDic[node.Items[0].ItemId]);
            Assert.Equal(new List<int> { 3100101 }, saved.unlockChapterDic[3000001]);
            Assert.Equal(1, saved.friendsDic[2000001].lv);

            var player = Module<PlayerController>();
            int gold = node.MoneyNum;
            player.AddGoldAchieveSecond(70);
            Assert.Equal(gold + 70, Saved().allGold);
            Assert.True(player.SpendGoldFromData(20));
            Assert.Equal(gold + 50, Saved().allGold);
            // More than there is: refused, nothing spent or written.
            Assert.Null(Host.Find("UI/LowTipPanel(Clone)"));
            Assert.False(player.SpendGoldFromData(gold + 51));
            Assert.NotNull(Host.Find("UI/LowTipPanel(Clone)"));
            Assert.Equal(gold + 50, player.GetGold());
            Assert.Equal(gold + 50, Saved().allGold);

            StartAgain();
            Assert.Equal(gold + 50, Module<PlayerController>().GetGold());
            Assert.Equal(gold + 50, Module<PlayerController>().CurrentInfo.allGold);
            Assert.Equal(new List<int> { 3100101 }, Module<PlayerController>().CurrentInfo.unlockChapterDic[3000001]);
            Assert.Equal(node.Items[0].ItemNum, Module<ItemStockController>().GetItemCount(node.Items[0].ItemId));
        }

        [Fact]
        public void DailyCountersResetOnANewDayOnly()
        {
            StartGame();
            var record = Module<PlayerRecordService>();
            int store = Singleton<GameConfigTable2>.Instance.GetNodeMap().Keys.First();
            Assert.Equal(5, record.GetNowExtractNum());
            Assert.True(record.HasStoreStock(store));
            record.ConsumeExtract();
            record.IncrementChallenges();
            record.DecrementDailyBuller();
            record.DecrementStoreDaily(store);

            StartAgain();
            record = Module<PlayerRecordService>();
            Assert.Equal(4, record.GetNowExtractNum());
            Assert.Equal(1, record.GetChallengesNum());
            Assert.Equal(9, record.GetDailyBullerNum());
            Assert.False(record.HasStoreStock(store));

            // The day is the date stored under "TodayTurntableKey": a date before today is a new day.
            PlayerPrefs.SetString("TodayTurntableKey", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            StartAgain();
            record = Module<PlayerRecordService>();
            Assert.Equal(5, record.GetNowExtractNum());
            Assert.Equal(0, record.GetChallengesNum());
            Assert.Equal(10, record.GetDailyBullerNum());
            Assert.True(record.HasStoreStock(store));
            Assert.Equal(1, record.GetAllExtractNum());
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), PlayerPrefs.GetString("TodayTurntableKey"));
        }

        [Fact]
        public void EnergyGrowsOnItsTimerByWholeSteps()
        {
            StartGame();
            var player = Module<PlayerController>();
            int full = player.GetEnergy();
            player.ConsumeEnergySmall();
            Assert.Equal(full - 5, Saved().allEnergy);
            // The new save's refill time is long past, so the next one-second tick refills up to the cap.
            Wait(1.5f);
            Assert.Equal(full, player.GetEnergy());
            Assert.Equal(full, Saved().allEnergy);
            // The refill moved the refill time to the last whole step, so less than one step is left.
            player.ConsumeEnergySmall();
            Wait(1.5f);
            Assert.Equal(full - 5, player.GetEnergy());
        }

        static T RoundTrip<T>(T value)
        {
            string xml = SecureXmlSerializer.SerializeXmlWithEmptyNamespace(typeof(T), value);
            return (T)SecureXmlSerializer.DeserializeFromStringEta(typeof(T), xml);
        }

        [Fact]
        public void SaveDictionariesOfRecordsComeBackFromXml()
        {
            var friends = new SerializableDictionary<int, FriendsObj>();
            friends.Add(2000001, new FriendsObj { friendsId = 2000001, lv = 1 });
            friends.Add(2000002, new FriendsObj { friendsId = 2000002, lv = 3, startHangTime = 1700000000L, endFatigueTime = 1 });
            var loadedFriends = RoundTrip(friends);
            Assert.Equal(new[] { 2000001, 2000002 }, loadedFriends.Keys);
            Assert.Equal(3, loadedFriends[2000002].lv);
            Assert.Equal(1700000000L, loadedFriends[2000002].startHangTime);
            Assert.Equal(1L, loadedFriends[2000002].endFatigueTime);

            var abilities = new SerializableDictionary<int, SystemAbilityTime>();
            abilities.Add(3, new SystemAbilityTime { startTime = 1700000000L, allTime = 600, systemOnceId = 3, abilityNum = 1.5f });
            var loadedAbility = RoundTrip(abilities)[3];
            Assert.Equal(600, loadedAbility.allTime);
            Assert.Equal(1.5f, loadedAbility.abilityNum);

            var chapters = new SerializableDictionary<int, List<int>>();
            chapters.Add(3000001, new List<int> { 3100101, 3100102 });
            chapters.Add(3000002, new List<int>());
            var loadedChapters = RoundTrip(chapters);
            Assert.Equal(new List<int> { 3100101, 3100102 }, loadedChapters[3000001]);
            Assert.Empty(loadedChapters[3000002]);

            var achievements = new SerializableDictionary<int, AchieveInfo>();
            achievements.Add(11, new AchieveInfo { num = 42 });
            Assert.Equal(42, RoundTrip(achievements)[11].num);
        }

        [Fact]
        public void RecordsHoldingDictionariesComeBackFromXml()
        {
            var build = new BuildObj { node = 7, lv = 2, rewardNum = 30 };
            build.roleStartTimeDic.Add(2000001, 1700000123L);
            var loadedBuild = RoundTrip(build);
            Assert.Equal(2, loadedBuild.lv);
            Assert.Equal(30, loadedBuild.rewardNum);
            Assert.Equal(1700000123L, loadedBuild.roleStartTimeDic[2000001]);

            var record = new RecordTime { challengesNum = 2 };
            record.storeDailyDic.Add(8, 1);
            var loadedRecord = RoundTrip(record);
            Assert.Equal(2, loadedRecord.challengesNum);
            Assert.Equal(1, loadedRecord.storeDailyDic[8]);

            var settings = RoundTrip(new GameSettings { m_BGMNum = 0.25f, isBulletScreen = false });
            Assert.Equal(0.25f, settings.m_BGMNum);
            Assert.False(settings.isBulletScreen);
            Assert.Equal(1f, settings.m_SoundNum);
        }

        [Fact]
        public void TaskProgressAddsOrReplacesByScore()
        {
            var combiner = new ValueCombiner();
            Assert.Equal(4, combiner.AddOnOneAssignOnTwo(3, 1, 1));
            Assert.Equal(3, combiner.AddOnOneAssignOnTwo(3, 1, 0));
            Assert.Equal(500, combiner.AddOnOneAssignOnTwo(3, 2, 500));
            Assert.Equal(3, combiner.AddOnOneAssignOnTwo(3, 0, 1));
        }
    }
}
