/*
 * Lays out four 16-bit and three 32-bit numbers followed by two 32-character strings, 148 bytes in
 * all when marshaled.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
public struct GameServerInfo
{
    public ushort Type;
    public ushort Length;
    public ushort Sequence;
    public ushort Reserved;
    public uint Id;
    public uint Timestamp;
    public uint Checksum;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string Account;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string Password;
}
