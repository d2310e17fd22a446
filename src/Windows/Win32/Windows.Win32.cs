namespace Windows.Win32
{
    namespace Foundation
    {
        /// <summary>Represents a Win32 handle that can be closed with <c>CloseHandle</c>.</summary>
        [global::System.Diagnostics.DebuggerDisplay("{Value}")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
        internal readonly struct HANDLE
            : global::System.IEquatable<global::Windows.Win32.Foundation.HANDLE>
        {
            /// <summary>Initializes a new instance of the <see cref="HANDLE" /> struct.</summary>
            /// <param name="value">The pre-existing handle to use.</param>
            internal unsafe HANDLE(void* value)
            {
                // Stores the raw pointer only. The struct never closes the handle, and copies
                // share the same value.
                this.Value = value;
            }

            /// <summary>Initializes a new instance of the <see cref="HANDLE" /> struct.</summary>
            /// <inheritdoc cref="HANDLE(void*)"/>
            internal unsafe HANDLE(nint value)
                : this((void*)value)
            {
            }

            /// <summary>Gets the value of this instance.</summary>
            internal readonly unsafe void* Value;

            /// <summary>Gets the null handle.</summary>
            internal static global::Windows.Win32.Foundation.HANDLE Null => default;

            /// <summary>Gets a value indicating whether this instance is equal to the <see cref="Null" /> handle.</summary>
            internal unsafe bool IsNull => (nuint)(nint)this.Value == (nuint)(0x0);

            /// <summary>Converts the value of this instance to a pointer.</summary>
            /// <param name="value">The value of the handle to convert.</param>
            public static unsafe implicit operator void*(global::Windows.Win32.Foundation.HANDLE value) => value.Value;

            /// <summary>Converts a pointer to its handle value.</summary>
            /// <param name="value">The value to treat as a handle.</param>
            public static unsafe explicit operator global::Windows.Win32.Foundation.HANDLE(void* value) => new global::Windows.Win32.Foundation.HANDLE(value);

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, <see langword="false"/>.</returns>
            public static unsafe bool operator ==(global::Windows.Win32.Foundation.HANDLE left, global::Windows.Win32.Foundation.HANDLE right) => (nint)left.Value == (nint)right.Value;

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator !=(global::Windows.Win32.Foundation.HANDLE left, global::Windows.Win32.Foundation.HANDLE right) => !(left == right);

            /// <inheritdoc/>
            public unsafe bool Equals(global::Windows.Win32.Foundation.HANDLE other) => (nint)this.Value == (nint)other.Value;

            /// <inheritdoc/>
            public override bool Equals(object? obj) => obj is global::Windows.Win32.Foundation.HANDLE other && this.Equals(other);

            /// <inheritdoc/>
            public override unsafe int GetHashCode() => unchecked((int)(nint)this.Value);

            /// <inheritdoc/>
            public override unsafe string ToString() => $"0x{(nuint)this.Value:x}";

            /// <summary>Converts the value of this instance to its equivalent representation as an <see cref="nint" />.</summary>
            /// <param name="value">The value of the handle to convert.</param>
            public static unsafe implicit operator nint(global::Windows.Win32.Foundation.HANDLE value) => new global::System.IntPtr(value.Value);

            /// <summary>Converts an <see cref="nint" />-convertible value to its equivalent handle-typed value.</summary>
            /// <param name="value">The value to treat as a handle.</param>
            public static unsafe explicit operator global::Windows.Win32.Foundation.HANDLE(nint value) => new global::Windows.Win32.Foundation.HANDLE(value.ToPointer());

            /// <summary>Converts an <see cref="nuint" />-convertible value to its equivalent handle-typed value.</summary>
            /// <param name="value">The value to treat as a handle.</param>
            public static unsafe explicit operator global::Windows.Win32.Foundation.HANDLE(nuint value) => new global::Windows.Win32.Foundation.HANDLE(value.ToPointer());
        }
    }

    namespace Networking.WinSock
    {
        /// <summary>
        /// <para>An opaque handle of type SOCKET is required by each of the Windows Sockets functions. By using a different type for sockets and <b>int</b>, a compiler can catch the attempt to assign a signed integer value to a socket, or to use a socket variable in a calculation as if it were an integer. Type checking and coercion are weakened as one moves from language to language.</para>
        /// <para>To maintain that "any socket handle is the same" relationship during process startup inheritance, the subsequent duplication of a <b>SOCKET</b> handle between processes is not allowed (the <a href="https://docs.microsoft.com/windows/desktop/api/winsock2/nf-winsock2-duplicatehandle">DuplicateHandle</a> API call isn't defined for a socket handle variable).</para>
        /// <para>Once an application has created a socket descriptor of type <b>SOCKET</b>, it can transfer that descriptor to a process using special function calls. Use <a href="https://docs.microsoft.com/windows/desktop/api/winsock2/nf-winsock2-wsaprotocolinfoa">WSAProtocolInfo</a> and <a href="https://docs.microsoft.com/windows/desktop/api/winsock2/nf-winsock2-wsaduplicatesocketa">WSADuplicateSocket</a> to perform this operation. The target process must first obtain the information exported by the source process. The source process can then obtain a duplicate version of the original socket handle by calling <b>WSADuplicateSocket</b>. This call returns an opaque structure that the calling process can use to obtain a duplicate socket handle in the context of the target process.</para>
        /// <para>The target process creates the duplicate socket descriptor using a call to the <a href="https://docs.microsoft.com/windows/desktop/api/winsock2/nf-winsock2-wsasocketa">WSASocket</a> function. This function takes as input all of the information initially exported in the context of the source process.</para>
        /// <para>If there are multiple <a href="https://docs.microsoft.com/windows/desktop/api/winsock2/nf-winsock2-socket">socket</a> types, you should be careful to ensure the value returned from <a href="https://docs.microsoft.com/windows/desktop/api/winsock2/nf-winsock2-socket">socket</a> or <a href="https://docs.microsoft.com/windows/desktop/api/winsock2/nf-winsock2-wsasocketa">WSASocket</a> is not INVALID_SOCKET before assigning it to <b>SOCKET</b>. Do not blindly assume that a socket library is using 0 and 1 as handle values, use the macros noting the definitions in the headers for SOCKET, INVALID_SOCKET, and SOCKET_ERROR.</para>
        /// </summary>
        /// <remarks>
        /// <see href="https://docs.microsoft.com/windows/win32/WinSock/sockets">Read more on docs.microsoft.com</see>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerDisplay("{Value}")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
        internal readonly struct SOCKET
            : global::System.IEquatable<global::Windows.Win32.Networking.WinSock.SOCKET>
        {
            /// <summary>Initializes a new instance of the <see cref="SOCKET" /> struct.</summary>
            /// <param name="value">The pre-existing handle to use.</param>
            internal SOCKET(nuint value)
            {
                // Raw socket value; no ownership and no closing happens here.
                this.Value = value;
            }

            /// <summary>Gets the value of this instance.</summary>
            internal readonly nuint Value;

            /// <summary>Gets the default, or empty, value of the <see cref="SOCKET" />.</summary>
            internal static global::Windows.Win32.Networking.WinSock.SOCKET Null => default;

            /// <summary>Gets a value indicating whether this instance is equal to the default, or empty, value of the <see cref="SOCKET" />.</summary>
            internal bool IsNull => (nint)this.Value == (nint)0;

            /// <summary>Converts the value of this instance to an <see cref="nuint" />.</summary>
            /// <param name="value">The value to convert.</param>
            public static implicit operator nuint(global::Windows.Win32.Networking.WinSock.SOCKET value) => value.Value;

            /// <summary>Converts the value of an <see cref="nuint" /> to the equivalent handle of this type.</summary>
            /// <param name="value">The value to convert.</param>
            public static explicit operator global::Windows.Win32.Networking.WinSock.SOCKET(nuint value) => new global::Windows.Win32.Networking.WinSock.SOCKET(value);

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator ==(global::Windows.Win32.Networking.WinSock.SOCKET left, global::Windows.Win32.Networking.WinSock.SOCKET right) => left.Value == right.Value;

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator !=(global::Windows.Win32.Networking.WinSock.SOCKET left, global::Windows.Win32.Networking.WinSock.SOCKET right) => !(left == right);

            /// <inheritdoc/>
            public bool Equals(global::Windows.Win32.Networking.WinSock.SOCKET other) => this.Value == other.Value;

            /// <inheritdoc/>
            public override bool Equals(object? obj) => obj is global::Windows.Win32.Networking.WinSock.SOCKET other && this.Equals(other);

            /// <inheritdoc/>
            public override int GetHashCode() => this.Value.GetHashCode();

            /// <inheritdoc/>
            public override string ToString() => $"0x{this.Value:x}";

            /// <summary>Converts an <see cref="nint" />-convertible value to its equivalent handle-typed value.</summary>
            /// <param name="value">The value to convert.</param>
            public static explicit operator global::Windows.Win32.Networking.WinSock.SOCKET(nint value) => new global::Windows.Win32.Networking.WinSock.SOCKET(unchecked((nuint)value.ToInt64()));

            /// <summary>The INVALID_SOCKET value of a <see cref="SOCKET" />.</summary>
            internal static readonly global::Windows.Win32.Networking.WinSock.SOCKET INVALID_SOCKET = (SOCKET)(nint)(-1);
        }
    }

    namespace Foundation
    {
        /// <summary>Represents a Windows <see langword="BOOL" />.</summary>
        [global::System.Diagnostics.DebuggerDisplay("{Value}")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
        internal readonly struct BOOL
            : global::System.IEquatable<global::Windows.Win32.Foundation.BOOL>
        {
            /// <summary>Initializes a new instance of the <see cref="BOOL" /> struct.</summary>
            /// <param name="value">The pre-existing value to use.</param>
            internal BOOL(int value)
            {
                // Any int is accepted. Non-zero converts to true, but equality compares the raw
                // int.
                this.Value = value;
            }

            /// <summary>Gets the value for this instance.</summary>
            internal readonly int Value;

            /// <summary>Converts the value of this instance to its equivalent representation as an <see cref="int" />.</summary>
            /// <param name="value">The value to convert.</param>
            public static implicit operator int(global::Windows.Win32.Foundation.BOOL value) => value.Value;

            /// <summary>Converts an <see cref="int" />-convertible value to its equivalent handle-typed value.</summary>
            /// <param name="value">The value to convert.</param>
            public static explicit operator global::Windows.Win32.Foundation.BOOL(int value) => new global::Windows.Win32.Foundation.BOOL(value);

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator ==(global::Windows.Win32.Foundation.BOOL left, global::Windows.Win32.Foundation.BOOL right) => left.Value == right.Value;

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator !=(global::Windows.Win32.Foundation.BOOL left, global::Windows.Win32.Foundation.BOOL right) => !(left == right);

            /// <inheritdoc/>
            public bool Equals(global::Windows.Win32.Foundation.BOOL other) => this.Value == other.Value;

            /// <inheritdoc/>
            public override bool Equals(object? obj) => obj is global::Windows.Win32.Foundation.BOOL other && this.Equals(other);

            /// <inheritdoc/>
            public override int GetHashCode() => this.Value.GetHashCode();

            /// <inheritdoc/>
            public override string ToString() => $"0x{this.Value:x}";

            /// <summary>
            /// true is stored as exactly 1. A BOOL holding 2 converts to true yet is not equal to
            /// BOOL(true), because == compares raw values.
            /// </summary>
            internal BOOL(bool value)
                : this(value ? 1 : 0)
            {
            }

            /// <summary>Converts the value of this instance to its equivalent boolean value.</summary>
            /// <param name="value">The value to convert.</param>
            public static implicit operator bool(BOOL value) => value.Value != 0;

            /// <summary>Converts the value of the specified boolean to its equivalent handle.</summary>
            /// <param name="value">The value to convert.</param>
            public static implicit operator BOOL(bool value) => new BOOL(value);
        }

        /// <summary>Represents an 8-bit Windows character string that points to constant characters.</summary>
        [global::System.Diagnostics.DebuggerDisplay("{DebuggerDisplay}")]
        internal readonly struct PCSTR
            : global::System.IEquatable<global::Windows.Win32.Foundation.PCSTR>
        {
            /// <summary>
            /// May be null; Length, ToString and AsSpan all check for that before dereferencing.
            /// </summary>
            internal readonly unsafe byte* Value;

            /// <summary>
            /// No copy is made; the instance only borrows the pointer and never frees it.
            /// </summary>
            internal unsafe PCSTR(byte* value)
            {
                this.Value = value;
            }

            /// <summary>Converts the value of this instance to a pointer.</summary>
            /// <param name="value">The value to convert.</param>
            public static unsafe implicit operator byte*(global::Windows.Win32.Foundation.PCSTR value) => value.Value;

            /// <summary>Converts a pointer to its string value.</summary>
            /// <param name="value">The value to convert.</param>
            public static unsafe explicit operator global::Windows.Win32.Foundation.PCSTR(byte* value) => new global::Windows.Win32.Foundation.PCSTR(value);

            /// <inheritdoc/>
            public unsafe bool Equals(global::Windows.Win32.Foundation.PCSTR other) => (nint)this.Value == (nint)other.Value;

            /// <inheritdoc/>
            public override bool Equals(object? obj) => obj is global::Windows.Win32.Foundation.PCSTR other && this.Equals(other);

            /// <inheritdoc/>
            public override unsafe int GetHashCode() => unchecked((int)(nint)this.Value);

            /// <summary>Gets the number of characters up to the first null character (exclusive).</summary>
            internal unsafe int Length
            {
                get
                {
                    byte* current = this.Value;
                    // Only reads; the pointer itself is never moved.
                    if (current == null)
                    {
                        // A null pointer counts as an empty string here, so callers cannot tell
                        // null from "" by Length alone.
                        return 0;
                    }

                    // The scan stops at the first zero byte, so the pointer must lead to a
                    // NUL-terminated buffer. Otherwise it reads past the end of the allocation.
                    while (*current != 0)
                    {
                        current++;
                    }

                    // The pointer difference is a byte count, and the terminator is not included.
                    // For "abc\0" it is 3. The checked cast throws OverflowException rather than
                    // wrapping if the run exceeds int.MaxValue bytes.
                    return checked((int)(current - this.Value));
                }
            }

            /// <summary>
            /// Bytes are decoded with Encoding.Default, not a fixed ANSI code page, so non-ASCII
            /// bytes depend on that encoding. A null pointer yields a null string, not "".
            /// </summary>
            public unsafe override string ToString()
                => this.Value != null ?
                    new string((sbyte*)this.Value, 0, this.Length, global::System.Text.Encoding.Default) :
                    (string?)null;

            /// <summary>
            /// The span covers Length bytes and excludes the terminator. It aliases native memory,
            /// so the buffer must outlive every use of the span. A null pointer gives an empty
            /// span.
            /// </summary>
            internal unsafe global::System.ReadOnlySpan<byte> AsSpan()
                => this.Value != null ?
                    new global::System.ReadOnlySpan<byte>(this.Value, this.Length) :
                    default;

            /// <summary>
            /// Shares ToString, so the debugger shows null for a null pointer and decodes the bytes
            /// the same way.
            /// </summary>
            private string DebuggerDisplay => this.ToString();
        }

        /// <summary>Represents an 8-bit character or byte.</summary>
        [global::System.Diagnostics.DebuggerDisplay("{Value}")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
        internal readonly struct CHAR
            : global::System.IEquatable<global::Windows.Win32.Foundation.CHAR>
        {
            /// <summary>Initializes a new instance of the <see cref="CHAR" /> struct.</summary>
            /// <param name="value">The pre-existing value to use.</param>
            internal CHAR(sbyte value)
            {
                this.Value = value;
            }

            /// <summary>Gets the value for this instance.</summary>
            internal readonly sbyte Value;

            /// <summary>Converts the value of this instance to its equivalent representation as an <see cref="sbyte" />.</summary>
            /// <param name="value">The value to convert.</param>
            public static implicit operator sbyte(global::Windows.Win32.Foundation.CHAR value) => value.Value;

            /// <summary>Converts an <see cref="sbyte" />-convertible value to its equivalent handle-typed value.</summary>
            /// <param name="value">The value to convert.</param>
            public static explicit operator global::Windows.Win32.Foundation.CHAR(sbyte value) => new global::Windows.Win32.Foundation.CHAR(value);

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator ==(global::Windows.Win32.Foundation.CHAR left, global::Windows.Win32.Foundation.CHAR right) => left.Value == right.Value;

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator !=(global::Windows.Win32.Foundation.CHAR left, global::Windows.Win32.Foundation.CHAR right) => !(left == right);

            /// <inheritdoc/>
            public bool Equals(global::Windows.Win32.Foundation.CHAR other) => this.Value == other.Value;

            /// <inheritdoc/>
            public override bool Equals(object? obj) => obj is global::Windows.Win32.Foundation.CHAR other && this.Equals(other);

            /// <inheritdoc/>
            public override int GetHashCode() => this.Value.GetHashCode();

            /// <inheritdoc/>
            public override string ToString() => $"0x{this.Value:x}";
        }

        /// <summary>
        /// A fixed inline buffer of 257 one-byte CHARs, stored by value inside its owning struct.
        /// AsSpan treats the fields as one contiguous array, so the layout is what makes the spans
        /// correct.
        /// </summary>
        internal struct __CHAR_257
        {
            /// <summary>The number of elements in this sequence.</summary>
            private const int SpanLength = 257;

            /// <summary>
            /// These fields must stay in declaration order with nothing between them. CreateSpan
            /// starts at _0 and assumes the next 256 elements follow in memory. Reordering,
            /// removing or inserting a field would make the span cover the wrong bytes.
            /// </summary>
            internal CHAR _0;
            internal CHAR _1;
            internal CHAR _2;
            internal CHAR _3;
            internal CHAR _4;
            internal CHAR _5;
            internal CHAR _6;
            internal CHAR _7;
            internal CHAR _8;
            internal CHAR _9;
            internal CHAR _10;
            internal CHAR _11;
            internal CHAR _12;
            internal CHAR _13;
            internal CHAR _14;
            internal CHAR _15;
            internal CHAR _16;
            internal CHAR _17;
            internal CHAR _18;
            internal CHAR _19;
            internal CHAR _20;
            internal CHAR _21;
            internal CHAR _22;
            internal CHAR _23;
            internal CHAR _24;
            internal CHAR _25;
            internal CHAR _26;
            internal CHAR _27;
            internal CHAR _28;
            internal CHAR _29;
            internal CHAR _30;
            internal CHAR _31;
            internal CHAR _32;
            internal CHAR _33;
            internal CHAR _34;
            internal CHAR _35;
            internal CHAR _36;
            internal CHAR _37;
            internal CHAR _38;
            internal CHAR _39;
            internal CHAR _40;
            internal CHAR _41;
            internal CHAR _42;
            internal CHAR _43;
            internal CHAR _44;
            internal CHAR _45;
            internal CHAR _46;
            internal CHAR _47;
            internal CHAR _48;
            internal CHAR _49;
            internal CHAR _50;
            internal CHAR _51;
            internal CHAR _52;
            internal CHAR _53;
            internal CHAR _54;
            internal CHAR _55;
            internal CHAR _56;
            internal CHAR _57;
            internal CHAR _58;
            internal CHAR _59;
            internal CHAR _60;
            internal CHAR _61;
            internal CHAR _62;
            internal CHAR _63;
            internal CHAR _64;
            internal CHAR _65;
            internal CHAR _66;
            internal CHAR _67;
            internal CHAR _68;
            internal CHAR _69;
            internal CHAR _70;
            internal CHAR _71;
            internal CHAR _72;
            internal CHAR _73;
            internal CHAR _74;
            internal CHAR _75;
            internal CHAR _76;
            internal CHAR _77;
            internal CHAR _78;
            internal CHAR _79;
            internal CHAR _80;
            internal CHAR _81;
            internal CHAR _82;
            internal CHAR _83;
            internal CHAR _84;
            internal CHAR _85;
            internal CHAR _86;
            internal CHAR _87;
            internal CHAR _88;
            internal CHAR _89;
            internal CHAR _90;
            internal CHAR _91;
            internal CHAR _92;
            internal CHAR _93;
            internal CHAR _94;
            internal CHAR _95;
            internal CHAR _96;
            internal CHAR _97;
            internal CHAR _98;
            internal CHAR _99;
            internal CHAR _100;
            internal CHAR _101;
            internal CHAR _102;
            internal CHAR _103;
            internal CHAR _104;
            internal CHAR _105;
            internal CHAR _106;
            internal CHAR _107;
            internal CHAR _108;
            internal CHAR _109;
            internal CHAR _110;
            internal CHAR _111;
            internal CHAR _112;
            internal CHAR _113;
            internal CHAR _114;
            internal CHAR _115;
            internal CHAR _116;
            internal CHAR _117;
            internal CHAR _118;
            internal CHAR _119;
            internal CHAR _120;
            internal CHAR _121;
            internal CHAR _122;
            internal CHAR _123;
            internal CHAR _124;
            internal CHAR _125;
            internal CHAR _126;
            internal CHAR _127;
            internal CHAR _128;
            internal CHAR _129;
            internal CHAR _130;
            internal CHAR _131;
            internal CHAR _132;
            internal CHAR _133;
            internal CHAR _134;
            internal CHAR _135;
            internal CHAR _136;
            internal CHAR _137;
            internal CHAR _138;
            internal CHAR _139;
            internal CHAR _140;
            internal CHAR _141;
            internal CHAR _142;
            internal CHAR _143;
            internal CHAR _144;
            internal CHAR _145;
            internal CHAR _146;
            internal CHAR _147;
            internal CHAR _148;
            internal CHAR _149;
            internal CHAR _150;
            internal CHAR _151;
            internal CHAR _152;
            internal CHAR _153;
            internal CHAR _154;
            internal CHAR _155;
            internal CHAR _156;
            internal CHAR _157;
            internal CHAR _158;
            internal CHAR _159;
            internal CHAR _160;
            internal CHAR _161;
            internal CHAR _162;
            internal CHAR _163;
            internal CHAR _164;
            internal CHAR _165;
            internal CHAR _166;
            internal CHAR _167;
            internal CHAR _168;
            internal CHAR _169;
            internal CHAR _170;
            internal CHAR _171;
            internal CHAR _172;
            internal CHAR _173;
            internal CHAR _174;
            internal CHAR _175;
            internal CHAR _176;
            internal CHAR _177;
            internal CHAR _178;
            internal CHAR _179;
            internal CHAR _180;
            internal CHAR _181;
            internal CHAR _182;
            internal CHAR _183;
            internal CHAR _184;
            internal CHAR _185;
            internal CHAR _186;
            internal CHAR _187;
            internal CHAR _188;
            internal CHAR _189;
            internal CHAR _190;
            internal CHAR _191;
            internal CHAR _192;
            internal CHAR _193;
            internal CHAR _194;
            internal CHAR _195;
            internal CHAR _196;
            internal CHAR _197;
            internal CHAR _198;
            internal CHAR _199;
            internal CHAR _200;
            internal CHAR _201;
            internal CHAR _202;
            internal CHAR _203;
            internal CHAR _204;
            internal CHAR _205;
            internal CHAR _206;
            internal CHAR _207;
            internal CHAR _208;
            internal CHAR _209;
            internal CHAR _210;
            internal CHAR _211;
            internal CHAR _212;
            internal CHAR _213;
            internal CHAR _214;
            internal CHAR _215;
            internal CHAR _216;
            internal CHAR _217;
            internal CHAR _218;
            internal CHAR _219;
            internal CHAR _220;
            internal CHAR _221;
            internal CHAR _222;
            internal CHAR _223;
            internal CHAR _224;
            internal CHAR _225;
            internal CHAR _226;
            internal CHAR _227;
            internal CHAR _228;
            internal CHAR _229;
            internal CHAR _230;
            internal CHAR _231;
            internal CHAR _232;
            internal CHAR _233;
            internal CHAR _234;
            internal CHAR _235;
            internal CHAR _236;
            internal CHAR _237;
            internal CHAR _238;
            internal CHAR _239;
            internal CHAR _240;
            internal CHAR _241;
            internal CHAR _242;
            internal CHAR _243;
            internal CHAR _244;
            internal CHAR _245;
            internal CHAR _246;
            internal CHAR _247;
            internal CHAR _248;
            internal CHAR _249;
            internal CHAR _250;
            internal CHAR _251;
            internal CHAR _252;
            internal CHAR _253;
            internal CHAR _254;
            internal CHAR _255;
            internal CHAR _256;

            /// <summary>Gets the length of this sequence.</summary>
            internal readonly int Length => SpanLength;

            /// <summary>Gets a span of the 257 source-generated elements in this sequence.</summary>
            /// <returns>A span of the 257 source-generated elements in this sequence.</returns>
            [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
            internal global::System.Span<CHAR> AsSpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateSpan(ref this._0, SpanLength);

            /// <summary>Gets a read-only span of the 257 source-generated elements in this sequence.</summary>
            /// <returns>A read-only span of the 257 source-generated elements in this sequence.</returns>
            [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
            internal readonly global::System.ReadOnlySpan<global::Windows.Win32.Foundation.CHAR> AsReadOnlySpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(in global::System.Runtime.CompilerServices.Unsafe.AsRef(in this._0), SpanLength);

            /// <summary>Creates a <see cref="__CHAR_257"/> instance with elements copied from a span.</summary>
            /// <param name="value">The source span to copy elements from.</param>
            public static implicit operator __CHAR_257(global::System.ReadOnlySpan<CHAR> value)
            {
                // Starts all zero, so unused trailing slots read as NUL.
                __CHAR_257 result = default;
                // CopyTo throws ArgumentException if value has more than 257 elements, so
                // oversized input fails rather than being truncated.
                value.CopyTo(result.AsSpan());
                // The first slot after the copied data, and the start of the cleared tail.
                int begin = value.Length;
                // Zeroes the remainder. For a 10-element input it clears 247 slots, from 10 to
                // 256. When the input fills all 257 slots the slice is empty and no NUL terminator
                // is left in the buffer.
                result.AsSpan().Slice(begin, SpanLength - begin).Clear();
                return result;
            }
        }

        /// <summary>Represents a null-terminated 16-bit Unicode string that points to constant characters.</summary>
        [global::System.Diagnostics.DebuggerDisplay("{DebuggerDisplay}")]
        internal readonly unsafe struct PCWSTR
            : global::System.IEquatable<global::Windows.Win32.Foundation.PCWSTR>
        {
            /// <summary>Pointer to the value of this instance.</summary>
            internal readonly unsafe char* Value;

            /// <summary>
            /// Stores the pointer as is; no copy and no ownership of the characters.
            /// </summary>
            internal unsafe PCWSTR(char* value)
            {
                this.Value = value;
            }

            /// <summary>Converts the value of this instance to a pointer.</summary>
            /// <param name="value">The value to convert.</param>
            public static explicit operator char*(global::Windows.Win32.Foundation.PCWSTR value) => value.Value;

            /// <summary>Converts the value of this instance to an <see cref="PCWSTR" />.</summary>
            /// <param name="value">The value to convert.</param>
            public static implicit operator global::Windows.Win32.Foundation.PCWSTR(char* value) => new global::Windows.Win32.Foundation.PCWSTR(value);

            /// <inheritdoc/>
            public bool Equals(global::Windows.Win32.Foundation.PCWSTR other) => (nint)this.Value == (nint)other.Value;

            /// <inheritdoc/>
            public override bool Equals(object? obj) => obj is global::Windows.Win32.Foundation.PCWSTR other && this.Equals(other);

            /// <inheritdoc/>
            public override int GetHashCode() => unchecked((int)(nint)this.Value);

            /// <summary>Gets the number of characters up to the first null character (exclusive).</summary>
            internal int Length
            {
                get
                {
                    // Only reads; the pointer itself is never moved.
                    char* current = this.Value;
                    if (current == null)
                    {
                        // A null pointer reports 0, the same as an empty string.
                        return 0;
                    }

                    // The scan stops at the first zero char, so the buffer must be NUL-terminated
                    // or it overruns.
                    while (*current != '\0')
                    {
                        current++;
                    }

                    // The difference is in chars, not bytes, and excludes the terminator. "ab\0"
                    // gives 2, occupying 6 bytes. The checked cast throws rather than wrapping on
                    // a huge run.
                    return checked((int)(current - this.Value));
                }
            }

            /// <summary>
            /// A null pointer returns null (default for string) rather than "". Otherwise the
            /// string constructor copies up to the first NUL.
            /// </summary>
            public unsafe override string ToString() => this.Value != null ? new string(this.Value) : default;

            /// <summary>
            /// The span excludes the terminator and aliases native memory; it is valid only while
            /// that memory is. A null pointer gives an empty span.
            /// </summary>
            internal unsafe global::System.ReadOnlySpan<char> AsSpan() => this.Value != null ? new global::System.ReadOnlySpan<char>(this.Value, this.Length) : default;

            /// <summary>
            /// Uses ToString, so a null pointer displays as null.
            /// </summary>
            private string DebuggerDisplay => this.ToString();
        }

        /// <summary>Represents an 8-bit Windows character string handle.</summary>
        [global::System.Diagnostics.DebuggerDisplay("{Value}")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
        internal readonly unsafe struct PSTR
            : global::System.IEquatable<global::Windows.Win32.Foundation.PSTR>
        {
            /// <summary>Initializes a new instance of the <see cref="PSTR" /> struct.</summary>
            /// <param name="value">The pre-existing handle to use.</param>
            internal PSTR(byte* value)
            {
                // Borrows the pointer; nothing here frees it.
                this.Value = value;
            }

            /// <summary>Initializes a new instance of the <see cref="PSTR" /> struct.</summary>
            /// <inheritdoc cref="PSTR(byte*)"/>
            internal PSTR(nint value)
                : this((byte*)value)
            {
            }

            /// <summary>Gets the value of this instance.</summary>
            internal readonly byte* Value;

            /// <summary>Converts the value of this instance to a pointer.</summary>
            /// <param name="value">The value of the handle to convert.</param>
            public static implicit operator byte*(PSTR value) => value.Value;

            /// <summary>Converts a pointer to its handle value.</summary>
            /// <param name="value">The value to treat as a handle.</param>
            public static implicit operator PSTR(byte* value) => new PSTR(value);

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator ==(global::Windows.Win32.Foundation.PSTR left, global::Windows.Win32.Foundation.PSTR right) => (nint)left.Value == (nint)right.Value;

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator !=(global::Windows.Win32.Foundation.PSTR left, global::Windows.Win32.Foundation.PSTR right) => !(left == right);

            /// <inheritdoc/>
            public bool Equals(global::Windows.Win32.Foundation.PSTR other) => (nint)this.Value == (nint)other.Value;

            /// <inheritdoc/>
            public override bool Equals(object? obj) => obj is global::Windows.Win32.Foundation.PSTR other && this.Equals(other);

            /// <inheritdoc/>
            public override int GetHashCode() => unchecked((int)(nint)this.Value);

            /// <inheritdoc/>
            public override string ToString() => new global::Windows.Win32.Foundation.PCSTR(this.Value).ToString();

            /// <summary>Converts the value of this instance to an <see cref="PCSTR" />.</summary>
            /// <param name="value">The value to convert.</param>
            public static implicit operator global::Windows.Win32.Foundation.PCSTR(global::Windows.Win32.Foundation.PSTR value) => new global::Windows.Win32.Foundation.PCSTR(value.Value);

            /// <summary>
            /// Delegates to PCSTR so both types share one NUL scan, including 0 for null and the
            /// overflow check.
            /// </summary>
            internal int Length => new global::Windows.Win32.Foundation.PCSTR(this.Value).Length;

            /// <summary>
            /// Unlike PCSTR this span is writable, and writes go straight to the native buffer.
            /// Writing a zero byte inside it shortens what Length reports afterwards.
            /// </summary>
            internal global::System.Span<byte> AsSpan() => this.Value != null ? new global::System.Span<byte>(this.Value, this.Length) : default;

            /// <summary>
            /// Shown in the debugger through PCSTR.ToString, decoded with Encoding.Default.
            /// </summary>
            private string DebuggerDisplay => this.ToString();
        }

        /// <summary>Represents a 16-bit Unicode character string handle.</summary>
        [global::System.Diagnostics.DebuggerDisplay("{Value}")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
        internal readonly unsafe struct PWSTR
            : global::System.IEquatable<global::Windows.Win32.Foundation.PWSTR>
        {
            /// <summary>Initializes a new instance of the <see cref="PWSTR" /> struct.</summary>
            /// <param name="value">The pre-existing handle to use.</param>
            internal PWSTR(char* value)
            {
                // Borrows the pointer; nothing here frees it.
                this.Value = value;
            }

            /// <summary>Initializes a new instance of the <see cref="PWSTR" /> struct.</summary>
            /// <inheritdoc cref="PWSTR(char*)"/>
            internal PWSTR(nint value)
                : this((char*)value)
            {
            }

            /// <summary>Gets the value of this instance.</summary>
            internal readonly char* Value;

            /// <summary>Converts the value of this instance to a pointer.</summary>
            /// <param name="value">The value of the handle to convert.</param>
            public static implicit operator char*(PWSTR value) => value.Value;

            /// <summary>Converts a pointer to its handle value.</summary>
            /// <param name="value">The value to treat as a handle.</param>
            public static implicit operator PWSTR(char* value) => new PWSTR(value);

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator ==(global::Windows.Win32.Foundation.PWSTR left, global::Windows.Win32.Foundation.PWSTR right) => (nint)left.Value == (nint)right.Value;

            /// <summary>Compares two values for equality.</summary>
            /// <param name="left">The first value to compare.</param>
            /// <param name="right">The second value to compare.</param>
            /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, <see langword="false"/>.</returns>
            public static bool operator !=(global::Windows.Win32.Foundation.PWSTR left, global::Windows.Win32.Foundation.PWSTR right) => !(left == right);

            /// <inheritdoc/>
            public bool Equals(global::Windows.Win32.Foundation.PWSTR other) => (nint)this.Value == (nint)other.Value;

            /// <inheritdoc/>
            public override bool Equals(object? obj) => obj is global::Windows.Win32.Foundation.PWSTR other && this.Equals(other);

            /// <inheritdoc/>
            public override int GetHashCode() => unchecked((int)(nint)this.Value);

            /// <inheritdoc/>
            public override string ToString() => new global::Windows.Win32.Foundation.PCWSTR(this.Value).ToString();

            /// <summary>Converts the value of this instance to an <see cref="PCWSTR" />.</summary>
            /// <param name="value">The value to convert.</param>
            public static implicit operator global::Windows.Win32.Foundation.PCWSTR(global::Windows.Win32.Foundation.PWSTR value) => new global::Windows.Win32.Foundation.PCWSTR(value.Value);

            /// <summary>
            /// Delegates to PCWSTR for the NUL scan, so null gives 0 and oversize runs throw.
            /// </summary>
            internal int Length => new global::Windows.Win32.Foundation.PCWSTR(this.Value).Length;

            /// <summary>
            /// A writable alias of the native chars, excluding the terminator. Writing a '\0'
            /// inside it shortens later Length results.
            /// </summary>
            internal global::System.Span<char> AsSpan() => this.Value != null ? new global::System.Span<char>(this.Value, this.Length) : default;

            /// <summary>
            /// Shown in the debugger through PCWSTR.ToString.
            /// </summary>
            private string DebuggerDisplay => this.ToString();
        }

        /// <summary>
        /// A fixed inline buffer of 129 CHARs, stored by value. Its span view depends on the fields
        /// being contiguous.
        /// </summary>
        internal struct __CHAR_129
        {
            /// <summary>The number of elements in this sequence.</summary>
            private const int SpanLength = 129;

            /// <summary>
            /// The fields must remain in this exact order, because CreateSpan reads 129 consecutive
            /// elements from _0.
            /// </summary>
            internal CHAR _0;
            internal CHAR _1;
            internal CHAR _2;
            internal CHAR _3;
            internal CHAR _4;
            internal CHAR _5;
            internal CHAR _6;
            internal CHAR _7;
            internal CHAR _8;
            internal CHAR _9;
            internal CHAR _10;
            internal CHAR _11;
            internal CHAR _12;
            internal CHAR _13;
            internal CHAR _14;
            internal CHAR _15;
            internal CHAR _16;
            internal CHAR _17;
            internal CHAR _18;
            internal CHAR _19;
            internal CHAR _20;
            internal CHAR _21;
            internal CHAR _22;
            internal CHAR _23;
            internal CHAR _24;
            internal CHAR _25;
            internal CHAR _26;
            internal CHAR _27;
            internal CHAR _28;
            internal CHAR _29;
            internal CHAR _30;
            internal CHAR _31;
            internal CHAR _32;
            internal CHAR _33;
            internal CHAR _34;
            internal CHAR _35;
            internal CHAR _36;
            internal CHAR _37;
            internal CHAR _38;
            internal CHAR _39;
            internal CHAR _40;
            internal CHAR _41;
            internal CHAR _42;
            internal CHAR _43;
            internal CHAR _44;
            internal CHAR _45;
            internal CHAR _46;
            internal CHAR _47;
            internal CHAR _48;
            internal CHAR _49;
            internal CHAR _50;
            internal CHAR _51;
            internal CHAR _52;
            internal CHAR _53;
            internal CHAR _54;
            internal CHAR _55;
            internal CHAR _56;
            internal CHAR _57;
            internal CHAR _58;
            internal CHAR _59;
            internal CHAR _60;
            internal CHAR _61;
            internal CHAR _62;
            internal CHAR _63;
            internal CHAR _64;
            internal CHAR _65;
            internal CHAR _66;
            internal CHAR _67;
            internal CHAR _68;
            internal CHAR _69;
            internal CHAR _70;
            internal CHAR _71;
            internal CHAR _72;
            internal CHAR _73;
            internal CHAR _74;
            internal CHAR _75;
            internal CHAR _76;
            internal CHAR _77;
            internal CHAR _78;
            internal CHAR _79;
            internal CHAR _80;
            internal CHAR _81;
            internal CHAR _82;
            internal CHAR _83;
            internal CHAR _84;
            internal CHAR _85;
            internal CHAR _86;
            internal CHAR _87;
            internal CHAR _88;
            internal CHAR _89;
            internal CHAR _90;
            internal CHAR _91;
            internal CHAR _92;
            internal CHAR _93;
            internal CHAR _94;
            internal CHAR _95;
            internal CHAR _96;
            internal CHAR _97;
            internal CHAR _98;
            internal CHAR _99;
            internal CHAR _100;
            internal CHAR _101;
            internal CHAR _102;
            internal CHAR _103;
            internal CHAR _104;
            internal CHAR _105;
            internal CHAR _106;
            internal CHAR _107;
            internal CHAR _108;
            internal CHAR _109;
            internal CHAR _110;
            internal CHAR _111;
            internal CHAR _112;
            internal CHAR _113;
            internal CHAR _114;
            internal CHAR _115;
            internal CHAR _116;
            internal CHAR _117;
            internal CHAR _118;
            internal CHAR _119;
            internal CHAR _120;
            internal CHAR _121;
            internal CHAR _122;
            internal CHAR _123;
            internal CHAR _124;
            internal CHAR _125;
            internal CHAR _126;
            internal CHAR _127;
            internal CHAR _128;

            /// <summary>Gets the length of this sequence.</summary>
            internal readonly int Length => SpanLength;

            /// <summary>Gets a span of the 129 source-generated elements in this sequence.</summary>
            /// <returns>A span of the 129 source-generated elements in this sequence.</returns>
            [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
            internal global::System.Span<CHAR> AsSpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateSpan(ref this._0, SpanLength);

            /// <summary>Gets a read-only span of the 129 source-generated elements in this sequence.</summary>
            /// <returns>A read-only span of the 129 source-generated elements in this sequence.</returns>
            [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
            internal readonly global::System.ReadOnlySpan<global::Windows.Win32.Foundation.CHAR> AsReadOnlySpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(in global::System.Runtime.CompilerServices.Unsafe.AsRef(in this._0), SpanLength);

            /// <summary>Creates a <see cref="__CHAR_129"/> instance with elements copied from a span.</summary>
            /// <param name="value">The source span to copy elements from.</param>
            public static implicit operator __CHAR_129(global::System.ReadOnlySpan<CHAR> value)
            {
                // A zeroed start, so any slot not copied into stays NUL.
                __CHAR_129 result = default;
                // Throws ArgumentException when value is longer than 129, so the input cannot
                // silently overflow.
                value.CopyTo(result.AsSpan());
                int begin = value.Length;
                // Clears from the end of the copied data to slot 128. A 100-element input clears
                // 29. A full 129-element input leaves no terminator.
                result.AsSpan().Slice(begin, SpanLength - begin).Clear();
                return result;
            }
        }

        /// <summary>
        /// A fixed inline buffer of 108 CHARs, stored by value. Its span view depends on the field
        /// layout.
        /// </summary>
        internal struct __CHAR_108
        {
            /// <summary>The number of elements in this sequence.</summary>
            private const int SpanLength = 108;

            /// <summary>
            /// Keep these fields in order with no additions, because AsSpan spans 108 consecutive
            /// CHARs from _0.
            /// </summary>
            internal CHAR _0;
            internal CHAR _1;
            internal CHAR _2;
            internal CHAR _3;
            internal CHAR _4;
            internal CHAR _5;
            internal CHAR _6;
            internal CHAR _7;
            internal CHAR _8;
            internal CHAR _9;
            internal CHAR _10;
            internal CHAR _11;
            internal CHAR _12;
            internal CHAR _13;
            internal CHAR _14;
            internal CHAR _15;
            internal CHAR _16;
            internal CHAR _17;
            internal CHAR _18;
            internal CHAR _19;
            internal CHAR _20;
            internal CHAR _21;
            internal CHAR _22;
            internal CHAR _23;
            internal CHAR _24;
            internal CHAR _25;
            internal CHAR _26;
            internal CHAR _27;
            internal CHAR _28;
            internal CHAR _29;
            internal CHAR _30;
            internal CHAR _31;
            internal CHAR _32;
            internal CHAR _33;
            internal CHAR _34;
            internal CHAR _35;
            internal CHAR _36;
            internal CHAR _37;
            internal CHAR _38;
            internal CHAR _39;
            internal CHAR _40;
            internal CHAR _41;
            internal CHAR _42;
            internal CHAR _43;
            internal CHAR _44;
            internal CHAR _45;
            internal CHAR _46;
            internal CHAR _47;
            internal CHAR _48;
            internal CHAR _49;
            internal CHAR _50;
            internal CHAR _51;
            internal CHAR _52;
            internal CHAR _53;
            internal CHAR _54;
            internal CHAR _55;
            internal CHAR _56;
            internal CHAR _57;
            internal CHAR _58;
            internal CHAR _59;
            internal CHAR _60;
            internal CHAR _61;
            internal CHAR _62;
            internal CHAR _63;
            internal CHAR _64;
            internal CHAR _65;
            internal CHAR _66;
            internal CHAR _67;
            internal CHAR _68;
            internal CHAR _69;
            internal CHAR _70;
            internal CHAR _71;
            internal CHAR _72;
            internal CHAR _73;
            internal CHAR _74;
            internal CHAR _75;
            internal CHAR _76;
            internal CHAR _77;
            internal CHAR _78;
            internal CHAR _79;
            internal CHAR _80;
            internal CHAR _81;
            internal CHAR _82;
            internal CHAR _83;
            internal CHAR _84;
            internal CHAR _85;
            internal CHAR _86;
            internal CHAR _87;
            internal CHAR _88;
            internal CHAR _89;
            internal CHAR _90;
            internal CHAR _91;
            internal CHAR _92;
            internal CHAR _93;
            internal CHAR _94;
            internal CHAR _95;
            internal CHAR _96;
            internal CHAR _97;
            internal CHAR _98;
            internal CHAR _99;
            internal CHAR _100;
            internal CHAR _101;
            internal CHAR _102;
            internal CHAR _103;
            internal CHAR _104;
            internal CHAR _105;
            internal CHAR _106;
            internal CHAR _107;

            /// <summary>Gets the length of this sequence.</summary>
            internal readonly int Length => SpanLength;

            /// <summary>Gets a span of the 108 source-generated elements in this sequence.</summary>
            /// <returns>A span of the 108 source-generated elements in this sequence.</returns>
            [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
            internal global::System.Span<CHAR> AsSpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateSpan(ref this._0, SpanLength);

            /// <summary>Gets a read-only span of the 108 source-generated elements in this sequence.</summary>
            /// <returns>A read-only span of the 108 source-generated elements in this sequence.</returns>
            [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
            internal readonly global::System.ReadOnlySpan<global::Windows.Win32.Foundation.CHAR> AsReadOnlySpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(in global::System.Runtime.CompilerServices.Unsafe.AsRef(in this._0), SpanLength);

            /// <summary>Creates a <see cref="__CHAR_108"/> instance with elements copied from a span.</summary>
            /// <param name="value">The source span to copy elements from.</param>
            public static implicit operator __CHAR_108(global::System.ReadOnlySpan<CHAR> value)
            {
                // Zero-initialised, so the tail is NUL even before the explicit clear.
                __CHAR_108 result = default;
                // Input longer than 108 elements throws ArgumentException instead of being
                // truncated.
                value.CopyTo(result.AsSpan());
                int begin = value.Length;
                // With a 20-element input, slots 20 to 107 (88 slots) are cleared. Exactly 108
                // elements leaves the buffer unterminated.
                result.AsSpan().Slice(begin, SpanLength - begin).Clear();
                return result;
            }
        }

        /// <summary>
        /// A fixed inline buffer of 14 CHARs, stored by value and read through a span over its
        /// fields.
        /// </summary>
        internal struct __CHAR_14
        {
            /// <summary>The number of elements in this sequence.</summary>
            private const int SpanLength = 14;

            /// <summary>
            /// The span from _0 covers exactly these 14 fields in order, so the layout must not
            /// change.
            /// </summary>
            internal CHAR _0;
            internal CHAR _1;
            internal CHAR _2;
            internal CHAR _3;
            internal CHAR _4;
            internal CHAR _5;
            internal CHAR _6;
            internal CHAR _7;
            internal CHAR _8;
            internal CHAR _9;
            internal CHAR _10;
            internal CHAR _11;
            internal CHAR _12;
            internal CHAR _13;

            /// <summary>Gets the length of this sequence.</summary>
            internal readonly int Length => SpanLength;

            /// <summary>Gets a span of the 14 source-generated elements in this sequence.</summary>
            /// <returns>A span of the 14 source-generated elements in this sequence.</returns>
            [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
            internal global::System.Span<CHAR> AsSpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateSpan(ref this._0, SpanLength);

            /// <summary>Gets a read-only span of the 14 source-generated elements in this sequence.</summary>
            /// <returns>A read-only span of the 14 source-generated elements in this sequence.</returns>
            [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
            internal readonly global::System.ReadOnlySpan<global::Windows.Win32.Foundation.CHAR> AsReadOnlySpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(in global::System.Runtime.CompilerServices.Unsafe.AsRef(in this._0), SpanLength);

            /// <summary>Creates a <see cref="__CHAR_14"/> instance with elements copied from a span.</summary>
            /// <param name="value">The source span to copy elements from.</param>
            public static implicit operator __CHAR_14(global::System.ReadOnlySpan<CHAR> value)
            {
                // Zero-initialised, so uncopied slots are NUL.
                __CHAR_14 result = default;
                // More than 14 input elements throws ArgumentException.
                value.CopyTo(result.AsSpan());
                int begin = value.Length;
                // For 5 input elements, slots 5 to 13 (9 slots) are cleared. A 14-element input
                // leaves no terminating zero.
                result.AsSpan().Slice(begin, SpanLength - begin).Clear();
                return result;
            }
        }
    }
}
