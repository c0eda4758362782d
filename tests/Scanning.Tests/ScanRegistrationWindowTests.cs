using System.Drawing;
using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;
using HoopsView = Brimeto.Vce.UI.HoopsControls.Hoops3dView;

namespace Scanning.Tests
{
    /// <summary>018's scan registration window on the host runner's project: which scans it shows and its saved state.</summary>
    public class ScanRegistrationWindowTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public ScanRegistrationWindowTests()
        {
            runner.Start(typeof(ScanRegistrationWindow).Assembly.Location);
        }

        // The window shows the scans of the stations it is given, in each station's colour (what is no station is left out),
        // and a window made again from its saved state shows the same stations, scans, camera and extents.
        [Fact]
        public void TheWindowShowsTheStationsScansAndComesBackFromItsState()
        {
            var block = RawDataContainer.ProvideRawDataContainer(runner.Project.VceCoreProject).AddRawDataBlock();
            var station = block.Add<PointCloudStation>();
            var first = block.Add<PointCloudScan>();
            var second = block.Add<PointCloudScan>();
            station.AddScan(first);
            station.AddScan(second);
            var window = new ScanRegistrationWindow { Text = "Reference", RegistrationWindowType = ScanWindowType.Reference };
            var view = (HoopsView)window.View;

            window.SetStations(new[] { station.SerialNumber, block.SerialNumber }, new[] { Color.Red, Color.Blue }, false, true);

            Assert.Equal(new[] { station.SerialNumber }, window.StationList);
            Assert.Equal(new[] { first.SerialNumber, second.SerialNumber }, view.GetSpecificScanSerialsForView());
            Assert.Equal(new[] { Color.Red, Color.Red }, view.GetSpecificScanSerialColors());

            view.SetWorldExtents(-5, -4, 5, 4, false);
            view.SetCamera(new Point3D(0, 0, 10), new Point3D(1, 2, 0), new Point3D(0, 1, 0), 10, 8, "perspective");
            var state = window.GetViewState();
            var again = new ScanRegistrationWindow();
            again.SetViewState(state);
            var againView = (HoopsView)again.View;

            Assert.Equal("Reference", again.Text);
            Assert.Equal(ScanWindowType.Reference, again.RegistrationWindowType);
            Assert.Equal(new[] { station.SerialNumber }, again.StationList);
            Assert.Equal(new[] { first.SerialNumber, second.SerialNumber }, againView.GetSpecificScanSerialsForView());
            Assert.Equal(new Point3D(1, 2, 0), again.CenterPoint());
            Assert.Equal(5, againView.WorldRight);
        }

        // A state of a plain 3-D view does not make the window show only chosen members; a state of no known kind changes nothing.
        [Fact]
        public void OtherStatesGiveTheWholeViewOrNothing()
        {
            var window = new ScanRegistrationWindow { Text = "Moving" };
            var view = (HoopsView)window.View;
            view.UseSpecificSerials = true;

            window.SetViewState(new Brimeto.Vce.UI.Interfaces.ViewState(window));
            Assert.True(view.UseSpecificSerials);
            Assert.Equal("Moving", window.Text);

            window.SetViewState(new Brimeto.Vce.UI.Hoops.Hoops3dView.Hoops3dViewState(window));
            Assert.False(view.UseSpecificSerials);
        }
    }
}
