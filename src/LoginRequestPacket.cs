/*
 * Defines a packed record that mixes numbers with fixed-length UTF-16 text and has no padding
 * between fields.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Marshaled size is 2 + 4 + 1 + 66 + 1 + 64 × 3 + 66 + 514 = 846 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
public struct LoginRequestPacket
{
    public ushort Command;
    public uint UserId;
    public byte Platform;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
    public string DeviceId;

    public byte Channel;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string Account;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string Password;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string Token;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
    public string DeviceModel;

    /// <summary>
    /// At 257 characters, or 514 bytes, this field is over half the record.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
    public string Extra;
}
