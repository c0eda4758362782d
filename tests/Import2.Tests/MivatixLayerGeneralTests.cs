using Brimeto.Vce.Data.MIVATIX;
using Xunit;

namespace Import2.Tests
{
    // 009: a cross-section layer keeps each surface point once, a centre-line point (offset within 0.01) on its right side.
    public class MivatixLayerGeneralTests
    {
        [Fact]
        public void ACentreLinePointJustRightOfTheLineIsKeptOnce()
        {
            var layer = new MivatixLayerGeneral("T", "Terrain");
            layer.Add(new MivatixSurfacePoint(0.005, 1.0, "CL"));

            Assert.Single(layer.Surfaces);
        }
    }
}
