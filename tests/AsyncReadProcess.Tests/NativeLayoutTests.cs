/*
 * Pins the 64-bit marshalled sizes of structs handed to Windows, so a dropped or reordered field
 * fails here.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Networking.WinSock;
using Windows.Win32.System.Threading;

namespace AsyncReadProcess.Tests;

public class NativeLayoutTests
{
    [Fact]
    public void StructsHandedToWindowsHaveTheir64BitSizes()
    {
        Assert.Equal(110, Marshal.SizeOf<SOCKADDR_UN>());
        Assert.Equal(408, Marshal.SizeOf<WSADATA>());
        // A 4-byte len padded to 8, then an 8-byte pointer.
        Assert.Equal(16, Marshal.SizeOf<WSABUF>());
        Assert.Equal(104, Marshal.SizeOf<STARTUPINFOW>());
        Assert.Equal(24, Marshal.SizeOf<PROCESS_INFORMATION>());
    }
}
