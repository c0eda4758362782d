// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): records kept as XML, the stand-in's own form for its database files and coordinate-system blocks.
using System;
using System.Globalization;
using System.Xml.Linq;

namespace Brimeto.Core.CSD
{
    public static class RecordXml
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static XElement ToXml(RecordBase r, string role)
        {
            XElement x = new XElement(role,
                new XAttribute("kind", r.GetType().Name),
                new XAttribute("name", r.Name ?? ""),
                new XAttribute("shortName", r.ShortName ?? ""));
            if (r.IsValid)
                x.Add(new XElement("area", new XAttribute("minLat", r.MinimumLatitude.ToString("R", Inv)), new XAttribute("maxLat", r.MaximumLatitude.ToString("R", Inv)),
                    new XAttribute("minLong", r.MinimumLongitude.ToString("R", Inv)), new XAttribute("maxLong", r.MaximumLongitude.ToString("R", Inv))));
            foreach (Parameter p in r.Parameters.Items)
                x.Add(new XElement("parameter", new XAttribute("name", p.Name), new XAttribute("type", p.Value == null ? "null" : p.Value.GetType().Name),
                    new XAttribute("value", p.Value == null ? "" : Convert.ToString(p.Value, Inv))));
            GridGeoidRecordClass grid = r as GridGeoidRecordClass;
            if (grid != null) x.Add(new XAttribute("gridFile", grid.GridFileName ?? ""));
            DatumRecordClass datum = r as DatumRecordClass;
            if (datum != null && datum.ShiftGridFileName != null) x.Add(new XAttribute("shiftGridFile", datum.ShiftGridFileName));
            ZoneRecordClass zone = r as ZoneRecordClass;
            if (zone != null)
                x.Add(new XAttribute("southAzimuth", zone.IsSouthAzimuth), new XAttribute("southGridAxis", zone.IsSouthGridAxis), new XAttribute("westGridAxis", zone.IsWestGridAxis));
            ZoneBasedSiteRecordClass site = r as ZoneBasedSiteRecordClass;
            if (site != null)
            {
                x.Add(new XAttribute("groundScalar", site.GroundCoordScalar.ToString("R", Inv)), new XAttribute("computedScalar", site.IsComputedGroundCoordScalar),
                    new XAttribute("hasLocation", site.HasLocation), new XAttribute("falseNorthingOffset", site.FalseNorthingOffset.ToString("R", Inv)),
                    new XAttribute("falseEastingOffset", site.FalseEastingOffset.ToString("R", Inv)));
                foreach (PointPair pp in site.PointPairs)
                    x.Add(new XElement("pointPair", string.Join(" ", Array.ConvertAll(new[] { pp.Latitude, pp.Longitude, pp.Height, pp.Northing, pp.Easting, pp.Elevation }, v => v.ToString("R", Inv)))));
            }
            ZoneGroupRecordClass group = r as ZoneGroupRecordClass;
            if (group != null)
                foreach (IRecord z in group.ZoneList.Items) x.Add(ToXml((RecordBase)z, "zone"));
            if (r.GroupRef != null) x.Add(new XAttribute("group", r.GroupRef.Name));
            if (r.DatumRef != null) x.Add(ToXml(r.DatumRef, "datum"));
            if (r.GeoidRef != null) x.Add(ToXml(r.GeoidRef, "geoid"));
            if (r.ZoneRef != null) x.Add(ToXml(r.ZoneRef, "zoneRef"));
            return x;
        }

        private static bool Flag(XElement x, string name) { XAttribute a = x.Attribute(name); return a != null && bool.Parse(a.Value); }

        private static double Number(XElement x, string name, double fallback) { XAttribute a = x.Attribute(name); return a == null ? fallback : double.Parse(a.Value, Inv); }

        /// <summary>The record the element holds; an unknown kind raises FormatException.</summary>
        public static RecordBase FromXml(XElement x)
        {
            RecordBase r;
            switch ((string)x.Attribute("kind"))
            {
                case "DatumRecordClass": r = new DatumRecordClass(); break;
                case "ZoneGroupRecordClass": r = new ZoneGroupRecordClass(); break;
                case "ZoneRecordClass": r = new ZoneRecordClass(); break;
                case "GridGeoidRecordClass": r = new GridGeoidRecordClass(); break;
                case "ConstantSeparationGeoidRecordClass": r = new ConstantSeparationGeoidRecordClass(); break;
                case "ZoneBasedSiteRecordClass": r = new ZoneBasedSiteRecordClass(); break;
                default: throw new FormatException("Not a coordinate-system record: " + (string)x.Attribute("kind"));
            }
            r.Name = (string)x.Attribute("name") ?? "";
            r.ShortName = (string)x.Attribute("shortName") ?? "";
            XElement area = x.Element("area");
            if (area != null)
            {
                r.IsValid = true;
                r.MinimumLatitude = Number(area, "minLat", 0); r.MaximumLatitude = Number(area, "maxLat", 0);
                r.MinimumLongitude = Number(area, "minLong", 0); r.MaximumLongitude = Number(area, "maxLong", 0);
            }
            foreach (XElement p in x.Elements("parameter"))
            {
                string type = (string)p.Attribute("type"), value = (string)p.Attribute("value");
                object v = type == "Double" ? (object)double.Parse(value, Inv) : type == "Int32" ? (object)int.Parse(value, Inv) : type == "Boolean" ? (object)bool.Parse(value) : type == "null" ? null : value;
                r.Parameters.Set((string)p.Attribute("name"), v);
            }
            if (r is GridGeoidRecordClass) ((GridGeoidRecordClass)r).GridFileName = (string)x.Attribute("gridFile") ?? "";
            if (r is DatumRecordClass) ((DatumRecordClass)r).ShiftGridFileName = (string)x.Attribute("shiftGridFile");
            ZoneRecordClass zone = r as ZoneRecordClass;
            if (zone != null) { zone.IsSouthAzimuth = Flag(x, "southAzimuth"); zone.IsSouthGridAxis = Flag(x, "southGridAxis"); zone.IsWestGridAxis = Flag(x, "westGridAxis"); }
            ZoneBasedSiteRecordClass site = r as ZoneBasedSiteRecordClass;
            if (site != null)
            {
                site.GroundCoordScalar = Number(x, "groundScalar", 1); site.IsComputedGroundCoordScalar = Flag(x, "computedScalar"); site.HasLocation = Flag(x, "hasLocation");
                site.FalseNorthingOffset = Number(x, "falseNorthingOffset", 0); site.FalseEastingOffset = Number(x, "falseEastingOffset", 0);
                foreach (XElement pp in x.Elements("pointPair"))
                {
                    double[] v = Array.ConvertAll(pp.Value.Split(' '), s => double.Parse(s, Inv));
                    PointPair pair = new PointPair();
                    pair.Set(v[0], v[1], v[2], v[3], v[4], v[5]);
                    site.PointPairs.Add(pair);
                }
            }
            ZoneGroupRecordClass group = r as ZoneGroupRecordClass;
            if (group != null)
                foreach (XElement z in x.Elements("zone"))
                {
                    RecordBase zr = FromXml(z);
                    zr.GroupRef = group;
                    group.ZoneList.Add(zr);
                }
            if (x.Element("datum") != null) r.DatumRef = FromXml(x.Element("datum"));
            if (x.Element("geoid") != null) r.GeoidRef = FromXml(x.Element("geoid"));
            if (x.Element("zoneRef") != null) r.ZoneRef = FromXml(x.Element("zoneRef"));
            if (x.Attribute("group") != null && r.GroupRef == null)
            {
                ZoneGroupRecordClass g = new ZoneGroupRecordClass();
                g.Name = (string)x.Attribute("group");
                r.GroupRef = g;
            }
            return r;
        }
    }
}
