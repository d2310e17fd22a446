namespace AsyncReadProcess;

/// <summary>
/// What a child process is started with.
/// </summary>
public class ProcessStartInfo2
{
    public string FileName { get; set; } = string.Empty;

    /// <summary>
    /// The rest of the command line, after the quoted FileName.
    /// </summary>
    public string Arguments { get; set; } = string.Empty;

    public bool RedirectStandardOutput { get; set; }

    public bool RedirectStandardError { get; set; }

    /// <summary>
    /// Set over the user's default environment; names match without regard to case.
    /// </summary>
    public Dictionary<string, string> EnvironmentVariables { get; } = new();
}
