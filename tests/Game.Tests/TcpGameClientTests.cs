using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MineNix;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// TcpGameClient against a local listener: a packet is a 4-byte big-endian length (id plus
    /// body), a 4-byte big-endian id, then the body; what arrives goes through NetManager to the
    /// MessageManager's server routes.
    /// </summary>
    public class TcpGameClientTests : Player
    {
        static byte[] ReadExactly(NetworkStream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        /// <summary>True once the peer has closed: the read ends, or the connection was reset.</summary>
        static bool Closed(NetworkStream stream)
        {
            try { return stream.Read(new byte[1], 0, 1) == 0; }
            catch (IOException) { return true; }
        }

        static byte[] BigEndian(int value)
        {
            return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value));
        }

        [Fact]
        public void PacketsGoBothWaysAndAReplacedClientLetsGoOfItsSocket()
        {
            ManagerBase<MessageManager>.Instance().Init();
            ManagerBase<NetManager>.Instance();
            var heard = new List<byte[]>();
            ManagerBase<MessageManager>.Instance().ServerRegister(NetMessageId.SC_Login, o => heard.Add((byte[])o));

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                var client = TcpGameClient.CreateInstance("127.0.0.1", port);
                using var server = listener.AcceptTcpClient();
                var stream = server.GetStream();
                stream.ReadTimeout = 5000;

                // Client to server.
                client.SendPacket(new byte[] { 1, 2, 3 }, (int)NetMessageId.CS_Login);
                var head = ReadExactly(stream, 8);
                Assert.Equal(3 + 4, IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 0)));
                Assert.Equal((int)NetMessageId.CS_Login, IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 4)));
                Assert.Equal(new byte[] { 1, 2, 3 }, ReadExactly(stream, 3));

                // Server to client: two packets in one write, the second split from its header.
                var packet = new List<byte>();
                packet.AddRange(BigEndian(2 + 4)); packet.AddRange(BigEndian((int)NetMessageId.SC_Login)); packet.AddRange(new byte[] { 9, 8 });
                packet.AddRange(BigEndian(1 + 4)); packet.AddRange(BigEndian((int)NetMessageId.SC_Login));
                stream.Write(packet.ToArray(), 0, packet.Count);
                System.Threading.Thread.Sleep(100);
                stream.Write(new byte[] { 7 }, 0, 1);
                for (int i = 0; i < 100 && heard.Count < 2; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Wait(0.05f);
                }
                Assert.Equal(2, heard.Count);
                Assert.Equal(new byte[] { 9, 8 }, heard[0]);
                Assert.Equal(new byte[] { 7 }, heard[1]);

                // A new client replaces the old one, whose socket is closed.
                var second = TcpGameClient.CreateInstance("127.0.0.1", port);
                Assert.Same(second, TcpGameClient.Instance);
                Assert.NotSame(client, second);
                Assert.True(Closed(stream));
                using var secondServer = listener.AcceptTcpClient();
                second.AbortAndClose();
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
