// Written by hand in the shape of the CsWin32 generator's output, which is not used here.
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Threading;

/// <summary>
/// cb must hold the struct's size, 104 bytes in a 64-bit process; hStdInput, hStdOutput and
/// hStdError are used only when dwFlags includes STARTF_USESTDHANDLES.
/// </summary>
internal unsafe struct STARTUPINFOW
{
    internal uint cb;
    internal PWSTR lpReserved;
    internal PWSTR lpDesktop;
    internal PWSTR lpTitle;
    internal uint dwX;
    internal uint dwY;
    internal uint dwXSize;
    internal uint dwYSize;
    internal uint dwXCountChars;
    internal uint dwYCountChars;
    internal uint dwFillAttribute;
    internal STARTUPINFOW_FLAGS dwFlags;
    internal ushort wShowWindow;
    internal ushort cbReserved2;
    internal byte* lpReserved2;
    internal HANDLE hStdInput;
    internal HANDLE hStdOutput;
    internal HANDLE hStdError;
}

/// <summary>
/// Filled by CreateProcess; hProcess and hThread are open handles the caller must close.
/// </summary>
internal struct PROCESS_INFORMATION
{
    internal HANDLE hProcess;
    internal HANDLE hThread;
    internal uint dwProcessId;
    internal uint dwThreadId;
}

[Flags]
internal enum STARTUPINFOW_FLAGS : uint
{
    STARTF_USESTDHANDLES = 0x00000100,
}

[Flags]
internal enum PROCESS_CREATION_FLAGS : uint
{
    /// <summary>
    /// Marks lpEnvironment as UTF-16 rather than ANSI.
    /// </summary>
    CREATE_UNICODE_ENVIRONMENT = 0x00000400,
}
