// Written by hand in the shape of the CsWin32 generator's output, which is not used here.
using Windows.Win32.Foundation;

namespace Windows.Win32.Networking.WinSock;

/// <summary>
/// Filled by WSAStartup. This is the 64-bit layout, where the pointer comes before the strings.
/// </summary>
internal struct WSADATA
{
    internal ushort wVersion;
    internal ushort wHighVersion;
    internal ushort iMaxSockets;
    internal ushort iMaxUdpDg;
    internal PSTR lpVendorInfo;
    internal __CHAR_257 szDescription;
    internal __CHAR_129 szSystemStatus;
}

internal struct SOCKADDR
{
    internal ADDRESS_FAMILY sa_family;
    internal __CHAR_14 sa_data;
}

internal struct SOCKADDR_UN
{
    internal ADDRESS_FAMILY sun_family;
    internal __CHAR_108 sun_path;
}

internal struct WSABUF
{
    internal uint len;
    internal PSTR buf;
}

internal enum ADDRESS_FAMILY : ushort
{
    AF_UNIX = 1,
}

internal enum WINSOCK_SOCKET_TYPE
{
    SOCK_STREAM = 1,
}

[Flags]
internal enum WINSOCK_SOCKET_FLAGS : uint
{
    WSA_FLAG_OVERLAPPED = 0x00000001,
}

internal enum WSA_ERROR
{
    WSA_IO_PENDING = 997,
}
