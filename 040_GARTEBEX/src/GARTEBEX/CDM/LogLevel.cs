namespace GARTEBEX.CDM
{
    /// <summary>
    /// The native library's log levels, in the order of the managed LogLevelW.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warning,
        Error,
        Critical,
        Off
    }
}
