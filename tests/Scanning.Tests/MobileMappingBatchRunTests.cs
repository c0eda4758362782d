using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Base.Tests;
using Brimeto.ExternalService.API.Client;
using Brimeto.Host.Runner;
using Brimeto.Sdk.UI.Testing;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.BatchProcessing;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's batch run: the selected batch files go to the external service (a listener on 127.0.0.1).</summary>
    public class MobileMappingBatchRunTests : IDisposable
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        /// <summary>
        /// A GUID in the folder name keeps runs apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "mm083-" + Guid.NewGuid().ToString("N"));

        public MobileMappingBatchRunTests()
        {
            runner.Start(typeof(BatchRunExecutionCmd).Assembly.Location);
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The added batches are taken out of the selection before their folder is deleted.
            GlobalSelection.SelectedMembers(runner.Project).Clear();
            Directory.Delete(folder, true);
        }

        private MobileMappingBatchFile Batch(string name)
        {
            var batch = MobileMappingBatchFile.CreateInstance(MobileMappingBatchContainer.GetUniqueInstance(runner.Project));
            batch.VCEProjectPath = Path.Combine(folder, name + ".vce");
            batch.BatchContent = @"{ ""Settings"": { ""ExportToLASSplitSettings"": { } } }";
            batch.CSIBString = "UTM 33N";
            // The command works on the selected batches, so each batch made here is selected.
            GlobalSelection.SelectedMembers(runner.Project).Add(batch);
            return batch;
        }

        [Fact]
        public void TheSelectedBatchWithMissionsGoesToTheServiceWithItsShownRunsAndOneWithoutMissionsDoesNot()
        {
            var empty = Batch("Empty");   // the mistake the command checks for: a batch without missions
            var batch = Batch("Drive");
            var mission = batch.Add<MobileMappingBatchMission>();
            mission.MissionDatabasePath = Path.Combine(folder, "drive.mxdb");
            // The mission database file has to exist; an empty file is enough here.
            File.WriteAllText(mission.MissionDatabasePath, "");
            mission.ProposedNavigationFile = Path.Combine(folder, "drive.out");
            // Runs 3 and 1 are shown and run 2 is hidden. The post is expected to list only the
            // shown ids, in ascending order: [1, 3].
            foreach (var (id, shown) in new[] { (3, true), (1, true), (2, false) })
            {
                var run = mission.Add<MobileMappingBatchRun2>();
                run.OriginalRunId = id;
                run.Visible = shown;
            }

            // Every request is answered with id 7, so a posted batch takes ExecutionId 7.
            using (var service = new LocalListener((request, body) => (200, "{\"id\":7,\"status\":0,\"progress\":0}")))
            {
                // Its constructor reads the UI SDK's tool category, a hidden string that stays hidden (reading it fails): the
                // test makes the command without it; running reads none.
                Assert.Throws<TypeInitializationException>(() => new BatchRunExecutionCmd(new ClientSupportFake(null), NullLoggerFactory.Instance));
                // The object is made without running any constructor. Only _clientFactory is set,
                // with the listener's URL minus its trailing slash.
                var command = (BatchRunExecutionCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(BatchRunExecutionCmd));
                typeof(BatchRunExecutionCmd).GetField("_clientFactory", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(command, new BrimetoExternalServiceClientFactory { BaseUrl = service.BaseUrl.TrimEnd('/') });

                // Execute is async void, so its continuations are posted to this context, which
                // runs them inline and keeps the exception.
                var context = new InlineContext();
                SynchronizationContext.SetSynchronizationContext(context);
                try
                {
                    command.Execute(null);
                }
                finally
                {
                    // The context is reset in finally so it does not stay on this thread for later
                    // tests.
                    SynchronizationContext.SetSynchronizationContext(null);
                }
                // Waits up to 20 s for the exception the run ends with.
                Assert.True(context.Thrown.Wait(20000));

                // Posted, the run opens the host's job monitor window, which the stand-in does not have: it stops there.
                Assert.Contains("SH_MonitorBatchProcess", Assert.IsType<System.Collections.Generic.KeyNotFoundException>(context.Error).Message);
                Assert.Equal(7, batch.ExecutionId);
                // The batch without missions keeps ExecutionId 0 and is never posted.
                Assert.Equal(0, empty.ExecutionId);
                string posted;
                // Requests are locked because the listener records them on another thread. Single
                // also proves that only one batch was posted.
                lock (service.Requests)
                    posted = service.Requests.Single(r => r.StartsWith("POST"));
                // The JSON body starts at the first brace, after the request line and headers.
                var input = JObject.Parse(posted.Substring(posted.IndexOf('{')))["Input"];
                Assert.Equal(batch.VCEProjectPath, (string)input["vce-path"]);
                Assert.Contains("UTM 33N", (string)input["batch-definition"]);
                // mxdbs-run-ids is a JSON string inside the JSON, keyed by mission database path,
                // so it is parsed a second time.
                var runs = JObject.Parse((string)input["mxdbs-run-ids"]);
                Assert.Equal(new[] { 1, 3 }, runs[mission.MissionDatabasePath]["RunIds"].ToObject<int[]>());
            }
        }
    }

    /// <summary>Runs what an async void command posts at once, keeping what it throws.</summary>
    internal sealed class InlineContext : SynchronizationContext
    {
        /// <summary>
        /// Set by the first exception a posted callback throws.
        /// </summary>
        public readonly ManualResetEventSlim Thrown = new ManualResetEventSlim();
        public Exception Error;

        /// <summary>
        /// Callbacks run at once on the posting thread instead of being queued. Their exceptions
        /// are stored in Error, not rethrown, and a later one replaces an earlier one.
        /// </summary>
        public override void Post(SendOrPostCallback callback, object state)
        {
            try
            {
                callback(state);
            }
            catch (Exception e)
            {
                Error = e;
                Thrown.Set();
            }
        }
    }
}
