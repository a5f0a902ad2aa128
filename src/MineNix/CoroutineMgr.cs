/*
 * Runs delayed callbacks keyed by a uint id: StartSeconds starts a coroutine that waits Delay
 * seconds, removes the id, then invokes the callback, while StopSeconds cancels a pending one.
 * Init must run first, since both use its dictionary.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace MineNix
{
    public class CoroutineMgr : ManagerBase<CoroutineMgr>
    {
        // 存储所有协程，方便管理和关闭
        public Dictionary<uint, CoroutineEntry> m_CoroutineDic;

        public void Init() { m_CoroutineDic = new Dictionary<uint, CoroutineEntry>(); }
        /// <summary>
        /// Ids that are unknown or already fired are ignored.
        /// </summary>
        public void StopSeconds(uint _funcId) { if (m_CoroutineDic.ContainsKey(_funcId)) { base.StopCoroutine(m_CoroutineDic[_funcId].Handle); m_CoroutineDic.Remove(_funcId); } }
        /// <summary>
        /// An id still pending makes Add throw; an id is free again once its callback fires or
        /// StopSeconds runs.
        /// </summary>
        public void StartSeconds(CoroutineRequest _secondsObj) { CoroutineMgr.CoroutineEntry entry = new CoroutineMgr.CoroutineEntry(); entry.Callback = _secondsObj.Callback; entry.Handle = base.StartCoroutine(DelayFunction(_secondsObj)); m_CoroutineDic.Add(_secondsObj.Id, entry); }
        /// <summary>
        /// Removing the id before invoking lets the callback reschedule under the same id. A null
        /// Argument becomes a new object, so the callback never receives null.
        /// </summary>
        private IEnumerator DelayFunction(CoroutineRequest _secondsObj) { yield return new WaitForSeconds(_secondsObj.Delay); if (_secondsObj.Argument == null) { _secondsObj.Argument = new object(); } m_CoroutineDic.Remove(_secondsObj.Id); _secondsObj.Callback.Invoke(_secondsObj.Argument); }

        // 秒延迟数据类
        public class CoroutineRequest
        {
            public uint Id;
            public float Delay;
            public System.Action<object> Callback;
            public object Argument;
            public CoroutineRequest(uint _funcId, float _time, System.Action<object> _function, object _object)
            {
                Id = _funcId;
                Delay = _time;
                Callback = _function;
                Argument = _object;
            }
            public CoroutineRequest() { }
        }
        // 存储协程数据
        public class CoroutineEntry
        {
            public System.Action<object> Callback;
            public Coroutine Handle;
            public CoroutineEntry() { }
        }
    }
}
