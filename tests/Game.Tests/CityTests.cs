/*
 * Drives the city screens through the Player harness and checks what each press leaves behind.
 * Each test starts from a fresh game: EnterCity starts it, ends the tutorial through the novice
 * guide module, presses Start and waits until the active scene is SLGScenes. Panels are reached by
 * path strings built from the constants below. Do and Press deliver the input, and Text reads
 * labels. Game state is read and changed through the DataManager modules, so the checks see the
 * same numbers the panels show.
 */
using System;
using System.Linq;
using MineNix;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The city's jobs, each from the start.</summary>
    public class CityTests : Player
    {
        /// <summary>
        /// Hud and Tasks end with a slash so child names append directly; Map does not, so every
        /// use of it adds its own slash.
        /// </summary>
        const string Hud = "SLGMainPanel(Clone)/AllPanel/";
        const string Map = "ChapterPanel(Clone)";
        const string Tasks = "TaskStagePanel(Clone)/";
        const string Tip = "LowTipPanel(Clone)/Group/Tip(Clone)/Text";

        static T Module<T>() where T : ModuleBase => ManagerBase<DataManager>.Instance().GetModule<T>();

        /// <summary>
        /// A missing object or Text component fails with a NullReferenceException rather than an
        /// assertion message.
        /// </summary>
        static string Text(string path) => Host.Find(path).GetComponent<Text>().text;

        /// <summary>
        /// Chapter cards are the content's children in map order: index 0 is the first chapter, 1
        /// the second.
        /// </summary>
        static Transform Card(int chapter) => Host.Find(Map + "/Scroll/View/Content").transform.GetChild(chapter);

        /// <summary>
        /// Press clicks a Transform already found, for example a card's child, where Do takes a
        /// path string.
        /// </summary>
        static void Press(Transform t)
        {
            // UIInput.Click reports whether any handler received the click, so a hidden or missing
            // receiver fails here, naming the object.
            Assert.True(UIInput.Click(t.gameObject), "nothing took the click on " + t.name);
            // Lets a tenth of a second run, so the handler's effects are visible to the next
            // assertion.
            Wait(0.1f);
        }

        /// <summary>Starts the game and enters the city. The tutorial is ended with the call its last
        /// screen makes (EndNovice: AdvanceCurrentSession), so Start leads to the city.</summary>
        static void EnterCity()
        {
            StartGame();
            // Ends the tutorial without playing it; without this, Start would not lead to the
            // city.
            Module<NoviceGuideController>().AdvanceCurrentSession();
            Do("press UI/StartGamePanel(Clone)/Start");
            // Five seconds covers the scene load before the scene name is checked.
            Wait(5f);
            Assert.Equal("SLGScenes", SceneManager.GetActiveScene().name);
        }

        /// <summary>The gold a run's settlement credits (SettlementMoneyImage: AddGoldFromAchieve).</summary>
        static void EarnInRun(int gold) => Module<PlayerController>().AddGoldFromAchieve(gold);

        [Fact]
        public void ChoosingAChapterStageOnTheMapStartsItsRun()
        {
            EnterCity();
            Do("press " + Hud + "AllObj/Map");
            Assert.Equal(new[] { "街角小镇", "海边步道", "雪山脚下" }, Enumerable.Range(0, 3).Select(i => Card(i).Find("Name").GetComponent<Text>().text));
            Assert.True(Card(0).Find("Start").gameObject.activeSelf);
            // The second chapter's unlock price, 1000 gold, is the amount the unlock test below
            // works against.
            Assert.Equal("1000", Card(1).Find("Unlock/Gold").GetComponent<Text>().text);

            // Pressing the picture opens the card's stage info, and Back closes it again.
            Press(Card(0).Find("Picture"));
            Assert.Equal("第一关", Card(0).Find("StageInfo/Name").GetComponent<Text>().text);
            Press(Card(0).Find("StageInfo/Back"));
            Assert.False(Card(0).Find("StageInfo").gameObject.activeSelf);

            // Starting closes the map and the city HUD at once, and the run scene is active three
            // seconds later.
            Press(Card(0).Find("Start"));
            Assert.Null(Host.Find(Map));
            Assert.Null(Host.Find(Hud + "AllObj"));
            Wait(3f);
            Assert.Equal("GameScenes", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void StartingAStageWithoutTheEnergyItCostsIsRefused()
        {
            EnterCity();
            Do("press " + Hud + "AllObj/Map");
            // The charges of twenty run starts (GameCtrl.OnGameStartRun), spent before the next frame.
            for (int i = 0; i < 20; i++) Module<PlayerController>().ConsumeEnergySmall();
            Press(Card(0).Find("Start"));
            Assert.Equal("体力不足", Text(Tip));
            // After three seconds the map is still open and the city scene still active, so the
            // refused start loaded nothing.
            Wait(3f);
            Assert.NotNull(Host.Find(Map));
            Assert.Equal("SLGScenes", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void UnlockingTheNextChaptersStageTakesItsGold()
        {
            EnterCity();
            Do("press " + Hud + "AllObj/Map");
            // With the 500 gold asserted below against a price of 1000, this first press is
            // refused.
            Press(Card(1).Find("Unlock"));
            Assert.Equal("金币不足", Text(Tip));
            Assert.False(Module<ChapterProgressManager>().IsChapterUnlocked(3000002));
            Assert.Equal(500, Module<PlayerController>().GetGold());

            // 500 + 500 = 1000, exactly the price, so the unlock succeeds and leaves 0 gold.
            EarnInRun(500);
            Press(Card(1).Find("Unlock"));
            Assert.True(Module<ChapterProgressManager>().IsChapterUnlocked(3000002));
            Assert.Equal(0, Module<PlayerController>().GetGold());
            // The lock's Animator receives the "isOn" trigger; two seconds later the card shows
            // Start instead of Unlock.
            Assert.Contains("isOn", Card(1).Find("Lock").GetComponent<Animator>().Triggers);
            Wait(2f);
            Assert.True(Card(1).Find("Start").gameObject.activeSelf);
            Assert.False(Card(1).Find("Unlock").gameObject.activeSelf);
            Assert.Equal("累计跑动0米\n结交了0个伙伴\n", Card(1).Find("TaskDes").GetComponent<Text>().text);
        }

        /// <summary>Waits for the task ad to load: its slot loads once the online check's web reply is
        /// in, which comes in real time, not in frames.</summary>
        static void AdReady()
        {
            var ads = ManagerBase<AdMgr>.Instance().GetComponent<Example>();
            // Measures wall time rather than game time, since the reply does not depend on frames.
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!ads.IsLoaded("YOUR_ADD_TASK_AD_SLOT_ID") && clock.ElapsedMilliseconds < 10000) Wait(0.1f);
        }

        /// <summary>
        /// Counts only slots Task1 to Task3 whose Text exists, so an abandoned task lowers the
        /// count.
        /// </summary>
        static int TaskCount() => Enumerable.Range(1, 3).Count(i => Host.Find(Tasks + "Tasks/Task" + i + "/Text") != null);

        [Fact]
        public void DailyTasksCanBeViewedAbandonedAddedAndChanged()
        {
            EnterCity();
            Do("press " + Hud + "AllObj/Task");
            // A full list has three tasks and no Add button.
            Assert.Equal(3, TaskCount());
            Assert.Null(Host.Find(Tasks + "Add"));

            string first = Text(Tasks + "Tasks/Task1/Text");
            Do("press " + Tasks + "Tasks/Task1");
            Assert.Equal(first, Text(Tasks + "Des/Text"));
            Assert.True(Host.Find(Tasks + "Des/Rewards").transform.childCount > 1);
            // Give abandons the open task: the detail closes, two tasks remain, and Add offers the
            // free refill.
            Do("press " + Tasks + "Des/Give");
            Assert.Null(Host.Find(Tasks + "Des"));
            Assert.Equal(2, TaskCount());
            Assert.NotNull(Host.Find(Tasks + "NoTask"));
            Assert.NotNull(Host.Find(Tasks + "Add/Free"));

            // The day's free add, then the ad for a change and for the next add.
            Do("press " + Tasks + "Add");
            Assert.Equal(3, TaskCount());
            Assert.Equal(0, Module<PlayerRecordService>().GetFreeTaskRemaining());
            // Baseline of ads watched, so the next checks count only ads shown by this test.
            int ads = Example.Watched.Count;
            Do("press " + Tasks + "Tasks/Task2");
            AdReady();
            // Changing a task costs one ad and replaces it in place, keeping three tasks.
            Do("press " + Tasks + "Des/Normal/Change");
            Assert.Equal(ads + 1, Example.Watched.Count);
            Assert.Null(Host.Find(Tasks + "Des"));
            Assert.Equal(3, TaskCount());

            Do("press " + Tasks + "Tasks/Task1");
            Do("press " + Tasks + "Des/Give");
            // With the day's free add used, Add now shows Movie, and pressing it costs a second
            // ad.
            Assert.NotNull(Host.Find(Tasks + "Add/Movie"));
            AdReady();
            Do("press " + Tasks + "Add");
            Assert.Equal(ads + 2, Example.Watched.Count);
            Assert.Equal(3, TaskCount());
        }

        [Fact]
        public void AReachedAchievementsRewardIsClaimedOnce()
        {
            EnterCity();
            // The 500 gold credited here is what the checked achievement row at index 1 counts.
            EarnInRun(500);
            Do("press " + Hud + "AllObj/Map");
            Do("press " + Map + "/Achievement");
            var row = Host.Find("AchieveRewardPanel(Clone)/Content").transform.GetChild(1);
            Assert.Equal("奖励：爱心×10", row.Find("Text").GetComponent<Text>().text);
            // Hearts owned before claiming; the claim must add exactly 10 to this count.
            int hearts = Module<ItemStockController>().GetOwnedCount(4400011);

            Press(row.Find("Claim"));
            Assert.Equal("X10", Text("AchieveRewardPanel(Clone)/Get/Num"));
            Assert.Equal(hearts + 10, Module<ItemStockController>().GetOwnedCount(4400011));
            Assert.False(row.Find("Claim").GetComponent<Button>().interactable);
            Assert.Equal("已领取", row.Find("Claim/Text").GetComponent<Text>().text);

            Do("press AchieveRewardPanel(Clone)/Quit");
            Do("press " + Map + "/Achievement");
            var rows = Host.Find("AchieveRewardPanel(Clone)/Content").transform;
            // After reopening the panel, no row from index 1 onward has an interactable Claim, so
            // the claimed reward cannot be claimed again.
            Assert.DoesNotContain(Enumerable.Range(1, rows.childCount - 1), i => rows.GetChild(i).Find("Claim").GetComponent<Button>().interactable);
        }

        [Fact]
        public void StatisticsShowTheRecordedCounts()
        {
            EnterCity();
            EarnInRun(500);
            Do("press " + Hud + "AllObj/Map");
            Do("press " + Map + "/Statistic");
            Assert.Equal("累计收集500金币", Text("AtatisticPanel(Clone)/TopNum"));
            Assert.Equal("25%", Text("AtatisticPanel(Clone)/Friend"));
            Assert.Equal("街角小镇", Text("AtatisticPanel(Clone)/Chapters/One"));
            // Quit closes only the statistics panel; the map beneath stays open.
            Do("press AtatisticPanel(Clone)/Quit");
            Assert.Null(Host.Find("AtatisticPanel(Clone)"));
            Assert.NotNull(Host.Find(Map));
        }

        [Fact]
        public void ThePhotoButtonHidesAndShowsTheCityUI()
        {
            EnterCity();
            // The first press hides AllObj but keeps Photo itself, so a second press can bring the
            // HUD back.
            Do("press " + Hud + "Photo");
            Assert.Null(Host.Find(Hud + "AllObj"));
            Assert.NotNull(Host.Find(Hud + "Photo"));
            Do("press " + Hud + "Photo");
            Assert.NotNull(Host.Find(Hud + "AllObj/Map"));
        }

        [Fact]
        public void EnergyBelowTheMaximumGrowsBackOverTime()
        {
            EnterCity();
            Assert.Equal("100/100", Text(Hud + "AllObj/Energy/Num"));
            // The charges of ten run starts (GameCtrl.OnGameStartRun).
            for (int i = 0; i < 10; i++) Module<PlayerController>().ConsumeEnergySmall();
            // Ten charges take 100 to 50, so each charge costs 5 points.
            Assert.Equal("50/100", Text(Hud + "AllObj/Energy/Num"));
            // A point is due for every whole 360 s since the refill clock, here set 800 s back.
            Module<PlayerController>().Data.EnergyTime -= 800;
            // Lets the game run long enough for the refill to be applied and the label updated.
            Wait(1.1f);
            Assert.Equal("52/100", Text(Hud + "AllObj/Energy/Num"));
        }
    }
}
