/*
 * Wraps one string marshaled inline in a fixed 2560-character buffer.
 */
using System.Runtime.InteropServices;

public struct TextChunk
{
	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2560)]
	public string Content;
}
