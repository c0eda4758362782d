/*
 * Models a straight segment as one entity of a section outline. CalcA converts the endpoints to
 * coordinates relative to the offset, caches half-differences and midpoints, and returns the
 * signed area term. The other Calc methods pass those four cached values to the native
 * CalcSettings.grx functions and apply Sign, so CalcA must be called first for each offset.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Mechcalc.Utility;

namespace Mechcalc.Dwg
{
    class LineEx : EntityEx
    {
        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern double LineSx(double a, double b, double c, double d);

        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern double LineSy(double a, double b, double c, double d);

        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern double LineIxx(double a, double b, double c, double d);

        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern double LineIyy(double a, double b, double c, double d);

        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern double LineIxy(double a, double b, double c, double d);

        /// <summary>
        /// HalfDx, MidX, HalfDy and MidY hold the values from the last CalcA call and stay zero
        /// until it runs.
        /// </summary>
        double HalfDx {
            get;
            set;
        }
        double MidX {
            get;
            set;
        }
        double HalfDy {
            get;
            set;
        }
        double MidY {
            get;
            set;
        }

        public LineEx(Line line) {
            Sp = line.StartPoint;
            Ep = line.EndPoint;
        }

        public override double CalcA(Vector3d ofs) {
            Point3d o = Sp - ofs;
            Point3d p = Ep - ofs;

            // calc sum formula
            HalfDx = (p.X - o.X) / 2.0;
            MidX = (p.X + o.X) / 2.0;
            HalfDy = (p.Y - o.Y) / 2.0;
            MidY = (p.Y + o.Y) / 2.0;

            // This equals (o.X*p.Y - p.X*o.Y)/2, the signed area of the triangle from the offset
            // origin to the segment. For Sp (2,0), Ep (2,2) and a zero offset, HalfDx 0, MidX 2,
            // HalfDy 1 and MidY 1 give A = 2, and reversing the direction gives -2.
            double A = -HalfDx * MidY + MidX * HalfDy;

            Logger.Log.DebugFormat("Line area={0:F4} Sp({1:F4}, {2:F4}) Ep({3:F4}, {4:F4})",
                A, Sp.X, Sp.Y, Ep.X, Ep.Y);

            return Sign * A;
        }

        public override double CalcSx() {
            double Sx = LineSx(HalfDx, MidX, HalfDy, MidY);
            return Sign * Sx;
        }

        public override double CalcSy() {
            double Sy = LineSy(HalfDx, MidX, HalfDy, MidY);
            return Sign * Sy;
        }

        public override double CalcIxx() {
            double Ixx = LineIxx(HalfDx, MidX, HalfDy, MidY);
            return Sign * Ixx;
        }

        public override double CalcIyy() {
            double Iyy = LineIyy(HalfDx, MidX, HalfDy, MidY);
            return Sign * Iyy;
        }

        public override double CalcIxy() {
            double Ixy = LineIxy(HalfDx, MidX, HalfDy, MidY);
            return Sign * Ixy;
        }

        /// <summary>
        /// Returns the two endpoints relative to ofs; ang is not used for a line.
        /// </summary>
        public override List<Vector3d> GetScStCandidates(Point3d ofs, double ang) {
            return new List<Vector3d>() { Sp - ofs, Ep - ofs };
        }

    }
}
