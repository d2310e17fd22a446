// Written by hand in the shape of the CsWin32 generator's output, which is not used here.
namespace Windows.Win32.System.Console;

internal enum STD_HANDLE : uint
{
    STD_INPUT_HANDLE = 4294967286u,
    STD_OUTPUT_HANDLE = 4294967285u,
    STD_ERROR_HANDLE = 4294967284u,
}
