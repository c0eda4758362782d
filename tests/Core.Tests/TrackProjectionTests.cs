using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core;
using Brimeto.Rw.Core.Exceptions;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.VectorMath;
using Xunit;

namespace Core.Tests
{
    public class TrackProjectionTests
    {
        private const double Gauge = 1.435;
        private const double CantBase = 1.5;

        private static LocalBSplineTrack StraightTrack(double inclination)
        {
            // Three track centers along the X axis, 0 to 100 m.
            var points = new[] { 0.0, 50.0, 100.0 }.Select(x => new TrackDataPoint(x, 0, 0, inclination, Gauge, Side.Left, Side.Left));
            return new LocalBSplineTrack(points, BSplineTrackSource.TrackFile, Gauge, CantBase);
        }

        // Job: a point projected onto a track gives its station and its offset from the track.
        [Fact]
        public void PointBesideAStraightTrack_HasItsStationAndOffset()
        {
            var projection = new LocalTrackProjection(StraightTrack(0.0));

            ILocalTrackProjectionResult result = projection.Project(new Point3D(40, 2, 1), true);
            CoordinateOffset offset = result.MeasureOffsetToCenter(true, true);

            Assert.True(result.IsValid());
            Assert.Equal(40.0, result.LocalStation, 6);
            Assert.Equal(40.0, result.TrackCenter.X, 6);
            // Heading +X, so the right of the track is -Y: the point lies 2 m to the left, 1 m up.
            Assert.Equal(-2.0, offset.Lateral, 6);
            Assert.Equal(1.0, offset.Height, 6);
            Assert.Equal(Gauge / 2, result.LeftRailAtInnerEdge.Y, 6);
            Assert.Equal(Math.PI / 2, result.BearingAngle, 9);
        }

        [Fact]
        public void CantedTrack_RaisesTheRightRailByTheCant()
        {
            double inclination = Math.Asin(0.15 / CantBase);
            ILocalTrackInfo info = StraightTrack(inclination).EvaluateAtLocalStation(30);

            Assert.Equal(0.15, info.GetSignedCant(), 9);
            Assert.Equal(0.15, info.RightRailAtMidOfRailHead.Z - info.LeftRailAtMidOfRailHead.Z, 9);
            Assert.Equal(0.15, info.GetCantVirtual(Side.Left), 9);
            Assert.Equal(info.LeftRailAtMidOfRailHead.Z, info.GetElevationOnGradient(), 12);
        }

        [Fact]
        public void PointOnACurvedTrack_ProjectsOntoTheArc()
        {
            // A quarter circle of radius 100 around the origin, sampled every 10 degrees.
            var points = Enumerable.Range(0, 10).Select(i => i * Math.PI / 18)
                .Select(a => new TrackDataPoint(100 * Math.Cos(a), 100 * Math.Sin(a), 0, 0, Gauge, Side.Left, Side.Left));
            var projection = new LocalTrackProjection(new LocalBSplineTrack(points, BSplineTrackSource.TrackFile, Gauge, CantBase));

            ILocalTrackProjectionResult result = projection.Project(new Point3D(60, 80, 0), false);

            // (60, 80) lies on the circle, 53.13 degrees along it.
            Assert.Equal(60.0, result.TrackCenter.X, 2);
            Assert.Equal(80.0, result.TrackCenter.Y, 2);
            Assert.Equal(100 * Math.Atan2(80, 60), result.LocalStation, 1);
        }

        [Fact]
        public void PointBeyondTheEnd_IsNoValidProjection_UnlessExtrapolated()
        {
            var projection = new LocalTrackProjection(StraightTrack(0.0));

            ILocalTrackProjectionResult plain = projection.Project(new Point3D(120, 1, 0), true);
            ILocalTrackProjectionResult extrapolated = projection.ProjectAndExtrapolate(new Point3D(120, 1, 0), true);

            Assert.False(plain.IsValid());
            Assert.Throws<ProjectionToTrackNotPerpendicularException>(() => plain.ThrowIfInvalid());
            Assert.True(extrapolated.IsValid());
            Assert.Equal(120.0, extrapolated.LocalStation, 6);
            Assert.Equal(120.0, extrapolated.TrackCenter.X, 6);
        }

        [Fact]
        public void ReversedTrack_RunsBackwardsWithSwappedReferenceRails()
        {
            LocalBSplineTrack reversed = StraightTrack(0.1).GetReversedCopy();

            ILocalTrackInfo start = reversed.EvaluateAtLocalStation(0);

            Assert.Equal(100.0, start.TrackCenter.X, 6);
            Assert.Equal(-1.0, start.DirectionForward.X, 6);
            Assert.Equal(-0.1, start.Inclination, 12);
            Assert.Equal(Side.Right, start.HeightReferenceRail);
        }
    }
}
