/*
 * Contract for sending a command pair over a socket with no payload, a sized payload or a bare
 * payload, each returning a bool.
 */
using System.Net.Sockets;

public interface IPacketSender
{
    bool Send(Socket socket, ushort mainCommand, ushort subCommand);
    bool Send(Socket socket, ushort mainCommand, ushort subCommand, object data, int size);
    bool Send(Socket socket, ushort mainCommand, ushort subCommand, object data);
}
