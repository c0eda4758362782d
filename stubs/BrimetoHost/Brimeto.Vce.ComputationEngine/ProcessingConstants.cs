// Stand-in for Brimeto.Vce.ComputationEngine.ProcessingConstants of the host application's SDK: the column positions of a packed point data row.
namespace Brimeto.Vce.ComputationEngine
{
    public static class ProcessingConstants
    {
        public const int KMtrPackedPointDataAdapterIndexFrom = 0;
        public const int KMtrPackedPointDataAdapterIndexTo = 1;
        public const int KMtrPackedPointDataAdapterIndexNorthing = 2;
        public const int KMtrPackedPointDataAdapterIndexEasting = 3;
        public const int KMtrPackedPointDataAdapterIndexElevation = 4;
        public const int KMtrPackedPointDataAdapterIndexLatitude = 5;
        public const int KMtrPackedPointDataAdapterIndexEllipsoidHeight = 6;
        public const int KMtrPackedPointDataAdapterIndexSlopeDistance = 7;
        public const int KMtrPackedPointDataAdapterIndexHorizontalDistance = 8;
        public const int KMtrPackedPointDataAdapterIndexVerticalDistance = 9;
        public const int KMtrPackedPointDataAdapterIndexMeasuredHorizontalAngle = 10;
        public const int KMtrPackedPointDataAdapterIndexHorizontalAngleErrorEstimate = 11;
        public const int KMtrPackedPointDataAdapterIndexVerticalAngleErrorEstimate = 12;
        public const int KMtrPackedPointDataAdapterIndexScaledISlopeDistance = 13;
        public const int KMtrPackedPointDataAdapterIndexScaledHorDistance = 14;
        public const int KMtrPackedPointDataAdapterIndexScaledVertDistance = 15;
        public const int KMtrPackedPointDataAdapterIndexRotatedFeetUSRectangularGridEast = 16;
    }
}
