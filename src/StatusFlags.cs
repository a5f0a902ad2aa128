/// <summary>
/// Struct wrapping one byte, Bits. Its default has every bit clear.
/// </summary>
public struct StatusFlags
{
	public byte Bits;
}
