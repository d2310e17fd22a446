/*
 * Tests ProcessFactory's static helpers: EndProcess on null and on an already-closed handle, and
 * parsing a native UTF-16 environment block.
 */
using System.Runtime.InteropServices;
using AsyncReadProcess.Windows;
using Microsoft.Win32.SafeHandles;

namespace AsyncReadProcess.Tests;

public class ProcessFactoryTests
{
    [Fact]
    public void EndProcess_ThrowsOnNull()
    {
        Assert.Throws<ArgumentNullException>(() => ProcessFactory.EndProcess(null!));
    }

    [Fact]
    public void EndProcess_ReturnsWithoutCallingWindowsOnceTheHandleIsClosed()
    {
        // Not owned, so closing releases nothing; a call into Windows would throw here.
        var safeWaitHandle = new SafeWaitHandle(new IntPtr(1234), ownsHandle: false);
        var processHandle = new ProcessFactory.Process2WaitHandle(safeWaitHandle);
        // Closed before the call, so EndProcess has only IsClosed to go on and must return without
        // touching Windows.
        safeWaitHandle.Dispose();

        ProcessFactory.EndProcess(processHandle);

        Assert.True(processHandle.SafeWaitHandle.IsClosed);
    }

    [Fact]
    public void ParseEnvironmentBlock_KeepsOneEntryPerNameAndStopsAtTheDoubleNull()
    {
        // Path and PATH share one entry holding the later b, =C: and NOEQUALS are dropped, K
        // splits at its first equals sign, and AFTER lies past the double null.
        IntPtr block = Marshal.StringToHGlobalUni("Path=a\0PATH=b\0=C:=C:\\\0NOEQUALS\0K=v=w\0\0AFTER=1\0");
        try
        {
            var env = ProcessFactory.ParseEnvironmentBlock(block);

            Assert.Equal(2, env.Count);
            Assert.Equal("b", env["Path"]);
            Assert.Equal("v=w", env["K"]);
        }
        finally
        {
            Marshal.FreeHGlobal(block);
        }
    }
}
