/*
 * Runs one execution of a worker action and sends its status, progress and output to the messaging
 * service as event messages. A caller gets work from GetAnExecutionMsgAsync and starts it with
 * BeginExecution, which creates the cancellation source, the progress reporter and a periodic
 * heartbeat timer. The caller finishes it with one of the EndExecution overloads, which stop the
 * heartbeat. On each tick the heartbeat asks the service whether the execution was cancelled and,
 * if so, cancels the token. Every event goes through UpdateEvent, which sends nothing until
 * ExecutionMessage has been assigned.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.ExternalService.Core;
using Brimeto.ExternalService.Core.Activity;
using Brimeto.ExternalService.Core.Messaging;
using Brimeto.ExternalService.Messaging;
using MessageContent = Brimeto.ExternalService.Core.Messaging.MessageContent;

namespace Brimeto.ExternalService.Worker
{
    public class ExecutionContext : DisposableObject, IExecutionContext
    {
        readonly ILogger logger;
        readonly IFactory<IMessage> messageFactory;
        readonly IMessagingService messagingService;
        /// <summary>
        /// Wait between polling rounds in GetAnExecutionMsgAsync when neither status yields a
        /// message.
        /// </summary>
        readonly TimeSpan pollingInterval;
        /// <summary>
        /// Smallest change in percent from the last published value that causes a progress event
        /// when the message text has not changed.
        /// </summary>
        readonly int progressChangeSignificance;
        /// <summary>
        /// Used only as the heartbeat timer period in milliseconds, which sets how often
        /// cancellation is checked.
        /// </summary>
        readonly int progressUpdateFrequency;

        Timer heartbeatTimer;
        CancellationTokenSource cancelTokenSource;
        /// <summary>
        /// Last published percent and message, which ReportProgress compares against to limit how
        /// often events are sent; the percent starts at zero.
        /// </summary>
        int lastProgressUpdate;
        string lastProgressMessage = string.Empty;

        public ExecutionContext(ILogger<ExecutionContext> logger, IConfiguration configuration, IFactory<IMessage> msgFactory, IMessagingService messagingService)
        {
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            messageFactory = msgFactory ?? throw new ArgumentNullException(nameof(msgFactory));
            this.messagingService = messagingService;

            // Each of the three settings must be present or the constructor throws
            // InvalidOperationException, and int.Parse throws FormatException on text that is not
            // an integer.
            var pollingInterval = configuration["PollingIntervalInMs"];
            if (pollingInterval == null) throw new InvalidOperationException();
            this.pollingInterval = TimeSpan.FromMilliseconds(int.Parse(pollingInterval));

            var progressFrequency = configuration["ProgressUpdateFrequency"];
            if (progressFrequency == null) throw new InvalidOperationException();
            progressUpdateFrequency = int.Parse(progressFrequency);

            var progressSignificance = configuration["ProgressChangeSignificance"];
            if (progressSignificance == null) throw new InvalidOperationException();
            progressChangeSignificance = int.Parse(progressSignificance);
        }

        public ExecutionMessage ExecutionMessage { get; private set; }

        /// <summary>
        /// Until BeginExecution creates the source, this returns the default token, which is never
        /// cancelled.
        /// </summary>
        public CancellationToken Token => cancelTokenSource?.Token ?? default;

        public IProgress<ProgressReport> ProgressReporter { get; private set; }

        public int Progress { get; private set; }

        public string ProgressMessage { get; private set; }

        public ActionStatus Status { get; private set; } = ActionStatus.Pending;

        public string StatusUpdateReason { get; private set; }

        public async Task<bool> BeginExecution(ExecutionMessage execution)
        {
            ExecutionMessage = execution ?? throw new ArgumentNullException(nameof(execution));

            // check whether execution was cancelled before the execution message is dispatched.
            if (await messagingService.IsMessageCancelled(ExecutionMessage.ExecutionId))
            {
                // If the service already flags the execution as cancelled, the status is set
                // locally without sending an event, because report is false, and returning false
                // tells the caller not to run it.
                await UpdateStatusAndEvent(ActionStatus.Cancelled, "Cancelled status was reported incorrectly by the adapter.", false);
                return false;
            }
            logger.LogDebug("Started execution for message {executionId}", execution.ExecutionId);

            // The source is created only after the cancellation check, so a rejected execution
            // keeps the default token.
            cancelTokenSource = new CancellationTokenSource();

            // check cancellation token
            Token.ThrowIfCancellationRequested();

            await UpdateStatusAndEvent(ActionStatus.Queued, "Extraction processing has begun.");

            ProgressReporter = new ProgressReporter<ProgressReport>(ReportProgress);
            // The timer fires first after 500 ms and then every progressUpdateFrequency ms, and it
            // passes this context as the state argument.
            heartbeatTimer = new Timer(HeartbeatTimer_Elapsed, this, 500, progressUpdateFrequency);

            return true;
        }

        public async Task EndExecution(IReadOnlyDictionary<string, object> output, IReadOnlyDictionary<string, string> instanceState)
        {
            // Exactly one of output and instanceState must be non-null, so passing both or neither
            // throws.
            if ((output == null && instanceState == null) || (output != null && instanceState != null))
                throw new ArgumentException("Either output or instance state should be returned.");

            // Stops the heartbeat so that no cancellation checks run after the action has
            // returned.
            heartbeatTimer?.Change(Timeout.Infinite, Timeout.Infinite);

            if (instanceState != null)
            {
                // A non-null instance state means the execution is suspended. The state is stored
                // on the message, InProgress is reported, and the state is sent as an output event
                // without any output.
                ExecutionMessage.InstanceState = instanceState;
                await UpdateStatusAndEvent(ActionStatus.InProgress, "Waiting for instance resume.");
                await UpdateOutput(null, instanceState);
                return;
            }

            // A finished run sends a PendingCompletion status event and then the output event.
            await UpdateStatusAndEvent(ActionStatus.PendingCompletion, "The execution has finished.");
            await UpdateOutput(output, null);
        }

        public async Task EndExecution(Exception ex)
        {
            heartbeatTimer?.Change(Timeout.Infinite, Timeout.Infinite);

            // in unhandled exception the inner exception goes missing, thus digging it out
            var toReport = ex.InnerException ?? ex;
            // The error reason joins the message and stack trace of the chosen exception with a
            // newline.
            await UpdateStatusAndEvent(ActionStatus.Error, toReport.Message + Environment.NewLine + toReport.StackTrace);
        }

        public async Task HandleBadMessage(IMessage msg, string error)
        {
            try
            {
                // The error text goes into the label of the original message before it is sent
                // back, and failures are only logged so this method never throws from the service
                // call.
                msg.Label = error;
                await messagingService.UpdateExecutionAsync(msg);
            }
            catch (Exception e)
            {
                logger.LogError(e, "Exception in the messaging service's UpdateExecutionAsync");
            }
        }

        async void HeartbeatTimer_Elapsed(object state)
        {
            var context = state as ExecutionContext;
            // This runs on a thread-pool thread on each tick. If the service marks the execution
            // cancelled, the status becomes Cancelled without an event, and Cancel stops the timer
            // and cancels the token.
            if (await messagingService.IsMessageCancelled(ExecutionMessage.ExecutionId))
            {
                await UpdateStatusAndEvent(ActionStatus.Cancelled, "The execution has been marked as cancelled by the service.", false);
                context?.Cancel();
            }
        }

        public async Task HandleBadMessage(ExecutionMessage execution, string error)
        {
            // Binds the execution so UpdateEvent has an id to send, then reports Error with the
            // given text as the reason.
            ExecutionMessage = execution ?? throw new ArgumentNullException(nameof(execution));
            await UpdateStatusAndEvent(ActionStatus.Error, error);
        }

        public async Task<IMessage> GetAnExecutionMsgAsync(CancellationToken token)
        {
            while (true)
            {
                // Cancelling the token ends the loop with an OperationCanceledException, either at
                // this check or during the delay.
                token.ThrowIfCancellationRequested();

                // InProgress messages are tried before Pending ones, and the loop waits
                // pollingInterval only when both return null.
                IMessage result = await messagingService.TryGetNextMessage(ActionStatus.InProgress);
                if (result != null)
                {
                    return result;
                }

                result = await messagingService.TryGetNextMessage(ActionStatus.Pending);
                if (result != null)
                {
                    return result;
                }

                await Task.Delay(pollingInterval, token);
            }
        }

        async void ReportProgress(ProgressReport report)
        {
            // The percent is always stored, and a null message keeps the previous text.
            Progress = report.Percent;
            ProgressMessage = report.Message ?? ProgressMessage;

            // occasionally report progress updates
            if (Math.Abs(Progress - lastProgressUpdate) < progressChangeSignificance && ProgressMessage == lastProgressMessage)
                return;
            lastProgressUpdate = Progress;
            lastProgressMessage = ProgressMessage;

            logger.LogDebug("Execution {executionId} is {progressPercent}% through the import. {progressMessage}",
                ExecutionMessage?.ExecutionId, Progress, ProgressMessage);

            await UpdateEvent(EventTypes.Progress, new MessageContent.ProgressContent(Progress, ProgressMessage));
        }

        async Task UpdateStatusAndEvent(ActionStatus status, string reason, bool report = true)
        {
            // The status and reason are always updated locally, and report false only skips
            // sending the status event.
            Status = status;
            StatusUpdateReason = reason;
            if (report)
                await UpdateStatus();
        }

        async Task UpdateStatus()
        {
            logger.LogDebug("Execution {executionId} updated status to {currentStatus}",
                ExecutionMessage?.ExecutionId, Status);
            await UpdateEvent(EventTypes.Status, new MessageContent.StatusContent(Status, StatusUpdateReason));
        }

        async Task UpdateOutput(IReadOnlyDictionary<string, object> output, IReadOnlyDictionary<string, string> instanceState)
        {
            // Both dictionaries are serialized to indented JSON for the debug log, and the null
            // one is written as null.
            logger.LogDebug("Execution {executionId} output:{output} & instanceState: {instanceState}",
                ExecutionMessage?.ExecutionId, JsonConvert.SerializeObject(output, Formatting.Indented), JsonConvert.SerializeObject(instanceState, Formatting.Indented));
            await UpdateEvent(EventTypes.Output, new MessageContent.OutputContent(output, instanceState));
        }

        async Task UpdateEvent(EventTypes eventType, object content)
        {
            // Without an ExecutionMessage there is no execution id, so the event is dropped
            // without error.
            if (ExecutionMessage != null)
            {
                // The content is serialized to JSON inside the EventMessage, and the label is set
                // to the name of the event type.
                var body = new EventMessage(ExecutionMessage.ExecutionId, eventType, JsonConvert.SerializeObject(content));

                var response = messageFactory.Create();
                response.Body = body;
                response.Label = eventType.ToString();
                await messagingService.UpdateExecutionAsync(response);
            }
        }

        public void Cancel()
        {
            // After disposal Cancel does nothing, so the disposed timer and token source are not
            // touched.
            if (!disposed)
            {
                logger.LogDebug("Cancelling the action execution: {0}.", ExecutionMessage?.ExecutionId);
                heartbeatTimer?.Change(Timeout.Infinite, Timeout.Infinite);
                cancelTokenSource?.Cancel();

                return;
            }
        }

        protected override void ReleaseManagedResources()
        {
            // Disposes the timer and token source created by BeginExecution, either of which is
            // null if BeginExecution never reached them.
            heartbeatTimer?.Dispose();
            cancelTokenSource?.Dispose();
        }
    }
}
