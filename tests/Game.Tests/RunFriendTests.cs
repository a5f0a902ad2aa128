using System;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class RunFriendTests : Player
    {
        const string City = "MainCityPanel(Clone)/";

        static int Distance() => int.Parse(Host.Find(City + "Game/Distance").GetComponent<Text>().text);

        // The tutorial run (as RunTests): riding a stranger shows the favour bar; after its
        // friendTime (clothes.csv, 3 s) it is a friend and the new-friend card opens; Back on the
        // card starts the countdown, after which the run goes on.
        [Fact]
        public void RidingAStrangerForItsFriendTimeMakesItAFriendAndTheRunGoesOnAfterTheCard()
        {
            RunTests.EnterTutorialRun();
            Do("press OperatingInstructionsPanel(Clone)/Close");
            var friends = ManagerLocator.DataStore.GetModule<FriendsSystem>();
            int npc = RunTests.JumpOntoAnNpc(id => !friends.IsFriend(id));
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
