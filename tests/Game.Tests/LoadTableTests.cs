/*
 * Starts the table loader the way the game does, runs frames until the load-finished event
 * arrives, and checks that it arrives exactly once. It then reads one known row from each table
 * through the accessor its callers use. ResManager's load only advances while frames run. That is
 * why the handler can be registered after StartLoadTable and still see the event, and why the
 * first assert finds no finish yet.
 */
using System.Collections.Generic;
using MineNix;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Inheriting Player gives each test a reset engine and its own temporary persistent data
    /// folder, so no loaded tables carry over from another test.
    /// </summary>
    public class LoadTableTests : Player
    {
        [Fact]
        public void StartLoadsEveryShippedTableThroughTheFrameLoopAndEachIsReadableByItsCallers()
        {
            // As StartMainGame.Start does it: the table loader goes on the ResManager object, the
            // load starts, and the finish event is registered for.
            ManagerBase<MessageManager>.Instance().Init();
            ManagerBase<ResManager>.Instance().Init();
            ManagerBase<ResManager>.Instance().StartLoadTable();
            int finished = 0;
            // The handler only counts calls. A count above one at the later checks means the
            // finish event was sent more than once.
            ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_LoadTableFinish, _ => finished++);
            Assert.Equal(0, finished);

            // Files are read from StreamingAssets three at a time, one frame loop coroutine per batch.
            for (int i = 0; i < 100 && finished == 0; i++) Wait(0.1f);
            Assert.Equal(1, finished);
            // One more second of frames after the finish checks that the loader does not send the
            // event a second time.
            Wait(1f);
            Assert.Equal(1, finished);

            // One row of each of the 36 files, read through the accessor its callers use.
            Assert.Equal("GameScenes", Singleton<ConfigTable2>.Instance.FindEntryById03(3).Name);
            Assert.Equal("SLGScenes", Singleton<ConfigTable2>.Instance.FindEntryById03(4).Name);
            Assert.Equal("chapter_3000001", Singleton<ChapterTable>.Instance.RequireChapter(3000001).Icon);
            Assert.Equal(20001, Singleton<ConfigTable7>.Instance.GetCostume(2000001).Name);
            Assert.Equal(21001, Singleton<GameConfigTable2>.Instance.FindStoreById(2100001).Name);
            Assert.Equal(22000, Singleton<AbilityTable3>.Instance.FindBuildingAbility(5300000).Description);
            Assert.Equal(23001, Singleton<AbilityTable>.Instance.ReadEntry(5200001).Description);
            Assert.Equal(26001, Singleton<RecordTable3>.Instance.GetRecordById(1).quality);
            Assert.Equal("icon_2000001", Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(2000001).IconPath);
            Assert.Equal(44001, Singleton<GameConfigTable3>.Instance.GetRecordByKey(4400001).Name);
            Assert.Equal("land_start", Singleton<GameDataTable>.Instance.LookupTerrainName(3200001));
            // The English column of this row holds a whole sentence. A loader that split the row
            // on spaces would fail this check.
            Assert.Equal("Partners from the same store merge when they meet", Singleton<GameConfig>.Instance.GetIdEntry(10006).English);
            Assert.Equal(3000001, Singleton<ConfigTable9>.Instance.GetStage(3100101).ChapterId);
            Assert.Equal(100, Singleton<GameDataTable2>.Instance.FindTaskRow(5000001).Weights);
            Assert.Equal("coin", Singleton<SceneItemTable>.Instance.FindSceneObjectRow(2300101).Tags);
            // GetEntries is indexed by position, not by id, so this depends on the row order in
            // the file.
            Assert.Equal("coinFly", Singleton<ConfigTable8>.Instance.GetEntries()[1].Name);
            Assert.Equal(6f, Singleton<EntryTable2>.Instance.FindEntryAbility(2000001).StartSpeed);
            // xUnit compares lists element by element in order, so an extra or reordered id fails
            // this check.
            Assert.Equal(new List<int> { 4100001 }, Singleton<ConfigStore>.Instance.GetSkillEntry(4000000).Elements);
            Assert.Equal(2, Singleton<ConfigTable12>.Instance.ReadRecordById(4100001).ShowType);
            Assert.Equal(4000001, Singleton<ConfigTable10>.Instance.GetRecordById(2000001).FatigueSkill);
            Assert.Equal(4000002, Singleton<TableManager>.Instance.EntryById(2300105).SkillId);
            Assert.Equal("fit_1", Singleton<RecordTable2>.Instance.GetCombineRecord(1).SpinePath);
            Assert.Equal(new List<int> { 101, 102, 103 }, Singleton<ConfigTable3>.Instance.BuildComboIds(2100001));
            Assert.Equal(28001, Singleton<ConfigTable6>.Instance.FindAchievementById(8000001).NameId);
            Assert.Equal(25001, Singleton<GameDataLoader>.Instance.GetRecordSet39()[1].Description);
            Assert.Equal(0, Singleton<GameDataTable3>.Instance.FindEntry(9000100).CloseType);
            Assert.Equal(3100101, Singleton<NodeConfigTable>.Instance.GetNodeByKey(1).StageId);
            // The filter is checked by asking whether it flags this phrase, not by reading a row
            // directly.
            Assert.True(Singleton<ContentFilter>.Instance.ContainsBlockedWord("你是傻瓜"));
            // InterimList must come out as exactly these two ids in this order.
            Assert.Equal(new List<int> { 3200002, 3200003 }, Singleton<ConfigTable>.Instance.GetRandomTerrainEntry(3300001).InterimList);
            Assert.Equal("turn_gold", Singleton<ConfigTableManager>.Instance.GetItem(1).Icon);
            Assert.Equal("goldMultiple", Singleton<DataTableManager>.Instance.FindEntry(7000001).ResourcePath);
            Assert.Equal("chest_gold", Singleton<EntryTable>.Instance.FindEntry01(1).Icon);
            Assert.Equal(4400001, Singleton<ConfigTable4>.Instance.GetAchievementEntry(8000001).ItemId);
            Assert.Equal("runNum", Singleton<GameConfigTable>.Instance.FindStatEntry(8100001).TriggerType);
            Assert.Equal("goldMultiple", Singleton<AbilityTable2>.Instance.FindAbilityById(4500001).Kind);
            Assert.Equal("bgm_start", Singleton<BgmConfigTable>.Instance.RetrieveRow(2000).VoiceName);
            Assert.Equal("jump", Singleton<ResourceTable>.Instance.RetrieveRow(1001).VoiceName);
        }
    }
}
