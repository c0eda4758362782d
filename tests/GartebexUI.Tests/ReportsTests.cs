using System;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;
using GARTEBEX.UI.Reports;
using Moq;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>037's reports. Their texts come from a string table whose resource name is hidden (a placeholder decodes
    /// nothing), so a report that writes a text stops there; these tests keep to what runs without it.</summary>
    public class ReportsTests
    {
        [Fact]
        public void APointCloudMeshReportWithoutItsSettingsIsNotRenderedAndAsksForThem()
        {
            var launcher = new Mock<ISubcommandLauncher>();
            var input = new Mock<IInputSettings>();
            input.Setup(i => i.CommandLauncher).Returns(launcher.Object);
            var previous = InputSettings.Current;
            InputSettings.Current = input.Object;
            try
            {
                var report = new PointCloudMeshReport(new Project("Mesh"));
                var args = new ReportRenderingBeginArgs();

                report.ReportRenderingBegin(args);

                Assert.True(args.Cancel);
                launcher.Verify(l => l.Launch("SetPointCloudMeshReportOptions", null), Times.Once);
            }
            finally
            {
                InputSettings.Current = previous;
            }
        }
    }
}
