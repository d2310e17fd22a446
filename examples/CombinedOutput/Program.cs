// Starts the child named on the command line and writes its stdout and stderr, as one stream, to
// the console. Usage: CombinedOutput FILE [ARGUMENT ...]
using System.Runtime.Versioning;
using AsyncReadProcess;
using AsyncReadProcess.Windows;

[assembly: SupportedOSPlatform("windows8.1")]

IProcess process = Process2Windows.CreateAndStart(new ProcessStartInfo2
{
    FileName = args[0],
    Arguments = string.Join(' ', args.Skip(1).Select(arg => arg.Contains(' ') ? $"\"{arg}\"" : arg)),
    RedirectStandardOutput = true,
    RedirectStandardError = true,
});

using Stream console = Console.OpenStandardOutput();
await foreach (byte[] chunk in process.CombinedOutputChannel.Reader.ReadAllAsync())
    console.Write(chunk);

await process.ProcessExitedTcs.Task;
