using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class RunEndTests : Player
    {
        const string Touch = "MainCityPanel(Clone)/Touch/Panning";

        // A fresh save's Start leads into the tutorial run; the first touch starts it.
        static void StartTutorialRun()
        {
            RunTests.EnterTutorialRun();
            Do("press OperatingInstructionsPanel(Clone)/Close");
            Do("tap " + Touch);
        }

        // The engine would report the player running into an NPC on the ground: PlayerColider
        // treats that as a hurt (ThingNpc -> PlayerHurt -> OnHurt -> Event_Game_Death).
        internal static void RunIntoAnNpc()
        {
            var run = ManagerLocator.DataStore.GetModule<BattleUnit>();
            var scenes = Host.Find("Scenes").GetComponent<ScenesCtrl>();
            var role = Host.Find("MainPlayer").GetComponent<MainPlayerCtrl>().RoleCtrl;
            var player = Host.Find("MainPlayer/Move/Player/Event").GetComponent<Collider2D>();
            Assert.True(Until(() => run.Controller == PlayerState.run, 5f));
            ScenesItemBase Reached() => scenes.GetAllNpcObj().Select(n => n.GetComponent<ScenesItemBase>())
                .FirstOrDefault(n => n.DeepY < role.TopPosition.y && n.HeightY > role.DeepPosition.y);
            Assert.True(Until(() => Reached() != null, 20f));
            Physics2D.ReportTrigger(player, Reached().GetComponent<Collider2D>(), TriggerPhase.Enter);
            Wait(0.5f);
        }

        const string Revival = "RevivalPanel(Clone)";
        static bool Shown(string path) => Host.Find(path) != null && Host.Find(path).activeInHierarchy;

        [Fact]
        public void ADeathInTheTutorialRunOffersAFreeReviveThatPutsThePlayerBackInTheRun()
        {
            StartTutorialRun();
            RunIntoAnNpc();
            var run = ManagerLocator.DataStore.GetModule<BattleUnit>();
            // The tutorial's layout (LOADFF): only the free revive, no ad, no way out, no countdown.
            Assert.True(Shown(Revival + "/FreeRevival"));
            Assert.False(Shown(Revival + "/Revival") || Shown(Revival + "/Close") || Shown(Revival + "/CloseText"));
            Assert.Equal("新手可免费复活一次", Host.Find(Revival + "/Tip").GetComponent<Text>().text);
            Do("press " + Revival + "/FreeRevival");
            Assert.False(Shown(Revival));
            Assert.True(Until(() => run.Controller == PlayerState.run, 3f));
        }
    }
}
