// Stand-in for Brimeto.Vce.Data.RawData.RDAzimuth of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>An azimuth observed in raw data.</summary>
    public class RDAzimuth : RDGenericObs
    {
        public RDAzimuth(uint serialNumber) : base(serialNumber) { }

        /// <summary>The azimuth (radians), its kind and status.</summary>
        public double Azimuth { get; private set; }
        public Brimeto.Vce.Interfaces.Units.AzimuthType AzimuthType { get; private set; }
        public Brimeto.Vce.Interfaces.RawData.RawDataStatus AzimuthStatus { get; private set; }

        public void SetAzimuth(double azimuth, Brimeto.Vce.Interfaces.Units.AzimuthType type, Brimeto.Vce.Interfaces.RawData.RawDataStatus status)
        {
            Azimuth = azimuth;
            AzimuthType = type;
            AzimuthStatus = status;
        }
    }
}
