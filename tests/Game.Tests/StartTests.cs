using System;
using System.Linq;
using System.Threading;
using MineNix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class StartTests : Player
    {
        const string Page = "BulletinPanel(Clone)/Scroll/View/Content/Info(Clone)";

        // Job 1: the loading screen shows while the tables load, then hides; the start screen follows.
        [Fact]
        public void LaunchShowsTheLoadingScreenThenTheStartScreen()
        {
            Host.Start();
            Wait(0.1f);
            Assert.NotNull(Host.Find("UI/LoadingPanel(Clone)"));
            Assert.Null(Host.Find("UI/StartGamePanel(Clone)"));
            Until(() => Host.Find("UI/StartGamePanel(Clone)/Start") != null);
            Assert.Null(Host.Find("UI/LoadingPanel(Clone)"));
        }

        // Job 2: the server's notices for this version (1.0.0), one page each in order; the next
        // button turns the page; close.
        [Fact]
        public void StartScreenShowsTheServersNoticesAndClosesThem()
        {
            StartWithNotices();
            Assert.Equal(new[] { "Welcome", "Bullet comments" }, Titles());
            Assert.Null(Host.Find("BulletinPanel(Clone)/Scroll/Up"));
            Do("press BulletinPanel(Clone)/Scroll/Down");
            Assert.NotNull(Host.Find("BulletinPanel(Clone)/Scroll/Up"));
            Assert.Null(Host.Find("BulletinPanel(Clone)/Scroll/Down"));
            Do("press BulletinPanel(Clone)/Close");
            Assert.Null(Host.Find("BulletinPanel(Clone)"));
            Assert.NotNull(Host.Find("UI/StartGamePanel(Clone)/Start"));
        }

        // A version with its own notice sees only that one; a version without any falls back to 1.0.0's.
        [Theory]
        [InlineData("1.1.0", new[] { "New in 1.1.0" })]
        [InlineData("1.2.0", new[] { "Welcome", "Bullet comments" })]
        public void NoticesAreTheVersionsOwnOrElseThoseOf100(string version, string[] titles)
        {
            Application.version = version;
            try
            {
                StartWithNotices();
                Assert.Equal(titles, Titles());
            }
            finally { Application.version = "1.0.0"; }
        }

        // Job 3 on a fresh save: Start begins the tutorial run behind the white loading screen.
        [Fact]
        public void StartOnAFreshSaveEntersTheTutorialRun()
        {
            StartWithNotices();
            Do("press BulletinPanel(Clone)/Close");
            Do("press UI/StartGamePanel(Clone)/Start");
            Assert.NotNull(Host.Find("UI/WhiteLoadPanel(Clone)"));
            Wait(3f);
            Assert.Equal(GameState.StartGameState, ManagerBase<ChangeState>.Instance().CurrentState);
            Assert.Equal("GameScenes", SceneManager.GetActiveScene().name);
            Assert.Null(Host.Find("UI/WhiteLoadPanel(Clone)"));
        }

        // Job 3 once the tutorial is done: Start goes to the city behind the loading screen.
        [Fact]
        public void StartAfterTheTutorialEntersTheCity()
        {
            StartWithNotices();
            // The end of the tutorial run (EndNovice, issue 4) marks the tutorial done this way.
            ManagerLocator.DataStore.GetModule<NoviceGuideController>().AdvanceCurrentSession();
            Do("press BulletinPanel(Clone)/Close");
            Do("press UI/StartGamePanel(Clone)/Start");
            Assert.Equal(GameState.SLGState, ManagerBase<ChangeState>.Instance().CurrentState);
            Assert.Equal("SLGScenes", SceneManager.GetActiveScene().name);
            Assert.NotNull(Host.Find("UI/LoadingPanel(Clone)"));
            Assert.Null(Host.Find("UI/WhiteLoadPanel(Clone)"));
            Wait(1f);
            Assert.Null(Host.Find("UI/LoadingPanel(Clone)"));
        }

        // Job 14's posting side at the server: a comment posted through HttpTools comes back for its
        // chapter and not for another.
        [Fact]
        public void PostedCommentComesBackForItsChapterOnly()
        {
            StartWithNotices();
            var http = ManagerBase<GameManager>.Instance().GetComponent<HttpTools>();
            var chapters = ManagerLocator.DataStore.GetModule<ChapterProgressManager>();
            string text = "comment " + Guid.NewGuid().ToString("N");
            http.SendBulletScreen(7, 120, text);
            Until(() => Host.Find("LowTipPanel(Clone)/Group/Tip(Clone)") != null);
            chapters.SetCurrentChapter(7);
            http.GetBulletScreen(7);
            Until(() => chapters.GetCurrentChapterTexts() != null);
            Assert.Contains(text, chapters.GetCurrentChapterTexts()[120]);
            chapters.SetCurrentChapter(8);
            http.GetBulletScreen(8);
            Until(() => chapters.GetCurrentChapterTexts() != null);
            Assert.DoesNotContain(text, chapters.GetCurrentChapterTexts().Values.SelectMany(t => t));
        }

        // The rewarded ads the panels show find the slots AdMgr loaded at start: the task ad through
        // NowShowTaskAd calls back, and the slot ids the other panels pass to ShowReward are loaded.
        [Fact]
        public void PanelsShowTheRewardedAdsAdMgrLoaded()
        {
            Example.Calls.Clear();
            Example.Watched.Clear();
            StartWithNotices();
            Until(() => Example.Calls.Count(c => c.StartsWith("LoadRewardAd")) == 5);
            bool called = false;
            ManagerBase<AdMgr>.Instance().NowShowTaskAd(() => called = true);
            foreach (var slot in new[] { "YOUR_SIGN_IN_AD_SLOT_ID", "YOUR_NOW_INCOME_AD_SLOT_ID", "YOUR_TURNTABLE_AD_SLOT_ID", "YOUR_CHALLENGE_AD_SLOT_ID" })
            {
                ManagerBase<AdMgr>.Instance().ShowReward(slot, out bool shown);
                Assert.True(shown, slot);
            }
            Wait(0.1f);
            Assert.True(called);
            Assert.Contains("YOUR_ADD_TASK_AD_SLOT_ID", Example.Watched);
        }

        // Starts the game as StartGame does and waits (in real time too, for the web replies) for the
        // server's notices.
        static void StartWithNotices()
        {
            Host.Start();
            Until(() => Host.Find("BulletinPanel(Clone)/Close") != null);
        }

        static void Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++) { Thread.Sleep(10); Wait(0.1f); }
            Assert.True(done());
        }

        static string[] Titles()
        {
            var content = Host.Find(Page).transform.parent;
            return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).Find("Title").GetComponent<Text>().text).ToArray();
        }
    }
}
