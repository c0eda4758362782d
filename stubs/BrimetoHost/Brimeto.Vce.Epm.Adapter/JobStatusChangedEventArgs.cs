// Stand-in for Brimeto.Vce.Epm.Adapter.JobStatusChangedEventArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Epm.Adapter
{
    public class JobStatusChangedEventArgs : EventArgs
    {
        public JobStatusChangedEventArgs(JobStatus status, Exception error, bool cancelled, object userState)
        {
            Status = status; Error = error; Cancelled = cancelled; UserState = userState;
        }

        public JobStatus Status { get; }
        public Exception Error { get; }
        public bool Cancelled { get; }
        public object UserState { get; }
    }
}
