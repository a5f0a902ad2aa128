/*
 * Loads a fixed list of CSV table files and hands each file's downloaded, decrypted text to the
 * singleton table object registered for it. A coroutine first registers every file path as a key
 * in a map. The files are then fetched in groups of up to three: each group is requested as one
 * batch, its requests are awaited in turn, each result goes to its table's OnInit, and the group's
 * keys are removed from the map. The next group starts only after the previous one finishes, and
 * once the map is empty the load-finished event is broadcast.
 */
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Collections.Generic;

namespace MineNix
{
    public class LoadTable : MonoBehaviour
    {
        /// <summary>
        /// Pending work, mapping a full file path to the table that parses it. Entries leave as
        /// their group is processed, so an empty map means loading is over.
        /// </summary>
        private Dictionary<string, EventHandlerBase> _tableMap = new Dictionary<string, EventHandlerBase>();
        /// <summary>
        /// Keys of the group in flight. GetInitTabs reads it after its downloads, so it must hold
        /// the same keys until that group is done.
        /// </summary>
        private List<string> _keyList = new List<string>();

        public void Init()
        {
            StartCoroutine(Fenlei());
        }

        /// <summary>
        /// Registers all 36 tables one second after Init, then starts the first group.
        /// </summary>
        IEnumerator Fenlei()
        {
            yield return new WaitForSeconds(1f);
            
            // Each key is the ResManager asset root plus a relative CSV name. Dictionary.Add
            // throws on a repeated path, so each file may appear only once.
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/SceneClass.csv", Singleton<ConfigTable2>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/chapter.csv", Singleton<ChapterTable>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/clothes.csv", Singleton<ConfigTable7>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/clothesStore.csv", Singleton<GameConfigTable2>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/buildAbility.csv", Singleton<AbilityTable3>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/friendsAbility.csv", Singleton<AbilityTable>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/dailyItem.csv", Singleton<RecordTable3>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/friends.csv", Singleton<FriendConfigTable>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/item.csv", Singleton<GameConfigTable3>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/landform.csv", Singleton<GameDataTable>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/languageDict.csv", Singleton<GameConfig>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/stage.csv", Singleton<ConfigTable9>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/stageTask.csv", Singleton<GameDataTable2>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/sceneItem.csv", Singleton<SceneItemTable>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/animation.csv", Singleton<ConfigTable8>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/ability.csv", Singleton<EntryTable2>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/skill.csv", Singleton<ConfigStore>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/skillDetail.csv", Singleton<ConfigTable12>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/playerState.csv", Singleton<ConfigTable10>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/skillItem.csv", Singleton<TableManager>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/Fit.csv", Singleton<RecordTable2>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/FitRelated.csv", Singleton<ConfigTable3>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/achievement.csv", Singleton<ConfigTable6>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/whiteLoadTip.csv", Singleton<GameDataLoader>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/redDot.csv", Singleton<GameDataTable3>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/novice.csv", Singleton<NodeConfigTable>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/ScreeningCharacter.csv", Singleton<ContentFilter>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/stageInterim.csv", Singleton<ConfigTable>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/turntable.csv", Singleton<ConfigTableManager>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/systemAbility.csv", Singleton<DataTableManager>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/turntableRewardInfo.csv", Singleton<EntryTable>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/achieveReward.csv", Singleton<ConfigTable4>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/statistics.csv", Singleton<GameConfigTable>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/equipAbility.csv", Singleton<AbilityTable2>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/music.csv", Singleton<BgmConfigTable>.Instance);
            AddTableToMap(ResManager.Instance().GetAssetsPath() + "CSVTable/sound.csv", Singleton<ResourceTable>.Instance);

            // With 36 entries taken three at a time, the chain runs 12 rounds, since every
            // processed key is removed.
            AddGroup4Load();
        }

        private void AddTableToMap(string url, EventHandlerBase it)
        {
            _tableMap.Add(url, it);
        }

        /// <summary>
        /// Builds the next group from whatever keys remain in the map and starts its download
        /// coroutine.
        /// </summary>
        public void AddGroup4Load()
        {
            // Cleared because the same list is reused for every group.
            _keyList.Clear();
            foreach (var key in _tableMap.Keys)
            {
                _keyList.Add(key);
                // The check runs after adding, so the loop stops at three keys. When fewer remain,
                // all are taken; for example, 2 left gives a group of 2.
                if (_keyList.Count > 2)break;
            }
            // The full paths double as the batch's lookup keys, which GetBodyByKey uses later.
            WebRequestBatch _assets = ResManager.Instance().LoadAseDicAsync(_keyList);
            StartCoroutine(GetInitTabs(_assets));
        }

        IEnumerator GetInitTabs(WebRequestBatch _assets)
        {
            // Each request is awaited before the next is sent, so a group downloads one file at a
            // time.
            foreach (var item in _assets.WebRequests)
                yield return item.Value.SendWebRequest();
           
            for (int i = 0; i < _keyList.Count; i++)
            {
                var req = _assets.GetBodyByKey(_keyList[i]);
                // A table is initialized only when a response exists and its error text is empty.
                if (req != null && string.IsNullOrEmpty(req.error))
                {
                    // OnInit receives the output of DecryptEcbPkcs7, not the raw downloaded text.
                    string jsonstr = SecureXmlSerializer.DecryptEcbPkcs7(req.downloadHandler.text);
                    _tableMap[_keyList[i]].OnInit(jsonstr);
                }
                else
                {
                    // A failed file is only logged. It is still removed below and never retried,
                    // so the finish event can fire with that table left uninitialized.
                    Debug.LogError("读表失败: " + _keyList[i] + " " + (req != null ? req.error : ""));
                }
                // Removing the key is what moves loading forward. Since the keys came from the
                // map, this log appears only if a key is already gone.
                if (!_tableMap.Remove(_keyList[i]))
                {
                    Debug.LogError("没有这个key");
                }
            }

            // Each round starts a fresh coroutine rather than looping, and it waits for the
            // previous round's downloads before starting.
            if (_tableMap.Count > 0)
            {
                AddGroup4Load();
            }
            else
            {
                print("完成读表");
                // Sent once, after the last group empties the map.
                MessageManager.Instance().SendMessage(GameEventId.Event_LoadTableFinish);
            }
        }
    }
}
