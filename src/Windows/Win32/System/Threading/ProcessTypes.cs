using System.CodeDom.Compiler;
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Threading;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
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

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal struct PROCESS_INFORMATION
{
    internal HANDLE hProcess;
    internal HANDLE hThread;
    internal uint dwProcessId;
    internal uint dwThreadId;
}

[Flags]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal enum STARTUPINFOW_FLAGS : uint
{
    STARTF_USESTDHANDLES = 0x00000100,
}

[Flags]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal enum PROCESS_CREATION_FLAGS : uint
{
    CREATE_UNICODE_ENVIRONMENT = 0x00000400,
}
