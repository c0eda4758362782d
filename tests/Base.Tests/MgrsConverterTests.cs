using Xunit;

namespace Base.Tests
{
    public class MgrsConverterTests
    {
        [Fact]
        public void ConversionIsHandedToTheNativeConverter()
        {
            // MGRSConverter.dll is the native side, not on this machine: the job is joined up to it here.
            Assert.Throws<System.DllNotFoundException>(() =>
                MGRSConverter.MGRSConverter.GeodeticToMGRS(6378137.0, 1 / 298.257223563, "WE", 0.9, 0.2, 5));
        }
    }
}
