using System.Collections.Generic;
using System.Linq;
using MineNix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class GameplayTests : Player
    {
        static SkillEffectAction ShieldSkill(float continuedTime) =>
            new SkillEffectAction(1, 3, 1, new List<int> { 0 }, new List<string>(), 0f, continuedTime, 0f, 0);

        // The stand-in's clones of one loaded prefab share their Animator's trigger list, so the
        // tests count the "isOut" triggers added after the shield was shown.
        static int ExitTriggers(Animator animator) => animator.Triggers.Count(t => t == "isOut");

        [Fact]
        public void ShieldSkillShowsForItsTimeAndStartsItsExitShortlyBeforeTheEnd()
        {
            var role = new GameObject("Role");
            var show = role.AddComponent<ShowShield>();
            show.m_SkillDetail = ShieldSkill(5f);
            show.OnStartShow(role);

            Assert.Equal(1, role.transform.childCount);
            var animator = role.transform.GetChild(0).GetChild(0).GetComponent<Animator>();
            int before = ExitTriggers(animator);
            Wait(4f);
            Assert.Equal(before, ExitTriggers(animator));
            Wait(0.4f);
            Assert.Equal(before + 1, ExitTriggers(animator));

            show.EndShow();
            Wait(0.1f);
            Assert.Equal(0, role.transform.childCount);
        }

        [Fact]
        public void RestartingTheShieldKeepsOneShieldAndCountsOnlyTheNewTime()
        {
            var role = new GameObject("Role");
            var show = role.AddComponent<ShowShield>();
            show.m_SkillDetail = ShieldSkill(2f);
            show.OnStartShow(role);
            var animator = role.transform.GetChild(0).GetChild(0).GetComponent<Animator>();
            int before = ExitTriggers(animator);
            Wait(1f);

            show.m_SkillDetail = ShieldSkill(3f);
            show.OnStartShow(role);
            Wait(1.5f);
            Assert.Equal(1, role.transform.childCount);
            Assert.Equal(before, ExitTriggers(animator));
            Wait(0.8f);
            Assert.Equal(before + 1, ExitTriggers(animator));
        }

        // The first run (the tutorial) from the start screen: the run scene is built, the player
        // stands on the first tile, and the player's first touch starts the run with a jump.
        static void StartRun(bool touch = true)
        {
            StartGame();
            // These rules are checked on the first tile: the run's move marker is put on the player,
            // so the player stays where the run starts.
            var build = Engine.SceneBuilder;
            Engine.SceneBuilder = scene =>
            {
                build(scene);
                var marker = Host.Find("MainPlayer/MoveCtrl/Vec");
                if (marker != null) marker.transform.localPosition = Vector3.zero;
            };
            Do("press UI/StartGamePanel(Clone)/Start");
            Wait(8f);
            if (!touch) return;
            Do("tap MainCityPanel(Clone)/Start");
            Wait(1f);
        }

        static T Module<T>() where T : ModuleBase => ManagerLocator.DataStore.GetModule<T>();

        static int Stage => Module<ChapterProgressManager>().CurrentStage;

        // The engine reports the contact of the player's trigger (MainPlayer/Move/Player/Event) with
        // a scene item's collider, then each frame while they overlap (here a tenth of a second, or until
        // the item is taken); TriggerEvent passes the item to PlayerColider.
        static void Touch(GameObject item)
        {
            var player = Host.Find("MainPlayer/Move/Player/Event").GetComponent<Collider2D>();
            Physics2D.ReportTrigger(player, item.GetComponent<Collider2D>(), TriggerPhase.Enter);
            for (int frame = 0; frame < 100 && item.activeSelf; frame++)
            {
                Wait(0.001f);
                Physics2D.ReportTrigger(player, item.GetComponent<Collider2D>(), TriggerPhase.Stay);
            }
        }

        // A jump reported as PlayerChildCtrl.JumpShow reports it: to the achievements, then to the tasks.
        static void Jump()
        {
            MessageManager.Instance().SendMessage(GameEventId.Event_Achieve_JumpNum, new JumpArgs { Number = Stage });
            MessageManager.Instance().SendMessage(GameEventId.Event_Task_JumpNum, new DefaultComponent { Id = Stage });
        }

        [Fact]
        public void AJumpCountsTowardsTheJumpTaskUntilItsTargetAndTowardsTheJumpStatistic()
        {
            StartRun();
            // stageTask.csv 5000003: "jumpNum" 30 times, tracked by JumpNumTracker found by its key;
            // statistics.csv 8100003: "jumpNum", counted by JumpNumTask. The run's first jump counts.
            var task = Module<TaskScheduler>().Tasks[5000003];
            var achievements = Module<AchievementManager>();
            Assert.Equal(1, task.nowNum);
            Assert.Equal(1, achievements.GetProgress(8100003));

            // Each further jump is reported as PlayerChildCtrl.JumpShow reports it.
            for (int i = 1; i < 30; i++)
            {
                Assert.Equal(1, task.state);
                Jump();
            }
            Assert.Equal(2, task.state);
            Assert.Equal(30, task.nowNum);
            // The finished task's tracker is let go: further jumps change nothing.
            Jump();
            Assert.Equal(30, task.nowNum);
            Assert.Equal(31, achievements.GetProgress(8100003));
            Assert.Equal(1, Module<TaskScheduler>().Tasks[5000001].state);
        }

        [Fact]
        public void ACoinAtThePlayersHeightIsTakenAndTheGoldTaskTakesTheRunsTotal()
        {
            // Standing on the first tile, the player's height (0 to 1.2) meets only the coin at 1.
            StartRun(touch: false);
            var task = Module<TaskScheduler>().Tasks[5000002];
            var run = Module<BattleUnit>();
            var coins = Host.Find("Scenes").GetComponentsInChildren<ScenesGoldItem>()
                .Where(c => Vector3.Distance(c.transform.position, Vector3.zero) < 3f).OrderBy(c => c.HeightY).ToList();
            Assert.Equal(new[] { 1f, 2f }, coins.Select(c => c.HeightY));

            Touch(coins[1].gameObject);
            Assert.True(coins[1].gameObject.activeSelf);
            Assert.Equal(0, run.Gold);
            Assert.Equal(0, task.nowNum);

            Touch(coins[0].gameObject);
            Assert.False(coins[0].gameObject.activeSelf);
            Assert.True(run.Gold > 0);
            Assert.Equal(run.Gold, task.nowNum);
        }

        static bool Shielded() => Host.Find("MainPlayer/Move/Player/Role/MainRole/Sprite/wudidun(Clone)") != null;

        [Fact]
        public void TheRolesStartSkillShieldsThePlayerForItsTime()
        {
            // playerState.csv: the role's start skill 4000003 is skillDetail 4100001, a shield
            // (showType 2) for 3 s, freed by PlayerStateCtrl through SkillCtrl when the run is set up.
            StartGame();
            Do("press UI/StartGamePanel(Clone)/Start");
            for (int i = 0; i < 200 && !Shielded(); i++) Wait(0.05f);
            Assert.True(Shielded());
            float start = Time.time;
            while (Shielded() && Time.time < start + 10f) Wait(0.05f);
            Assert.InRange(Time.time - start, 2.9f, 3.2f);
        }

        static void Distance(float metres) =>
            MessageManager.Instance().SendMessage(GameEventId.Event_Game_NowDisable, metres);

        [Fact]
        public void AnNpcJoinsTheWeightedPickOnceTheRunReachesItsDistance()
        {
            StartRun();
            var npcs = Host.Find("Scenes/RandomNpc").GetComponent<GameRandomNpc>();
            // clothes.csv: 2000001 and 2000002 weigh 100, and their second weight 60 once drawn and
            // placed on a tile; 2000003 weighs 80 and comes from 100 m.
            var placed = Host.Find("Scenes").GetComponentsInChildren<ScenesNpcNode>().Select(n => n.m_NpcId).ToList();
            var weights = npcs.GetNpcWeightList().OrderBy(p => p.Id);
            Assert.Equal(new[] { 2000001, 2000002 }, weights.Select(p => p.Id));
            Assert.NotEmpty(placed);
            Assert.All(placed, id => Assert.Contains(id, new[] { 2000001, 2000002 }));
            Assert.All(weights, p => Assert.Equal(placed.Contains(p.Id) ? 60f : 100f, p.Value));

            // The distance as PlayerMoveCtrl reports it every frame; the pool reads the distance the
            // run stored on the frame before (BattleUnit.Scale, which MainCityPanel sets).
            Distance(99f);
            Distance(99f);
            Assert.DoesNotContain(npcs.GetNpcWeightList(), p => p.Id == 2000003);
            Distance(100f);
            Distance(100f);
            Assert.Equal(80f, npcs.GetNpcWeightList().Single(p => p.Id == 2000003).Value);
        }
    }
}
