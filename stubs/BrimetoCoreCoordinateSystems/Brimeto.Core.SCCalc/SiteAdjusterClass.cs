// Stand-in for the maker's coordinate-system library (Brimeto.Core.SCCalc): a site calibration: the pairs' projected positions are fitted to their grid positions by a least-squares similarity (shift, rotation and scale about the pairs' centre), heights by their mean offset.
using System;
using System.Collections.Generic;
using Brimeto.Core.CSD;

namespace Brimeto.Core.SCCalc
{
    public class SiteAdjusterClass : ICalibrator
    {
        private ZoneRecordClass zone;
        private readonly List<PointPair> pairs = new List<PointPair>();
        private int maxIterations = 1;
        private double maxResidual = double.MaxValue;

        public void SetZone(IZoneRecord Zone) { zone = (ZoneRecordClass)((RecordBase)Zone).Clone(); }

        public void Add(PointPair Pair) { pairs.Add(Pair.Copy()); }

        public void SetMaxIteration(int Count) { maxIterations = Count; }

        public void SetMaxResidual(double Residual) { maxResidual = Residual; }

        public void Calculate(out IResult Result)
        {
            if (zone == null) throw new InvalidOperationException("No zone to calibrate on");
            int count = pairs.Count;
            double[] pn = new double[count], pe = new double[count];
            double cn = 0, ce = 0, gn = 0, ge = 0, dh = 0;
            for (int i = 0; i < count; i++)
            {
                zone.Forward(pairs[i].Latitude, pairs[i].Longitude, out pn[i], out pe[i]);
                cn += pn[i]; ce += pe[i]; gn += pairs[i].Northing; ge += pairs[i].Easting; dh += pairs[i].Elevation - pairs[i].Height;
            }
            ZoneBasedSiteRecordClass site = new ZoneBasedSiteRecordClass();
            site.Zone = zone;
            site.Datum = zone.Datum;
            bool solved = count > 0 && maxIterations > 0;
            double worst = 0;
            if (count > 0)
            {
                cn /= count; ce /= count; gn /= count; ge /= count; dh /= count;
                double sa = 0, sb = 0, ss = 0;
                for (int i = 0; i < count; i++)
                {
                    double x = pn[i] - cn, y = pe[i] - ce, u = pairs[i].Northing - gn, v = pairs[i].Easting - ge;
                    sa += x * u + y * v; sb += x * v - y * u; ss += x * x + y * y;
                }
                double a = ss > 0 ? sa / ss : 1, b = ss > 0 ? sb / ss : 0;
                site.Parameters.Set("OriginNorth", cn);
                site.Parameters.Set("OriginEast", ce);
                site.Parameters.Set("ShiftNorth", gn - cn);
                site.Parameters.Set("ShiftEast", ge - ce);
                site.Parameters.Set("Scale", Math.Sqrt(a * a + b * b));
                site.Parameters.Set("Rotation", Math.Atan2(b, a));
                site.Parameters.Set("VerticalOffset", dh);
                for (int i = 0; i < count; i++)
                {
                    double n, e;
                    site.ToSite(pn[i], pe[i], out n, out e);
                    worst = Math.Max(worst, Math.Sqrt((n - pairs[i].Northing) * (n - pairs[i].Northing) + (e - pairs[i].Easting) * (e - pairs[i].Easting)));
                }
                site.PointPairs.AddRange(pairs);
                site.HasLocation = true;
            }
            Result = new CalibrationResult(solved, worst <= maxResidual, site);
        }
    }
}
