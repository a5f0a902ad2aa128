using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class RunTests : Player
    {
        const string Touch = "MainCityPanel(Clone)/Touch/Panning";

        // Runs frames until the condition holds or the time (real time, as a web reply takes) is up.
        static string TextOf(string path) => Host.Find(path)?.GetComponent<Text>().text;

        // A fresh save: the start screen's Start leads into the tutorial run. The notices panel
        // opens when the server's reply arrives; it is closed first, as a player would.
        internal static void EnterTutorialRun()
        {
            StartGame();
            Assert.True(Until(() => Host.Find("BulletinPanel(Clone)/Close") != null, 10f));
            Do("press BulletinPanel(Clone)/Close");
            Do("press UI/StartGamePanel(Clone)/Start");
            Assert.True(Until(() => Host.Find("OperatingInstructionsPanel(Clone)/Close") != null && Host.Find("WhiteLoadPanel(Clone)") == null, 5f));
        }

        // The first touch starts the run and jumps; at the top of a jump the ring shows the pointer
        // over an NPC in reach, and a second touch jumps onto it, whose role the player takes on.
        // Like a player, it jumps again until that works, touching again only over an NPC it wants;
        // it gives the NPC's role id, or 0.
        internal static int JumpOntoAnNpc(Func<int, bool> wanted)
        {
            var run = ManagerLocator.DataStore.GetModule<BattleUnit>();
            var player = Host.Find("MainPlayer").GetComponent<MainPlayerCtrl>();
            var scenes = Host.Find("Scenes").GetComponent<ScenesCtrl>();
            var ring = player.m_JumpRing.transform;
            for (int jumps = 0; jumps < 20; jumps++)
            {
                // The player jumps when an NPC comes into sight a few steps ahead.
                Until(() => scenes.GetAllNpcObj().Any(n => n.transform.position.y > ring.position.y
                    && Vector3.Distance(n.transform.position, ring.position) < 6f), 10f);
                Do("tap " + Touch);
                if (!Until(() => Host.Find("Pointer") != null && run.Controller == PlayerState.topAfter, 2f)) continue;
                int npc = Host.Find("Pointer").transform.parent.GetComponent<ScenesNpcNode>().m_NpcId;
                if (wanted(npc))
                {
                    Do("tap " + Touch);
                    if (Until(() => player.PlayerId == npc, 1f)) return npc;
                }
                Until(() => run.Controller == PlayerState.run, 2f);
            }
            return 0;
        }

        [Fact]
        public void TheTutorialRunShowsHowToPlayAndStartsRunningAtTheFirstTouch()
        {
            EnterTutorialRun();
            Assert.Equal("点击屏幕起跳", TextOf("OperatingInstructionsPanel(Clone)/One"));
            Do("press OperatingInstructionsPanel(Clone)/Close");
            Assert.Null(Host.Find("OperatingInstructionsPanel(Clone)"));
            // Before the touch: the start view, without the way back to the city in the tutorial.
            Assert.NotNull(Host.Find("MainCityPanel(Clone)/Start"));
            Assert.Null(Host.Find("MainCityPanel(Clone)/Start/BackLand"));

            Do("tap " + Touch);
            Assert.Null(Host.Find("MainCityPanel(Clone)/Start"));
            Assert.Null(Host.Find("MainCityPanel(Clone)/Game/Stop"));
            Wait(3f);
            Assert.True(int.Parse(TextOf("MainCityPanel(Clone)/Game/Distance")) > 20);
        }

        [Fact]
        public void ATouchAtTheTopOfAJumpWithAnNpcInReachMovesThePlayerOntoIt()
        {
            EnterTutorialRun();
            Do("press OperatingInstructionsPanel(Clone)/Close");
            // An NPC of another role than the player's own, so that taking it on shows.
            int npc = JumpOntoAnNpc(id => id != Host.Find("MainPlayer").GetComponent<MainPlayerCtrl>().PlayerId);
            Assert.NotEqual(0, npc);
            Assert.Equal(npc, Host.Find("MainPlayer").GetComponent<MainPlayerCtrl>().PlayerId);
        }
    }
}
