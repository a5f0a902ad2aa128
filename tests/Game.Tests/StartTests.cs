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

        // The loading screen shows while the tables load, then hides; the start screen follows.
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

        // The server's notices for this version (1.0.0), one page each in order; the next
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

        // A version without notices of its own falls back to 1.0.0's.
        [Fact]
        public void NoticesOfAVersionWithoutItsOwnAreThoseOf100()
        {
            Application.version = "1.2.0";
            try
            {
                StartWithNotices();
                Assert.Equal(new[] { "Welcome", "Bullet comments" }, Titles());
            }
            finally { Application.version = "1.0.0"; }
        }

        // On a fresh save, Start begins the tutorial run behind the white loading screen.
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

        // Once the tutorial is done, Start goes to the city behind the loading screen.
        [Fact]
        public void StartAfterTheTutorialEntersTheCity()
        {
            StartWithNotices();
            // The end of the tutorial run (EndNovice) marks the tutorial done this way.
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
