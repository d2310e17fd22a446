using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Text;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Security;
using Windows.Win32.System.Console;
using Windows.Win32.System.Threading;

namespace AsyncReadProcess.Windows;

public static class ProcessFactory
{
    /// <summary>
    /// Wraps the raw process handle so it can be waited on by RegisterWaitForSingleObject and
    /// terminated through the same SafeWaitHandle.
    /// </summary>
    public class Process2WaitHandle : WaitHandle
    {
        public Process2WaitHandle(Microsoft.Win32.SafeHandles.SafeWaitHandle waitHandle)
        {
            SafeWaitHandle = waitHandle ?? throw new ArgumentNullException(nameof(waitHandle));
        }
    }

    /// <summary>
    /// Starts the child with the client socket as its stdout and/or stderr, as the start info
    /// redirects them; every stream left alone, and stdin, is this process's own.
    /// </summary>
    [SupportedOSPlatform("windows8.1")]
    internal static unsafe (Process2WaitHandle waitHandle, int processId) CreateProcess(
        global::Windows.Win32.closesocketSafeHandle clientSocketHandle, ProcessStartInfo2 startInfo)
    {
        var clientHandle = (HANDLE)clientSocketHandle.DangerousGetHandle();
        var startupInfo = new STARTUPINFOW
        {
            cb = (uint)sizeof(STARTUPINFOW),
            dwFlags = STARTUPINFOW_FLAGS.STARTF_USESTDHANDLES,
            hStdInput = PInvoke.GetStdHandle(STD_HANDLE.STD_INPUT_HANDLE),
            hStdOutput = startInfo.RedirectStandardOutput
                ? clientHandle
                : PInvoke.GetStdHandle(STD_HANDLE.STD_OUTPUT_HANDLE),
            hStdError = startInfo.RedirectStandardError
                ? clientHandle
                : PInvoke.GetStdHandle(STD_HANDLE.STD_ERROR_HANDLE),
        };

        // CreateProcessW may write into the command line, so it gets a null-terminated copy.
        char[] commandLine = $"\"{startInfo.FileName}\" {startInfo.Arguments}\0".ToCharArray();
        Span<byte> environment = GetEnvironmentVariablesSpan(startInfo);
        PROCESS_INFORMATION processInformation;
        fixed (char* commandLinePtr = commandLine)
        fixed (byte* environmentPtr = environment)
        {
            // Handles are inherited so the child receives the inheritable client socket.
            if (!PInvoke.CreateProcess(default, commandLinePtr, null, null, true,
                    PROCESS_CREATION_FLAGS.CREATE_UNICODE_ENVIRONMENT, environmentPtr, default, &startupInfo,
                    &processInformation))
                throw new Win32Exception(Marshal.GetLastWin32Error());
        }

        PInvoke.CloseHandle(processInformation.hThread);
        var waitHandle = new Process2WaitHandle(
            new Microsoft.Win32.SafeHandles.SafeWaitHandle(processInformation.hProcess, true));
        return (waitHandle, (int)processInformation.dwProcessId);
    }

    [SupportedOSPlatform("windows8.1")]
    public static void EndProcess(Process2WaitHandle processHandle)
    {
        if (processHandle == null)
            throw new ArgumentNullException(nameof(processHandle));
        // Makes End a no-op once the handle was disposed by an earlier End.
        if (processHandle.SafeWaitHandle.IsClosed || processHandle.SafeWaitHandle.IsInvalid)
            return;

        // Exit code 1 is reported to the child's observers as the termination status.
        var result = PInvoke.TerminateProcess(processHandle.SafeWaitHandle, 1);
        // A child that has already exited cannot be terminated; End is then a no-op.
        if (!result && !processHandle.WaitOne(0))
            throw new ApplicationException("TerminateProcess failed");

        processHandle.Dispose();
    }

    [SupportedOSPlatform("windows8.1")]
    private static unsafe Span<byte> GetEnvironmentVariablesSpan(ProcessStartInfo2 managedStartInfo)
    {
        void* envBlockPtr = null;
        try
        {
            // The block is built from the current process token so the child gets the user's
            // default environment, not this process's live environment.
            Microsoft.Win32.SafeHandles.SafeAccessTokenHandle tokenHandle = PInvokeWorkarounds.GetCurrentProcessToken();

            if (!PInvoke.CreateEnvironmentBlock(out envBlockPtr, tokenHandle, false))
                throw new Win32Exception(Marshal.GetLastWin32Error());

            // Parse the default environment
            var env = ParseEnvironmentBlock((nint)envBlockPtr);

            // Apply overrides
            // USERNAME and USERDOMAIN are forced from the current user before caller overrides, so
            // StartInfo can still replace them.
            env["USERNAME"] = Environment.UserName;
            env["USERDOMAIN"] = Environment.UserDomainName;

            foreach (var kvp in managedStartInfo.EnvironmentVariables)
            {
                env[kvp.Key] = kvp.Value;
            }

            // Rebuild the block, sorted by name without regard to case as Windows requires
            var sb = new StringBuilder();
            foreach (var kvp in env.OrderBy(kvp => kvp.Key, StringComparer.OrdinalIgnoreCase))
            {
                sb.Append(kvp.Key).Append('=').Append(kvp.Value).Append('\0');
            }

            sb.Append('\0'); // Double-null terminator
            // UTF-16 bytes are returned because the block is terminated with two UTF-16 nulls,
            // e.g. "A=1\0\0".
            return Encoding.Unicode.GetBytes(sb.ToString());
        }
        finally
        {
            // The native block is freed even when parsing throws; the returned bytes are a managed
            // copy and outlive it.
            if (envBlockPtr != null)
                PInvoke.DestroyEnvironmentBlock(envBlockPtr);
        }
    }

    internal static Dictionary<string, string> ParseEnvironmentBlock(nint envBlockPtr)
    {
        // Case-insensitive keys match Windows environment semantics, so "Path" and "PATH" collapse
        // into one entry.
        var dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        IntPtr current = envBlockPtr;
        while (true)
        {
            string? line = Marshal.PtrToStringUni(current);
            if (string.IsNullOrEmpty(line))
                break;

            int idx = line.IndexOf('=');
            // Entries with '=' at index 0, such as per-drive variables like "=C:=C:\\", and
            // entries without '=' are dropped.
            if (idx > 0)
            {
                string key = line.Substring(0, idx);
                string val = line.Substring(idx + 1);
                dict[key] = val;
            }

            // Advance by the string length plus its null, times 2 bytes per UTF-16 char: "A=1"
            // moves 8 bytes.
            current += (line.Length + 1) * 2;
        }

        return dict;
    }
}
