using Brimeto.Solvarix.StringExtension;
using Brimeto.Solvarix.StringExtension.Type;
using Xunit;

namespace Storage.Tests
{
    public class MendsH4Tests
    {
        [Fact]
        public void ANegativeAngleKeepsItsSignInTheDmsStyles()
        {
            SolvarixStringExtension.DisplayAngle(-12.5125, out string dms, displayangleunittype.DMS);
            SolvarixStringExtension.DisplayAngle(-12.5125, out string pretty, displayangleunittype.PRETTYDMS);
            SolvarixStringExtension.DisplayAngle(-12.5125, out string spaced, displayangleunittype.SPACEDDMS);

            Assert.Equal("-12°30'45.000\"", dms);
            Assert.Equal("-12° 30' 45\"", pretty);
            Assert.Equal("-12 30 45", spaced);
        }
    }
}
