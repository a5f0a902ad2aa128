/*
 * Fixed-size record for marshaling. Pack = 1 removes padding and Unicode strings take two bytes
 * per character, so the size is 2+4+1+710 = 717 bytes.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
public struct PlayerProfile
{
	public ushort Level;

	public uint Score;

	public byte Tier;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
	public string Name;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
	public string Token;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
	public string Nickname;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
	public string Bio;
}
