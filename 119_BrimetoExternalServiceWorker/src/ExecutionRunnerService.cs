using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Brimeto.ExternalService.Core;
using Brimeto.ExternalService.Core.Activity;
using Brimeto.ExternalService.Core.Messaging;
using Brimeto.ExternalService.Messaging;

namespace Brimeto.ExternalService.Worker
{
    /// <summary>Background service that polls the messages from messaging system, and execute the activity.</summary>
    public class ExecutionRunnerService: BackgroundService
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly List<IActivityRunner> _activities;
        private readonly IFactory<IExecutionContext> _runningContextFactory;
        private readonly IConfiguration _configuration;

        /// <summary>
        /// Constructor that accepts the required parameters.
        /// </summary>
        /// <param name="loggerFactory">A factory to create an <see cref="ILogger" /> instance.</param>
        /// <param name="configuration">A configuration object that provide the information about how to run the service.</param>
        /// <param name="activityCollection">The collection that contains all supported activities.</param>
        /// <param name="runningContextFactory">The factory that creates the new instance of <see cref="IExecutionContext" /> for a new execution.</param>
        public ExecutionRunnerService(
            ILoggerFactory loggerFactory,
            IConfiguration configuration,
            List<IActivityRunner> activityCollection,
            IFactory<IExecutionContext> runningContextFactory
            )
        {
            _loggerFactory = loggerFactory ?? throw new ArgumentNullException(nameof(loggerFactory));
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            _activities = activityCollection ?? throw new ArgumentNullException(nameof(activityCollection));
            _runningContextFactory = runningContextFactory ?? throw new ArgumentNullException(nameof(runningContextFactory));
        }

        /// <summary>A method that starts the background task poll the messages and process them.</summary>
        /// <param name="stoppingToken">A token to notify the running task the service is stopping.</param>
        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            // set up logger which log messages is to this service
            var logger = _loggerFactory.CreateLogger(this.GetType());
            IExecutionContext runningContext = null;

            // the interval to wait before polling the next message.
            var sleepInterval = int.Parse(_configuration["PollingInterval"] ?? throw new InvalidOperationException());

            logger.LogDebug("The worker service is starting ...");
            stoppingToken.Register(() =>
            {
                logger.LogDebug("The worker service is received the external cancel request");

                runningContext?.Cancel();
            });

            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(sleepInterval, stoppingToken);

                    logger.LogDebug("Polling the messages from the service bus ...");

                    // create a scope to control the running context and message handling context's life time 
                    var messageProcessingScope = new
                    {
                        StoppingToken = stoppingToken
                        ,
                        RunningContext = runningContext = _runningContextFactory.Create()
                    };

                    // wait until a message come
                    var intMessage = await messageProcessingScope.RunningContext.GetAnExecutionMsgAsync(messageProcessingScope.StoppingToken);
                    logger.LogDebug("A message is arrived");

                    //the message is arrived, check if the cancellation request is asserted.
                    messageProcessingScope.StoppingToken.ThrowIfCancellationRequested();

                    if (!(intMessage.Body is ExecutionMessage execution))
                    {
                        // message is not valid
                        await messageProcessingScope.RunningContext.HandleBadMessage(intMessage, "The message is not for activity processing");
                        logger.LogDebug("The invalid message is handled");
                        continue;
                    }

                    var activity = _activities.FirstOrDefault(a => a.Id == execution.ActivityId);

                    if (activity == null)
                    {
                        // no activity. Mark the message handled and log activity error.
                        await messageProcessingScope.RunningContext.HandleBadMessage(execution, "Can not found the activity with the specified activity id");
                        continue;
                    }

                    await activity.Setup(logger:_loggerFactory.CreateLogger(activity.GetType()), configuration:_configuration, token:messageProcessingScope.StoppingToken);

                    logger.LogDebug("Start to executing the {0} {1}", activity.GetType().Name, activity.Id);
                    // check if there is any state in database so that we can just set the message become invisible again.
                    var execState = await messageProcessingScope.RunningContext.BeginExecution(execution);

                    // execute the activity's logic only when the execution could be started.
                    var shouldClean = !execState;
                    if (!shouldClean)
                    {
                        logger.LogDebug("Executing the activity logic");
                        await activity.ExecuteAsync(input:execution.Input, instanceState:execution.InstanceState, progress:messageProcessingScope.RunningContext.ProgressReporter, cancellationToken:messageProcessingScope.RunningContext.Token)
                            .ContinueWith(task => // Let's use task to process the task result.
                            {
                                if (task.IsFaulted)
                                {
                                    // exception occurs, client should resend the message with same execution_id, that is the instance_id.
                                    var error = task.Exception?.Flatten();

                                    messageProcessingScope.RunningContext.EndExecution(error);
                                    logger.LogError("Fail to execute the task with execution_id {0}. error {1}", execution.ExecutionId, error);

                                    shouldClean = true;
                                }
                                else if (task.IsCanceled) // the task might be canceled due to the external cancellation.
                                {
                                    logger.LogDebug("The task with execution {0} is aborted", execution.ExecutionId);

                                    if (!messageProcessingScope.StoppingToken.IsCancellationRequested)
                                    {
                                        // the task is canceled while the service keeps running.
                                        shouldClean = true;
                                    }
                                }
                                else if (task.IsCompleted && task.Status == TaskStatus.RanToCompletion)
                                {
                                    // a task instance is done, check the result to see any error.
                                    var (output, error) = task.Result;

                                    messageProcessingScope.RunningContext.EndExecution(output, error);
                                    logger.LogDebug("The execution {0} does not have output", execution.ExecutionId);

                                    if (output != null && error == null)
                                    {
                                        // confirm the message is handled.
                                        shouldClean = true;
                                    }
                                }
                            }, messageProcessingScope.StoppingToken);
                    }

                    if (shouldClean)
                    {
                        await activity.CleanUp(execution.Input, messageProcessingScope.StoppingToken);

                        // to indicate the message is handled 
                        logger.LogDebug("Handle the message {0}, and is ready to end the message processing loop", execution.ExecutionId);
                    }
                }
                catch (TaskCanceledException)
                {
                    logger.LogDebug("TaskCanceledException is caught. Cancellation requested");
                }
                catch (OperationCanceledException)
                {
                    logger.LogDebug("OperationCanceledException is caught. Cancellation requested");
                }
                catch (Exception e)
                {
                    logger.LogCritical(e, "Exception is caught when the polling message.");
                }
                finally
                {
                    // ensure the running context is disposed if it is not null.
                    runningContext?.Dispose();
                }
            }

            logger.LogDebug(">>>>>>>>>>>>>>>>>> End of logging <<<<<<<<<<<<<<<<<< ");
        }
    }
}
