namespace Brimeto.Vce.ConnectedWorkspace
{
    /// <summary>
    /// The authorization scheme of the workspace service and the runtime states its durable sync function reports.
    /// </summary>
    public static class Constants
    {
        public const string AUTH_HEADER_KEY = "Bearer";
        public const string FUNCTION_STATUS_PENDING = "Pending";
        public const string FUNCTION_STATUS_RUNNING = "Running";
        public const string FUNCTION_STATUS_FAILED = "Failed";
        public const string FUNCTION_STATUS_COMPLETED = "Completed";
    }
}
