// Stand-in for Brimeto.Vce.Units.Conversions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Units
{
    public static class Conversions
    {
        public static double RadiansToDegrees(double radians) => radians * 180.0 / Math.PI;
        public static double DegreesToRadians(double degrees) => degrees * Math.PI / 180.0;
    }
}
