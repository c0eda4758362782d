// Stand-in for Brimeto.Vce.ForeignCad.PolyLine of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD polyline: a list of nodes.</summary>
    public class PolyLine : LinearEntity, Brimeto.Vce.Interfaces.Export.I3rdPartyExportSupport, Brimeto.Vce.Interfaces.SnapIn.IHaveUcs, Brimeto.Vce.Interfaces.SnapIn.IPolyseg,
        Brimeto.Vce.Interfaces.SnapIn.ILinearViewMember, Brimeto.Vce.Alignment.Linestring.ILinestringModifier
    {
        public PolyLine(uint serialNumber) : base(serialNumber) { }

        public List<PolyLineNode> Nodes { get; } = new List<PolyLineNode>();

        public void AddNode(PolyLineNode node) => Nodes.Add(node);

        /// <summary>The height of the whole line (the plan nodes carry none of their own).</summary>
        public double Elevation { get; set; }

        public class PolyLineNode
        {
            public double X { get; set; }
            public double Y { get; set; }
            public double Z { get; set; }
            public double Bulge { get; set; }
        }

        /// <summary>The number of nodes, and the node at an index.</summary>
        public int Count => Nodes.Count;
        public PolyLineNode this[int index] => Nodes[index];

        /// <summary>Whether the last node joins back to the first.</summary>
        public bool Closed { get; set; }

        /// <summary>The normal of the plane the line lies in (up by default).</summary>
        public Brimeto.Vce.Geometry.Vector3D Normal { get; set; } = new Brimeto.Vce.Geometry.Vector3D(0, 0, 1);

        public void RemoveNode(int index) => Nodes.RemoveAt(index);

        /// <summary>The line as a polyseg: its nodes (a closed line ends on its first node again).</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg()
        {
            var polySeg = new Brimeto.Vce.Geometry.PolySeg.PolySeg(Nodes.Select(n => new Brimeto.Vce.Geometry.Point3D(n.X, n.Y, n.Z)));
            if (Closed) polySeg.Close();
            return polySeg;
        }

        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg(Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition csd) => ComputePolySeg();

        /// <summary>The profile: station along the line against the heights of its nodes.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputeVerticalPolySeg()
        {
            var plan = ComputePolySeg();
            plan.ComputeStationing();
            return new Brimeto.Vce.Geometry.PolySeg.PolySeg(plan.Nodes().Select(n => new Brimeto.Vce.Geometry.Point3D(n.Station, n.Point.Z)));
        }

        /// <summary>Writes the polyline's nodes into the line string (closed where the polyline is), in the polyline's plane.</summary>
        public void ModifyLinestring(Brimeto.Vce.Alignment.Linestring.ILinestringTarget target)
        {
            target.Append(ComputePolySeg());
            if (target is Brimeto.Vce.Alignment.Linestring.Linestring linestring) linestring.Normal = Normal;
        }

        /// <summary>Allowed where the polyline lies in the world's plane (seen from above or below), else its plane is tilted.</summary>
        public Brimeto.Vce.Alignment.Linestring.LinestringModifyStatus CanModifyLinestring()
            => System.Math.Abs(System.Math.Abs(Normal.Z) - 1) < 1e-9 ? Brimeto.Vce.Alignment.Linestring.LinestringModifyStatus.Allowed : Brimeto.Vce.Alignment.Linestring.LinestringModifyStatus.TiltedUcs;
    }
}
