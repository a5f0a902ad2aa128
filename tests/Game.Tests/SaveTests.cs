/*
 * Checks the save kept by the player, item, record and chapter modules: defaults on first start,
 * changes written at once, and values read back by a second start. StartAgain resets the engine
 * and starts it over the same save folder, so the new modules can only know what was written.
 * Saved returns a fresh InfoObj on each call, so checks on it follow the archive rather than a
 * module's in-memory state. Daily counters are tied to the date under "TodayTurntableKey".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MineNix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The save (persistentDataPath/Archive/Info.xml) through the modules DataManager attaches at the
    /// start (a second start is a fresh engine over the same save folder).
    /// </summary>
    public class SaveTests : Player
    {
        /// <summary>
        /// The manager's current instance is used, so the tests fetch modules again after
        /// StartAgain instead of keeping earlier references.
        /// </summary>
        static T Module<T>() where T : ModuleBase => ManagerBase<DataManager>.Instance().GetModule<T>();

        static InfoObj Saved() => InfoArchive.LoadInfoWithWrite();

        static void StartAgain()
        {
            // The reset has to come before StartGame, or the old engine's modules would still be
            // the ones in use.
            Engine.Reset();
            StartGame();
        }

        [Fact]
        public void FirstStartWritesTheTableDefaultsAndASecondStartReadsTheChangesBack()
        {
            StartGame();
            Assert.True(File.Exists(Path.Combine(DataPath, "Archive", "Info.xml")));
            // Row 1 of the node table holds the first-start defaults, and the save is compared
            // with it field by field.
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
            // gold + 70 − 20 = gold + 50 in the save after each step.
            Assert.Equal(gold + 50, Saved().allGold);
            // More than there is: refused, nothing spent or written.
            Assert.Null(Host.Find("UI/LowTipPanel(Clone)"));
            // gold + 51 is one more than is held: the spend is refused, and the tip panel appears
            // only from this call because it was checked as absent first.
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
        public void AStageTaskSavedUnderWayStillCompletesAfterASecondStart()
        {
            StartGame();
            // The second start comes before the task message, so the task is handled by modules
            // that read it back from the save.
            StartAgain();
            // Stage 3100102 opens on task 5100001: 300 m in stage 3100101 (stage.csv, stageTask.csv).
            MessageManager.Instance().SendMessage(GameEventId.Event_Task_DistanceNum, new CountedRecord { Id = 3100101, Count = 300 });
            Assert.True(Module<ChapterProgressManager>().IsRequirementMet(2, 5100001));
            // The save records the task as state 2, not just the module.
            Assert.Equal(2, Saved().stageUnlockTaskDic[5100001].state);
        }

        [Fact]
        public void DailyCountersResetOnANewDayOnly()
        {
            StartGame();
            var record = Module<PlayerRecordService>();
            // The first store id in the config table is used for the store stock check.
            int store = Singleton<GameConfigTable2>.Instance.GetNodeMap().Keys.First();
            Assert.Equal(5, record.GetNowExtractNum());
            Assert.True(record.HasStoreStock(store));
            record.ConsumeExtract();
            record.IncrementChallenges();
            record.DecrementDailyBuller();
            // Each counter changes once, so a same-day start reads 5→4 extracts, 0→1 challenges,
            // 10→9 comments and no store stock.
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
            // After the new-day reset the daily counts are back to 5, 0, 10 and stock, but the
            // all-time extract total keeps its 1, and the key now holds today's date.
            Assert.Equal(1, record.GetAllExtractNum());
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), PlayerPrefs.GetString("TodayTurntableKey"));
        }
    }
}
