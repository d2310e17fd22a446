/*
 * Checks that Start rejects bad StartInfo: a whitespace FileName throws ArgumentException and no
 * redirected stream throws InvalidOperationException.
 */
using AsyncReadProcess.Windows;

namespace AsyncReadProcess.Tests;

public class Process2WindowsTests
{
    [Fact]
    public void Start_RefusesBlankFileName()
    {
        var process = new Process2Windows
        {
            StartInfo = new ProcessStartInfo2 { FileName = " ", RedirectStandardOutput = true }
        };

        Assert.Throws<ArgumentException>(process.Start);
    }

    [Fact]
    public void Start_RefusesStartInfoThatRedirectsNeitherStream()
    {
        // FileName is valid, so only the missing redirection can cause the throw.
        var process = new Process2Windows { StartInfo = new ProcessStartInfo2 { FileName = "cmd.exe" } };

        Assert.Throws<InvalidOperationException>(process.Start);
    }
}
