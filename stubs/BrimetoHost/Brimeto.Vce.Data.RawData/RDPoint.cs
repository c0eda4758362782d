// Stand-in for Brimeto.Vce.Data.RawData.RDPoint of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A raw-data record that names a point and when it was measured.</summary>
    public abstract class RDPoint : RawDataBase, IPointIDProvider
    {
        protected RDPoint(uint serialNumber) : base(serialNumber) { }

        public string PointID { get; set; }
        public DateTime TimeStampUTC { get; set; }

        /// <summary>The time stamp in local time; an unset time stamp stays unset.</summary>
        public DateTime TimeStampLocal { get => TimeStampUTC == DateTime.MinValue ? DateTime.MinValue : TimeStampUTC.ToLocalTime(); set => TimeStampUTC = value == DateTime.MinValue ? DateTime.MinValue : value.ToUniversalTime(); }

        /// <summary>The feature codes recorded with the point.</summary>
        public Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCode[] FeatureCodes { get; set; } = new Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCode[0];
    }
}
