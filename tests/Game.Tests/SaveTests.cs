using System.Collections.Generic;
using System.IO;
using DictionaryContainer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The records of the save file and the helpers InfoArchive uses to find and fill it.
    /// </summary>
    public class SaveTests : Player
    {
        static T RoundTrip<T>(T value)
        {
            string xml = SecureXmlSerializer.SerializeXmlWithEmptyNamespace(typeof(T), value);
            return (T)SecureXmlSerializer.DeserializeFromStringEta(typeof(T), xml);
        }

        [Fact]
        public void SaveDictionariesOfRecordsComeBackFromXml()
        {
            var friends = new SerializableDictionary<int, FriendsObj>();
            friends.Add(2000001, new FriendsObj { friendsId = 2000001, lv = 1 });
            friends.Add(2000002, new FriendsObj { friendsId = 2000002, lv = 3, startHangTime = 1700000000L, endFatigueTime = 1 });
            var loadedFriends = RoundTrip(friends);
            Assert.Equal(new[] { 2000001, 2000002 }, loadedFriends.Keys);
            Assert.Equal(3, loadedFriends[2000002].lv);
            Assert.Equal(1700000000L, loadedFriends[2000002].startHangTime);
            Assert.Equal(1L, loadedFriends[2000002].endFatigueTime);

            var abilities = new SerializableDictionary<int, SystemAbilityTime>();
            abilities.Add(3, new SystemAbilityTime { startTime = 1700000000L, allTime = 600, systemOnceId = 3, abilityNum = 1.5f });
            var loadedAbility = RoundTrip(abilities)[3];
            Assert.Equal(600, loadedAbility.allTime);
            Assert.Equal(1.5f, loadedAbility.abilityNum);

            var chapters = new SerializableDictionary<int, List<int>>();
            chapters.Add(3000001, new List<int> { 3100101, 3100102 });
            chapters.Add(3000002, new List<int>());
            var loadedChapters = RoundTrip(chapters);
            Assert.Equal(new List<int> { 3100101, 3100102 }, loadedChapters[3000001]);
            Assert.Empty(loadedChapters[3000002]);

            var achievements = new SerializableDictionary<int, AchieveInfo>();
            achievements.Add(11, new AchieveInfo { num = 42 });
            Assert.Equal(42, RoundTrip(achievements)[11].num);
        }

        [Fact]
        public void RecordsHoldingDictionariesComeBackFromXml()
        {
            var build = new BuildObj { node = 7, lv = 2, rewardNum = 30 };
            build.roleStartTimeDic.Add(2000001, 1700000123L);
            var loadedBuild = RoundTrip(build);
            Assert.Equal(2, loadedBuild.lv);
            Assert.Equal(30, loadedBuild.rewardNum);
            Assert.Equal(1700000123L, loadedBuild.roleStartTimeDic[2000001]);

            var record = new RecordTime { challengesNum = 2 };
            record.storeDailyDic.Add(8, 1);
            var loadedRecord = RoundTrip(record);
            Assert.Equal(2, loadedRecord.challengesNum);
            Assert.Equal(1, loadedRecord.storeDailyDic[8]);

            var settings = RoundTrip(new GameSettings { m_BGMNum = 0.25f, isBulletScreen = false });
            Assert.Equal(0.25f, settings.m_BGMNum);
            Assert.False(settings.isBulletScreen);
            Assert.Equal(1f, settings.m_SoundNum);
        }

        [Fact]
        public void FolderMakersCreateTheFolderAndFileChecksAnswerAsNamed()
        {
            string folder = Path.Combine(Application.persistentDataPath, "Archive");
            string file = Path.Combine(folder, "Info.xml");
            FileSystemHelpers.MakeDirectoryExist(folder);
            Assert.True(Directory.Exists(folder));
            FileSystemHelpers.CreateDirectoryIfNone(folder);

            Assert.False(FileSystemHelpers.FileAvailable(file));
            Assert.True(FileSystemHelpers.FileNotPresent(file));
            File.WriteAllText(file, "x");
            Assert.True(FileSystemHelpers.FileAvailable(file));
            Assert.True(FileSystemHelpers.HasFile(file));
            Assert.False(FileSystemHelpers.FileNotPresent(file));
            Assert.False(FileSystemHelpers.FileExistsButAlwaysFalse(file));
            Assert.True(FileSystemHelpers.FileAbsentOrTrue(file));
        }

        [Fact]
        public void TaskProgressAddsOrReplacesByScore()
        {
            var combiner = new ValueCombiner();
            Assert.Equal(4, combiner.AddOnOneAssignOnTwo(3, 1, 1));
            Assert.Equal(3, combiner.AddOnOneAssignOnTwo(3, 1, 0));
            Assert.Equal(500, combiner.AddOnOneAssignOnTwo(3, 2, 500));
            Assert.Equal(3, combiner.AddOnOneAssignOnTwo(3, 0, 1));
            Assert.Equal(4, combiner.AddOrAssignOnOneBranch(3, 1, 1));
            Assert.Equal(7, combiner.AddOrAssignOnOneBranchAltB(3, 2, 7));
        }
    }
}
