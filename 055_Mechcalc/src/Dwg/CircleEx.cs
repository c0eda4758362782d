/*
 * Models a circle as one entity of a section outline. CalcA stores the center relative to the
 * offset and returns the signed area. The other Calc methods pass that stored center and the
 * radius to the native CalcSettings.grx functions and apply the same sign. CalcA must therefore
 * run before the other Calc methods for a given offset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Mechcalc.Utility;

namespace Mechcalc.Dwg
{
    class CircleEx : EntityEx
    {
        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern double CircleSx(double x, double y, double R);

        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern double CircleSy(double x, double y, double R);

        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern double CircleIxx(double x, double y, double R);

        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern double CircleIyy(double x, double y, double R);

        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern double CircleIxy(double x, double y, double R);

        protected Point3d C {
            get;
            set;
        }

        protected Point3d O {
            get;
            set;
        }

        protected double R {
            get;
            set;
        }

        /// <summary>
        /// Passing isReverse as true flips Sign once, so every result for this circle is negated.
        /// </summary>
        public CircleEx(Circle circle, bool isReverse) {
            this.C = circle.Center;
            this.R = circle.Radius;
            if (isReverse) {
                Reverse();
            }
        }
        protected CircleEx() {
        }

        public override double CalcA(Vector3d ofs) {
            // O is kept for the later Calc calls, which read it instead of taking the offset
            // again.
            O = C - ofs;
            // For R = 2 this gives 4π ≈ 12.566, which is returned as -12.566 when the circle is
            // reversed.
            double A = Math.PI * R * R;

            Logger.Log.DebugFormat("Circle area={0} * {1:F4} ",
                Sign, A);

            return Sign * A;
        }
        public override double CalcSx() {
            double Sx = CircleSx(O.X, O.Y, R);
            return Sign * Sx;
        }

        public override double CalcSy() {
            double Sy = CircleSy(O.X, O.Y, R);
            return Sign * Sy;
        }

        public override double CalcIxx() {
            double Ixx = CircleIxx(O.X, O.Y, R);
            return Sign * Ixx;
        }

        public override double CalcIyy() {
            double Iyy = CircleIyy(O.X, O.Y, R);
            return Sign * Iyy;
        }

        public override double CalcIxy() {
            double Ixy = CircleIxy(O.X, O.Y, R);
            return Sign * Ixy;
        }

        /// <summary>
        /// Rotates the X axis by ang about Z and scales it to R, giving the two ends of the
        /// diameter at that angle relative to ofs. For C (5,0), R 2, ang 0 and ofs at the origin,
        /// the result is (7,0) and (3,0).
        /// </summary>
        public override List<Vector3d> GetScStCandidates(Point3d ofs, double ang) {
            Matrix3d rt = Matrix3d.Rotation(ang, Vector3d.ZAxis, Point3d.Origin);
            Vector3d v = R * Vector3d.XAxis.TransformBy(rt);
            return new List<Vector3d>() { C - ofs + v, C - ofs - v };
        }
    }
}
