/*
 * Builds a connected pair of AF_UNIX stream sockets inside this process, using a temporary socket
 * file as the meeting point. GetServerAndClientSocket starts Winsock and creates an overlapped
 * listener bound to a fresh path. It then connects an overlapped client, deletes the file and
 * accepts the server end. Finally it marks only the client handle inheritable so a child process
 * can receive it. The listener is returned too, so its owner can close it.
 * GetServerAndClientSocketDotnetManaged builds the same pair with System.Net.Sockets.
 * GetSocketPath gives both methods a unique path.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Networking.WinSock;

namespace AsyncReadProcess.Windows;

public static class SocketFactory
{
    internal static unsafe (
        global::Windows.Win32.closesocketSafeHandle serverSocketHandle,
        global::Windows.Win32.closesocketSafeHandle clientSocketHandle,
        global::Windows.Win32.closesocketSafeHandle listenerSocketHandle
        ) GetServerAndClientSocket()
    {
        // Prepare the unix domain socket path
        string socketPath = GetSocketPath();

        // WSAStartup
        // 0x0202 requests Winsock 2.2; every call here increments the Winsock reference count.
        if (PInvoke.WSAStartup(0x0202, out _) != 0)
        {
            throw new ApplicationException("WSAStartup failed");
        }

        // Create socket
        var listenerSocketHandle = PInvoke.WSASocket((int)ADDRESS_FAMILY.AF_UNIX, (int)WINSOCK_SOCKET_TYPE.SOCK_STREAM,
            PInvoke.IPPROTO_IP, null, 0, WINSOCK_SOCKET_FLAGS.WSA_FLAG_OVERLAPPED);

        // Both sockets are created overlapped. The socket that accept returns takes the listener's
        // attributes, and WsaReceive's overlapped reads on that server end rely on this.
        if (listenerSocketHandle.IsInvalid)
        {
            throw new ApplicationException("WSASocket for listen failed");
        }



        // Setup the sockaddr_un
        __CHAR_108 sunPath = default;
        Span<byte> sunPathSpan = MemoryMarshal.Cast<CHAR, byte>(sunPath.AsSpan());
        // One byte is reserved for the terminating null, so the UTF-8 path may use at most 107 of
        // the 108 sun_path bytes.
        if (Encoding.UTF8.GetByteCount(socketPath) + 1 > sunPathSpan.Length)
        {
            throw new ArgumentException("Socket path too long for sun_path");
        }

        // After the length check, bytesWritten is at most 107, so the terminator index below stays
        // inside the 108-byte span.
        int bytesWritten = Encoding.UTF8.GetBytes(socketPath.AsSpan(), sunPathSpan);
        sunPathSpan[bytesWritten] = 0; // Null terminate the string

        var sun = new SOCKADDR_UN
        {
            sun_family = ADDRESS_FAMILY.AF_UNIX,
            sun_path = sunPath
        };

        SOCKADDR_UN* pSun = &sun;
        // The full SOCKADDR_UN size is passed, not the path length. The same stack struct is
        // reused for connect.
        int result = PInvoke.bind((SOCKET)listenerSocketHandle.DangerousGetHandle(), (SOCKADDR*)pSun,
            Marshal.SizeOf<SOCKADDR_UN>());
        if (result != 0)
        {
            var wsaGetLastError = PInvoke.WSAGetLastError();
            throw new ApplicationException($"Socket bind failed: '{wsaGetLastError}'");
        }

        // A backlog of 1 is enough, since only the single client below ever connects.
        if (PInvoke.listen(listenerSocketHandle, 1) != 0)
        {
            throw new ApplicationException("Socket listen failed");
        }

        // Create client socket
        var clientSocketHandle = PInvoke.WSASocket((int)ADDRESS_FAMILY.AF_UNIX, (int)WINSOCK_SOCKET_TYPE.SOCK_STREAM,
            PInvoke.IPPROTO_IP, null, 0, WINSOCK_SOCKET_FLAGS.WSA_FLAG_OVERLAPPED);

        if (clientSocketHandle.IsInvalid)
        {
            throw new ApplicationException("WSASocket for client failed");
        }

        // connect returns once the connection is queued in the listener's backlog. That is why the
        // path can be deleted and accept called afterwards on this same thread.
        if (PInvoke.connect((SOCKET)clientSocketHandle.DangerousGetHandle(), (SOCKADDR*)pSun,
                Marshal.SizeOf<SOCKADDR_UN>()) != 0)
        {
            throw new ApplicationException("Socket connect failed");
        }

        // Remove the socket file once connected
        File.Delete(socketPath);

        // Accept server socket
        var serverSocketHandle = PInvoke.accept(listenerSocketHandle, null, null);
        if (serverSocketHandle.IsInvalid)
        {
            throw new ApplicationException("Socket accept failed");
        }

        // Only the client becomes inheritable. CreateProcess, called with handle inheritance on,
        // passes it to the child while the server and listener stay in this process. The return
        // value is ignored.
        PInvoke.SetHandleInformation(clientSocketHandle, (uint)HANDLE_FLAGS.HANDLE_FLAG_INHERIT,
            HANDLE_FLAGS.HANDLE_FLAG_INHERIT);


        // The caller owns all three handles.
        return (serverSocketHandle, clientSocketHandle, listenerSocketHandle);
    }

    /// <summary>
    /// Builds the same pair through System.Net.Sockets and returns just the two raw HANDLE values.
    /// The listener is not returned and the socket file is not deleted.
    /// </summary>
    internal static (HANDLE server, HANDLE client) GetServerAndClientSocketDotnetManaged()
    {
        string socketPath = GetSocketPath();

        var socketListener = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.IP);
        socketListener.Bind(new UnixDomainSocketEndPoint(socketPath));
        socketListener.Listen(1);

        var socketClient = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.IP);

        socketClient.Connect(new UnixDomainSocketEndPoint(socketPath));

        var serverSocket = socketListener.Accept();

        var serverHandle = new HANDLE(serverSocket.Handle);
        var clientHandle = new HANDLE(socketClient.Handle);
        PInvoke.SetHandleInformation(clientHandle, (uint)HANDLE_FLAGS.HANDLE_FLAG_INHERIT, HANDLE_FLAGS.HANDLE_FLAG_INHERIT);

        return (serverHandle, clientHandle);
    }

    /// <summary>
    /// Each call yields a new GUID-named .sock path in a Process2Sockets folder under the temp
    /// directory, creating the folder if needed. Any file already at the path is removed, because
    /// binding an AF_UNIX socket to an existing file fails.
    /// </summary>
    private static string GetSocketPath()
    {
        var dir = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "Process2Sockets"));
        if (!dir.Exists)
            dir.Create();

        var socketPath = new FileInfo(Path.Combine(dir.FullName, $"{Guid.NewGuid()}.sock"));
        if (socketPath.Exists)
            socketPath.Delete();

        return socketPath.FullName;
    }
}
