using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.ConnectedWorkspace;
using Brimeto.Vce.ConnectedWorkspace.Clients;
using Brimeto.Vce.ConnectedWorkspace.Models;
using Brimeto.Vce.ConnectedWorkspace.Services;
using Brimeto.Vce.Services.Auth;
using Xunit;

namespace SdkCommands.Tests
{
    // 073's workspace client and repositories against a workspace service on 127.0.0.1 (the setting
    // DataCollectionWorkspaceURL points the client at it).
    public class ConnectedWorkspaceTests
    {
        private const string JobJson = @"{""JobId"":""j1"",""Name"":""Road survey"",""Attributes"":{""Description"":""North section"",""Status"":""{0}"",""Priority"":""High"",
            ""CreatedBy"":{""Id"":""u1"",""Name"":""Ann""},""ModifiedBy"":{""Id"":""u1"",""Name"":""Ann""},""Assignees"":[{""Id"":""u2"",""Name"":""Bo""}],""Tags"":[""road""]}}";

        private readonly RecordingAnalytics analytics = new RecordingAnalytics();
        private readonly ConnectProjectInfo project = new ConnectProjectInfo("p1", "eu");

        private DataCollectionWorkspaceClientFactory ClientFactory(LocalServer server)
        {
            ConfigurationHelper.AppSettings["DataCollectionWorkspaceURL"] = server.BaseAddress.ToString();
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
                Assert.Equal("GET /v2/eu/projects/p1/Jobs?pageIndex=0&pageSize=0", server.Requests.Single());
            }
        }

        [Fact]
        public void SyncPollsTheStatusUntilTheFunctionCompletes()
        {
            LocalServer server = null;
            int polls = 0;
            using (server = new LocalServer(r =>
            {
                if (r.Url.AbsolutePath.EndsWith("/SyncJobSet"))
                    return (202, $@"{{""Id"":""s1"",""StatusQueryGetUri"":""{server.BaseAddress}status/s1""}}");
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
            var folder = Path.Combine(Path.GetTempPath(), "sdkcmd-download-" + Guid.NewGuid().ToString("N"));
            using (var server = new LocalServer(r => (200, "JOB DATA")))
            {
                var client = new FileDownloadClient(folder, new HttpClient(), location => new ProjectJobDownloadRepository(location));
                long reported = 0;

                var saved = client.DownloadData(server.BaseAddress + "files/job.txt", "job.txt", n => reported = n).Result;

                Assert.True(saved.IsSuccess);
                Assert.Equal(Path.Combine(folder, "job.txt"), saved.ResponseData);
                Assert.Equal("JOB DATA", File.ReadAllText(saved.ResponseData));
                Assert.Equal(8, reported);
            }
            Directory.Delete(folder, true);
        }
    }
}
