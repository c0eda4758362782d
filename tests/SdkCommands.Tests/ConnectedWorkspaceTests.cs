using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.ConnectedWorkspace;
using Brimeto.Vce.ConnectedWorkspace.Clients;
using Brimeto.Vce.ConnectedWorkspace.Models;
using Brimeto.Vce.ConnectedWorkspace.Services;
using Brimeto.Vce.Data.GeneralSurvey;
using Brimeto.Vce.Data.JobXML;
using Brimeto.Vce.Services.Auth;
using Xunit;

namespace SdkCommands.Tests
{
    // 073's workspace client and repositories against a workspace service on 127.0.0.1 (the setting
    // DataCollectionWorkspaceURL points the client at it).
    public class ConnectedWorkspaceTests
    {
        /// <summary>
        /// "{0}" is swapped in with string.Replace, not string.Format, because the JSON's own
        /// braces would break Format.
        /// </summary>
        private const string JobJson = @"{""JobId"":""j1"",""Name"":""Road survey"",""Attributes"":{""Description"":""North section"",""Status"":""{0}"",""Priority"":""High"",
            ""CreatedBy"":{""Id"":""u1"",""Name"":""Ann""},""ModifiedBy"":{""Id"":""u1"",""Name"":""Ann""},""Assignees"":[{""Id"":""u2"",""Name"":""Bo""}],""Tags"":[""road""]}}";

        private readonly RecordingAnalytics analytics = new RecordingAnalytics();
        /// <summary>
        /// Project "p1" in region "eu" gives request paths under /v2/eu/projects/p1.
        /// </summary>
        private readonly ConnectProjectInfo project = new ConnectProjectInfo("p1", "eu");

        private DataCollectionWorkspaceClientFactory ClientFactory(LocalServer server)
        {
            // This is a shared setting. It must point at this test's server before any client is
            // made.
            ConfigurationHelper.AppSettings["DataCollectionWorkspaceURL"] = server.BaseAddress.ToString();
            // The token given here is sent as "Bearer t0ken".
            return info => new DataCollectionWorkspaceClient(new HttpClient(), info, analytics, new Authenticator("t0ken"), new ConnectedWorkspaceConfiguration());
        }

        private ProjectJobInfoRepository JobRepository(LocalServer server) =>
            new ProjectJobInfoRepository(null, ClientFactory(server), location => null, project, "j1", Path.GetTempPath());

        [Fact]
        public void JobDetailsAreReadFromTheServiceWithTheSignInToken()
        {
            using (var server = new LocalServer(r => (200, JobJson.Replace("{0}", "To do"))))
            {
                var response = JobRepository(server).GetJobDetails(CancellationToken.None).Result;

                Assert.True(response.IsSuccess);
                var job = response.ResponseData;
                Assert.Equal("Road survey", job.Name);
                Assert.Equal(ProjectJobStatus.ToDo, job.Status);
                Assert.Equal(ProjectJobPriority.High, job.Priority);
                Assert.Equal("Bo", job.Assignees.Single().Name);
                Assert.Equal("GET /v2/eu/projects/p1/Jobs/j1", server.Requests.Single());
                Assert.Equal("Bearer t0ken", server.Authorizations.Single());
            }
        }

        [Fact]
        public void AStatusTheServiceShouldNotSendIsRefused()
        {
            using (var server = new LocalServer(r => (200, JobJson.Replace("{0}", "Archived"))))
            {
                // .Result wraps the refusal in an AggregateException, so the check is on its inner
                // exception.
                var error = Assert.Throws<AggregateException>(() => JobRepository(server).GetJobDetails(CancellationToken.None).Result);
                Assert.IsType<NotSupportedException>(error.InnerException);
            }
        }

        [Fact]
        public void AServerErrorGivesAFailedCountAndIsReported()
        {
            using (var server = new LocalServer(r => (500, "down")))
            {
                var repository = new DataCollectionWorkspaceRepository(new HttpClient(), project, ClientFactory(server), new Authenticator());

                var count = repository.GetProjectJobCount(CancellationToken.None).Result;

                Assert.False(count.IsSuccess);
                Assert.Contains(("GetJobs", AnalyticsReportLevel.Error), analytics.Reports);
                // The count is requested as page 0 with a page size of 0.
                Assert.Equal("GET /v2/eu/projects/p1/Jobs?pageIndex=0&pageSize=0", server.Requests.Single());
            }
        }

        [Fact]
        public void SyncPollsTheStatusUntilTheFunctionCompletes()
        {
            // The handler reads server.BaseAddress. By the time the first request arrives, the
            // variable has been assigned.
            LocalServer server = null;
            int polls = 0;
            using (server = new LocalServer(r =>
            {
                if (r.Url.AbsolutePath.EndsWith("/SyncJobSet"))
                    return (202, $@"{{""Id"":""s1"",""StatusQueryGetUri"":""{server.BaseAddress}status/s1""}}");
                // The first poll answers Running and the second Completed, so the sync stops after
                // exactly 2 polls.
                return (200, ++polls < 2 ? @"{""RuntimeStatus"":""Running""}" : @"{""RuntimeStatus"":""Completed""}");
            }))
            {
                var repository = new DataCollectionWorkspaceRepository(new HttpClient(), project, ClientFactory(server), new Authenticator());

                var status = repository.SyncProjectJobs(CancellationToken.None).Result;

                Assert.True(status.IsSuccess);
                Assert.Equal(ProjectJobSyncStatus.Succeeded, status.ResponseData);
                Assert.Equal(2, polls);
            }
        }

        [Fact]
        public void ASyncWithoutStatusAddressFails()
        {
            // The 202 reply has no StatusQueryGetUri, so there is nothing to poll.
            using (var server = new LocalServer(r => (202, @"{""Id"":""s1""}")))
            {
                var repository = new DataCollectionWorkspaceRepository(new HttpClient(), project, ClientFactory(server), new Authenticator());

                var status = repository.SyncProjectJobs(CancellationToken.None).Result;

                Assert.Equal(ProjectJobSyncStatus.Failed, status.ResponseData);
            }
        }

        [Fact]
        public void ADownloadedFileIsSavedAndItsPathReturned()
        {
            // A fresh folder name per run keeps runs from seeing each other's files.
            var folder = Path.Combine(Path.GetTempPath(), "sdkcmd-download-" + Guid.NewGuid().ToString("N"));
            using (var server = new LocalServer(r => (200, "JOB DATA")))
            {
                var client = new FileDownloadClient(folder, new HttpClient(), location => new ProjectJobDownloadRepository(location));
                long reported = 0;

                var saved = client.DownloadData(server.BaseAddress + "files/job.txt", "job.txt", n => reported = n).Result;

                Assert.True(saved.IsSuccess);
                Assert.Equal(Path.Combine(folder, "job.txt"), saved.ResponseData);
                Assert.Equal("JOB DATA", File.ReadAllText(saved.ResponseData));
                // 8 is the byte length of "JOB DATA".
                Assert.Equal(8, reported);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ADownloadWaitingForAStalledServerCanBeCancelled()
        {
            var folder = Path.Combine(Path.GetTempPath(), "sdkcmd-download-" + Guid.NewGuid().ToString("N"));
            // Port 0 lets the system pick a free port. The listener never accepts a connection and
            // never answers, so the request waits until it is cancelled.
            var stalled = new TcpListener(IPAddress.Loopback, 0);
            stalled.Start();
            try
            {
                var client = new FileDownloadClient(folder, new HttpClient(), location => new ProjectJobDownloadRepository(location));
                // Cancellation comes after 200 ms.
                using (var cancel = new CancellationTokenSource(200))
                {
                    var download = client.DownloadData($"http://127.0.0.1:{((IPEndPoint)stalled.LocalEndpoint).Port}/files/job.txt", "job.txt", n => { }, cancel.Token);

                    // The wait for the task to end is capped at 5 s, so a download that ignores
                    // cancellation fails the test instead of hanging it.
                    Assert.True(((IAsyncResult)download).AsyncWaitHandle.WaitOne(5000));
                    // GetAwaiter().GetResult() rethrows the cancellation unwrapped, unlike
                    // .Result.
                    Assert.ThrowsAny<OperationCanceledException>(() => download.GetAwaiter().GetResult());
                }
            }
            finally
            {
                // Stopping in finally releases the port even when an assertion fails.
                stalled.Stop();
            }
        }
    
        [Fact]
        public void AJobsRootFileIsDownloadedUnpackedAndReadAndItsAttachmentsMarked()
        {
            var folder = Path.Combine(Path.GetTempPath(), "sdkcmd-job-" + Guid.NewGuid().ToString("N"));
            // The points are named 1, 2 and 2, and PointCount is 2, so a repeated name counts
            // once.
            const string job = @"<JOBFile><CoordinateSystem><ZoneName>UTM 33N</ZoneName><DatumName>ETRS89</DatumName><GeoidName>EGM08</GeoidName></CoordinateSystem>
                <Point><Name>1</Name></Point><Point><Name>2</Name></Point><Point><Name>2</Name></Point><Scan><FileName>scans/s1.tzf</FileName></Scan></JOBFile>";
            // control.jxl is marked importable and notes.xyz is not, which gives [true, false].
            const string attachments = @"[{""FileName"":""control.jxl"",""DownloadUrl"":""u1"",""Size"":10},{""FileName"":""notes.xyz"",""DownloadUrl"":""u2"",""Size"":3}]";
            LocalServer server = null;
            // /Attachments gets the attachment list. Every other path gets the job with a
            // RootDataFile inserted before "Attributes", pointing at this server's
            // files/survey.vfz.
            using (server = new LocalServer(r => r.Url.AbsolutePath.EndsWith("/Attachments") ? (200, attachments) : (200, JobJson.Replace("{0}", "In progress")
                .Replace(@"""Attributes""", @"""RootDataFile"":{""FileName"":""survey.vfz"",""DownloadUrl"":""" + server.BaseAddress + @"files/survey.vfz""},""Attributes"""))))
            {
                // The root data file is a zip holding survey.job.
                server.Files["/files/survey.vfz"] = Zip("survey.job", job);
                var repository = JobRepositoryWithRootFile(server, folder);

                var details = repository.GetJobDetails(CancellationToken.None).Result;

                Assert.True(details.IsSuccess);
                var info = details.ResponseData.ProjectJobInfo;
                Assert.Equal("UTM 33N", info.Projection);
                Assert.Equal("ETRS89", info.Datum);
                Assert.Equal("EGM08", info.Geoid);
                Assert.Equal(2, info.PointCount);
                Assert.Equal(new[] { "scans/s1.tzf" }, info.ScanFiles.ToArray());
                Assert.Equal(ProjectJobStatus.InProgress, details.ResponseData.Status);

                // Once the job is known, its attachments of kinds an importer reads are marked for import.
                var records = repository.GetAttachments(CancellationToken.None).Result.ResponseData.ToList();
                Assert.Equal(new[] { true, false }, records.Select(a => a.CanImport).ToArray());
            }
            Directory.Delete(folder, true);
        }

        private ProjectJobInfoRepository JobRepositoryWithRootFile(LocalServer server, string folder)
        {
            FileDownloadClientFactory downloads = location => new FileDownloadClient(location, new HttpClient(), l => new ProjectJobDownloadRepository(l));
            return new ProjectJobInfoRepository(new RemoteFileImportValidator(), ClientFactory(server),
                location => new RootDataFileReader(location, () => new ImportGeneralSurveyJob(), downloads, file => new JobFileReader(file)), project, "j1", folder);
        }

        private static byte[] Zip(string entryName, string text)
        {
            using (var memory = new MemoryStream())
            {
                // leaveOpen keeps the memory stream usable after the archive is disposed. The
                // archive must be disposed before ToArray so the zip is complete.
                using (var archive = new ZipArchive(memory, ZipArchiveMode.Create, true))
                using (var writer = new StreamWriter(archive.CreateEntry(entryName).Open()))
                    writer.Write(text);
                return memory.ToArray();
            }
        }
    }
}
