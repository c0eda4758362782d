// Stand-in for the maker's coordinate-system library (Brimeto.Core.Gdtic): grid and geodetic coordinates in a loaded zone or site: the zone's transverse Mercator, the site's adjustments, and a constant-separation geoid.
using System;
using Brimeto.Core.CSD;

namespace Brimeto.Core.Gdtic
{
    public class CoordinateTransformerClass : ICoordinateTransformer
    {
        private RecordBase system;

        public CSIBErrorCodes LoadCSIB(object Block, out object Record)
        {
            Record = null;
            IRecord r = new CSIBGeneratorClass().Read(Block);
            if (r == null) return CSIBErrorCodes.csibUnreadable;
            if (!(r is ZoneRecordClass) && !(r is ZoneBasedSiteRecordClass)) return CSIBErrorCodes.csibNotACoordinateSystem;
            system = (RecordBase)r;
            Record = r;
            return CSIBErrorCodes.csibOK;
        }

        private ZoneRecordClass Zone { get { return system as ZoneRecordClass ?? (system == null ? null : system.ZoneRef as ZoneRecordClass); } }

        private double Separation
        {
            get
            {
                ConstantSeparationGeoidRecordClass g = (system == null ? null : system.GeoidRef ?? (Zone == null ? null : Zone.GeoidRef)) as ConstantSeparationGeoidRecordClass;
                return g == null ? 0 : g.Separation;
            }
        }

        public TransformationErrorCodes Transform(CoordinateTypes FromType, double In1, double In2, double In3, CoordinateTypes ToType, out double Out1, out double Out2, out double Out3)
        {
            Out1 = Out2 = Out3 = 0;
            if (Zone == null) return TransformationErrorCodes.teNoCoordinateSystem;
            ZoneBasedSiteRecordClass site = system as ZoneBasedSiteRecordClass;
            double vertical = site == null ? 0 : site.VerticalOffset;
            if (FromType == CoordinateTypes.ctGrid && ToType == CoordinateTypes.ctGeodetic)
            {
                double n = In1, e = In2;
                if (site != null) site.FromSite(In1, In2, out n, out e);
                Zone.Inverse(n, e, out Out1, out Out2);
                Out3 = In3 - vertical + Separation;
            }
            else if (FromType == CoordinateTypes.ctGeodetic && ToType == CoordinateTypes.ctGrid)
            {
                double n, e;
                Zone.Forward(In1, In2, out n, out e);
                if (site != null) site.ToSite(n, e, out n, out e);
                Out1 = n; Out2 = e;
                Out3 = In3 - Separation + vertical;
            }
            else if (FromType == ToType)
            {
                Out1 = In1; Out2 = In2; Out3 = In3;
            }
            else return TransformationErrorCodes.teUnsupportedCoordinateTypes;
            if (double.IsNaN(Out1) || double.IsNaN(Out2)) return TransformationErrorCodes.teDidNotConverge;
            return TransformationErrorCodes.teOK;
        }

        /// <summary>Inside the record's area when it has one, else anywhere on the globe.</summary>
        public bool WithinValidRange(double Latitude, double Longitude)
        {
            RecordBase area = system != null && system.IsValid ? system : Zone != null && Zone.IsValid ? (RecordBase)Zone : null;
            if (area == null) return Math.Abs(Latitude) <= Math.PI / 2 && Math.Abs(Longitude) <= Math.PI;
            return Latitude >= area.MinimumLatitude && Latitude <= area.MaximumLatitude && Longitude >= area.MinimumLongitude && Longitude <= area.MaximumLongitude;
        }
    }
}
