using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.BatchProcessing;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's command that adds a mission database to a batch file, through the host runner.</summary>
    public class MobileMappingBatchMissionTests
    {
        // The command first asks for the mission database; cancelled, it adds no mission to the selected batch file.
        [Fact]
        public void CancellingTheMissionDatabaseAddsNoMission()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(BatchCreateNewMissionCommand).Assembly.Location);
            var batch = (MobileMappingBatchFile)runner.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(MobileMappingBatchFile));
            GlobalSelection.SelectedMembers(runner.Project).Add(batch);
            var cancel = new Timer { Interval = 300 };
            cancel.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    form.DialogResult = DialogResult.Cancel;
            };
            cancel.Start();
            try
            {
                Assert.Equal(HostRunner.Ok, runner.RunCommand(StrongTable.BatchCreateNewMission_Key, new object[0]));
            }
            finally
            {
                cancel.Dispose();
                GlobalSelection.SelectedMembers(runner.Project).Clear();
            }
            Assert.Empty(batch.OfType<MobileMappingBatchMission>());
        }
    }
}
