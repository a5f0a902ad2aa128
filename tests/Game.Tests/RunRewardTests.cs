using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using MineNix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The gift box after a run, and bullet comments: the day's count used up, and
    /// the comments of the run's chapter shown during the run.</summary>
    public class RunRewardTests : Player
    {
        const string Run = "MainCityPanel(Clone)/";
        const string Lanes = Run + "Game/BulletScreen/Lanes";
        const string Lose = "LosePanel(Clone)/";
        const string Send = Lose + "Settlement/Send/";

        static T Module<T>() where T : ModuleBase => ManagerLocator.DataStore.GetModule<T>();
        static bool Shown(string path) => Host.Find(path) != null && Host.Find(path).activeInHierarchy;

        // The server stand-in's own routes, reached as HttpTools reaches them (a form POST through http_proxy).
        static string Server(string route, string form)
        {
            using var client = new HttpClient(new HttpClientHandler { Proxy = new WebProxy(Environment.GetEnvironmentVariable("http_proxy")) });
            var body = new StringContent(form + "&region=" + GameConfig2.PlatformId, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
            return client.PostAsync("http://" + GameConfig2.ServerHost + ":8091/painful2Web/livecomment/" + route, body).Result.Content.ReadAsStringAsync().Result;
        }

        static void Post(int chapter, int distance, string text) =>
            Assert.Contains("\"code\":200", Server("comment.do", "&playerId=103&chapter=" + chapter + "&distance=" + distance + "&text=" + Uri.EscapeDataString(text)));

        static string[] Comments() => Host.Find(Lanes).GetComponentsInChildren<Text>().Select(t => t.text).ToArray();

        [Fact]
        public void TheRunShowsTheCommentsOfItsChapterAtTheirDistance()
        {
            // chapter.csv: the city's first stage 3100101 is in chapter 3000001.
            string mine = "mine " + Guid.NewGuid().ToString("N"), other = "other " + Guid.NewGuid().ToString("N");
            Post(3000001, 20, mine);
            Post(3000002, 20, other);
            RunFlowTests.StartRun();
            Assert.DoesNotContain(mine, Comments());
            Assert.True(Until(() => Comments().Contains(mine), 10f));
            Assert.True(int.Parse(Host.Find(Run + "Game/Distance").GetComponent<Text>().text) >= 20);
            Assert.DoesNotContain(other, Comments());
        }

        /// <summary>Runs into an NPC (as RunEndTests) and gives up on the revival screen.</summary>
        static void DieAndGiveUp()
        {
            RunEndTests.RunIntoAnNpc();
            Assert.True(Until(() => Shown("RevivalPanel(Clone)/Close"), 3f));
            Do("press RevivalPanel(Clone)/Close");
        }

        [Fact]
        public void ACommentIsRefusedOnceTheDaysCountIsUsedUpAndNothingIsSent()
        {
            RunFlowTests.StartRun();
            DieAndGiveUp();
            Assert.True(Until(() => Shown(Lose + "Settlement/BulletScreen"), 10f));
            // The day's ten comments posted before: each counted as SettlementImage counts a posted one.
            var record = Module<PlayerRecordService>();
            while (record.GetDailyBullerNum() > 0) record.DecrementDailyBuller();
            Do("press " + Lose + "Settlement/BulletScreen");
            Assert.Contains("<color=#B85959>0</color>/10", Host.Find(Send + "Remain").GetComponent<Text>().text);
            string text = "late-" + Guid.NewGuid().ToString("N");
            Do("type " + Send + "Input " + text);
            Do("press " + Send + "Send");
            Assert.Equal(LocalizedTextLookup.GetText(13012), Host.Find("LowTipPanel(Clone)/Group/Tip(Clone)/Text").GetComponent<Text>().text);
            Assert.True(Shown(Send + "Input"));
            Wait(0.5f);
            Assert.Equal(0, record.GetDailyBullerNum());
            Assert.DoesNotContain(text, Server("get.do", "&chapter=3000001"));
        }

        /// <summary>Takes the gift box of the start tile: the engine would report the player's trigger
        /// meeting it at its height (PlayerColider: "box" -> ThingBox raises BattleUnit.Level).</summary>
        static void TakeTheBox()
        {
            var scenes = Host.Find("Scenes").GetComponent<ScenesCtrl>();
            var role = Host.Find("MainPlayer").GetComponent<MainPlayerCtrl>().RoleCtrl;
            ScenesBoxItem Reached() => scenes.GetComponentsInChildren<ScenesBoxItem>()
                .FirstOrDefault(n => n.DeepY < role.TopPosition.y && n.HeightY > role.DeepPosition.y);
            Assert.True(Until(() => Module<BattleUnit>().Controller == PlayerState.run && Reached() != null, 10f));
            var box = Reached().gameObject;
            Physics2D.ReportTrigger(Host.Find("MainPlayer/Move/Player/Event").GetComponent<Collider2D>(), box.GetComponent<Collider2D>(), TriggerPhase.Enter);
            Assert.False(box.activeSelf);
            Assert.Equal(1, Module<BattleUnit>().Level);
        }

        [Fact]
        public void AGiftBoxTakenInTheRunIsOpenedOnTheResultsAndItsItemGoesToTheBackpack()
        {
            RunFlowTests.StartRun();
            TakeTheBox();
            DieAndGiveUp();
            // No task finished in this run: the results open on the gift box.
            Assert.True(Until(() => Shown(Lose + "Gift/Open"), 10f));
            Assert.False(Shown(Lose + "CompleteTask") || Shown(Lose + "Settlement"));
            // stage.csv 3100101: boxItemList 4400011_4400012_4400013; one pick per box taken.
            var stock = Module<ItemStockController>();
            int[] items = { 4400011, 4400012, 4400013 };
            int before = items.Sum(stock.GetItemCount);
            Do("press " + Lose + "Gift/Open");
            Wait(1.2f);
            var got = Host.Find(Lose + "Gift/Items/Content").GetComponentsInChildren<PropsIcon>().Single();
            Assert.Contains(got.m_ItemId, items);
            Assert.Equal("1", got.m_IconNumText.text);
            Assert.Equal(before + 1, items.Sum(stock.GetItemCount));
            Do("press " + Lose + "Gift/Next");
            Assert.False(Shown(Lose + "Gift"));
            Assert.True(Until(() => Shown(Lose + "Settlement/Back/Again"), 10f));
        }

        [Fact]
        public void AStageTaskFinishedInTheRunIsShownWithItsRewardsBeforeTheGiftBox()
        {
            RunFlowTests.StartRun();
            TakeTheBox();
            // stageTask.csv 5000001 "distance": DistanceTriggerTask takes its one step (triggerNum 1) at
            // the first distance report (the run's best, one a tenth of a second) at or past 500 m.
            var task = Module<TaskScheduler>().Tasks[5000001];
            var stock = Module<ItemStockController>();
            int[] before = { stock.GetItemCount(4400011), stock.GetItemCount(4400012) };
            int Distance() => int.Parse(Host.Find(Run + "Game/Distance").GetComponent<Text>().text);
            Assert.True(Until(() => Distance() >= 490, 60f));
            Assert.Equal((1, 0), (task.state, task.nowNum));
            Assert.True(Until(() => task.state == 2, 10f));
            Assert.True(Distance() >= 500);
            DieAndGiveUp();
            Assert.True(Until(() => Shown(Lose + "CompleteTask/Over1"), 10f));
            Assert.False(Shown(Lose + "CompleteTask/Over2") || Shown(Lose + "Gift"));
            Assert.Equal(LocalizedTextLookup.GetText(29001), Host.Find(Lose + "CompleteTask/Over1/Des").GetComponent<Text>().text);
            // Its rewards: 5 of 4400011 and 1 of 4400012 to the backpack; the task is let go.
            Assert.Equal(new[] { before[0] + 5, before[1] + 1 }, new[] { stock.GetItemCount(4400011), stock.GetItemCount(4400012) });
            Assert.False(Module<TaskScheduler>().Tasks.ContainsKey(5000001));
            Do("press " + Lose + "CompleteTask");
            Assert.False(Shown(Lose + "CompleteTask"));
            Assert.True(Shown(Lose + "Gift/Open"));
        }
    }
}
