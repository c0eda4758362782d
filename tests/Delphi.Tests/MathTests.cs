using System;
using Xunit;

namespace Delphi.Tests
{
    public class MathTests
    {
        // Job: PAS_MATH's full-circle arctangent.
        [Fact]
        public void AtanCoversTheFullCircle()
        {
            // atan(1, -1) lands in the second quadrant at 3π/4. Results run from 0 up to 2π, so
            // the next case gives 7π/4 rather than -π/4.
            Assert.Equal(3 * Math.PI / 4, PAS_MATH.Units.PAS_MATH.atan(1, -1), 12);
            Assert.Equal(7 * Math.PI / 4, PAS_MATH.Units.PAS_MATH.atan(-1, 1), 12);
            // Two zeros give 0, not an error.
            Assert.Equal(0, PAS_MATH.Units.PAS_MATH.atan(0, 0));
        }

        [Fact]
        public void IntegerRoundingClampsToSymmetricRange()
        {
            // Results are clamped to ±32767, so -32768 is never returned.
            Assert.Equal(32767, PAS_MATH.Units.PAS_MATH.iround(40000.4));
            Assert.Equal(-32767, PAS_MATH.Units.PAS_MATH.itrunc(-99999.0));
            // itrunc cuts toward zero, while RoundDown below goes to the lower integer: -2.5 gives
            // -3.
            Assert.Equal(-2, PAS_MATH.Units.PAS_MATH.itrunc(-2.9));
        }

        // Job: MathLib's rounding through text (Str then Val).
        [Fact]
        public void RoundToPlaceRoundsThroughText()
        {
            Assert.Equal(3.14, MathLib.Units.MathLib.RoundToPlace(3.14159, 2), 12);
            Assert.Equal(-3, MathLib.Units.MathLib.RoundDown(-2.5));
            Assert.Equal(2, MathLib.Units.MathLib.RoundDown(2.9));
        }

        // Job: pas_misc's rectangle tests.
        [Fact]
        public void RectanglesOverlapOnlyWhenTheyShareArea()
        {
            Assert.True(pas_misc.Units.pas_misc.rectangles_overlap(0, 0, 2, 2, 1, 1, 3, 3));
            Assert.False(pas_misc.Units.pas_misc.rectangles_overlap(0, 0, 1, 1, 5, 5, 6, 6));
        }
    }
}
