/*
 * Drives a run, after the tutorial, to a death and then acts on the revival and results panels
 * through their object paths, reading game state through the data store's modules. DieInARun is
 * the shared start: it builds on StartRun and RunIntoAnNpc from other test classes and checks what
 * the revival screen offers. GiveUp adds the Close press and waits for the settlement, so each
 * test's presses happen on a known panel. Panel changes and server replies come over frames, so
 * the tests poll with Until under a timeout rather than asserting at once.
 */
using System;
using System.Linq;
using MineNix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>A death after the tutorial: revive through an ad, give up to the results.</summary>
    public class RunResultTests : Player
    {
        /// <summary>
        /// Panels are found by their instantiated clone names; each constant is a prefix that the
        /// tests join with a child path.
        /// </summary>
        const string Run = "MainCityPanel(Clone)/";
        const string Revival = "RevivalPanel(Clone)/";
        const string Lose = "LosePanel(Clone)/";

        static T Module<T>() where T : ModuleBase => ManagerLocator.DataStore.GetModule<T>();
        /// <summary>
        /// Find alone would count a hidden object as present, so both existence and
        /// activeInHierarchy must hold.
        /// </summary>
        static bool Shown(string path) => Host.Find(path) != null && Host.Find(path).activeInHierarchy;

        /// <summary>Ends the tutorial, enters the city, starts a run (as RunFlowTests) and runs into an NPC (as RunEndTests).</summary>
        static void DieInARun()
        {
            RunFlowTests.StartRun();
            RunEndTests.RunIntoAnNpc();
            Assert.True(Shown(Revival + "Revival") && Shown(Revival + "Close") && Shown(Revival + "CloseText"));
            // After the tutorial only the ad revival and giving up are offered; there is no free
            // revival button.
            Assert.False(Shown(Revival + "FreeRevival"));
        }

        [Fact]
        public void AfterTheTutorialADeathIsRevivedByWatchingTheRevivalAd()
        {
            DieInARun();
            Do("press " + Revival + "Revival");
            // The panel hides first, and only then does the controller return to the run state.
            Assert.True(Until(() => !Shown("RevivalPanel(Clone)"), 3f));
            Assert.True(Until(() => Module<BattleUnit>().Controller == PlayerState.run, 3f));
        }

        static void GiveUp()
        {
            DieInARun();
            // Close on the revival screen gives up the run instead of reviving.
            Do("press " + Revival + "Close");
            // No task finished and no gift level in this run: the results go straight to the settlement.
            Assert.True(Until(() => Shown(Lose + "Settlement/Back/Again"), 10f));
        }

        const string Send = Lose + "Settlement/Send/";
        const string Tip = "LowTipPanel(Clone)/Group/Tip(Clone)/Text";

        [Fact]
        public void ABulletCommentWithAScreenedWordIsRefusedAndAPlainOneIsPostedForOneOfTheDaysCount()
        {
            GiveUp();
            var record = Module<PlayerRecordService>();
            // The daily count is read before any sending, so each check compares against it.
            int left = record.GetDailyBullerNum();
            Do("press " + Lose + "Settlement/BulletScreen");
            Assert.True(Shown(Send + "Input"));
            Do("type " + Send + "Input 你是傻瓜吗");
            Do("press " + Send + "Send");
            // Refused: the tip shows text 13010, the input is emptied and the daily count stays as
            // it was.
            Assert.Equal(LocalizedTextLookup.GetText(13010), Host.Find(Tip).GetComponent<Text>().text);
            Assert.Equal("", Host.Find(Send + "Input").GetComponent<InputField>().text);
            Assert.Equal(left, record.GetDailyBullerNum());

            Do("type " + Send + "Input 加油");
            Do("press " + Send + "Send");
            // Accepted: the input hides at once, but the count only drops by one when the server's
            // reply arrives.
            Assert.False(Shown(Send + "Input"));
            // The server stand-in takes the comment; its reply sends Event_Game_SendBulletSuccess.
            Assert.True(Until(() => record.GetDailyBullerNum() == left - 1, 5f));
        }

        [Fact]
        public void GivingUpShowsTheSettlementWhoseAgainStartsANewRunForFiveEnergy()
        {
            GiveUp();
            // Without a finished task or a gift box, neither screen comes before the settlement.
            Assert.False(Shown(Lose + "CompleteTask") || Shown(Lose + "Gift"));
            Assert.Equal("5", Host.Find(Lose + "Settlement/Back/Again/Energy").GetComponent<Text>().text);
            Do("press " + Lose + "Settlement/Back/Again");
            Assert.True(Until(() => Host.Find(Run + "Start") != null && Host.Find("WhiteLoadPanel(Clone)") == null, 10f));
            // Energy is read before the first tap, because that tap starts the run and takes the 5
            // the Again button showed.
            int energy = Module<PlayerController>().GetEnergyValue();
            Do("tap " + Run + "Touch/Panning");
            Assert.Equal(energy - 5, Module<PlayerController>().GetEnergyValue());
        }

        [Fact]
        public void DoubleOnTheSettlementRaisesTheCitysGoldByWhatItShows()
        {
            DieInARun();
            // Four coins taken in the run (PlayerColider: AddBattleGold(1) a coin, 2 gold under the
            // city's gold boost, systemAbility.csv 7000001).
            for (int i = 0; i < 4; i++) Module<BattleUnit>().AddBattleGold(1);
            // Gold is read before giving up, so the check after Double covers everything the
            // settlement adds.
            int gold = Module<PlayerController>().GetGold();
            Do("press " + Revival + "Close");
            Assert.True(Until(() => Shown(Lose + "Settlement/Back/Again"), 10f));
            string Money() => Host.Find(Lose + "Settlement/Money/Number").GetComponent<Text>().text;
            // 4 coins × 2 gold = 8 shows as "+8"; Double turns it into "+16", and the city's gold
            // ends exactly 16 above the earlier reading.
            Assert.True(Until(() => Money() == "+8", 3f));
            Do("press " + Lose + "Settlement/Money/Double");
            Assert.True(Until(() => Money() == "+16", 3f));
            Assert.Equal(gold + 16, Module<PlayerController>().GetGold());
        }

        [Fact]
        public void TheSettlementsCloseGoesBackToTheCity()
        {
            GiveUp();
            Do("press " + Lose + "Settlement/Back/Close");
            // The city counts as reached only once SLGScenes is active and its Start button
            // exists.
            Assert.True(Until(() => SceneManager.GetActiveScene().name == "SLGScenes" && Host.Find("SLGMainPanel(Clone)/AllPanel/AllObj/Start") != null, 10f));
        }
    }
}
