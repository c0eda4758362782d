using System;
using Xunit;

namespace Delphi.Tests
{
    public class ArcUtilTests
    {
        // Job: the arc utilities' bounding box of an arc. As in is_large_arc, an arc whose
        // clockwise flag differs from the coordinate system's runs anticlockwise (y up), so this
        // is the short quarter arc.
        [Fact]
        public void QuarterArcBoxIsSpanOfEndpoints()
        {
            double xa = 0, ya = 0, xb = 0, yb = 0;
            ArcUtil.Units.ArcUtil.arc_bounding_rectangle(1, 0, 0, 1, 0, 0, true, false, ref xa, ref ya, ref xb, ref yb);
            Assert.Equal(0, xa, 9);
            Assert.Equal(0, ya, 9);
            Assert.Equal(1, xb, 9);
            Assert.Equal(1, yb, 9);
        }

        // The sweep direction picks which circle extreme widens the box.
        [Fact]
        public void HalfArcBoxFollowsSweepDirection()
        {
            double xa = 0, ya = 0, xb = 0, yb = 0;
            ArcUtil.Units.ArcUtil.arc_bounding_rectangle(1, 0, -1, 0, 0, 0, true, false, ref xa, ref ya, ref xb, ref yb);
            Assert.Equal(1, yb, 9);
            Assert.Equal(0, ya, 9);

            ArcUtil.Units.ArcUtil.arc_bounding_rectangle(1, 0, -1, 0, 0, 0, false, false, ref xa, ref ya, ref xb, ref yb);
            Assert.Equal(-1, ya, 9);
            Assert.Equal(0, yb, 9);
        }

        // The included angle: sign gives the direction, coincident ends a full turn.
        [Fact]
        public void IncludedAngleCarriesDirection()
        {
            Assert.Equal(Math.PI / 2, ArcUtil.Units.ArcUtil.CalcIncludedAngle(1, 0, 0, 1, 0, 0, false), 9);
            Assert.Equal(-3 * Math.PI / 2, ArcUtil.Units.ArcUtil.CalcIncludedAngle(1, 0, 0, 1, 0, 0, true), 9);
            Assert.True(ArcUtil.Units.ArcUtil.is_large_arc(1, 0, 1, 0, 0, 0, false, false));
            Assert.False(ArcUtil.Units.ArcUtil.is_large_arc(1, 0, 0, 1, 0, 0, true, false));
        }
    }
}
