using System.CodeDom.Compiler;

namespace Windows.Win32.Foundation;

[Flags]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal enum DUPLICATE_HANDLE_OPTIONS : uint
{
    DUPLICATE_CLOSE_SOURCE = 0x00000001,
    DUPLICATE_SAME_ACCESS = 0x00000002,
}

[Flags]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal enum HANDLE_FLAGS : uint
{
    HANDLE_FLAG_INHERIT = 0x00000001,
    HANDLE_FLAG_PROTECT_FROM_CLOSE = 0x00000002,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal enum WAIT_EVENT : uint
{
    WAIT_OBJECT_0 = 0u,
    WAIT_ABANDONED = 128u,
    WAIT_ABANDONED_0 = 128u,
    WAIT_IO_COMPLETION = 192u,
    WAIT_TIMEOUT = 258u,
    WAIT_FAILED = 4294967295u,
}
