/// <summary>What type of logs to show</summary>
public enum GoLogLevel
{
    /// <summary>No logs</summary>
    None,
    /// <summary>Only Log messages</summary>
    Info,
    /// <summary>Only Warning messages</summary>
    Warn,
    /// <summary>Only Error messages</summary>
    Error
}
