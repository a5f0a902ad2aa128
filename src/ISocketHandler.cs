/*
 * Contract for handling one System.Net.Sockets.Socket passed to HandleSocket.
 */
using System.Net.Sockets;

public interface ISocketHandler
{
	void HandleSocket(Socket socket);
}
