using System.Linq;
using Brimeto.BestPractices.SnapIns.BasicModel;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.BestPractices.SnapIns.Model;
using Brimeto.Vce.Core;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.UIManager;
using Xunit;

namespace Host.Tests
{
    // 079's sample snap-ins: a mission planned in a project, with its home and waypoints, drawn and undone.
    public class BestPracticesSnapInTests
    {
        private static WaypointCommand Waypoint(double x, double y, double altitude)
        {
            return new WaypointCommand { Location = new KeyedIn3dLocation { X = x, Y = y, Altitude = altitude } };
        }

        [Fact]
        public void MissionDrawsItsHomeAndWaypointsAsOneRoute()
        {
            var project = new UIProject();
            IMission mission = MissionsManager.Create(project);
            mission.Home = new KeyedInHomeLocation { X = 0, Y = 0, Altitude = 10 };
            mission.Add(Waypoint(100, 0, 30));
            mission.Add(Waypoint(100, 50, 30));

            // The plan holds home and both waypoints, so Count is 3. The first segment, home to
            // waypoint 1, is hidden, yet Length still counts it: 100 to (100,0) plus 50 to
            // (100,50) is 150.
            var plan = ((IHorizontalPolyseg)mission).ComputePolySeg();
            Assert.Equal(3, plan.Count);
            Assert.False(plan.FirstSegment.Visible);
            Assert.Equal(150, plan.Length(), 9);

            var bag = new RecordingBag();
            ((IRepresentGraphically)mission).Refresh(bag, null, null);
            Assert.Equal(new[] { "Home", "1 Pt WaypointCommand", "2 Pt WaypointCommand" }, bag.Markers.Select(m => m.Label).ToArray());
            var route = Assert.Single(bag.Polylines);
            // The drawn route holds only the two waypoints, so the hidden home segment is not
            // drawn.
            Assert.Equal(2, route.Points.Length);
        }

        [Fact]
        public void UndoRemovesTheLastWaypoint()
        {
            var project = new UIProject();
            IMission mission = MissionsManager.Create(project);
            mission.Add(Waypoint(1, 2, 3));
            mission.Add(Waypoint(4, 5, 6));

            // Each Add is its own undo step, so one Undo removes only the second waypoint.
            Assert.True(project.TransactionManager.Undo());

            Assert.Single(mission);
        }

        [Fact]
        public void BasicSnapInRefusesASiteThatIsNotAProjectSite()
        {
            var project = new UIProject();
            var snapIn = project.GetMemberContainer(MandatoryContainers.Root).Add<BasicSnapIn>();
            // Any site other than a project site is refused with SiteRefusedException.
            Assert.Throws<SiteRefusedException>(() => snapIn.SetSite(new object()));
        }
    }
}
