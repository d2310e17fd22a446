using System.Threading.Channels;

namespace AsyncReadProcess;

/// <summary>
/// A started child process whose redirected output arrives through one channel.
/// </summary>
public interface IProcess
{
    Channel<byte[]> CombinedOutputChannel { get; }

    int ProcessId { get; }

    /// <summary>
    /// Completes once the child has exited and its sockets are closed.
    /// </summary>
    TaskCompletionSource ProcessExitedTcs { get; }

    void Start();

    void End();
}
