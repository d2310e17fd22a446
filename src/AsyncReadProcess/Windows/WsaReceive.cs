/*
 * Reads the server socket through a chain of overlapped WSARecv calls that complete on the thread
 * pool, and writes each chunk into an unbounded channel. The constructor binds the socket to the
 * thread pool, rents one buffer and preallocates a single overlapped tied to IoCallback. Receive
 * pins the buffer and posts one read. IoCallback unpins it, copies the received bytes into a new
 * array, writes it to the channel and posts the next read, so one read is outstanding at a time
 * and the buffer is reused. End of stream, an error code or an immediate WSARecv failure goes to
 * Cleanup, which tears everything down and completes the channel.
 */
using System.Buffers;
using System.Runtime.InteropServices;
using System.Threading.Channels;
using Windows.Win32;
using Windows.Win32.Networking.WinSock;

namespace AsyncReadProcess.Windows;

/// <summary>
/// Carried through the overlapped to IoCallback. PinnedHandle is replaced on every Receive.
/// </summary>
class CallbackState
{
    public required byte[] Buffer;
    public required GCHandle? PinnedHandle;
    public required ThreadPoolBoundHandle ThreadPoolBoundHandle;
}

public unsafe class WsaReceive
{
    private readonly ThreadPoolBoundHandle _threadPoolBoundHandle;
    private readonly global::Windows.Win32.closesocketSafeHandle _serverSocketHandle;

    private readonly PreAllocatedOverlapped _preAllocatedOverlapped;
    private readonly CallbackState _callbackState;
    /// <summary>
    /// 131072 bytes is 128 KiB, the minimum size requested from the pool.
    /// </summary>
    private const int _bufferSize = 131072;

    public Channel<byte[]> OutputChannel { get; }

    internal WsaReceive(global::Windows.Win32.closesocketSafeHandle serverSocketHandle)
    {
        // Unbounded, so TryWrite in IoCallback succeeds for as long as the writer has not been
        // completed.
        OutputChannel = Channel.CreateUnbounded<byte[]>();

        _serverSocketHandle = serverSocketHandle ?? throw new ArgumentNullException(nameof(serverSocketHandle));
        // Binding sends completions of overlapped I/O on this socket to IoCallback on thread-pool
        // threads.
        _threadPoolBoundHandle = ThreadPoolBoundHandle.BindHandle(serverSocketHandle);
        // Rent may return a longer array, and each read uses the array's full Length.
        byte[] buffer = ArrayPool<byte>.Shared.Rent(_bufferSize);


        _callbackState = new CallbackState
        {
            Buffer = buffer,
            ThreadPoolBoundHandle = _threadPoolBoundHandle,
            PinnedHandle = null
        };

        // Created once and reused by every read. The chain in IoCallback keeps it from being used
        // by two reads at once.
        _preAllocatedOverlapped =
            new PreAllocatedOverlapped(IoCallback, _callbackState, buffer);
    }

    internal void Start()
    {
        // The first read is posted from a thread-pool task so Start returns at once. Every later
        // read is posted from IoCallback.
        Task.Run(Receive);
    }

    private void Receive()
    {
        _callbackState.Buffer.AsSpan().Clear();

        // Each Receive makes exactly one pin. It is freed either in IoCallback or in the failure
        // branch below.
        _callbackState.PinnedHandle = GCHandle.Alloc(_callbackState.Buffer, GCHandleType.Pinned);

        WSABUF wsabuf = new WSABUF
        {
            len = (uint)_callbackState.Buffer.Length,
            buf = new global::Windows.Win32.Foundation.PSTR(_callbackState.PinnedHandle.Value.AddrOfPinnedObject())
        };

        // Taken from the preallocated overlapped for this read only. It is freed in IoCallback or
        // below.
        NativeOverlapped* nativeOverlapped = _threadPoolBoundHandle.AllocateNativeOverlapped(_preAllocatedOverlapped);
        uint flags = 0;

        // A return of 0 also queues a completion to IoCallback on a thread-pool-bound socket, so
        // only -1 needs handling here.
        if (PInvoke.WSARecv(_threadPoolBoundHandle.Handle, new ReadOnlySpan<WSABUF>(&wsabuf, 1),
                default, ref flags,
                nativeOverlapped, null) == -1)
        {
            WSA_ERROR err = (WSA_ERROR)Marshal.GetLastPInvokeError();
            // WSA_IO_PENDING means the read is queued and IoCallback will complete it.
            if (err != WSA_ERROR.WSA_IO_PENDING)
            {
                // No completion will come, so the overlapped and the pin are released here and the
                // failure reaches the channel's readers.
                _threadPoolBoundHandle.FreeNativeOverlapped(nativeOverlapped);
                _callbackState.PinnedHandle.Value.Free();
                Cleanup(_callbackState, new ApplicationException($"WSARecv failed: {err}"));
            }
        }
    }

    void IoCallback(uint errorCode, uint numBytes, NativeOverlapped* pOVERLAP)
    {
        // This is the CallbackState given to the PreAllocatedOverlapped in the constructor.
        CallbackState callbackState = (CallbackState)ThreadPoolBoundHandle.GetNativeOverlappedState(pOVERLAP);
        _threadPoolBoundHandle.FreeNativeOverlapped(pOVERLAP);

        // The overlapped and the pin are released before the result is examined, so every exit
        // below has already dropped them.
        callbackState.PinnedHandle!.Value.Free();

        if (callbackState.ThreadPoolBoundHandle.Handle.IsInvalid)
        {
            throw new InvalidOperationException("ThreadPoolBoundHandle is invalid");
        }


        // sigh, the ERROR_OPERATION_ABORTED 995U error code comes from the overlapped
        // it's not an error, it's just windows telling us we couldn't complete before the socket was closed
        const uint ERROR_OPERATION_ABORTED = 995U;
        if (errorCode == ERROR_OPERATION_ABORTED && numBytes == 0
            && callbackState.ThreadPoolBoundHandle.Handle.IsClosed)
        {
            // An abort with zero bytes on a closed handle ends the output like end of stream does.
            Cleanup(callbackState);
            return;
        }

        // Any other error code completes the channel without an exception, so readers see it as a
        // normal end.
        if (errorCode != 0U)
        {
            Cleanup(callbackState);
            return;
        }

        // no bytes in buffer
        if (numBytes == 0U)
        {
            // Zero bytes with no error is end of stream. It comes once every copy of the client
            // socket is closed, including the one Process2Windows closes when the child exits.
            Cleanup(callbackState);
            return;
        }

        // A copy is needed because the next read overwrites the shared buffer. For example,
        // numBytes 5 yields a 5-byte array.
        byte[] bytesCopy = new byte[(int)numBytes];
        Buffer.BlockCopy(callbackState.Buffer, 0, bytesCopy, 0, (int)numBytes);
        if (!OutputChannel.Writer.TryWrite(bytesCopy))
        {
            throw new InvalidOperationException("Failed to write to output channel");
        }

        // The next read is posted from inside the callback, so reads form one chain that never
        // overlaps.
        Receive();
    }

    /// <summary>
    /// Ends the chain. It disposes the binding, socket and overlapped, completes the channel with
    /// the given error or none, and returns the buffer to the pool.
    /// </summary>
    void Cleanup(CallbackState callbackState, Exception? error = null)
    {
        _threadPoolBoundHandle.Dispose();
        _serverSocketHandle.Dispose();
        _preAllocatedOverlapped.Dispose();
        OutputChannel.Writer.Complete(error);
        ArrayPool<byte>.Shared.Return(callbackState.Buffer);
    }
}
