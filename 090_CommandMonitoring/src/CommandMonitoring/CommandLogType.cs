/*
 * Enumerates four command states: started, ended, cancelled and failed.
 */
namespace CommandMonitoring
{
    public enum CommandLogType
    {
        Started,
        Ended,
        Cancelled,
        Failed
    }
}
