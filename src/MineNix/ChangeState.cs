/*
 * Tracks the current GameState and switches Unity scenes when it changes. Each state-change entry
 * method returns early if the requested state equals the stored one. Otherwise it releases pooled
 * objects through PoolCtrl, stores the state, and reads a scene name from ConfigTable2 keyed by
 * the state's numeric value. It then calls GameManager GCClear and GCEnable and starts a load
 * coroutine. Every load path ends in ChangeSeceneAsync, which loads the named scene and broadcasts
 * Event_LoadFinish. One path loads "NullScene" before the target. The remaining setters and
 * getters read and write the same _state field without loading anything.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MineNix
{
    /// <summary>
    /// Reached like the other managers here, through ManagerBase&lt;ChangeState&gt;.Instance(); the
    /// coroutines below run on this component, so StartCoroutine ties them to its lifetime.
    /// </summary>
    public class ChangeState : ManagerBase<ChangeState>
    {
        #region Secene
        /// <summary>
        /// Hands back the unstarted enumerator, so nothing loads until the caller passes it to
        /// StartCoroutine; the same holds for the other one-line wrappers that return
        /// ChangeSeceneAsync or OverSecene.
        /// </summary>
        public IEnumerator LoadSceneRoutine(string _seceneNum)//改变场景
        {
            return ChangeSeceneAsync(_seceneNum);
        }
        #endregion


        #region Level
        /// <summary>
        /// Starts the load as a separate coroutine and ends at once, so the load keeps running
        /// after this enumerator finishes.
        /// </summary>
        public IEnumerator DelayedSceneSwitch(string _seceneNum)//改变场景
        {
            StopCoroutine(OverSecene(_seceneNum));
            StartCoroutine(ChangeSeceneAsync(_seceneNum));
            yield break;
        }
        #endregion

        #region 加载疫情地图
        /// <summary>
        /// Starts at LogoState, so a request for LogoState before any other change hits the early
        /// return and loads nothing.
        /// </summary>
        private GameState _state = GameState.LogoState;
        public GameState CurrentState { get => _state; set => _state = value; }
        /// <summary>
        /// Returns the pooled objects before the state is stored, so pooled objects from the old
        /// scene go before the lookup and load start.
        /// </summary>
        public void ChangeToResourceFailState(GameState npcDensity)
        {
            // Same-state requests skip both the pool release and the reload.
            if (npcDensity == _state) { return; }
            ManagerBase<PoolCtrl>.Instance().CloseAll();

            ApplyResourceFailState(npcDensity);
        }
        public void OnChangeState(GameState npcDensity)
        {
            if (npcDensity == _state) { return; }
            // Uses DesAll where the other entry methods use CloseAll; after that it follows the
            // same path as ChangeToSceneState.
            ManagerBase<PoolCtrl>.Instance().DesAll();

            ApplyStateAndLoadScene(npcDensity);
        }
        private void ApplyStateAndLoadScene(GameState npcDensity)
        {
            // Must be stored first, because the lookup below reads _state rather than the
            // argument.
            _state = npcDensity;

            // The enum's underlying value, cast to uint, is the id passed to FindEntryById03, and
            // the entry's EHOBHFAHGKF string is used as the scene name.
            var _resDesc = Singleton<ConfigTable2>.Instance.FindEntryById03((uint)_state).EHOBHFAHGKF;
            Debug.Log("场景名：" + _resDesc);

            // This route passes through "NullScene" before the target, unlike OverSceneV2 and
            // OverSceneV4.
            OverSubSecene(_resDesc);
        }
        public void OnStateReset()
        {
        }
        public IEnumerator WaitThenLoadScene(string _seceneNum)
        {
            StopCoroutine(OverSecene(_seceneNum));
            StartCoroutine(ChangeSeceneAsync(_seceneNum));
            yield break;
        }
        #endregion

        #region 下载阻塞状态
        public IEnumerator BeginLoadRoutine(string _seceneNum)
        {
            return ChangeSeceneAsync(_seceneNum);
        }
        void ApplyResourceFailState(GameState npcDensity)
        {
            // Stored before the lookup for the same reason as in ApplyStateAndLoadScene; the load
            // then goes straight to the target scene via OverSceneV2.
            _state = npcDensity;
            var _resDesc = Singleton<ConfigTable2>.Instance.FindEntryById03((uint)_state).EHOBHFAHGKF;
            Debug.Log($"Validation fail - resource event - itemType: Cannot be (null), empty or above 64 characters. String: {_resDesc}");

            OverSceneV2(_resDesc);
        }
        private void OverSceneV2(string _sceneNum)
        {
            // Both GameManager calls run before the coroutine starts, so they complete before any
            // scene load begins.
            ManagerBase<GameManager>.Instance().GCClear();
            ManagerBase<GameManager>.Instance().GCEnable();

            StartCoroutine(WaitThenLoadScene(_sceneNum));
        }

        public IEnumerator StartSceneLoadRoutine(string _seceneNum)//改变场景
        {
            return ChangeSeceneAsync(_seceneNum);
        }
        #endregion

        #region 打包的LOGO
        /// <summary>
        /// Writes _state with no pool release or scene load; a later change request for this same
        /// state then returns early. AssignCurrentState, UpdateCurrentState, ApplyCurrentState and
        /// StoreCurrentState do the same.
        /// </summary>
        public void SetCurrentState(GameState npcDensity)
        {
            _state = npcDensity;
        }
        public void AssignCurrentState(GameState npcDensity)
        {
            _state = npcDensity;
        }
        #endregion

        #region 加载服装阻塞状态
        /// <summary>
        /// Returns the pooled objects but shares the load path of OnChangeState.
        /// </summary>
        public void ChangeToSceneState(GameState npcDensity)
        {
            if (npcDensity == _state) { return; }
            ManagerBase<PoolCtrl>.Instance().CloseAll();
            ApplyStateAndLoadScene(npcDensity);
        }
        private void OverSceneV4(string _sceneNum)
        {
            ManagerBase<GameManager>.Instance().GCClear();
            ManagerBase<GameManager>.Instance().GCEnable();
            StartCoroutine(WaitThenSwitchScene(_sceneNum));
        }

        public IEnumerator LoadSceneAsyncRoutine(string _seceneNum)//改变场景
        {
            return ChangeSeceneAsync(_seceneNum);
        }

        #endregion

        #region 背包页面
        public void OnStateExited()
        {
        }
        #endregion

        #region 服装展示
        /// <summary>
        /// Returns the pooled objects and resolves the scene through FindEntryById03.
        /// </summary>
        public void ChangeStateWithPoolClear(GameState npcDensity)
        {
            if (npcDensity == _state) { return; }
            ManagerBase<PoolCtrl>.Instance().CloseAll();
            ApplyPoolClearState(npcDensity);
        }
        public void UpdateCurrentState(GameState npcDensity)
        {
            _state = npcDensity;
        }
        #endregion

        #region 退出登录回到登录界面
        /// <summary>
        /// Returns the pooled objects like ChangeStateWithPoolClear.
        /// </summary>
        public void ChangeToLevelState(GameState npcDensity)
        {
            if (npcDensity == _state) { return; }
            ManagerBase<PoolCtrl>.Instance().CloseAll();
            ApplyLevelState(npcDensity);
        }
        #endregion

        #region 资源页面
        public IEnumerator StartOverScene(string _seceneNum)//改变场景
        {
            return OverSecene(_seceneNum);
        }
        /// <summary>
        /// Loads nothing itself; after one end-of-frame wait it sends the same finish message as
        /// ChangeSeceneAsync.
        /// </summary>
        public IEnumerator ResumeSceneLoad(string _seceneNum)//改变场景
        {
            StopCoroutine(ChangeSeceneAsync(_seceneNum));
            yield return new WaitForEndOfFrame();
            print("场景切换完成");
            // The payload is null, so listeners get only the event id.
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_LoadFinish, null);
        }
        #endregion




        #region 更新状态
        public void Init()
        {
        }
        public void OnStateRefresh()
        {
        }
        public void OnStateIdle()
        {
        }
        public void OnStateTick()
        {
        }

        private void ApplyPoolClearState(GameState npcDensity)
        {
            _state = npcDensity;


            var _resDesc = Singleton<ConfigTable2>.Instance.FindEntryById03((uint)_state).EHOBHFAHGKF;

            Debug.Log("npcDensity" + _resDesc);

            OverSceneV2(_resDesc);
        }
        private void OverSubSecene(string _sceneNum)
        {



            ManagerBase<GameManager>.Instance().GCClear();
            ManagerBase<GameManager>.Instance().GCEnable();
            // The null scene is requested inside OverSecene, so it is started from the coroutine
            // rather than here.
            StartCoroutine(OverSecene(_sceneNum));
        }
        public IEnumerator OverSecene(string _seceneNum)
        {
            // Starts loading "NullScene"; the if yields at most one frame before moving on,
            // whether or not that load has finished.
            if (!SceneManager.LoadSceneAsync("NullScene").isDone)
            {
                yield return new WaitForEndOfFrame();
            }
            StopCoroutine(OverSecene(_seceneNum));
            // The target load runs as its own coroutine, started after the null scene was
            // requested.
            StartCoroutine(ChangeSeceneAsync(_seceneNum));
        }
        public IEnumerator ChangeSeceneAsync(string _seceneNum)
        {
            AsyncOperation operation = SceneManager.LoadSceneAsync(_seceneNum);
            operation.allowSceneActivation = false;
            // An if rather than a loop, so this waits at most one end-of-frame before activation
            // is allowed.
            if (!operation.isDone)
            {
                yield return new WaitForEndOfFrame();
            }
            operation.allowSceneActivation = true;
            StopCoroutine(ChangeSeceneAsync(_seceneNum));
            // One more frame passes after activation is allowed, before the finish message goes
            // out.
            yield return new WaitForEndOfFrame();
            print("场景切换完成");
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_LoadFinish, null);
        }
        /// <summary>
        /// Same store-then-lookup order; this path loads through OverSceneV4 and
        /// WaitThenSwitchScene.
        /// </summary>
        private void ApplyLevelState(GameState npcDensity)
        {
            _state = npcDensity;

            var _resDesc = Singleton<ConfigTable2>.Instance.FindEntryById03((uint)_state).EHOBHFAHGKF;
            Debug.Log("Lv." + _resDesc);

            OverSceneV4(_resDesc);
        }
        public IEnumerator WaitThenSwitchScene(string _seceneNum)
        {
            StopCoroutine(OverSecene(_seceneNum));
            StartCoroutine(ChangeSeceneAsync(_seceneNum));
            yield break;
        }
        public void ChangeStateResetPool(GameState npcDensity)
        {
            if (npcDensity == _state) { return; }
            // DesAll here, while ChangeStateWithPoolClear uses CloseAll before the same
            // ApplyPoolClearState path.
            ManagerBase<PoolCtrl>.Instance().DesAll();
            ApplyPoolClearState(npcDensity);
        }
        public IEnumerator BeginSceneLoad(string _seceneNum)
        {
            return ChangeSeceneAsync(_seceneNum);
        }
        /// <summary>
        /// Returns the same field as GetCurrentStateValue, ReadCurrentState and the CurrentState
        /// property.
        /// </summary>
        public GameState GetCurrentState()
        {
            return _state;
        }
        public GameState GetCurrentStateValue()
        {
            return _state;
        }
        public GameState ReadCurrentState()
        {
            return _state;
        }
        public void ApplyCurrentState(GameState npcDensity)
        {
            _state = npcDensity;
        }
        public void StoreCurrentState(GameState npcDensity)
        {
            _state = npcDensity;
        }
        #endregion
    }
}
