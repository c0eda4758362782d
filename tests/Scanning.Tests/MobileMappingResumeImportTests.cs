using System;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.Mx7Commands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's import resumption: the handlers it sets on the host's import events once the runner has loaded it.</summary>
    public class MobileMappingResumeImportTests
    {
        // An outside converter's failure during an import is shown to the user.
        [Fact]
        public void AConverterFailureIsShown()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ResumeImportCmd).Assembly.Location);
            new ResumeImportCmd();
            ImportExportHelper.RaiseConverterException(null, "converter stopped");
            Assert.Equal("converter stopped", VceMessageBox.LastMessage);
        }

        // Device data that lost its mission database is relinked without asking when the database is where the project says.
        [Fact]
        public void ADeviceDatasLinkIsRepairedWhereTheDatabaseIs()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ResumeImportCmd).Assembly.Location);
            new ResumeImportCmd();
            var container = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject);
            var mission = container.Add<MobileMappingMission>();
            mission.Name = "M1";
            var database = Path.GetTempFileName();
            container.OriginalDataSources["M1"] = database;
            var data = mission.Add<MobileMappingRun2>().Add<MobileMappingDeviceData>();
            data.RequestForLinkRepair = true;
            try
            {
                data.RaiseOriginalDataSourceInvalid();
            }
            finally
            {
                File.Delete(database);
            }
            Assert.False(data.RequestForLinkRepair);
            Assert.Equal(database, container.OriginalDataSources["M1"]);
        }
    }
}
