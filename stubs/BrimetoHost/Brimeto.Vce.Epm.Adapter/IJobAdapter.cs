// Stand-in for Brimeto.Vce.Epm.Adapter.IJobAdapter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Epm.Adapter
{
    /// <summary>A background job the host watches.</summary>
    public interface IJobAdapter
    {
        Guid JobId { get; set; }
        JobStatus Status { get; }
        Lifetime Lifetime { get; }
        event EventHandler<JobStatusChangedEventArgs> StatusChanged;
    }
}
