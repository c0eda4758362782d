using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DAREWatcherServer.Component;
using Monitor;
using WatcherClient;
using WatcherWebApi;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The watcher's pipe name is fixed, so these run one after another.
    /// </summary>
    public class MonitorTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own root.
        /// DirectoryPath.Root is static, so the last constructor run decides where all the code
        /// writes.
        /// </summary>
        private readonly string _root;

        public MonitorTests()
        {
            // "N" gives the GUID as 32 hex digits without dashes.
            _root = Path.Combine(Path.GetTempPath(), "watcher-" + Guid.NewGuid().ToString("N"));
            DirectoryPath.Root = _root;
        }

        /// <summary>
        /// Port 0 lets the system pick a free port. The listener is stopped at once so the test
        /// server can bind that port.
        /// </summary>
        private static string FreePrefix()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Keeps the trailing slash. The request URL is taken without it below.
            return "http://127.0.0.1:" + port + "/";
        }

        [Fact]
        public void StartLogsAndAnswersPingOnItsPipe()
        {
            var configHome = Path.Combine(_root, "config");
            // The monitor runs as its own process under mono. The path is quoted in case it holds
            // spaces.
            var info = new ProcessStartInfo("mono", "\"" + typeof(MonitorManager).Assembly.Location + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // Moves the watcher's DARE/Watcher folder under the test root, where the checks below
            // look for it.
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = configHome;

            using (var process = Process.Start(info))
            {
                try
                {
                    // Starts at -1 so the loop runs at least once.
                    var answered = -1;
                    // Up to 60 tries at 250 ms, about 15 s. The loop stops early on a successful
                    // ping or if the process exits.
                    for (var i = 0; i < 60 && answered != 0 && !process.HasExited; i++)
                    {
                        Thread.Sleep(250);
                        answered = ClientCommand.Ping("test").StatusCode;
                    }

                    Assert.Equal(0, answered);
                    var watcher = Path.Combine(configHome, "DARE", "Watcher");
                    Assert.True(Directory.Exists(Path.Combine(watcher, "MonitorLog")));
                    // Exactly one system log file is expected.
                    var log = Directory.GetFiles(Path.Combine(watcher, "SystemLog")).Single();
                    // The log is written as Shift-JIS; reading it with another encoding would not
                    // match the text.
                    Assert.Contains("INFO DARE Watcher strating.", File.ReadAllText(log, Encoding.GetEncoding("Shift-JIS")));
                }
                finally
                {
                    // The process must be gone before the next test, since the pipe name is fixed.
                    // The wait is capped at 5 s.
                    if (!process.HasExited)
                    {
                        process.Kill();
                    }
                    process.WaitForExit(5000);
                }
            }
        }

        [Fact]
        public void MissingProductFileLeavesKeysEmpty()
        {
            // No file exists under the fresh root. The keys come back empty, not null.
            var product = new ProductFile(Path.Combine(_root, "DAREProduct.dat"), "<PRODUCT_KEY>");

            Assert.Equal(string.Empty, product.DeveloperKey);
            Assert.Equal(string.Empty, product.ApplicationId);
        }

        [Fact]
        public void UsageLogIsPostedAndClosedThroughTheWatcherServer()
        {
            var prefix = FreePrefix();
            var url = prefix.TrimEnd('/');
            using (var web = new MonitoringApiServer(prefix))
            {
                web.Start();
                // The command server runs in this process. It is quit in finally so the pipe is
                // freed even when an assert fails.
                ServerManeger.StartCommandServer();
                try
                {
                    Assert.Equal(0, ClientCommand.Ping().StatusCode);

                    var posted = ClientCommand.SendLog(new PostUsageLogRequest
                    {
                        ServerUrl = url,
                        Body = new PostUsageLogRequestBody { ActionType = "post", subjectKey = "app-1", SubjectName = "CAD Pro", StartAt = "2026-01-02T03:04:05Z" }
                    });
                    Assert.Equal(0, posted.StatusCode);
                    // The server's stored record shows what the client sent. The patch below
                    // changes the same record by the id returned here.
                    Assert.Equal("app-1", (string)web.GetUsageLog(posted.UsageLogid)["subjectKey"]);

                    var patched = ClientCommand.SendLog(new PatchUsageLogRequest
                    {
                        ServerUrl = url,
                        UsageLogid = posted.UsageLogid,
                        Body = new PatchUsageLogRequestBody { EndAt = "2026-01-02T04:00:00Z" }
                    });
                    Assert.Equal(0, patched.StatusCode);
                    Assert.Equal("2026-01-02T04:00:00Z", (string)web.GetUsageLog(posted.UsageLogid)["endAt"]);

                    // An id the server does not hold, and a client with no one signed in, both come back failed.
                    Assert.Equal(-1, ClientCommand.SendLog(new PatchUsageLogRequest { ServerUrl = url, UsageLogid = "999" }).StatusCode);
                    Assert.Equal(-1, ClientCommand.GetClient(url).StatusCode);
                }
                finally
                {
                    ServerManeger.QuitServer();
                }
            }
        }

        [Fact]
        public void WatchedApplicationIsMarkedInUseUntilItsMonitoringEnds()
        {
            // The constructor only sets the root path; the folder is made here.
            Directory.CreateDirectory(_root);
            // The element names must stay as written, since that is how the file is read. B2
            // carries only an id and a name.
            File.WriteAllText(Path.Combine(_root, "MonitoredApplication.xml"),
                "<MonitoredApplications>" +
                "<MonitoredApplication><アプリケーションID>A1</アプリケーションID><アプリケーション名>CAD</アプリケーション名><グレード>Pro</グレード><プロセス名>cad</プロセス名><実行ファイルパス>/opt/cad</実行ファイルパス></MonitoredApplication>" +
                "<MonitoredApplication><アプリケーションID>B2</アプリケーションID><アプリケーション名>Viewer</アプリケーション名></MonitoredApplication>" +
                "</MonitoredApplications>");

            var apps = new MonitoredApplications();
            var logs = new MonitorLogs();
            var cad = apps.Get("A1");

            Assert.Equal(2, apps.GetApplications().Count);
            Assert.Equal("/opt/cad", cad.ExecutableFilePath);
            Assert.True(File.Exists(cad.GetFilePath()));

            Assert.True(logs.StartMonitoring(cad));
            // At most one monitoring per application is active at a time, so a second start is
            // refused.
            Assert.False(logs.StartMonitoring(cad));
            Assert.True(logs.IsUseMonitoredApplication("A1"));
            Assert.False(logs.IsUseMonitoredApplication("B2"));
            // One log file exists per active monitoring, and it is removed when the monitoring
            // ends.
            Assert.Single(Directory.GetFiles(DirectoryPath.MonitorLog));

            Assert.True(logs.EndMonitoring("A1"));
            Assert.False(logs.IsUseMonitoredApplication("A1"));
            Assert.Empty(Directory.GetFiles(DirectoryPath.MonitorLog));
            // Ending a monitoring that is not active returns false.
            Assert.False(logs.EndMonitoring("A1"));
        }

        [Fact]
        public void SavedLogsReloadAsExitedAndMisnamedOnesAreDeleted()
        {
            Directory.CreateDirectory(DirectoryPath.MonitorLog);
            var open = new MonitorLog { FileId = "f1", ApplicationId = "A1", MonitorStartAt = DateTime.Now };
            // Saved as f1.xml, named after FileId.
            open.Save();
            var misnamed = new MonitorLog { FileId = "f2", ApplicationId = "A2", MonitorStartAt = DateTime.Now };
            // A file whose name does not match its FileId is deleted when the logs are loaded.
            File.WriteAllText(Path.Combine(DirectoryPath.MonitorLog, "other.xml"), misnamed.ToXmlString());

            // Loading marks saved logs as exited and pending, so their applications are not
            // counted as in use.
            var logs = new MonitorLogs();

            Assert.False(logs.IsUseMonitoredApplication("A1"));
            Assert.False(File.Exists(Path.Combine(DirectoryPath.MonitorLog, "other.xml")));
            var reloaded = MonitorLog.Open(Path.Combine(DirectoryPath.MonitorLog, "f1.xml"));
            Assert.True(reloaded.Exit);
            Assert.True(reloaded.Pending);
        }
    }
}
