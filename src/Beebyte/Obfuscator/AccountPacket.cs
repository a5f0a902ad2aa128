/*
 * Declares fixed-layout records for copying to and from raw bytes, plus a one-value enum in its
 * own namespace. Pack 1 removes all padding, and the Unicode charset makes each inline string two
 * bytes per character. Field order is the byte order, so reordering or resizing a field moves
 * every offset after it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Marshaled size is 4 + 1 + 2 + 4 + 66 + 66 = 143 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
public struct AccountPacket
{
    public uint UserId;
    public byte Platform;
    public ushort Port;
    public uint Address;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
    public string Name;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
    public string DeviceModel;
}

namespace Beebyte.Obfuscator
{
    /// <summary>
    /// Its only member is 0, so a default MessageCode equals it.
    /// </summary>
    public enum MessageCode
    {
        UnityReflectionMethodNotFound = 0,
    }
}

namespace MineNix
{
    /// <summary>
    /// Size is 1 + 4 + 4 + 66 + 64 = 139 bytes; the leading byte puts both IDs at odd offsets 1 and
    /// 5, which Pack 1 permits.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CMD_MB_LogonSuccess
    {
        /// BYTE->unsigned char
        public byte cbGender;

        /// DWORD->unsigned int
        public uint dwUserID;

        /// DWORD->unsigned int
        public uint dwGameID;

        /// TCHAR[33]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string szPassword;

        /// TCHAR[32]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szNickName;
    }
}
