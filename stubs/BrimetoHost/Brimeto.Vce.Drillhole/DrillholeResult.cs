// Stand-in for Brimeto.Vce.Drillhole.DrillholeResult of the host application's SDK: a drilled hole as the drill rig recorded it.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Drillhole
{
    public class DrillholeResult : EntityBase
    {
        public DrillholeResult(uint serialNumber) : base(serialNumber) { }

        public string ID { get; set; }
        public string Notes { get; set; }
        public string MachineName { get; set; }
        public string OperatorFirstName { get; set; }
        public string OperatorLastName { get; set; }
        public List<string> StrataLayers { get; set; } = new List<string>();
        public List<double> StrataElevation { get; set; } = new List<double>();
        public uint Layer { get; set; }
        public Point3D StartPoint { get; set; } = Point3D.Undefined;
        public Point3D EndPoint { get; set; } = Point3D.Undefined;
        public DateTime StartDrillTime { get; set; }
        public DateTime EndDrillTime { get; set; }
        public DrillholeType DrillholeType { get; set; }
        public double Diameter { get; set; }
    }
}
