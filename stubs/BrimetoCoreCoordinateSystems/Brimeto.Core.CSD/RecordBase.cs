// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): what every record holds: name, short name, kind, valid area and parameters, and the records it refers to; records compare by kind, parameters and those records, not by name.
using System;

namespace Brimeto.Core.CSD
{
    public abstract class RecordBase : IRecord, ICompare, ICompare2, IAreaRecord
    {
        protected RecordBase(csdRecordTypes type) { Type = type; Name = ""; ShortName = ""; Parameters = new ParameterCollection(); }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public csdRecordTypes Type { get; protected set; }

        public ParameterCollection Parameters { get; protected set; }

        public double MinimumLatitude { get; set; }

        public double MaximumLatitude { get; set; }

        public double MinimumLongitude { get; set; }

        public double MaximumLongitude { get; set; }

        public bool IsValid { get; set; }

        /// <summary>The records this one refers to, by role (datum, geoid, zone, group); null where none.</summary>
        public RecordBase DatumRef, GeoidRef, ZoneRef, GroupRef;

        public virtual IRecord Clone()
        {
            RecordBase c = (RecordBase)MemberwiseClone();
            c.Parameters = Parameters.Copy();
            if (DatumRef != null) c.DatumRef = (RecordBase)DatumRef.Clone();
            if (GeoidRef != null) c.GeoidRef = (RecordBase)GeoidRef.Clone();
            if (ZoneRef != null) c.ZoneRef = (RecordBase)ZoneRef.Clone();
            return c;
        }

        public bool IsIdentical(IRecord Other)
        {
            RecordBase o = Other as RecordBase;
            if (o == null || o.Type != Type || !Parameters.SameAs(o.Parameters)) return false;
            return Same(DatumRef, o.DatumRef) && Same(GeoidRef, o.GeoidRef) && Same(ZoneRef, o.ZoneRef);
        }

        public bool IsIdentical(IRecord Datum, IRecord Geoid, IRecord CoordinateSystem, IRecord Zone, IRecord Site)
        {
            if (Datum != null && !Same(DatumRef, Datum as RecordBase)) return false;
            if (Geoid != null && !Same(GeoidRef, Geoid as RecordBase)) return false;
            if (CoordinateSystem != null && !IsIdentical(CoordinateSystem)) return false;
            if (Zone != null && !Same(ZoneRef ?? (this is ZoneRecordClass ? this : null), Zone as RecordBase)) return false;
            if (Site != null && !(this is ZoneBasedSiteRecordClass && IsIdentical(Site))) return false;
            return true;
        }

        private static bool Same(RecordBase a, RecordBase b)
        {
            if (a == null || b == null) return a == null && b == null;
            return a.IsIdentical(b);
        }
    }
}
