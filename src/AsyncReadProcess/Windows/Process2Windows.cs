/*
 * Starts a child process whose redirected stdout and/or stderr write into one end of a connected
 * Unix domain socket pair, and exposes what the other end receives as a channel of byte chunks.
 * Start checks the start info, builds the sockets through SocketFactory, passes the client socket
 * to ProcessFactory.CreateProcess, and registers a one-shot thread-pool wait on the process
 * handle. It then starts a WsaReceive on the server socket and publishes that reader's channel.
 * When the process exits, the callback closes the client and listener sockets and completes
 * ProcessExitedTcs. Start must run before ProcessId, End or CombinedOutputChannel are used.
 */
using System.Runtime.Versioning;
using System.Threading.Channels;

namespace AsyncReadProcess.Windows;

public class Process2Windows : IProcess
{
    public required ProcessStartInfo2 StartInfo { get; init; }

    private WsaReceive _wsaReceive = null!;

    private global::Windows.Win32.closesocketSafeHandle _listenerSocketHandle = null!;
    private global::Windows.Win32.closesocketSafeHandle _serverSocketHandle = null!;
    private global::Windows.Win32.closesocketSafeHandle _clientSocketHandle = null!;

    private ProcessFactory.Process2WaitHandle _processWaitHandle = null!;

    public Channel<byte[]> CombinedOutputChannel { get; private set; } = null!;

    private int? _processId;
    /// <summary>
    /// Throws until Start has stored the id that CreateProcess returns.
    /// </summary>
    public int ProcessId => _processId ?? throw new InvalidOperationException("Process has not been started yet.");


    [SupportedOSPlatform("windows8.1")]
    public static Process2Windows CreateAndStart(ProcessStartInfo2 startInfo)
    {
        var process = new Process2Windows
        {
            StartInfo = startInfo
        };
        process.Start();
        return process;
    }

    [SupportedOSPlatform("windows8.1")]
    public void Start()
    {
        // A null, empty or whitespace FileName fails here, before any socket is created.
        ArgumentException.ThrowIfNullOrWhiteSpace(StartInfo.FileName);

        // At least one stream must be redirected, because the client socket reaches the child only
        // as its stdout or stderr.
        if (!StartInfo.RedirectStandardOutput && !StartInfo.RedirectStandardError)
        {
            throw new InvalidOperationException("Use Process if you do not need to redirect output or error");
        }

        // Setup sockets for IPC
        var (serverSocketHandle, clientSocketHandle, listenerSocketHandle) = SocketFactory.GetServerAndClientSocket();

        // The socket handles are kept in fields so the exit callback can close them; closing the
        // client socket lets the server see end of stream once the child's copy is gone too, which
        // completes the channel after all buffered output is received.
        _listenerSocketHandle = listenerSocketHandle ?? throw new ArgumentNullException(nameof(listenerSocketHandle));
        _serverSocketHandle = serverSocketHandle ?? throw new ArgumentNullException(nameof(serverSocketHandle));
        _clientSocketHandle = clientSocketHandle ?? throw new ArgumentNullException(nameof(clientSocketHandle));


        // Create child process
        (_processWaitHandle, _processId) = ProcessFactory.CreateProcess(clientSocketHandle, StartInfo);

        // Monitor the wait handle for process exit
        ThreadPool.RegisterWaitForSingleObject(
            waitObject: _processWaitHandle,
            callBack: ProcessExitedCallback,
            state: ProcessExitedTcs,
            millisecondsTimeOutInterval: -1,
            executeOnlyOnce: true
        );

        // Read output async
        _wsaReceive = new WsaReceive(serverSocketHandle);
        _wsaReceive.Start();
        CombinedOutputChannel = _wsaReceive.OutputChannel;
    }

    [SupportedOSPlatform("windows8.1")]
    public void End()
    {
        // Before Start the wait handle is still null, and EndProcess rejects it with
        // ArgumentNullException.
        ProcessFactory.EndProcess(_processWaitHandle);
    }

    /// <summary>
    /// Runs once on a thread-pool thread when the process handle is signaled. timedOut is never
    /// true because the wait was registered with an infinite (-1) timeout.
    /// </summary>
    private void ProcessExitedCallback(object? state, bool timedOut)
    {
        var tcs = (TaskCompletionSource)state!;
        try
        {
            // The server socket is not closed here. WsaReceive closes it when its reads reach end
            // of stream.
            _clientSocketHandle.Dispose();
            _listenerSocketHandle.Dispose();

            tcs.TrySetResult();
        }
        catch (Exception ex)
        {
            Console.WriteLine("Exception in ProcessExitedCallback: " + ex);
            tcs.TrySetException(ex);
        }
    }

    /// <summary>
    /// Passed as the wait's state. Continuations run asynchronously, so awaiters never run inline
    /// on the wait callback thread.
    /// </summary>
    public TaskCompletionSource ProcessExitedTcs { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
}
