/// <summary>
/// Connection progress from NONE through trying to connected, failed or closed.
/// </summary>
public enum ConnectionState
{
	NONE,
	TRY_CONNECTING,
	CONNECTED,
	CONNECT_FAILED,
	CONNECT_CLOSE
}
