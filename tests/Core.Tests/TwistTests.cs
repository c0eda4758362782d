using System;
using System.Linq;
using Brimeto.Rw.Core;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.Track.Factory;
using Xunit;

namespace Core.Tests
{
    public class TwistTests
    {
        // Job: the twist between two places of a track is the change of cant per meter.
        [Fact]
        public void CantRisingOverTenMeters_GivesItsTwist()
        {
            // The cant rises from 0 to 0.1 m over 1.5 m cant base between stations 0 and 10.
            var points = new[]
            {
                new TrackDataPoint(0, 0, 0, 0.0, 1.435, Side.Left, Side.Left),
                new TrackDataPoint(10, 0, 0, Math.Asin(0.1 / 1.5), 1.435, Side.Left, Side.Left),
            };
            var track = new LocalBSplineTrack(points, BSplineTrackSource.TrackFile, 1.435, 1.5);
            var current = new BSplineTrackInfo(1000, new Station(1000), track.EvaluateAtLocalStation(0));
            var next = new BSplineTrackInfo(1010, new Station(1010), track.EvaluateAtLocalStation(10));

            Assert.Equal(0.01, Twist.CalculateSigned(current, next), 9);
            Assert.Equal(-0.01, Twist.CalculateSigned(
                new BSplineTrackInfo(1000, new Station(1000), track.EvaluateAtLocalStation(10)),
                new BSplineTrackInfo(1010, new Station(1010), track.EvaluateAtLocalStation(0))), 9);
        }
    }
}
