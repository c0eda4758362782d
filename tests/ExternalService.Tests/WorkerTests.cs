/*
 * Tests for the external-service worker against a SQLite database file in a temporary folder made
 * for each test. Each test posts an execution through a MessagingService and then runs the worker:
 * either in-process via Program.CreateService with in-memory configuration and the given runners,
 * or as the worker executable under mono. It then polls the execution until it reaches the
 * expected status. One test instead wraps a second MessagingService in a transaction interceptor
 * that deletes every execution before the cancel's save. This checks that the cancel ends with a
 * concurrency exception within ten seconds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.ExternalService.Core.Activity;
using Brimeto.ExternalService.Core.ActivityDeclaration;
using Brimeto.ExternalService.Messaging;
using Brimeto.ExternalService.Messaging.Models;
using Brimeto.ExternalService.Worker;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace ExternalService.Tests
{
    public class WorkerTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder and database
        /// file.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "extsvc-" + Guid.NewGuid().ToString("N"));
        private readonly string _connectionString;
        private readonly MessagingService _messaging;

        public WorkerTests()
        {
            Directory.CreateDirectory(_folder);
            _connectionString = "Data Source=" + Path.Combine(_folder, "ExternalService.db");
            // Posts and reads back through the same connection string the worker is given, so both
            // sides see the same rows.
            _messaging = new MessagingService(options => options.UseSqlite(_connectionString));
        }

        public void Dispose()
        {
            // If the folder can't be removed, for example because a file in it is still open, the
            // IOException is ignored and the folder stays in the temp directory.
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        [Fact]
        public async Task PostedMessageIsRunByTheWorkerAndItsStatusReadBack()
        {
            var activity = new TestFinishedActivity();
            var runner = new EchoRunner(activity.Id);
            var execution = await Post(activity.Id, new Dictionary<string, object> { ["Result"] = "done" });

            // The runner is built with the posted activity's id, so the worker has a runner for
            // this message.
            var finished = await RunWorkerUntil(new List<IActivityRunner> { runner }, execution.Id, ActionStatus.PendingCompletion);

            Assert.Equal(ActionStatus.PendingCompletion, finished.Status);
            Assert.Equal("The execution has finished.", finished.StatusUpdateReason);
            Assert.Equal("done", finished.Output["Result"]);
            Assert.Equal(50, finished.Progress);
            Assert.Equal("half way", finished.ProgressMessage);
            var statuses = await _messaging.GetEventsAsync(execution.Id, EventTypes.Status);
            // Exactly two status events are expected, in this order: the one from posting and the
            // one the worker wrote at the end.
            Assert.Equal(new[] { ActionStatus.Queued, ActionStatus.PendingCompletion },
                statuses.Select(e => e.Content["Status"].ToObject<ActionStatus>()).ToArray());
        }

        [Fact]
        public async Task MessageForAnActivityNoRunnerHandlesEndsAsErrorOnce()
        {
            // the worker as the README starts it: the program has no activity runners
            var execution = await Post(new TestFailedActivity().Id, new Dictionary<string, object> { ["Number"] = 1.0 });
            var exe = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "Brimeto.ExternalService.Worker.exe");
            // The connection string and polling interval are passed as command-line options. The
            // polling interval is given under both key names, the same way the in-process
            // configuration sets them.
            var info = new ProcessStartInfo("mono", $"\"{exe}\" --ConnectionStrings:ExternalService=\"{_connectionString}\" --PollingInterval=50 --PollingIntervalInMs=50")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = _folder
            };
            using (var process = Process.Start(info))
            {
                process.OutputDataReceived += (s, e) => { };
                // Standard output is redirected and read asynchronously into an empty handler, so
                // the child's output is drained and discarded instead of filling the pipe.
                process.BeginOutputReadLine();
                try
                {
                    var ended = await WaitFor(execution.Id, ActionStatus.Error);
                    await Task.Delay(1000); // further polls must leave it alone

                    Assert.Equal(ActionStatus.Error, ended.Status);
                    Assert.Equal("Can not found the activity with the specified activity id", ended.StatusUpdateReason);
                    Assert.Single(await _messaging.GetEventsAsync(execution.Id, EventTypes.Status));
                }
                finally
                {
                    // Killing the process in finally keeps the worker from outliving the test when
                    // an assertion or the wait fails.
                    process.Kill();
                }
            }
        }

        [Fact]
        public async Task ActivityThatThrowsEndsAsErrorWithItsMessage()
        {
            var activity = new TestFailedActivity();
            var runner = new EchoRunner(activity.Id) { Failure = new InvalidOperationException("no number") };
            var execution = await Post(activity.Id, new Dictionary<string, object> { ["Number"] = 2.0 });

            var ended = await RunWorkerUntil(new List<IActivityRunner> { runner }, execution.Id, ActionStatus.Error);

            // The reason only has to start with the exception's message, so any text after it is
            // allowed.
            Assert.StartsWith("no number", ended.StatusUpdateReason);
            Assert.Null(ended.Output);
        }

        [Fact]
        public async Task PostingTheSamePostIdTwiceKeepsOneExecution()
        {
            var postId = Guid.NewGuid();
            await Post(new TestFinishedActivity().Id, new Dictionary<string, object>(), postId);
            // Both posts share one PostId, and only one execution may exist afterwards.
            await Post(new TestFinishedActivity().Id, new Dictionary<string, object>(), postId);

            Assert.Single(await _messaging.GetExecutionsAsync());
        }

        [Fact]
        public async Task CancellingAnExecutionDeletedBeforeTheSaveFailsInsteadOfRetryingForever()
        {
            var execution = await Post(new TestFinishedActivity().Id, new Dictionary<string, object>());
            // The interceptor is only on this second service, so posting through _messaging is
            // unaffected.
            var messaging = new MessagingService(options => options.UseSqlite(_connectionString).AddInterceptors(new DeleteBeforeSave()));

            // The cancel runs on the thread pool so that, if it never finished, the test could
            // still give up after the delay below.
            var cancel = Task.Run(() => messaging.CancelExecutionAsync(execution));

            // WhenAny returns the cancel task itself only if it completed before the 10-second
            // delay.
            Assert.Same(cancel, await Task.WhenAny(cancel, Task.Delay(TimeSpan.FromSeconds(10))));
            await Assert.ThrowsAsync<DbUpdateConcurrencyException>(() => cancel);
        }

        // another writer deletes the execution between the cancel's read and its save
        private class DeleteBeforeSave : DbTransactionInterceptor
        {
            /// <summary>
            /// Called as EF starts a transaction. A separate connection to the same database file
            /// deletes all rows from Executions, so the row the cancel read is gone when it saves.
            /// The base call then lets the transaction start as usual.
            /// </summary>
            public override Task<InterceptionResult<DbTransaction>> TransactionStartingAsync(DbConnection connection, TransactionStartingEventData eventData, InterceptionResult<DbTransaction> result, CancellationToken cancellationToken = default)
            {
                using (var other = new SqliteConnection(connection.ConnectionString))
                using (var delete = other.CreateCommand())
                {
                    other.Open();
                    delete.CommandText = "DELETE FROM \"Executions\"";
                    delete.ExecuteNonQuery();
                }
                return base.TransactionStartingAsync(connection, eventData, result, cancellationToken);
            }
        }

        private Task<Execution> Post(Guid activityId, Dictionary<string, object> input, Guid? postId = null)
        {
            // Each post uses activity version 1 and a fresh PostId unless one is given.
            return _messaging.AddExecutionAsync(new Execution
            {
                PostId = postId ?? Guid.NewGuid(),
                ActivityId = activityId,
                ActivityVersion = 1,
                Input = input
            });
        }

        private async Task<Execution> RunWorkerUntil(List<IActivityRunner> runners, int executionId, ActionStatus status)
        {
            // The in-memory keys stand in for the command-line options the executable receives.
            var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                ["ConnectionStrings:ExternalService"] = _connectionString,
                ["PollingInterval"] = "50",
                ["PollingIntervalInMs"] = "50",
                ["ProgressUpdateFrequency"] = "200",
                ["ProgressChangeSignificance"] = "5"
            }).Build();
            var service = Program.CreateService(configuration, NullLoggerFactory.Instance, runners);

            await service.StartAsync(CancellationToken.None);
            try
            {
                return await WaitFor(executionId, status);
            }
            finally
            {
                // Stopping in finally halts the service's polling even when WaitFor fails its time
                // limit.
                await service.StopAsync(CancellationToken.None);
            }
        }

        private async Task<Execution> WaitFor(int executionId, ActionStatus status)
        {
            var watch = Stopwatch.StartNew();
            Execution execution;
            // Reads the execution every 100 ms. After 60 seconds the assertion fails with the
            // status and reason it last saw, so the failure shows where the execution got stuck.
            while ((execution = await _messaging.GetExecutionByIdAsync(executionId)).Status != status)
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), $"execution {executionId} is {execution.Status}: {execution.StatusUpdateReason}");
                await Task.Delay(100);
            }
            // the output event follows the status event
            await Task.Delay(300);
            // Read again after the pause so the returned execution carries the output written
            // after the status change.
            return await _messaging.GetExecutionByIdAsync(executionId);
        }
    }
}
