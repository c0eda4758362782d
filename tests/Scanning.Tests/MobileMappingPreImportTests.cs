using System.IO;
using System.Resources;
using Brimeto.Host.Runner;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.Mx7Commands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's pre-import command (its key is a hidden string, so the runner registers it by its class name).</summary>
    public class MobileMappingPreImportTests
    {
        // The command listens to the import, then stops at its view filter's name: the name of its string table is a hidden string.
        [Fact]
        public void TheCommandListensToTheImportThenStopsAtItsHiddenStringTable()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(MobileMappingPreImportCmd).Assembly.Location);
            Assert.Throws<MissingManifestResourceException>(() => runner.RunCommand("MobileMappingPreImportCmd", new object[0]));

            // A wrong-memory warning from the import is shown, and the import goes on.
            Assert.True(new Importer().RaiseWarningsBeforeImport(MobileMappingImportWarningsEnum.WrongMemory));
            Assert.Contains(StrongTable.PreImportCommand_ErrCurruptedClips, VceMessageBox.LastMessage);
        }
    }
}
