using System;
using System.Linq;
using MineNix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The tutorial run to its end: three roles of one store merge, the end screen's quit enters the city.</summary>
    public class TutorialTests : Player
    {
        const string Run = "MainCityPanel(Clone)/";
        const string Touch = Run + "Touch/Panning";
        const string Friend = Run + "NewFriend/Buttons/Back";
        const string End = "LosePanel(Clone)/EndNovice/";

        static T Module<T>() where T : ModuleBase => ManagerLocator.DataStore.GetModule<T>();
        static bool Shown(string path) => Host.Find(path) != null && Host.Find(path).activeInHierarchy;

        // Like a player: jumps, and at the top of the jump takes on the NPC the ring points at only
        // when it is of the given store (a second touch with none in reach would hurt); closes a new
        // friend's card when one shows (it stops the run), until the merge card shows.
        static void JumpOntoNpcsOfTheStoreUntilTheyMerge(int store)
        {
            var run = Module<BattleUnit>();
            var player = Host.Find("MainPlayer").GetComponent<MainPlayerCtrl>();
            var ring = player.m_JumpRing.transform;
            var target = ring.GetComponent<JumpRingColider>();
            var scenes = Host.Find("Scenes").GetComponent<ScenesCtrl>();
            for (int jumps = 0; jumps < 30 && !Shown(Run + "NewFit"); jumps++)
            {
                bool merged = player.RoleCtrl.RoleList.Any(r => r.Kind > 1);
                Until(() => Shown(Friend) || Shown(Run + "NewFit") || !merged && scenes.GetAllNpcObj().Any(n => n.transform.position.y > ring.position.y
                    && Vector3.Distance(n.transform.position, ring.position) < 6f), 10f);
                if (Shown(Friend))
                {
                    Do("press " + Friend);
                    Until(() => Host.Find(Run + "FallTime") == null, 5f);
                }
                if (merged || Host.Find(Run + "FallTime") != null) continue;
                Do("tap " + Touch);
                if (Until(() => target.GetTargeRole() != null && run.Controller == PlayerState.topAfter, 2f)
                    && Singleton<ConfigTable7>.Instance.GetCostume(target.GetTargeRole().GetComponent<ScenesNpcNode>().m_NpcId).ShopId == store)
                    Do("tap " + Touch);
                Until(() => run.Controller == PlayerState.run, 3f);
            }
        }

        [Fact]
        public void ThreeRolesOfOneStoreMergeAndTheTutorialsEndGivesItsRewardsAndEntersTheCity()
        {
            RunTests.EnterTutorialRun();
            Do("press OperatingInstructionsPanel(Clone)/Close");
            Do("tap " + Touch);
            // The engine would report the player running through a coin at its height (PlayerColider: gold, times the gold boosts).
            var run = Module<BattleUnit>();
            var role = Host.Find("MainPlayer").GetComponent<MainPlayerCtrl>().RoleCtrl;
            ScenesItemBase Reached() => Host.Find("Scenes").GetComponent<ScenesCtrl>().GetAllGoldObj().Select(n => n.GetComponent<ScenesItemBase>())
                .FirstOrDefault(n => n.DeepY < role.TopPosition.y && n.HeightY > role.DeepPosition.y);
            Assert.True(Until(() => Reached() != null, 10f));
            int coins = run.Gold;
            Physics2D.ReportTrigger(Host.Find("MainPlayer/Move/Player/Event").GetComponent<Collider2D>(), Reached().GetComponent<Collider2D>(), TriggerPhase.Enter);
            Assert.True(run.Gold > coins);

            // The tutorial's role (skin 2000001) is of store 2100001; two more of that store make the fit role 101.
            JumpOntoNpcsOfTheStoreUntilTheyMerge(2100001);
            Assert.True(Shown(Run + "NewFit"));
            Assert.Equal((101, 2), (role.RoleList.Single().Id, role.RoleList.Single().Kind));
            Assert.Equal(LocalizedTextLookup.GetText(Singleton<NodeConfigTable>.Instance.GetNodeByKey(1).TitleDesId), Host.Find(Run + "NewFit/Title").GetComponent<Text>().text);

            // The end screen adds the friends' love of the run as items 4400011 and the run's gold.
            var items = Module<ItemStockController>();
            (int, int) Due() => (items.GetItemCount(4400011) + run.Counters.Values.Sum(), Module<PlayerController>().GetGold() + run.Gold);
            var due = Due();
            Do("press " + Run + "NewFit/Ok");
            // Tasks finished in the run (30 jumps) are listed first, their rewards given; a touch goes on.
            if (Shown("LosePanel(Clone)/CompleteTask"))
            {
                due = Due();
                Do("press LosePanel(Clone)/CompleteTask");
            }
            Assert.True(Shown(End + "Quit"));
            Do("press " + End + "Quit");
            Assert.Equal(due, (items.GetItemCount(4400011), Module<PlayerController>().GetGold()));
            Assert.True(Module<NoviceGuideController>().IsCurrentNoviceDone());
            Assert.True(Until(() => SceneManager.GetActiveScene().name == "SLGScenes" && Host.Find("SLGMainPanel(Clone)/AllPanel/AllObj/Start") != null, 10f));
        }
    }
}
