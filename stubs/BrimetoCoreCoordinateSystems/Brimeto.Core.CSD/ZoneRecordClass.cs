// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a projection zone, projected plainly as transverse Mercator on its datum's ellipsoid (parameters OriginLatitude, CentralMeridian in radians, ScaleFactor, FalseNorthing, FalseEasting).
using System;

namespace Brimeto.Core.CSD
{
    public class ZoneRecordClass : RecordBase, IZoneRecord, IAZIParameters
    {
        public ZoneRecordClass() : base(csdRecordTypes.csdZoneRecord) { }

        public IZoneGroupRecord Group { get { return GroupRef as IZoneGroupRecord; } set { GroupRef = value as RecordBase; } }

        public IDatumRecord Datum { get { return DatumRef as IDatumRecord; } set { DatumRef = value as RecordBase; } }

        public IGeoidRecord Geoid { get { return GeoidRef as IGeoidRecord; } set { GeoidRef = value as RecordBase; } }

        IParameterCollection IZoneRecord.Parameters { get { return Parameters; } }

        public bool IsSouthAzimuth { get; set; }

        public bool IsSouthGridAxis { get; set; }

        public bool IsWestGridAxis { get; set; }

        private void Ellipsoid(out double a, out double e2)
        {
            DatumRecordClass d = DatumRef as DatumRecordClass;
            a = d != null ? d.SemiMajorAxis : 6378137.0;
            double f = 1.0 / (d != null ? d.InverseFlattening : 298.257223563);
            e2 = f * (2 - f);
        }

        private static double Meridian(double a, double e2, double lat)
        {
            double e4 = e2 * e2, e6 = e4 * e2;
            return a * ((1 - e2 / 4 - 3 * e4 / 64 - 5 * e6 / 256) * lat - (3 * e2 / 8 + 3 * e4 / 32 + 45 * e6 / 1024) * Math.Sin(2 * lat)
                + (15 * e4 / 256 + 45 * e6 / 1024) * Math.Sin(4 * lat) - (35 * e6 / 3072) * Math.Sin(6 * lat));
        }

        /// <summary>Latitude and longitude (radians) to northing and easting.</summary>
        public void Forward(double lat, double lon, out double north, out double east)
        {
            double a, e2;
            Ellipsoid(out a, out e2);
            double k0 = Parameters.GetDouble("ScaleFactor", 1), lat0 = Parameters.GetDouble("OriginLatitude", 0), lon0 = Parameters.GetDouble("CentralMeridian", 0);
            double ep2 = e2 / (1 - e2);
            double n = a / Math.Sqrt(1 - e2 * Math.Sin(lat) * Math.Sin(lat));
            double t = Math.Tan(lat) * Math.Tan(lat), c = ep2 * Math.Cos(lat) * Math.Cos(lat), A = (lon - lon0) * Math.Cos(lat);
            east = Parameters.GetDouble("FalseEasting", 0) + k0 * n * (A + (1 - t + c) * Math.Pow(A, 3) / 6 + (5 - 18 * t + t * t + 72 * c - 58 * ep2) * Math.Pow(A, 5) / 120);
            north = Parameters.GetDouble("FalseNorthing", 0) + k0 * (Meridian(a, e2, lat) - Meridian(a, e2, lat0) + n * Math.Tan(lat) * (A * A / 2 + (5 - t + 9 * c + 4 * c * c) * Math.Pow(A, 4) / 24
                + (61 - 58 * t + t * t + 600 * c - 330 * ep2) * Math.Pow(A, 6) / 720));
        }

        /// <summary>Northing and easting to latitude and longitude (radians).</summary>
        public void Inverse(double north, double east, out double lat, out double lon)
        {
            double a, e2;
            Ellipsoid(out a, out e2);
            double k0 = Parameters.GetDouble("ScaleFactor", 1), lat0 = Parameters.GetDouble("OriginLatitude", 0), lon0 = Parameters.GetDouble("CentralMeridian", 0);
            double ep2 = e2 / (1 - e2);
            double m = Meridian(a, e2, lat0) + (north - Parameters.GetDouble("FalseNorthing", 0)) / k0;
            double mu = m / (a * (1 - e2 / 4 - 3 * e2 * e2 / 64 - 5 * e2 * e2 * e2 / 256));
            double e1 = (1 - Math.Sqrt(1 - e2)) / (1 + Math.Sqrt(1 - e2));
            double phi1 = mu + (3 * e1 / 2 - 27 * Math.Pow(e1, 3) / 32) * Math.Sin(2 * mu) + (21 * e1 * e1 / 16 - 55 * Math.Pow(e1, 4) / 32) * Math.Sin(4 * mu)
                + (151 * Math.Pow(e1, 3) / 96) * Math.Sin(6 * mu) + (1097 * Math.Pow(e1, 4) / 512) * Math.Sin(8 * mu);
            double sin = Math.Sin(phi1), cos = Math.Cos(phi1);
            double n1 = a / Math.Sqrt(1 - e2 * sin * sin), r1 = a * (1 - e2) / Math.Pow(1 - e2 * sin * sin, 1.5);
            double t1 = Math.Tan(phi1) * Math.Tan(phi1), c1 = ep2 * cos * cos, d = (east - Parameters.GetDouble("FalseEasting", 0)) / (n1 * k0);
            lat = phi1 - (n1 * Math.Tan(phi1) / r1) * (d * d / 2 - (5 + 3 * t1 + 10 * c1 - 4 * c1 * c1 - 9 * ep2) * Math.Pow(d, 4) / 24
                + (61 + 90 * t1 + 298 * c1 + 45 * t1 * t1 - 252 * ep2 - 3 * c1 * c1) * Math.Pow(d, 6) / 720);
            lon = lon0 + (d - (1 + 2 * t1 + c1) * Math.Pow(d, 3) / 6 + (5 - 2 * c1 + 28 * t1 - 3 * c1 * c1 + 8 * ep2 + 24 * t1 * t1) * Math.Pow(d, 5) / 120) / cos;
        }
    }
}
