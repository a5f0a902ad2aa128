using System.Linq;
using System.Threading;
using MineNix;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The city's side jobs: sign-in, lucky wheel, backpack, item details, costume, stores
    /// (build, upgrade, friends, income) and sharing a new friend.</summary>
    public class StoreTests : Player
    {
        static StoreTests()
        {
            // The server stand-in answers each connection on a blocking pool thread; the five online
            // checks at start (one per ad slot) then wait for the pool to grow and the slots load late.
            ThreadPool.SetMinThreads(32, 32);
        }

        /// <summary>Boots, finishes the tutorial as its end screen does, and presses Start: with the
        /// tutorial done Start leads to the city (SLGState). A friend got in a run
        /// (FriendsSystem.AddNewFriend, job 9) gives the city its first empty lot.</summary>
        static void EnterCity()
        {
            // The host's animator setting for the lot's build animations (the stand-in plays none).
            Animator.TriggerStates["isBuild"] = "build1";
            Animator.TriggerStates["isEndTop"] = "build2";
            Example.Watched.Clear();
            StartGame();
            M<NoviceGuideController>().AdvanceCurrentSession();
            M<FriendsSystem>().AddNewFriend(2000002);
            Do("press UI/StartGamePanel(Clone)/Start");
            Wait(8f);
        }

        static T M<T>() where T : ModuleBase => ManagerBase<DataManager>.Instance().GetModule<T>();
        static int Gold => M<PlayerController>().GetGold();
        static string Text(string path) => Host.Find(path).GetComponent<Text>().text;
        static int Watched(string slot) => Example.Watched.Count(s => s == slot);

        /// <summary>Taps the lot and pays for it; the store replaces the lot after its animations.</summary>
        static void BuildStore()
        {
            Do("tap NotBuild(Clone)");
            Do("press SeleTipPanel(Clone)/Yes");
            Wait(3f);
        }

        [Fact]
        public void SignInThroughTheAdGivesTheDayRewardOnceADay()
        {
            EnterCity();
            Do("press Daily");
            Do("press DailySigninPanel(Clone)/Get");
            Assert.Equal(1, Watched("YOUR_SIGN_IN_AD_SLOT_ID"));
            Assert.Equal(600, Gold);
            Assert.Equal("金币", Text("DailySigninPanel(Clone)/GetItem/Text"));
            Do("press DailySigninPanel(Clone)/GetItem/Get");
            Do("press DailySigninPanel(Clone)/Back");
            // Taken today: the panel opens again without its claim button.
            Do("press Daily");
            Assert.Null(Host.Find("DailySigninPanel(Clone)/Get"));
            Assert.Equal(1, M<PlayerRecordService>().GetAllDailyNum());
        }

        [Fact]
        public void WheelSpinsFreeThenThroughAdsUntilNoneAreLeftAndOpensTheChest()
        {
            EnterCity();
            Do("press Turntable");
            for (int spin = 0; spin < 5; spin++)
            {
                Do("press TurntablePanel(Clone)/Extract");
                Wait(8f);
                Assert.True(Host.Find("TurntablePanel(Clone)/GetItem/Get") != null, "no result after spin " + spin);
                Do("press TurntablePanel(Clone)/GetItem/Get");
            }
            Assert.Equal(4, Watched("YOUR_TURNTABLE_AD_SLOT_ID"));
            Assert.Equal("剩余次数：0", Text("TurntablePanel(Clone)/Extract/Left"));
            Assert.Equal("5/5", Text("TurntablePanel(Clone)/ChestProgress/Num"));
            // None left: the button is off and a press spins nothing.
            Do("press TurntablePanel(Clone)/Extract");
            Wait(8f);
            Assert.Equal(5, M<PlayerRecordService>().GetAllExtractCount());
            Assert.Equal(4, Watched("YOUR_TURNTABLE_AD_SLOT_ID"));
            int gold = Gold;
            Do("press TurntablePanel(Clone)/Open/OpenChest");
            Assert.Equal("金币×500", Text("TurntablePanel(Clone)/GetItem/Text"));
            Assert.Equal(gold + 500, Gold);
            Assert.Equal("5/10", Text("TurntablePanel(Clone)/ChestProgress/Num"));
        }
    }
}
