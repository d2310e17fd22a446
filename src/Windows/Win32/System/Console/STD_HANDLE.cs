using System.CodeDom.Compiler;

namespace Windows.Win32.System.Console;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal enum STD_HANDLE : uint
{
    STD_INPUT_HANDLE = 4294967286u,
    STD_OUTPUT_HANDLE = 4294967285u,
    STD_ERROR_HANDLE = 4294967284u,
}
