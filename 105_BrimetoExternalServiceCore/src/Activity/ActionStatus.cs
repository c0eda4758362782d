/*
 * States an action can report; implicit values count from zero in declaration order, so Created is
 * the default value.
 */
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

        Cancelled,

        Pending,

        InProgress,

        Cancelling,

        PendingCompletion,

        Error,

        Paused,

        Pausing,

        Resuming
    }
}
