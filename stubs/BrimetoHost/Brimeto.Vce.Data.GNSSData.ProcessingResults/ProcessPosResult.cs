// Stand-in for Brimeto.Vce.Data.GNSSData.ProcessingResults.ProcessPosResult of the host application's SDK: a processed GNSS vector between two points.
namespace Brimeto.Vce.Data.GNSSData.ProcessingResults
{
    public class ProcessPosResult : IGNSSProcResult
    {
        public string UniqueBaselineID { get; set; }
        public string FromPointID { get; set; }
        public string ToPointID { get; set; }
        /// <summary>The length of the vector on the ellipsoid, in meters.</summary>
        public double EllipsoidDistance { get; set; }
        /// <summary>The vector's geocentric components between the antenna phase centres, in meters.</summary>
        public double DeltaX_APC { get; set; }
        public double DeltaY_APC { get; set; }
        public double DeltaZ_APC { get; set; }

        /// <summary>The serial number of the entity (the processed vector) the result belongs to.</summary>
        public uint ResultEntitySerial { get; set; }
    }
}
