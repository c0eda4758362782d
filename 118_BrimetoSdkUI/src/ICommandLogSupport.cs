namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Provides logging support information.
    /// </summary>
    public interface ICommandLogSupport
    {
        /// <summary>
        /// Gets the log entry.
        /// </summary>
        string LogEntry { get; }
        /// <summary>
        /// Gets a value indicating whether command should be logged.
        /// </summary>
        bool Log { get; }
    }
}
