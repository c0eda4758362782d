using System;
using System.IO;
using System.Linq;
using Brimeto.TccServer;
using Brimeto.Vce.Services.Tcc;
using Brimeto.Vce.UI.Services;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vis.Model;
using Brimeto.Vis.UI.TccCommands;
using Xunit;

namespace Vis.Tests
{
    /// <summary>041: signing in to the connected file service and publishing a project to it (the replacement runs on 127.0.0.1).</summary>
    [Collection("host")]
    public class TccPublishTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder, server and
        /// port.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "vis-tcc-" + Guid.NewGuid().ToString("N"));
        private readonly TccFileService service;
        private Guid profile;

        public TccPublishTests()
        {
            service = new TccFileService(Path.Combine(folder, "server"), TccFileService.FreePort());
            service.AddAccount(new TccAccount("ann", "survey", "secret"));
            service.AddFileSpace("Projects");
            // TccService connects to the address in this variable. Dispose clears it again.
            Environment.SetEnvironmentVariable(TccService.AddressVariable, service.Address);
        }

        public void Dispose()
        {
            // The profile a test creates is removed, so later tests start with none.
            ExternalServiceProfileManager.RemoveProfile(profile);
            Environment.SetEnvironmentVariable(TccService.AddressVariable, null);
            service.Dispose();
            // The server's root lies inside this folder, so the service is disposed before the
            // folder is removed recursively.
            Directory.Delete(folder, true);
        }

        private Guid SignIn(string password)
        {
            // The profile is kept in a field so Dispose can remove it. LoginIfNecessary returns
            // the signed-in profile, or Guid.Empty when sign-in is refused.
            profile = ExternalServiceProfileManager.AddProfile(typeof(TccService), "Ann", new TccSettings { UserName = "ann", Organization = "survey", Password = password });
            return CTccConnection.Get().LoginIfNecessary(null);
        }

        [Fact]
        public void PublishUploadsTheProjectFileAndSnapshotsIntoTheDestinationFolder()
        {
            var projectFolder = Path.Combine(folder, "project");
            Directory.CreateDirectory(Path.Combine(projectFolder, "Snapshots"));
            File.WriteAllText(Path.Combine(projectFolder, "Snapshots", "north.jpg"), "image bytes");
            var project = new UIProject("Site") { FileName = Path.Combine(projectFolder, "Site.vce") };
            // The project file must exist on disk before it can be published.
            Assert.True(project.Save());
            BrimetoOffice.TheOffice = new BrimetoOffice { CurrentProject = project };

            var signedIn = SignIn("secret");
            Assert.Equal(profile, signedIn);

            var settings = CPublishSettings.Get(project.VceCoreProject);
            settings.FilespaceID = "Projects";
            settings.DestinationFolder = "Jobs/Site";
            settings.PublishSnapshotsFolder = true;
            // Initialize builds the upload list. Each upload then gets the destination folder
            // prepended, so the files land under Jobs/Site in the file space.
            Assert.False(CTccPublishUtils.Initialize(settings, out var uploads).Failed());
            foreach (var upload in uploads)
                upload.PrependTccDestinationFolder(settings.DestinationFolder);

            var result = CTccPublishUtils.Publish(null, null, settings, uploads);

            Assert.False(result.Failed(), result.m_sError);
            var published = Path.Combine(service.Root, "Projects", "Jobs", "Site");
            Assert.Equal("Site", File.ReadAllText(Path.Combine(published, "Site.vce")));
            Assert.Equal("image bytes", File.ReadAllText(Path.Combine(published, "Snapshots", "north.jpg")));
            // The published file keeps the project file's write time, compared to the second.
            Assert.Equal(File.GetLastWriteTime(project.FileName).ToString("yyyy-MM-dd HH:mm:ss"),
                File.GetLastWriteTime(Path.Combine(published, "Site.vce")).ToString("yyyy-MM-dd HH:mm:ss"));
        }

        // With no profile, signing in shows the service's settings panel (with its logo) in the host's sign-in dialog; what
        // is typed there becomes the profile that signs in.
        [Fact]
        public void WithoutAProfileTheSignInAsksForOneInTheSettingsPanel()
        {
            var logoShown = false;
            // A WinForms timer ticks on the UI thread, so it fires while the sign-in dialog runs
            // its modal message loop and can fill in the dialog there.
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                // OpenForms is copied with ToList because clicking Accept closes the dialog and
                // changes the collection.
                foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<ExternalServiceSignInDialog>().ToList())
                {
                    var panel = (TccServiceSettingsPanel)dialog.Panel;
                    logoShown = panel.Controls.Find("m_pbBrimetoConnectLogo", true).OfType<System.Windows.Forms.PictureBox>().Single().Image != null;
                    panel.Controls.Find("m_tbUserName", true)[0].Text = "ann";
                    panel.Controls.Find("m_tbOrganization", true)[0].Text = "survey";
                    panel.Controls.Find("m_tbPassword", true)[0].Text = "secret";
                    dialog.AcceptButton.PerformClick();
                }
            };
            answer.Start();
            try
            {
                profile = CTccConnection.Get().LoginIfNecessary(null);
            }
            finally
            {
                // The timer is disposed even if sign-in throws, so it cannot fire during later
                // tests.
                answer.Dispose();
            }

            Assert.True(logoShown);
            Assert.NotEqual(Guid.Empty, profile);
            Assert.Equal("ann", ((TccSettings)ExternalServiceProfileManager.GetProfile(profile).Settings).UserName);
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithTheServiceMessageAndSignsNobodyIn()
        {
            Assert.Equal(Guid.Empty, SignIn("wrong"));

            // Connecting directly returns the service's own refusal message, which
            // LoginIfNecessary does not pass back.
            var result = CTccConnection.Get().Connect(service.Address, "ann", "survey", "wrong", "");

            Assert.True(result.Failed());
            Assert.Equal("Invalid user name, organization or password", result.m_sError);
        }
    }
}
