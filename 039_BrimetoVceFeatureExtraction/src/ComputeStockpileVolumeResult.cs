/*
 * Pairs one computed volume with the serial numbers of the two surfaces it was measured between,
 * set together by the constructor.
 */
namespace Brimeto.Vce.FeatureExtraction
{
    // struct: Result of computing stockpile volume.
    public struct ComputeStockpileVolumeResult
    {
        public double Volume;

        public uint InitialSurfaceSerial;

        public uint FinalSurfaceSerial;

        /// <summary>
        /// Arguments are stored in order, unchecked.
        /// </summary>
        public ComputeStockpileVolumeResult(double volume, uint initialSurface, uint finalSurface)
        {
            Volume = volume;
            InitialSurfaceSerial = initialSurface;
            FinalSurfaceSerial = finalSurface;
        }
    }
}
