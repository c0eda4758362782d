using Brimeto.Solvarix.Mathematics;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.StringExtension;
using Brimeto.Solvarix.StringExtension.Type;
using Xunit;

namespace Storage.Tests
{
    public class StringExtensionTests
    {
        [Fact]
        public void AnglesDistancesAndNumbersFormatAndParse()
        {
            // 12.5125° is 12° plus 0.5125 × 60 = 30.75', which is 30' 45".
            SolvarixStringExtension.DisplayAngle(12.5125, out string dms, displayangleunittype.DMS);
            Assert.Equal("12°30'45.000\"", dms);

            double angle = 0;
            Assert.True(SolvarixStringExtension.ConvertToAngle(ref angle, "12 30 45", displayangleunittype.DMS));
            Assert.Equal(12.5125, angle, 9);

            SolvarixStringExtension.DisplayDistance(10.0, out string feet, DistUnitType.FEET);
            // 10 m ÷ 0.3048 gives 32.808 ft to three decimals.
            Assert.Equal("32.808", feet);

            // A comma is accepted as the decimal separator.
            Assert.Equal(1.5, "1,5".ConvertToDouble(0.0));
            // The minus sign and the dot are both dropped, not just the letters.
            Assert.Equal("2024", "v-20.24".RemoveNonNumeric());
        }

        [Fact]
        public void Wgs84LatitudeAndLongitudeCarryTheHemisphereLetter()
        {
            // The LATITUDE and LONGITUDE styles take radians, while the DMS styles above take
            // degrees.
            SolvarixStringExtension.DisplayAngle(SolvarixUnits.DegreesToRadians(-33.8568), out string latitude, displayangleunittype.LATITUDE);
            SolvarixStringExtension.DisplayAngle(SolvarixUnits.DegreesToRadians(151.2153), out string longitude, displayangleunittype.LONGITUDE);
            // 33.8568° is 33° 51.408', which is 51' 24.48". The sign becomes the S suffix.
            Assert.Equal("33 51 24.48000 S", latitude);
            Assert.Equal("151 12 55.08000 E", longitude);

            double parsed = 0;
            Assert.True(SolvarixStringExtension.ConvertToAngle(ref parsed, latitude, displayangleunittype.LATITUDE));
            // Parsing the S suffix must restore the negative sign.
            Assert.Equal(-33.8568, parsed, 9);
        }

        [Fact]
        public void ANegativeAngleKeepsItsSignInTheDmsStyles()
        {
            SolvarixStringExtension.DisplayAngle(-12.5125, out string dms, displayangleunittype.DMS);
            SolvarixStringExtension.DisplayAngle(-12.5125, out string pretty, displayangleunittype.PRETTYDMS);
            SolvarixStringExtension.DisplayAngle(-12.5125, out string spaced, displayangleunittype.SPACEDDMS);

            // The sign is shown only once, before the degrees.
            Assert.Equal("-12°30'45.000\"", dms);
            Assert.Equal("-12° 30' 45\"", pretty);
            Assert.Equal("-12 30 45", spaced);
        }
    }
}
