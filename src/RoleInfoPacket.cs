/*
 * Packed record of numeric fields around one 32-character name, 106 bytes marshaled: 16 for the
 * first seven fields, 64 for NickName, 2 for Avatar and 24 for the six counters.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
public struct RoleInfoPacket
{
    public uint UserId;
    public byte Level;
    public byte Channel;
    public uint Experience;
    public byte VipLevel;
    public uint Gold;
    public byte Gender;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string NickName;

    public ushort Avatar;
    public uint Diamond;
    public uint Coin;
    public uint Score;
    public uint Rank;
    public uint Wins;
    public uint Losses;
}
