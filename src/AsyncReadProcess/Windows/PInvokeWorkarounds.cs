using Microsoft.Win32.SafeHandles;
using System.Runtime.Versioning;

namespace AsyncReadProcess.Windows;

/// <summary>
/// Provides the pseudo-handles for the access tokens of the current process and thread.
/// </summary>
internal static class PInvokeWorkarounds
{
    /// <summary>
    /// These return fixed pseudo-handle values rather than opened handles. They are meaningful only
    /// inside the calling process and are not real kernel handles.
    /// </summary>
    [SupportedOSPlatform("windows8.1")]
    public static SafeAccessTokenHandle GetCurrentProcessToken() =>
        new((IntPtr)(-4)); // GetCurrentProcess returns (HANDLE)-1, but token pseudo-handle is -4

    /// <summary>
    /// The pseudo-handle for the impersonation token of the current thread.
    /// </summary>
    [SupportedOSPlatform("windows8.1")]
    public static SafeAccessTokenHandle GetCurrentThreadToken() =>
        new((IntPtr)(-5)); // ThreadToken pseudo-handle

    /// <summary>
    /// The pseudo-handle for the current thread's effective token: its impersonation token if it has
    /// one, else the process token.
    /// </summary>
    [SupportedOSPlatform("windows8.1")]
    public static SafeAccessTokenHandle GetCurrentThreadEffectiveToken() =>
        new((IntPtr)(-6)); // ThreadEffectiveToken pseudo-handle
}
