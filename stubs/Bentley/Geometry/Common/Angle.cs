// Stand-in for Bentley.Geometry.Common.Angle of the geometry library (not available here): written from what the iModel importer calls.
using System;

namespace Bentley.Geometry.Common
{
    public struct Angle
    {
        readonly double _radians;

        Angle(double radians) { _radians = radians; }

        public double Radians { get { return _radians; } }
        public double Degrees { get { return _radians * 180.0 / Math.PI; } }

        public static Angle FromRadians(double radians) { return new Angle(radians); }
        public static Angle FromDegrees(double degrees) { return new Angle(degrees * Math.PI / 180.0); }

        public static Angle operator +(Angle a, Angle b) { return new Angle(a._radians + b._radians); }
        public static Angle operator *(Angle a, double factor) { return new Angle(a._radians * factor); }
    }
}
