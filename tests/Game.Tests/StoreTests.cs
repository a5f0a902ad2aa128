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
        /// <summary>Boots, finishes the tutorial as its end screen does, and presses Start: with the
        /// tutorial done Start leads to the city (SLGState). A friend got in a run
        /// (FriendsSystem.AddNewFriend) gives the city its first empty lot.</summary>
        static void EnterCity(int gold = 0, int cloth = 0)
        {
            Example.Watched.Clear();
            StartGame();
            M<NoviceGuideController>().AdvanceCurrentSession();
            M<FriendsSystem>().AddNewFriend(2000002);
            // What runs bring in: gold, cloth (4400013) for store levels.
            if (gold > 0) M<PlayerController>().AddGoldAchieveSecond(gold);
            if (cloth > 0) M<ItemStockController>().AddItemCount(4400013, cloth);
            Do("press UI/StartGamePanel(Clone)/Start");
            Wait(8f);
        }

        static T M<T>() where T : ModuleBase => ManagerBase<DataManager>.Instance().GetModule<T>();
        static int Gold => M<PlayerController>().GetGold();
        static string Text(string path) => Host.Find(path).GetComponent<Text>().text;
        const string Radio = "SLGMainPanel(Clone)/AllPanel/AllObj/Radio/Text";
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

        [Fact]
        public void BackpackListsTheOwnedItemsAndShowsOne()
        {
            EnterCity();
            Do("press Backpack");
            var items = Host.Find("BackpackPanel(Clone)/Content").transform;
            Assert.Equal(3, Enumerable.Range(0, items.childCount).Count(i => items.GetChild(i).gameObject.activeSelf));
            Do("press BackpackPanel(Clone)/Content/Item(Clone)");
            Assert.Equal("10", Text("BackpackPanel(Clone)/Look/Num"));
            Assert.False(string.IsNullOrEmpty(Text("BackpackPanel(Clone)/Look/Name")));
            Do("press BackpackPanel(Clone)/Look/Back");
            Assert.Null(Host.Find("BackpackPanel(Clone)/Look"));
            Do("press BackpackPanel(Clone)/Close");
            Assert.Null(Host.Find("BackpackPanel(Clone)/Close"));
        }

        /// <summary>Chooses the costume of the skin panel's given tile, named so, and starts a run in it.</summary>
        static void WearInARun(string tile, string name)
        {
            Do("press Skin");
            Do("press ChangeSkinPanel(Clone)/Content/" + tile);
            Assert.Equal(name, Text("SkinLook/Name"));
            Do("press SkinLook/Change");
            Assert.Null(Host.Find("SkinLook/Change"));
            Do("press SkinLook/Back");
            Do("press ChangeSkinPanel(Clone)/Back");
            Do("press SLGMainPanel(Clone)/AllPanel/AllObj/Start");
            Assert.True(Until(() => Host.Find("MainCityPanel(Clone)/Start") != null && Host.Find("WhiteLoadPanel(Clone)") == null, 10f));
            Do("tap MainCityPanel(Clone)/Touch/Panning");
        }

        [Fact]
        public void CostumeChangesToAnotherOwnedFriend()
        {
            EnterCity();
            M<FriendsSystem>().AddNewFriend(2000003);
            Do("press Skin");
            // The worn costume (the first tile) offers no change button.
            Do("press ChangeSkinPanel(Clone)/Content/Item(Clone)");
            Assert.Null(Host.Find("SkinLook/Change"));
            Do("press SkinLook/Back");
            Do("press ChangeSkinPanel(Clone)/Back");
            WearInARun("Item(Clone)#2", "大熊");
            Assert.Equal(2000003, M<FriendsSystem>().CurrentSkinId);
            // Worn in a run, its ability (equipAbility.csv 4500002, jumpRatio 1) gives a gold a jump.
            Wait(1f);
            Assert.Equal(1, M<BattleUnit>().Skill.jumpRatio);
            Assert.True(int.Parse(Text("MainCityPanel(Clone)/Game/Distance")) > 0);
        }

        [Fact]
        public void CostumesGoldMultipleRaisesTheGoldARunsRewardBrings()
        {
            EnterCity();
            WearInARun("Item(Clone)#2", "小美");
            // equipAbility.csv 4500001: goldMultiple 1.2, on the city's gold boost 2 (systemAbility.csv
            // 7000001). A finished task's 100 gold (CompleteTaskGetItem, item 4400001) goes through
            // AddBattleGold, as every coin does.
            var run = M<BattleUnit>();
            int gold = run.Gold;
            run.AddBattleGold(100);
            Assert.Equal(gold + 240, run.Gold);
        }

        [Fact]
        public void LotBuildsAStoreWhoseLevelEffectsItemDetailsAndUpgradeShow()
        {
            EnterCity();
            BuildStore();
            Assert.Equal(400, Gold);
            Assert.Equal(2, M<BuildModule>().BuildObjects[2100001].state);
            Assert.StartsWith("  新店铺开业伙伴叠加上限+10", Text(Radio));
            Do("tap store_2100001(Clone)");
            Do("press UpPanel/LevelEffects");
            Assert.Equal("Lv.2     \t伙伴叠加上限+20", Text("UpResultPanel(Clone)/Levels/Lv2/Text"));
            Do("press UpResultPanel(Clone)/Back");
            // The cloth the next level takes, shown through its icon.
            Do("press UpPanel/UpItem");
            Assert.Equal("布料", Text("ItemInfoTipPanel(Clone)/Name"));
            Do("press ItemInfoTipPanel(Clone)/Close");
            Assert.Null(Host.Find("ItemInfoTipPanel(Clone)/Close"));
            // Level 2 (row 5300002) raises the partners the run's stack holds by 20.
            int held = M<UnitStatsProvider>().Counter;
            Do("press UpPanel/LvUp");
            Assert.Equal(2, M<BuildModule>().BuildObjects[2100001].lv);
            Assert.Equal(held + 20, M<UnitStatsProvider>().Counter);
            Assert.Contains("  店铺升级成功伙伴叠加上限+20", Text(Radio));
            Assert.Equal(200, Gold);
            Assert.Equal(3, M<ItemStockController>().GetOwnedCount(4400013));
            Assert.Null(Host.Find("ClothStorePanel(Clone)"));
        }

        [Fact]
        public void LotAndUpgradeAreRefusedWithoutEnoughGold()
        {
            EnterCity();
            M<PlayerController>().SpendGoldFromData(450);
            Do("tap NotBuild(Clone)");
            Do("press SeleTipPanel(Clone)/Yes");
            Wait(3f);
            Assert.Equal(50, Gold);
            Assert.Equal(1, M<BuildModule>().BuildObjects[2100001].state);
            Assert.NotNull(Host.Find("NotBuild(Clone)"));
            // With the lot's 100 from a run, the store stands, but its 200 upgrade is refused.
            M<PlayerController>().AddGoldAchieveSecond(100);
            BuildStore();
            Do("tap store_2100001(Clone)");
            Do("press UpPanel/LvUp");
            Assert.Equal(1, M<BuildModule>().BuildObjects[2100001].lv);
            Assert.Equal(50, Gold);
            Assert.NotNull(Host.Find("ClothStorePanel(Clone)/UpPanel/LvUp"));
        }

        [Fact]
        public void FriendIsDispatchedToAStoreRaisedInLoveAndRestedWithCoffee()
        {
            EnterCity(gold: 1000, cloth: 10);
            BuildStore();
            for (int lv = 1; lv < 3; lv++)
            {
                Do("tap store_2100001(Clone)");
                Do("press UpPanel/LvUp");
            }
            // A third partner met in a run reaches achievement 8000003: five friend tokens (4400014),
            // whose details its icon shows.
            M<FriendsSystem>().AddNewFriend(2000003);
            Do("press SLGMainPanel(Clone)/AllPanel/AllObj/Map");
            Do("press ChapterPanel(Clone)/Achievement");
            var row = Host.Find("AchieveRewardPanel(Clone)/Content").GetComponentsInChildren<AchieveRewardItem>().Single(r => r.m_Text.text == "奖励：好友信物×5");
            Assert.True(UIInput.Click(row.m_ItemObj.gameObject));
            Assert.Equal(("好友信物", "用于提升伙伴等级"), (Text("ItemInfoTipPanel(Clone)/Name"), Text("ItemInfoTipPanel(Clone)/Des")));
            Do("press ItemInfoTipPanel(Clone)/Close");
            Assert.True(UIInput.Click(row.m_Btn.gameObject));
            Do("press AchieveRewardPanel(Clone)/Quit");
            Do("press ChapterPanel(Clone)/Back");
            Assert.Equal(5, M<ItemStockController>().GetOwnedCount(4400014));
            Assert.Equal(1, M<BuildModule>().BuildObjects[2100001].roleCount);
            Do("tap store_2100001(Clone)");
            Do("toggle Tabs/AddTab on");
            Do("press SetPanel/List/Item(Clone)");
            Do("press RoleInfo/Despatch");
            Assert.Single(M<BuildModule>().BuildObjects[2100001].roleStartTimeDic);
            Assert.StartsWith("状态：工作中", Text("RoleInfo/State"));
            // Love level 1 adds 1 to its income (friendsAbility.csv 5200001); the next adds 2.
            Assert.Equal(("+51", "店铺收益+2"), (Text("RoleInfo/Income"), Text("RoleInfo/NextLoveEffect")));
            int gold = Gold;
            Do("press RoleInfo/LoveUp");
            Assert.Equal("2", Text("RoleInfo/LoveLv"));
            Assert.Equal(53, M<FriendsSystem>().GetTotalAttribute(2000001));
            Assert.Equal("+53", Text("RoleInfo/Income"));
            Assert.Equal(gold - 100, Gold);
            Assert.Equal(4, M<ItemStockController>().GetOwnedCount(4400014));
            // Tired after work (the store's timer sets the rest end when the work is over): a
            // coffee (4400012) clears it.
            M<FriendsSystem>().SetFatigueEnd(2000001, UnixTimeUtil.GetEpochSpanSeconds() + 3600);
            Do("press RoleInfo/Back");
            // The list is sorted again by state: the working friend now follows the free one.
            Do("press SetPanel/List/Item(Clone)#2");
            int coffee = M<ItemStockController>().GetOwnedCount(4400012);
            Do("press RoleInfo/ClearFatigue");
            Do("press SeleTipPanel(Clone)/Yes");
            Assert.Equal(0, M<FriendsSystem>().Friends[2000001].endFatigueTime);
            Assert.Equal(coffee - 1, M<ItemStockController>().GetOwnedCount(4400012));
            Assert.Null(Host.Find("RoleInfo/ClearFatigue"));
        }

        [Fact]
        public void IncomeIsCollectedAtOnceThroughTheAdAndLaterTripled()
        {
            EnterCity();
            BuildStore();
            Do("tap store_2100001(Clone)");
            Do("press UpPanel/GetNow");
            Assert.Equal(1, Watched("YOUR_NOW_INCOME_AD_SLOT_ID"));
            Assert.Equal("x100", Text("StoreGetPanel(Clone)/Item/Num"));
            Do("press StoreGetPanel(Clone)/Two/Get");
            Assert.Equal(500, Gold);
            // Over an hour later (the store's start moved back) its one-second timer makes the
            // income claimable: a tap offers it, tripled on request.
            M<BuildModule>().BuildObjects[2100001].startTime -= 3700;
            Wait(1.2f);
            Do("tap store_2100001(Clone)");
            int once = int.Parse(Text("StoreGetPanel(Clone)/Item/Num").Substring(1));
            Assert.True(once > 0, "nothing to collect");
            Do("press StoreGetPanel(Clone)/One/GetThree");
            Assert.Equal("x" + 3 * once, Text("StoreGetPanel(Clone)/Item/Num"));
            Do("press StoreGetPanel(Clone)/Two/Get");
            Assert.Equal(500 + 3 * once, Gold);
        }

        [Fact]
        public void NewFriendIsSharedAsAnImageWithText()
        {
            EnterCity();
            // A new friend's card opens as the sign-in's seventh day and a run's befriending open it.
            M<FriendsSystem>().AddNewFriend(2000003);
            ManagerBase<UIManager>.Instance().ShowUI(PanelType.GetRoleShowPanel, 2000003);
            Wait(0.2f);
            Assert.Equal("大熊", Text("GetRoleShowPanel(Clone)/Card/Name"));
            Do("press GetRoleShowPanel(Clone)/Share");
            Assert.Equal("获得新好友", NativeShare.LastShared.Text);
            var file = Assert.Single(NativeShare.LastShared.Files);
            Assert.True(System.IO.File.Exists(file), file);
            Do("press GetRoleShowPanel(Clone)/CloseObj/Close");
            Assert.Null(Host.Find("GetRoleShowPanel(Clone)/Share"));
        }
    }
}
