// Stand-in for Brimeto.Vce.Data.RawData.RTKVector of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A GNSS baseline from a base station to a point: ground deltas, time span and variance-covariance.</summary>
    public class RTKVector : RDGenericObs
    {
        public RTKVector(uint serialNumber) : base(serialNumber) { }

        public double DeltaXGround { get; set; }
        public double DeltaYGround { get; set; }
        public double DeltaZGround { get; set; }
        public DateTime StartTimeUTC { get; set; }
        public DateTime EndTimeUTC { get; set; }
        /// <summary>3 by 3, or null where the receiver gave none.</summary>
        public Matrix VarCovarMatrix { get; set; }

        public double HorizontalStandardDeviation { get; set; }
        public double VerticalStandardDeviation { get; set; }
        public double PDOP { get; set; }
        public int NumberOfGPSObservations { get; set; }
        public int NumberOfSatellites { get; set; }
        public AntennaInfo AntennaInfo { get; set; } = new AntennaInfo();

        /// <summary>How the vector was measured and processed, and its RMS (meters).</summary>
        public GPSProcessorType GPSProcessorType { get; set; }
        public double RMS { get; set; }
    }
}
