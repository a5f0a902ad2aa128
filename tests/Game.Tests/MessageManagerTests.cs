/*
 * Treats MessageManager as a publish/subscribe router with two separate tables: client routes
 * keyed by GameEventId and server routes keyed by NetMessageId. Every test gets the shared
 * instance through Messages(), which calls Init first. The assertions depend on no subscribers
 * being left from earlier tests. The tests cover delivery order, several registration calls
 * feeding one list, default payloads, removal of duplicates, snapshot behaviour when the list
 * changes during a send, and clearing client routes without touching server routes.
 */
using System;
using System.Collections.Generic;
using MineNix;
using Xunit;

namespace Game.Tests
{
    /// <summary>How MessageManager routes a message to its subscribers and how they leave.</summary>
    public class MessageManagerTests : Player
    {
        /// <summary>
        /// Init runs on the shared singleton before every test, so each test starts from an empty
        /// routing table.
        /// </summary>
        static MessageManager Messages()
        {
            var mgr = ManagerBase<MessageManager>.Instance();
            mgr.Init();
            return mgr;
        }

        [Fact]
        public void SendReachesEverySubscriberOfTheIdInOrderAndNoOther()
        {
            var mgr = Messages();
            var heard = new List<string>();
            // Register, AddClientCallback and AddClientListener all add to the same per-id list in
            // call order, as the expected "first, second, third" shows.
            mgr.Register(GameEventId.Event_LoadFinish, o => heard.Add("first " + o));
            mgr.AddClientCallback(GameEventId.Event_LoadFinish, o => heard.Add("second " + o));
            mgr.AddClientListener(GameEventId.Event_LoadFinish, o => heard.Add("third " + o));
            mgr.Register(GameEventId.Event_LoadTableFinish, o => heard.Add("other " + o));

            // The payload 7 reaches each Event_LoadFinish subscriber. The Event_LoadTableFinish
            // subscriber is not called.
            mgr.SendMessage(GameEventId.Event_LoadFinish, 7);
            Assert.Equal(new[] { "first 7", "second 7", "third 7" }, heard);

            heard.Clear();
            // DispatchClientMessage delivers to the same list, in the same order, as SendMessage.
            mgr.DispatchClientMessage(GameEventId.Event_LoadFinish, "x");
            Assert.Equal(new[] { "first x", "second x", "third x" }, heard);

            heard.Clear();
            // Sending an id that has no subscribers calls nothing and throws nothing.
            mgr.SendMessage(GameEventId.Event_ShortLoadFinish, 1);
            Assert.Empty(heard);
        }

        [Fact]
        public void AMessageWithoutPayloadArrivesAsAFreshObject()
        {
            var mgr = Messages();
            var payloads = new List<object>();
            // The method group payloads.Add converts to an Action<object>, so the payload is
            // recorded exactly as received.
            mgr.Register(GameEventId.Event_LoadFinish, payloads.Add);
            // With no payload, SendMessage and TriggerMessage each pass a newly created object,
            // never null. Two sends therefore give two distinct instances.
            mgr.SendMessage(GameEventId.Event_LoadFinish);
            mgr.TriggerMessage(GameEventId.Event_LoadFinish);
            Assert.Equal(2, payloads.Count);
            Assert.NotNull(payloads[0]);
            Assert.NotNull(payloads[1]);
            Assert.NotSame(payloads[0], payloads[1]);
        }

        [Fact]
        public void RemoveDropsEveryEntryOfThatHandlerOnlyForThatId()
        {
            var mgr = Messages();
            int calls = 0, others = 0;
            // The lambda is stored once so that the same delegate can be registered twice and then
            // removed. A second lambda with the same body would be a different delegate.
            Action<object> handler = o => calls++;
            mgr.Register(GameEventId.Event_LoadFinish, handler);
            // Duplicates are kept: after two registrations, one send raises calls to 2.
            mgr.Register(GameEventId.Event_LoadFinish, handler);
            mgr.Register(GameEventId.Event_LoadFinish, o => others++);
            mgr.Register(GameEventId.Event_LoadTableFinish, handler);

            mgr.SendMessage(GameEventId.Event_LoadFinish);
            Assert.Equal(2, calls);

            // Remove takes out both copies under Event_LoadFinish. After the next send, calls
            // stays 2 while others reaches 2. The copy under Event_LoadTableFinish still fires,
            // taking calls to 3.
            mgr.Remove(GameEventId.Event_LoadFinish, handler);
            mgr.SendMessage(GameEventId.Event_LoadFinish);
            Assert.Equal(2, calls);
            Assert.Equal(2, others);

            mgr.SendMessage(GameEventId.Event_LoadTableFinish);
            Assert.Equal(3, calls);
        }

        [Fact]
        public void SharedRemovalLeavesASoleSubscriberInPlace()
        {
            var mgr = Messages();
            int calls = 0;
            Action<object> handler = o => calls++;
            mgr.Register(GameEventId.Event_LoadFinish, handler);
            // When the handler is the only subscriber, RemoveClientListenerWhenShared leaves it in
            // place, so the send still counts 1.
            mgr.RemoveClientListenerWhenShared(GameEventId.Event_LoadFinish, handler);
            mgr.SendMessage(GameEventId.Event_LoadFinish);
            Assert.Equal(1, calls);

            mgr.Register(GameEventId.Event_LoadFinish, o => { });
            // Now that a second subscriber exists, the same call removes the handler, and calls
            // stays at 1.
            mgr.RemoveClientListenerWhenShared(GameEventId.Event_LoadFinish, handler);
            mgr.SendMessage(GameEventId.Event_LoadFinish);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void ChangesMadeDuringASendTakeEffectFromTheNextSend()
        {
            var mgr = Messages();
            var heard = new List<string>();
            Action<object> late = o => heard.Add("late");
            Action<object> second = o => heard.Add("second");
            // During the first send this handler appends late and removes second. That send still
            // runs second and skips late, so delivery walks the list as it stood when the send
            // began. The second send shows late added and second gone.
            mgr.Register(GameEventId.Event_LoadFinish, o =>
            {
                heard.Add("first");
                mgr.Register(GameEventId.Event_LoadFinish, late);
                mgr.Remove(GameEventId.Event_LoadFinish, second);
            });
            mgr.Register(GameEventId.Event_LoadFinish, second);

            mgr.SendMessage(GameEventId.Event_LoadFinish);
            Assert.Equal(new[] { "first", "second" }, heard);

            heard.Clear();
            mgr.SendMessage(GameEventId.Event_LoadFinish);
            Assert.Equal(new[] { "first", "late" }, heard);
        }

        [Fact]
        public void ClearingTheClientRoutesKeepsTheServerRoutes()
        {
            var mgr = Messages();
            var heard = new List<object>();
            mgr.Register(GameEventId.Event_LoadFinish, heard.Add);
            mgr.ServerRegister(NetMessageId.SC_Login, heard.Add);

            // ClearClientHandlers empties only the client table. The server route registered above
            // still delivers "server".
            mgr.ClearClientHandlers();
            mgr.SendMessage(GameEventId.Event_LoadFinish, "client");
            mgr.SendServerMsg(NetMessageId.SC_Login, "server");
            Assert.Equal(new object[] { "server" }, heard);

            // heard.Add here is a new delegate instance, but delegates compare equal when their
            // target and method match. That is why ServerRemove finds the registration, and
            // "again" is never heard.
            mgr.ServerRemove(NetMessageId.SC_Login, heard.Add);
            mgr.SendServerMsg(NetMessageId.SC_Login, "again");
            Assert.Equal(new object[] { "server" }, heard);
        }
    }
}
