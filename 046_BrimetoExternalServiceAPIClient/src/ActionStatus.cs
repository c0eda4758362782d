namespace Brimeto.ExternalService.API.Client
{
    /// <summary>
    /// The status of an <see cref="Execution"/>, sent as its number.
    /// </summary>
    public enum ActionStatus
    {
        Created,
        Queued,
        Executing,
        Halted,
        Failed,
        Finished,
        Cancelled,
        Pending,
        InProgress,
        Cancelling,
        PendingCompletion,
        Error,
        Paused,
        Pausing,
        Resuming,
        Aborting = Cancelling,
        Complete = Finished
    }
}
