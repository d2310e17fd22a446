// Written by hand in the shape of the CsWin32 generator's output, which is not used here.
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Networking.WinSock;
using Windows.Win32.Security;
using Windows.Win32.System.Console;
using Windows.Win32.System.Threading;

namespace Windows.Win32;

/// <summary>
/// The WS2_32, KERNEL32 and USERENV functions that the library calls.
/// </summary>
internal static unsafe partial class PInvoke
{
    /// <summary>
    /// As WSASocket's protocol, zero lets the provider choose the default protocol for the family
    /// and type.
    /// </summary>
    internal const int IPPROTO_IP = 0;

    /// <summary>
    /// Must succeed before other Winsock calls; it returns its error code directly, with zero
    /// meaning success, so no last error is saved.
    /// </summary>
    [DllImport("WS2_32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern int WSAStartup(ushort wVersionRequested, out WSADATA lpWSAData);

    /// <summary>
    /// A failed call yields an invalid handle, -1; WSA_FLAG_OVERLAPPED is what lets WSARecv
    /// complete asynchronously later.
    /// </summary>
    [DllImport("WS2_32.dll", ExactSpelling = true, EntryPoint = "WSASocketW", SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern closesocketSafeHandle WSASocket(int af, int type, int protocol, void* lpProtocolInfo, uint g, WINSOCK_SOCKET_FLAGS dwFlags);

    /// <summary>
    /// name is read for namelen bytes, so a SOCKADDR_UN can be passed by casting its address and
    /// giving its 110-byte size.
    /// </summary>
    [DllImport("WS2_32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern int bind(SOCKET s, SOCKADDR* name, int namelen);

    [DllImport("WS2_32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern int connect(SOCKET s, SOCKADDR* name, int namelen);

    /// <summary>
    /// As a SafeHandle parameter the socket stays referenced during the call and cannot be released
    /// mid-call.
    /// </summary>
    [DllImport("WS2_32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern int listen(SafeHandle s, int backlog);

    /// <summary>
    /// addr and addrlen may be null when the peer address is unneeded; the accepted socket gets its
    /// own handle, separate from the listener's.
    /// </summary>
    [DllImport("WS2_32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern closesocketSafeHandle accept(SafeHandle s, SOCKADDR* addr, int* addrlen);

    /// <summary>
    /// closesocketSafeHandle.ReleaseHandle counts only a zero result as released.
    /// </summary>
    [DllImport("WS2_32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern int closesocket(SOCKET s);

    /// <summary>
    /// Reads the thread's last Winsock error, such as WSA_IO_PENDING after an overlapped WSARecv.
    /// </summary>
    [DllImport("WS2_32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern WSA_ERROR WSAGetLastError();

    /// <summary>
    /// Receives into the buffers of <paramref name="lpBuffers"/>; with an overlapped the result
    /// is -1 and the last error WSA_IO_PENDING while the receive is still under way.
    /// </summary>
    internal static int WSARecv(SafeHandle s, ReadOnlySpan<WSABUF> lpBuffers, uint* lpNumberOfBytesRecvd,
        ref uint lpFlags, NativeOverlapped* lpOverlapped, void* lpCompletionRoutine)
    {
        // Pins only the WSABUF array for the call; the bytes each buf points to must stay valid
        // until an overlapped receive completes.
        fixed (WSABUF* lpBuffersLocal = lpBuffers)
        {
            // dwBufferCount is the span length, so one element means a single-buffer receive.
            return WSARecv(s, lpBuffersLocal, (uint)lpBuffers.Length, lpNumberOfBytesRecvd, ref lpFlags,
                lpOverlapped, lpCompletionRoutine);
        }
    }

    [DllImport("WS2_32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern int WSARecv(SafeHandle s, WSABUF* lpBuffers, uint dwBufferCount, uint* lpNumberOfBytesRecvd,
        ref uint lpFlags, NativeOverlapped* lpOverlapped, void* lpCompletionRoutine);

    /// <summary>
    /// dwMask picks which flags change and dwFlags their new values; this overload takes an owned
    /// SafeHandle, the next a raw HANDLE.
    /// </summary>
    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL SetHandleInformation(SafeHandle hObject, uint dwMask, HANDLE_FLAGS dwFlags);

    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL SetHandleInformation(HANDLE hObject, uint dwMask, HANDLE_FLAGS dwFlags);

    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL TerminateProcess(SafeHandle hProcess, uint uExitCode);

    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL CloseHandle(HANDLE hObject);

    /// <summary>
    /// Returns a raw HANDLE that no SafeHandle closes.
    /// </summary>
    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern HANDLE GetStdHandle(STD_HANDLE nStdHandle);

    /// <summary>
    /// lpCommandLine is writable because CreateProcessW may modify that buffer; a UTF-16
    /// lpEnvironment needs CREATE_UNICODE_ENVIRONMENT.
    /// </summary>
    [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "CreateProcessW", SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL CreateProcess(PCWSTR lpApplicationName, PWSTR lpCommandLine,
        SECURITY_ATTRIBUTES* lpProcessAttributes, SECURITY_ATTRIBUTES* lpThreadAttributes, BOOL bInheritHandles,
        PROCESS_CREATION_FLAGS dwCreationFlags, void* lpEnvironment, PCWSTR lpCurrentDirectory,
        STARTUPINFOW* lpStartupInfo, PROCESS_INFORMATION* lpProcessInformation);

    /// <summary>
    /// Builds the token user's UTF-16 environment, merged with this process's when bInherit is
    /// TRUE; each block needs DestroyEnvironmentBlock.
    /// </summary>
    [DllImport("USERENV.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL CreateEnvironmentBlock(out void* lpEnvironment, SafeHandle hToken, BOOL bInherit);

    [DllImport("USERENV.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL DestroyEnvironmentBlock(void* lpEnvironment);
}
