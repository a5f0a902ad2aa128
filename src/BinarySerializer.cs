/// <summary>
/// The serializer a TcpGameClient holds in its State field; nothing reads from it yet.
/// </summary>
public class BinarySerializer
{
}
