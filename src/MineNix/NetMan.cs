/*
 * Queues incoming server messages for later dispatch, and passes outgoing packets and connection
 * shutdown to the shared TcpGameClient. NetReceive and the numbered Enqueue methods each wrap a
 * payload and message id in a NetMessage and append it to receivedMessages. Update drains that
 * list in arrival order and hands each entry to MessageManager.SendServerMsg. NetSend and the
 * SendPacket and ReceivePacket methods call TcpGameClient.Instance.SendPacket directly. The
 * client-named methods call AbortAndClose, and the hook methods either have empty bodies or call
 * one of them.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using LitJson;
using UnityEngine;
using MineNix;

/// <summary>
/// Pairs a numeric message id with its raw bytes while the message waits in NetManager's queue for
/// Update to dispatch it.
/// </summary>
public class NetMessage
{
	public int GameEventId;
	/// <summary>
	/// Starts as an empty array, so a message built without a payload does not hold null. The
	/// enqueue methods overwrite it with the caller's array reference, so a null argument is stored
	/// as null and the caller's array is shared, not copied.
	/// </summary>
	public byte[] Payload = new byte[0];
}

namespace MineNix
{
	public class NetManager : ManagerBase<NetManager>
	{
        public void OnReadyHook()
		{
		}
		/// <summary>
		/// Opens no connection: like the other client-named methods, it only aborts and closes the
		/// current TcpGameClient, and it does nothing when Instance is null.
		/// </summary>
		public void ConnectClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
		/// <summary>
		/// Requires TcpGameClient.Instance to be set. There is no null check here as there is in
		/// the close methods, so a null Instance throws a NullReferenceException.
		/// </summary>
		public void SendPacketFirst(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		/// <summary>
		/// Only appends to receivedMessages and handles nothing itself. Messages are dispatched at
		/// the next Update in the order they were added, whichever enqueue method added them.
		/// </summary>
		public void EnqueueFirstMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void InvokeResetHook()
		{
			this.ResetHook();
		}
		public void PauseClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
		public void OnApplicationQuit()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
		public void CloseClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
		/// <summary>
		/// Forwards to SendPacket; despite the name this goes out through the connection rather
		/// than into the receive queue.
		/// </summary>
		public void ReceivePacketFirst(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void EnqueueSecondMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void EnqueueThirdMessage(byte[] data, int msgId)
		{
			var msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void InvokeReadyHook()
		{
			this.OnReadyHook();
		}
		/// <summary>
		/// Calls IdleHookE, not OnReadyHook; both bodies are empty, so the call has no effect.
		/// </summary>
		public void RaiseReadyHook()
		{
			this.IdleHookE();
		}
        public void EnqueueFourthMessage(byte[] data, int msgId)
		{
			var msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}

        public void SendPacketSecond(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void InvokeStateHook()
		{
			this.StateHook();
		}
		public void InvokeTickHook()
		{
			this.TickHook();
		}
		public void IdleHookA()
		{
		}
		/// <summary>
		/// Closes the client with AbortAndClose, as ConnectClient and ReconnectClient do.
		/// </summary>
		public void ResumeClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}

        /// <summary>
        /// Empty body; InvokeStateHook and NotifyStateHook are its callers here.
        /// </summary>
        public void StateHook()
		{
		}
		public void EnqueueFifthMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void EnqueueSixthMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void EnqueueSeventhMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		/// <summary>
		/// The pending-message queue shared by every enqueue method and Update. Each entry is a new
		/// NetMessage, so no instance appears twice.
		/// </summary>
		private List<NetMessage> receivedMessages = new List<NetMessage>();
		public NetManager()
		{
		}
		public void SendPacketThird(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void ResetHook()
		{
		}
		public void InvokeLinkHook()
		{
			this.LinkHook();
		}
		public void EnqueueEighthMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void ReconnectClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}

        public void ReceivePacketSecond(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void RefreshClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
        private void Update()
        {
            // Skips the loop entirely when nothing is queued.
            if (this.receivedMessages.Count > 0)
            {
                // num is never incremented. Each pass removes the entry it read, so index 0 always
                // holds the next unhandled message. With A, B and C queued, the loop reads A and
                // removes it, leaving B and C. It then reads B, then C, and stops when Count
                // reaches 0.
                int num = 0;
                // Count is re-read on every pass, so a message added during dispatch is handled in
                // this same Update call.
                while (num < this.receivedMessages.Count)
                {
                    NetMessage toData = receivedMessages[num];
                    try
                    {
                        Debug.Log("接到消息：" + toData.GameEventId);
                        // The int id is cast to NetMessageId without a range check, so an id that
                        // the enum does not name still reaches SendServerMsg as that raw value.
                        ManagerBase<MessageManager>.Instance().SendServerMsg((NetMessageId)toData.GameEventId, toData.Payload);
                    }
                    catch (Exception ex)
                    {
                        // A failing handler is only logged. The finally block still removes the
                        // message, so one bad message neither stalls the queue nor is retried.
                        Debug.Log(ex);
                    }
                    finally
                    {
                        // Remove matches by reference, since NetMessage does not override Equals.
                        // With no duplicate instances, this removes exactly the entry just read
                        // from index 0.
                        receivedMessages.Remove(toData);
                    }
                }
            }
        }
        public void SuspendClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
		public void ShutdownClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
		public void EnqueueTenthMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void RestoreClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
		public void CloseHook()
		{
		}
		public void InvokeSyncHook()
		{
			this.SyncHook();
		}
		public void FlushHook()
		{
		}
		public void SyncHook()
		{
		}
		public void SendPacketFourth(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void NotifyReadyHook()
		{
			this.OnReadyHook();
		}
		public void EnqueueNinthMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void ReceivePacketThird(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void WakeClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
		/// <summary>
		/// Behaves like the numbered enqueue methods: appends to receivedMessages for Update to
		/// dispatch later.
		/// </summary>
		public void NetReceive(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}

        public void EnqueueEleventhMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		/// <summary>
		/// Only calls AddScripts, whose body is empty, so this touches neither the queue nor the
		/// connection.
		/// </summary>
		public void Init()
		{
			this.AddScripts();
		}
		public void EnqueueTwelfthMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void InvokeCloseHook()
		{
			this.CloseHook();
		}
		public void NotifyLinkHook()
		{
			this.LinkHook();
		}
		public void IdleHookB()
		{
		}
		public void TriggerReadyHook()
		{
			this.OnReadyHook();
		}
		public void LinkHook()
		{
		}
		public void SendPacketFifth(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void EnqueueFourteenthMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void NotifySyncHook()
		{
			this.SyncHook();
		}
		public void NotifyStateHook()
		{
			this.StateHook();
		}
		public void EnqueueFifteenthMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void EnqueueSixteenthMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		/// <summary>
		/// Empty body; InvokeTickHook is its only caller here.
		/// </summary>
		public void TickHook()
		{
		}
		public void ReceivePacketFourth(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void SendPacketSixth(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void AddScripts()
		{
		}
		public void SendPacketSeventh(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}

        public void ReceivePacketFifth(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void ReceivePacketSixth(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void NotifyResetHook()
		{
			this.ResetHook();
		}
		public void StartClientLoop()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
		public void ReceivePacketSeventh(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		/// <summary>
		/// Sends at once through the client instead of queueing, and it needs a non-null
		/// TcpGameClient.Instance like the other send methods.
		/// </summary>
		public void NetSend(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		public void EnqueueThirteenthMessage(byte[] data, int msgId)
		{
			NetMessage msgToData = new NetMessage();
			msgToData.GameEventId = msgId;
			msgToData.Payload = data;
			this.receivedMessages.Add(msgToData);
		}
		public void InvokeFlushHook()
		{
			this.FlushHook();
		}

        public void IdleHookC()
		{
		}
		public void NotifyCloseHook()
		{
			this.CloseHook();
		}
		public void ReceivePacketEighth(byte[] data, int msgId)
		{
			TcpGameClient.Instance.SendPacket(data, msgId);
		}
		/// <summary>
		/// Closes the client if one exists; with no client it returns without effect.
		/// </summary>
		public void StopClient()
		{
			if (TcpGameClient.Instance != null)
			{
				TcpGameClient.Instance.AbortAndClose();
			}
		}
		public void IdleHookD()
		{
		}
		/// <summary>
		/// Empty body; RaiseReadyHook is its caller here.
		/// </summary>
		public void IdleHookE()
		{
		}
	}
}
