// Written by hand in the shape of the CsWin32 generator's output, which is not used here.
using Windows.Win32.Foundation;

namespace Windows.Win32.Security;

internal unsafe struct SECURITY_ATTRIBUTES
{
    internal uint nLength;
    internal void* lpSecurityDescriptor;
    internal BOOL bInheritHandle;
}
