using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class RunFriendTests : Player
    {
        const string Touch = "MainCityPanel(Clone)/Touch/Panning";
        const string City = "MainCityPanel(Clone)/";

        static int Distance() => int.Parse(Host.Find(City + "Game/Distance").GetComponent<Text>().text);

        // As RunTests.JumpOntoAnNpc, but the second touch is given only when the NPC under the
        // pointer is not yet a friend (else the jump just lands and the run goes on to the next
        // NPC); it gives that stranger's id, or 0.
        static int JumpOntoAStranger(FriendsSystem friends)
        {
            var run = ManagerLocator.DataStore.GetModule<BattleUnit>();
            var player = Host.Find("MainPlayer").GetComponent<MainPlayerCtrl>();
            var scenes = Host.Find("Scenes").GetComponent<ScenesCtrl>();
            var ring = player.m_JumpRing.transform;
            for (int jumps = 0; jumps < 20; jumps++)
            {
                Until(() => scenes.GetAllNpcObj().Any(n => n.transform.position.y > ring.position.y
                    && Vector3.Distance(n.transform.position, ring.position) < 6f), 10f);
                Do("tap " + Touch);
                if (!Until(() => Host.Find("Pointer") != null && run.Controller == PlayerState.topAfter, 2f)) continue;
                int npc = Host.Find("Pointer").transform.parent.GetComponent<ScenesNpcNode>().m_NpcId;
                if (!friends.IsFriend(npc))
                {
                    Do("tap " + Touch);
                    if (Until(() => player.PlayerId == npc, 1f)) return npc;
                }
                Until(() => run.Controller == PlayerState.run, 2f);
            }
            return 0;
        }

        // The tutorial run (as RunTests): riding a stranger shows the favour bar; after its
        // friendTime (clothes.csv, 3 s) it is a friend and the new-friend card opens; Back on the
        // card starts the countdown, after which the run goes on.
        [Fact]
        public void RidingAStrangerForItsFriendTimeMakesItAFriendAndTheRunGoesOnAfterTheCard()
        {
            StartGame();
            Assert.True(Until(() => Host.Find("BulletinPanel(Clone)/Close") != null, 10f));
            Do("press BulletinPanel(Clone)/Close");
            Do("press UI/StartGamePanel(Clone)/Start");
            Assert.True(Until(() => Host.Find("OperatingInstructionsPanel(Clone)/Close") != null && Host.Find("WhiteLoadPanel(Clone)") == null, 5f));
            Do("press OperatingInstructionsPanel(Clone)/Close");
            var friends = ManagerLocator.DataStore.GetModule<FriendsSystem>();
            int npc = JumpOntoAStranger(friends);
            Assert.NotEqual(0, npc);
            Assert.NotNull(Host.Find(City + "Game/Favor"));
            Assert.False(friends.IsFriend(npc));

            Assert.True(Until(() => Host.Find(City + "NewFriend") != null, 6f));
            Assert.True(friends.IsFriend(npc));
            Assert.Null(Host.Find(City + "Game/Favor"));
            Assert.True(Until(() => Host.Find(City + "NewFriend/Buttons/Back") != null, 3f));
            Do("press " + City + "NewFriend/Buttons/Back");
            Assert.Null(Host.Find(City + "NewFriend"));
            Assert.NotNull(Host.Find(City + "FallTime"));
            Assert.True(Until(() => Host.Find(City + "FallTime") == null, 6f));
            int distance = Distance();
            Wait(1f);
            Assert.True(Distance() > distance);
        }
    }
}
