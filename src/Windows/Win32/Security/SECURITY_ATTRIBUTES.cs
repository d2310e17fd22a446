using System.CodeDom.Compiler;
using Windows.Win32.Foundation;

namespace Windows.Win32.Security;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal unsafe struct SECURITY_ATTRIBUTES
{
    internal uint nLength;
    internal void* lpSecurityDescriptor;
    internal BOOL bInheritHandle;
}
