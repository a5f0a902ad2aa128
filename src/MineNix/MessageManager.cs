/*
 * Routes object payloads to callbacks kept in two separate tables: client events keyed by
 * GameEventId and server messages keyed by NetMessageId. Every add method wraps the delegate in a
 * CallbackHolder and appends it to that id's list, creating the list on first use. Removal strips
 * matching entries but leaves the key in place. Dispatch methods replace a null payload with a new
 * object, copy the id's list, then invoke each entry's callback in turn. The clear methods reset
 * only the client table, so server subscriptions outlive them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MineNix
{
    /// <summary>
    /// Message hub holding two independent tables, one keyed by local GameEventId and one by server
    /// NetMessageId. Each posted payload goes to every subscriber of that id, in subscription
    /// order.
    /// </summary>
    public class MessageManager : ManagerBase<MessageManager>
    {
        /// <summary>
        /// Lists allow duplicate entries, and a key stays present with an empty list after its last
        /// callback is removed.
        /// </summary>
        private Dictionary<GameEventId, List<CallbackHolder>> routes = new Dictionary<GameEventId, List<CallbackHolder>>();

        /// <summary>
        /// Filled by ServerRegister, AddServerCallback and AddServerListener; ClearClientHandlers,
        /// ResetClientHandlers and Init leave it untouched.
        /// </summary>
        private Dictionary<NetMessageId, List<CallbackHolder>> serverRoutes =
            new Dictionary<NetMessageId, List<CallbackHolder>>();

        /// <summary>
        /// 注册发送消息事件
        /// </summary>
        /// <param name="what">消息类型</param>
        /// <param name="action"></param>
        public void Register(GameEventId what, Action<object> action)
        {
            // AddUser does not check for an existing entry, so registering the same action twice
            // makes it run twice per dispatch.
            CallbackHolder route = new CallbackHolder(action);
            AddUser(what, route);
        }

        /// <summary>
        /// 注册发送消息事件
        /// </summary>
        /// <param name="what">消息类型</param>
        /// <param name="action"></param>
        public void AddClientCallback(GameEventId what, Action<object> action)
        {
            // Takes the same path as Register, so the two calls are interchangeable.
            CallbackHolder route = new CallbackHolder(action);
            AddUser(what, route);
        }

        /// <summary>
        /// 注册服务器消息事件只有客户端主动注册的事件
        /// </summary>
        /// <param name="what">消息类型</param>
        /// <param name="action"></param>
        public void ServerRegister(NetMessageId what, Action<object> action)
        {
            CallbackHolder route = new CallbackHolder(action);
            AddUserServer(what, route);
        }

        /// <summary>
        /// 移除发送消息事件
        /// </summary>
        /// <param name="what">消息类型</param>
        /// <param name="action"></param>
        public void Remove(GameEventId what, Action<object> action)
        {
            // Unknown ids and null actions are ignored. Every entry whose callback compares equal
            // to action is removed in one pass, so an action registered twice is dropped entirely.
            if (routes.ContainsKey(what))
            {
                if (routes[what].Count > 0 && action != null)
                {
                    routes[what].RemoveAll(kIt => kIt.GetCallback21() == action);
                }
            }
        }
        /// <summary>
        /// 移除发送消息事件
        /// </summary>
        /// <param name="what">消息类型</param>
        /// <param name="action"></param>
        public void RemoveClientListenerWhenShared(GameEventId what, Action<object> action)
        {
            if (routes.ContainsKey(what))
            {
                // Entries are removed only when the id has two or more subscribers, so a sole
                // subscriber stays. Example: with [A] nothing happens; with [A, B] removing A
                // leaves [B]; with [A, A] both go, leaving an empty list.
                if (routes[what].Count>1 && action != null)
                {
                    routes[what].RemoveAll(kIt => kIt.GetCallback21() == action);
                }
            }
        }

        /// <summary>
        /// 移除服务器消息
        /// </summary>
        /// <param name="what">服务器消息类型</param>
        /// <param name="action"></param>
        public void ServerRemove(NetMessageId what, Action<object> action)
        {
            // Unknown ids and null actions are a no-op here, as in Remove.
            if (serverRoutes.ContainsKey(what))
            {
                if (serverRoutes[what].Count > 0 && action != null)
                {
                    // Matches by delegate equality like Remove; server routes hold delegates only.
                    serverRoutes[what].RemoveAll(kIt => kIt.GetCallback21() == action);
                }
            }
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="what">消息类型</param>
        /// <param name="obj">消息</param>
        public void SendMessage(GameEventId what, object obj)
        {
            // Callbacks never receive null: a missing payload is replaced by a new, empty object
            // instance.
            if (obj == null)
                obj = new object();
            if (routes.ContainsKey(what))
            {
                // Copying first lets a callback register or remove handlers for this id
                // mid-dispatch. Handlers added that way first run on the next send, and removed
                // ones still run in this pass.
                List<CallbackHolder> routes1 = new List<CallbackHolder>();
                routes1.AddRange(routes[what]);
                for (int i = 0; i < routes1.Count; i++)
                {
                    // An exception thrown by a callback propagates out of SendMessage and skips
                    // the remaining callbacks in this pass.
                    routes1[i].GetCallback21().Invoke(obj);
                }
            }
        }


        /// <summary>
        /// TriggerMessage, the one-argument SendMessage and BroadcastMessage all forward to
        /// SendMessage with a null payload, so handlers receive a new empty object.
        /// </summary>
        public void TriggerMessage(GameEventId what)
        {
            SendMessage(what,null);
        }
        /// <summary>
        /// Follows the same copy-then-invoke flow as SendMessage over the client table, but fetches
        /// each entry's callback through GetCallback10 rather than GetCallback21.
        /// </summary>
        public void DispatchClientMessage(GameEventId what, object obj)
        {
            if (obj == null)
                obj = new object();
            if (routes.ContainsKey(what))
            {
                List<CallbackHolder> routes1 = new List<CallbackHolder>();
                routes1.AddRange(routes[what]);
                for (int i = 0; i < routes1.Count; i++)
                {
                    routes1[i].GetCallback10().Invoke(obj);
                }
            }
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="what">消息类型</param>
        public void SendMessage(GameEventId what)
        {
            SendMessage(what, null);
        }

        public void BroadcastMessage(GameEventId what)
        {
            SendMessage(what,null);
        }
        /// <summary>
        /// 发送服务器过来的消息
        /// </summary>
        /// <param name="what"></param>
        /// <param name="obj"></param>
        public void SendServerMsg(NetMessageId what, object obj)
        {
            // Uses the same null substitution and copy-then-invoke flow as SendMessage on the
            // server table; ids with no subscribers are silently dropped.
            if (obj == null)
                obj = new object();
            if (serverRoutes.ContainsKey(what))
            {
                // Dispatch runs over a copy, so a callback that adds or removes entries for the
                // same id during dispatch leaves this pass intact.
                List<CallbackHolder> serverRoutes1 = new List<CallbackHolder>(serverRoutes[what]);
                for (int i = 0; i < serverRoutes1.Count; i++)
                {
                    serverRoutes1[i].GetCallback21().Invoke(obj);
                }
            }
        }
        /// <summary>
        /// After this, SendMessage for any GameEventId does nothing until handlers are registered
        /// again.
        /// </summary>
        public void ClearClientHandlers()
        {
            routes.Clear();
        }
        public void DispatchServerMessage(NetMessageId what, object obj)
        {
            if (obj == null)
                obj = new object();
            if (serverRoutes.ContainsKey(what))
            {
                // This dispatches over a copy, as SendServerMsg does, through a different accessor.
                List<CallbackHolder> serverRoutes1 = new List<CallbackHolder>(serverRoutes[what]);
                for (int i = 0; i < serverRoutes1.Count; i++)
                {
                    serverRoutes1[i].GetCallback19().Invoke(obj);
                }
            }
        }

        #region 主方法

        /// <summary>
        /// 注册发送的信息
        /// </summary>
        /// <param name="what"></param>
        /// <param name="messageRoute"></param>
        private void AddUser(GameEventId what, CallbackHolder messageRoute)
        {
            if (routes.ContainsKey(what))
            {
                routes[what].Add(messageRoute);
            }
            else
            {
                List<CallbackHolder> users = new List<CallbackHolder>();
                users.Add(messageRoute);
                routes.Add(what, users);
            }
        }

        /// <summary>
        /// 注册服务器发过来的消息类型
        /// </summary>
        /// <param name="what"></param>
        /// <param name="messageRoute"></param>
        private void AddUserServer(NetMessageId what, CallbackHolder messageRoute)
        {
            // Mirrors AddUser for the server table, appending duplicates rather than rejecting
            // them.
            if (serverRoutes.ContainsKey(what))
            {
                serverRoutes[what].Add(messageRoute);
            }
            else
            {
                List<CallbackHolder> users = new List<CallbackHolder>();
                users.Clear();
                users.Add(messageRoute);
                serverRoutes.Add(what, users);
            }
        }

        /// <summary>
        /// 注册服务器消息
        /// </summary>
        /// <param name="what"></param>
        /// <param name="messageRoute"></param>
        private void AddUserServerOnce(NetMessageId what, CallbackHolder messageRoute)
        {
            // This appends exactly as AddUserServer does, so a second AddServerCallback with the
            // same id and action adds a second entry that also runs on each dispatch.
            if (serverRoutes.ContainsKey(what))
            {
                serverRoutes[what].Add(messageRoute);
            }
            else
            {
                List<CallbackHolder> users = new List<CallbackHolder>();
                users.Clear();
                users.Add(messageRoute);
                serverRoutes.Add(what, users);
            }
        }
        #endregion

        /// <summary>
        /// 注册服务器发过来的消息类型
        /// </summary>
        /// <param name="what"></param>
        /// <param name="action"></param>
        public void AddServerCallback(NetMessageId what, Action<object> action)
        {
            // Going through AddUserServerOnce leaves the same list state as ServerRegister.
            CallbackHolder route = new CallbackHolder(action);
            AddUserServerOnce(what, route);
        }
        /// <summary>
        /// 移除所有发送消息事件
        /// </summary>
        public void ResetClientHandlers()
        {
            // Same effect as ClearClientHandlers and Init.
            routes.Clear();
        }
        public void Init()
        {
            // Resets the client table only; subscriptions in serverRoutes survive Init.
            routes.Clear();
        }

        /// <summary>
        /// 消息处理函数（函数派发消息调度器）
        /// </summary>
        public static string MessageCallbackFuncName(GameEventId what)
        {
            // Builds a handler method name from the enum's text: the part after the last
            // underscore, prefixed with On. Example: a member named Player_Dead yields OnDead.
            string mGO_To_END = what.ToString();
            // A name with no underscore, or one ending in an underscore, yields an empty string.
            // So does an undefined enum value, whose ToString is just digits.
            if (mGO_To_END.Contains("_") && mGO_To_END.Length > mGO_To_END.LastIndexOf("_") + 1)
            {
                mGO_To_END = "On" + mGO_To_END.Substring(mGO_To_END.LastIndexOf('_') + 1);
                return mGO_To_END;
            }
            return "";
        }

        /// <summary>
        /// 注册发送消息事件
        /// </summary>
        public void AddClientListener(GameEventId what, Action<object> action)
        {
            // Reaches routes through AddClientListenerRoute, which appends exactly as Register
            // does.
            CallbackHolder route = new CallbackHolder(action);
            AddClientListenerRoute(what, route);
        }

        /// <summary>
        /// 注册服务器消息事件
        /// </summary>
        /// <param name="what">服务器消息类型</param>
        /// <param name="action"></param>
        public void AddServerListener(NetMessageId what, Action<object> action)
        {
            // Appends to serverRoutes the same way ServerRegister does.
            CallbackHolder route = new CallbackHolder(action);
            AddServerListenerRoute(what, route);
        }

        #region 主方法

        /// <summary>
        /// Identical to AddUser, so either path leaves the same list in routes.
        /// </summary>
        private void AddClientListenerRoute(GameEventId what, CallbackHolder messageRoute)
        {
            if (routes.ContainsKey(what))
            {
                routes[what].Add(messageRoute);
            }
            else
            {
                List<CallbackHolder> users = new List<CallbackHolder>();
                users.Add(messageRoute);
                routes.Add(what, users);
            }
        }

        /// <summary>
        /// Identical to AddUserServer, so every server add method produces the same list state.
        /// </summary>
        private void AddServerListenerRoute(NetMessageId what, CallbackHolder messageRoute)
        {
            if (serverRoutes.ContainsKey(what))
            {
                serverRoutes[what].Add(messageRoute);
            }
            else
            {
                List<CallbackHolder> users = new List<CallbackHolder>();
                users.Clear();
                users.Add(messageRoute);
                serverRoutes.Add(what, users);
            }
        }

        #endregion
    }
}
