/*
 * Packed block holding three 7-element arrays. Its marshaled size is 2+1+28+28+56 = 115 bytes, and
 * each array must hold exactly 7 elements.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
public struct SaveDataBlock
{
	public ushort Count;

	public byte Mode;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
	public uint[] Hashes;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
	public uint[] Checksums;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
	public long[] Offsets;
}
