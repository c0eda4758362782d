// Stand-in for Brimeto.Vce.Epm.Adapter.JobStatus of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Epm.Adapter
{
    /// <summary>The state of a background job the host watches.</summary>
    public enum JobStatus
    {
        Running = 0,
        IN_PROGRESS = Running,
        Successful,
        Failed,
        Cancelled,
        DiscardResults,
        Queued,
        Finished,
        Inactive,
    }
}
