/*
 * Boots the game in two stages. Start initializes the core singleton managers, begins table
 * loading and subscribes to the table-load-finished message. When that message arrives, the
 * handler initializes the data, game and ad managers, then unsubscribes. After a three-second
 * delay, it shows the start panel and requests the newest version.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MineNix
{
    public class StartMainGame : MonoBehaviour
    {
        private void Start()
        {
            ManagerBase<MessageManager>.Instance().Init();
            ManagerBase<NetManager>.Instance().Init();
            ManagerBase<UIManager>.Instance().Init();
            ManagerBase<VoiceManager>.Instance().Init();
            ManagerBase<ChangeState>.Instance().Init();
            ManagerBase<CoroutineMgr>.Instance().Init();
            ManagerBase<TimeMgr>.Instance().Init();
            ManagerBase<TypeManager>.Instance().Init();
            ManagerBase<ResManager>.Instance().Init();
            ManagerBase<ResManager>.Instance().StartLoadTable();
            ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_LoadTableFinish, OnLoadTableFinish);
        }

        private void StartEnterGameDelay()
        {
            StartCoroutine(EnterGameRoutine(3f));
        }

        private void OnLoadTableFinish(object data)
        {
            // These managers run only after tables have finished loading.
            ManagerBase<DataManager>.Instance().Init();
            ManagerBase<GameManager>.Instance().Init();
            ManagerBase<AdMgr>.Instance().Init();
            StartEnterGameDelay();
            // Unsubscribing means a later finish message cannot repeat this setup or start a
            // second delayed entry.
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_LoadTableFinish, OnLoadTableFinish);
        }

        //进入游戏
        IEnumerator EnterGameRoutine(float _timer)
        {
            // The wait equals the argument, which StartEnterGameDelay passes as 3 seconds.
            yield return new WaitForSeconds(_timer);
            ManagerLocator.ActiveUiManager.ShowUI(PanelType.StartGamePanel, null);
            ManagerBase<GameManager>.Instance().GetComponent<HttpTools>().GetNewVersion();
        }
    }
}
