using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.ViewModel.Interfaces;
using GARTEBEX.ViewModel.ViewModels;
using Moq;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>013's daily as-built report view model: the tolerance settings it offers, its checks and its warnings.</summary>
    public class DailyAsBuiltReportViewModelTests
    {
        /// <summary>
        /// Road is the first earthwork item offered, so it becomes the chosen work type.
        /// </summary>
        private readonly EarthworkItem road = new EarthworkItem { Name = "Road", Worktype = "Subgrade", Type = "Fill" };
        private readonly EarthworkItem dike = new EarthworkItem { Name = "Dike", Worktype = "Embankment", Type = "Cut" };
        private readonly Mock<IMessageBoxService> messages = new Mock<IMessageBoxService>();
        private readonly Mock<IReportSupport> reports = new Mock<IReportSupport>();

        private DailyAsBuiltReportViewModel Create()
        {
            // The dike's setting comes first. It must still be left out, because only the chosen
            // work type's settings are offered, in their listed order.
            var settings = new List<IToleranceSettings>
            {
                new ToleranceSettings { Name = "Dike crown", EarthworkItem = dike },
                new ToleranceSettings { Name = "Road slope", EarthworkItem = road, IsSlope = true },
                new ToleranceSettings { Name = "Road crown", EarthworkItem = road },
                new ToleranceSettings { Name = "Road crown 2", EarthworkItem = road },
            };
            var standard = new Mock<IStandardSettingSupport>();
            standard.Setup(s => s.EarthworkItems).Returns(new IEarthworkItem[] { road, dike });
            standard.Setup(s => s.ToleranceSettings).Returns(settings);
            var gartebex = new Mock<INTJVClientSupport>();
            gartebex.Setup(g => g.StandardSettingSupport).Returns(standard.Object);
            gartebex.Setup(g => g.ReportSupport).Returns(reports.Object);
            var client = new Mock<IClientSupport>();
            client.Setup(c => c.MessageBoxService).Returns(messages.Object);
            // The second argument is null. Only a null analytics reporter is refused
            // (AViewModelWithoutAnalyticsReporterIsRefused).
            return new DailyAsBuiltReportViewModel("Daily as-built report", null, client.Object, gartebex.Object, Mock.Of<IAnalyticsReporter>());
        }

        private static IDailyAsBuiltPoint Point(uint serialNumber, int day)
            => new DailyAsBuiltPoint { PointSerialNumber = serialNumber, ConstructionDate = new DateTime(2026, 12, day), ToleranceSetting = "Road crown" };

        private static void Run(ICommand command) => command.Execute(null);

        [Fact]
        public void TheFirstWorkTypeOffersItsToleranceSettingsCrownAndSlopeApart()
        {
            var viewModel = Create();

            Assert.Same(road, viewModel.EarthworkType);
            Assert.Equal(new[] { "Road slope", "Road crown", "Road crown 2" }, viewModel.ToleranceSettingList);
            Assert.Equal("Road crown", viewModel.CrownToleranceSettingForAutomatic);
            Assert.Equal("Road slope", viewModel.SlopeToleranceSettingForAutomatic);
            Assert.Equal("Road slope", viewModel.ToleranceSettingForManual);
        }

        [Fact]
        public void AReportWithoutDesignSurfaceIsRefusedWithItsError()
        {
            var viewModel = Create();
            // Three points on one date reach the minimum of 3, so no warning is shown.
            viewModel.TargetPoints = new List<IDailyAsBuiltPoint> { Point(1, 1), Point(2, 1), Point(3, 1) };

            Run(viewModel.CreateReportCommand);

            Assert.True(viewModel.HasErrors);
            Assert.Equal(new[] { "No design surface is selected." }, viewModel.GetErrors(nameof(viewModel.DesignSurfaceSerialNumber)).Cast<string>());
            reports.Verify(r => r.CreateReport(It.IsAny<Guid>()), Times.Never);
        }

        [Fact]
        public void ADateWithFewPointsIsWarnedAboutAndCancellingStopsTheReport()
        {
            var viewModel = Create();
            viewModel.DesignSurfaceSerialNumber = 9;
            // Day 1 has a single point, below the minimum of 3, and that alone brings the warning
            // up.
            viewModel.TargetPoints = new List<IDailyAsBuiltPoint> { Point(1, 1), Point(2, 2), Point(3, 2), Point(4, 2) };
            messages.Setup(m => m.ShowWarningOkCancel(It.IsAny<string>())).Returns(ButtonPressed.Cancel);

            Run(viewModel.CreateReportCommand);

            // Cancel in that warning stops the report before CreateReport is called.
            messages.Verify(m => m.ShowWarningOkCancel("Some construction dates have fewer than 3 points. Create the report anyway?"), Times.Once);
            reports.Verify(r => r.CreateReport(It.IsAny<Guid>()), Times.Never);
        }

        [Fact]
        public void AReportTheHostCannotCreateIsReportedAsAnError()
        {
            var viewModel = Create();
            viewModel.DesignSurfaceSerialNumber = 9;
            viewModel.TargetPoints = new List<IDailyAsBuiltPoint> { Point(1, 1), Point(2, 1), Point(3, 1) };

            Run(viewModel.CreateReportCommand);

            messages.Verify(m => m.ShowWarningOkCancel(It.IsAny<string>()), Times.Never);
            // The mocked CreateReport returns Moq's default value. The view model takes this as a
            // failure and shows the error.
            reports.Verify(r => r.CreateReport(new Guid("22E29612-7CF7-DC11-BBFC-005056AE159B")), Times.Once);
            messages.Verify(m => m.ShowError("The report could not be created."), Times.Once);
        }

        [Fact]
        public void RemovingTheSelectedPointsKeepsTheRestNewestFirstAndNothingSelectedIsAnError()
        {
            var viewModel = Create();
            viewModel.TargetPoints = new List<IDailyAsBuiltPoint> { Point(1, 1), Point(2, 2), Point(3, 3) };

            // With nothing selected, the list stays as it was and an error is set on
            // SelectedTargetPoints.
            Run(viewModel.RemoveTargetPointsCommand);
            var unchanged = viewModel.TargetPoints.Count;
            var error = viewModel.GetErrors(nameof(viewModel.SelectedTargetPoints)).Cast<string>().ToList();
            viewModel.SelectedTargetPoints = new List<uint> { 2 };
            Run(viewModel.RemoveTargetPointsCommand);

            Assert.Equal(3, unchanged);
            Assert.Equal(new[] { "No target point is selected." }, error);
            // Point 2 is removed. The rest come back with the latest construction date first, so
            // day 3 comes before day 1.
            Assert.Equal(new uint[] { 3, 1 }, viewModel.TargetPoints.Select(p => p.PointSerialNumber));
            // A removal that succeeds clears the earlier error.
            Assert.False(viewModel.HasErrors);
        }

        [Fact]
        public void AViewModelWithoutAnalyticsReporterIsRefused()
        {
            // The reporter is refused even when every other dependency is given.
            Assert.Throws<ArgumentNullException>(() =>
                new DailyAsBuiltReportViewModel("Daily as-built report", null, Mock.Of<IClientSupport>(), Mock.Of<INTJVClientSupport>(), null));
        }

        [Fact]
        public void RejectableAndRequiredCountsRoundTheSafeWay()
        {
            var setting = new StandardSetting();

            // 23 data give 4 rejectable and 4 data give none.
            Assert.Equal(4, setting.ComputeRejectableCount(23));
            Assert.Equal(0, setting.ComputeRejectableCount(4));
            // A fractional requirement rounds up: 2.1 becomes 3.
            Assert.Equal(3, setting.ComputeMinRequiredDataCount(2.1));
        }
    }
}
