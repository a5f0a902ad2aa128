/*
 * Packed layout with no padding. Unicode strings take two bytes per character, so the marshaled
 * size is 16+64+3+256 = 339 bytes.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
public struct ServerPacket
{
	public uint Id;

	public byte Flags;

	public byte Channel;

	public uint Timestamp;

	public byte Platform;

	public uint Size;

	public byte Kind;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
	public string DeviceId;

	public ushort Port;

	public byte Status;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
	public string Description;
}
