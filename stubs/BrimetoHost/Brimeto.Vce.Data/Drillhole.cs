// Stand-in for the host application's planned drill hole. It sits in Brimeto.Vce.Data: the parts name it from namespaces
// under Brimeto.Vce, where the simple name Drillhole would otherwise be the namespace Brimeto.Vce.Drillhole.
using System;
using Brimeto.Vce.Core;
using Brimeto.Vce.Drillhole;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data
{
    public class Drillhole : EntityBase
    {
        public Drillhole(uint serialNumber) : base(serialNumber) { }

        public string ID { get; set; }
        public bool UserEntered { get; set; }
        public double Diameter { get; set; }
        public DrillholeType Type { get; private set; }
        /// <summary>The hole's end point (its toe), its inclination from the vertical and bearing (cartesian angle), in radians, and its length.</summary>
        public Point3D Toe { get; private set; } = Point3D.Undefined;
        public double Inclination { get; private set; }
        public double Bearing { get; private set; }
        public double Length { get; private set; }

        /// <summary>The inclination from the vertical (radians), the plan bearing (cartesian angle, radians) and the length of a hole's vector.</summary>
        public static void GetPropertiesFromVector(Vector3D vector, ref double inclination, ref double bearing, ref double length)
        {
            length = vector.Length;
            inclination = length == 0 ? 0.0 : Math.Acos(Math.Abs(vector.Z) / length);
            bearing = Math.Atan2(vector.Y, vector.X);
        }

        public void Initialize(DrillholeType type, Point3D toe, double inclination, double bearing, double length)
        {
            Type = type;
            Toe = toe;
            Inclination = inclination;
            Bearing = bearing;
            Length = length;
        }
    }
}
