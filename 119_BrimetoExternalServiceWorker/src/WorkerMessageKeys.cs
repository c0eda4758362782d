/*
 * Holds the message keys the worker uses for malformed execution messages and for the stages an
 * execution passes through. Each constant's value equals its own name.
 */
namespace Brimeto.ExternalService.Worker
{
    using System.Resources;

    internal static class WorkerMessageKeys
    {
        /// <summary>
        /// The two bad-message keys come first, followed by four keys for execution stages.
        /// </summary>
        public const string Worker_BadMsg_Execution_IncorrectFormat = "Worker_BadMsg_Execution_IncorrectFormat";
        public const string Worker_BadMsg_Execution_ActivityId_NotFound = "Worker_BadMsg_Execution_ActivityId_NotFound";
        public const string Worker_Execution_StartProcessing = "Worker_Execution_StartProcessing";
        public const string Worker_Execution_RunToCompletion = "Worker_Execution_RunToCompletion";
        public const string Worker_Execution_CancelledByUser = "Worker_Execution_CancelledByUser";
        public const string Worker_Execution_HaltedByLogic = "Worker_Execution_HaltedByLogic";
    }
}
