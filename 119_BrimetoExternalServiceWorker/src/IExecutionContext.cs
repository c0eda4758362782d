/*
 * Declares what a worker needs to handle one execution message: taking a message from a source,
 * tracking progress and status, rejecting malformed messages, and finishing with either an
 * exception or output plus instance state.
 */
namespace Brimeto.ExternalService.Worker
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Brimeto.ExternalService.Core.Activity;
    using Brimeto.ExternalService.Core.Messaging;

    /// <summary>
    /// Extends IDisposable, so whoever creates a context owns it and must dispose it after the
    /// execution ends.
    /// </summary>
    public interface IExecutionContext : IDisposable
    {
        ExecutionMessage ExecutionMessage { get; }

        int Progress { get; }

        string ProgressMessage { get; }

        IProgress<ProgressReport> ProgressReporter { get; }

        ActionStatus Status { get; }

        string StatusUpdateReason { get; }

        CancellationToken Token { get; }

        Task<IMessage> GetAnExecutionMsgAsync(CancellationToken token);

        Task HandleBadMessage(IMessage msg, string error);

        Task HandleBadMessage(ExecutionMessage execution, string error);

        void Cancel();

        /// <summary>
        /// Returns a bool, so a caller can tell whether execution may proceed.
        /// </summary>
        Task<bool> BeginExecution(ExecutionMessage execution);

        Task EndExecution(Exception ex);

        Task EndExecution(
            IReadOnlyDictionary<string, object> output,
            IReadOnlyDictionary<string, string> instanceState);
    }
}
