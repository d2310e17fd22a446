// Written by hand in the shape of the CsWin32 generator's output, which is not used here.
using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>
/// Represents a SOCKET that is released with <c>closesocket</c>.
/// </summary>
internal class closesocketSafeHandle : SafeHandle
{
    private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1L);

    /// <summary>
    /// Used by the marshaller for sockets that P/Invoke returns.
    /// </summary>
    internal closesocketSafeHandle()
        : base(INVALID_HANDLE_VALUE, true)
    {
    }

    public override bool IsInvalid => this.handle.ToInt64() == -1L || this.handle.ToInt64() == 0L;

    protected override bool ReleaseHandle() =>
        PInvoke.closesocket((global::Windows.Win32.Networking.WinSock.SOCKET)this.handle) == 0;
}
