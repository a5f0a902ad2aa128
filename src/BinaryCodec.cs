using System;

/// <summary>
/// Packs and reads the 4-byte fields of a TcpGameClient packet header. The bytes are copied in
/// memory order, so callers convert to and from network order themselves.
/// </summary>
public static class BinaryCodec
{
    /// <summary>
    /// Writes all four bytes of value at index and returns the index after them.
    /// </summary>
    public static int WriteInt32ToBufferFull(byte[] buf, int value, int index)
    {
        byte[] bytes = BitConverter.GetBytes(value);
        Array.Copy(bytes, 0, buf, index, 4);
        return index + 4;
    }

    public static int ReadInt32FromBuffer(byte[] buf, int offset)
    {
        return BitConverter.ToInt32(buf, offset);
    }
}
