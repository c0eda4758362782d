namespace Brimeto.ExternalService.Core.Activity
{
    public enum ActionStatus
    {
        Created,

        Queued,

        Executing,

        Halted,

        Failed,

        Finished,

        Cancelled
    }
}
