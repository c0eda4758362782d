// Stand-in for Brimeto.Vce.Geometry.PolySeg.Node.Node of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry.PolySeg.Node
{
    /// <summary>One vertex of a PolySeg.</summary>
    [Serializable]
    public class Node
    {
        /// <summary>Kinds of node (how the line runs on from it).</summary>
        public enum NodeType
        {
            Line = 0,
            Arc,
            Spiral,
            CubicBezier,
            Ellipse,
            Nurb,
            /// <summary>A node flagged as a break of the line.</summary>
            Break,
            /// <summary>A plain point node (the line runs on straight).</summary>
            kPoint = Line,
            /// <summary>The names the track generator switches on: a straight, the start of a line, a kind not known, an arc, a vertical parabola and a spiral.</summary>
            LINE = Line,
            START = Break + 1,
            UNDEFINED,
            ARC = Arc,
            PARABOLA = UNDEFINED + 1,
            SPIRAL = Spiral
        }

        internal Node(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index) { Owner = owner; Index = index; }
        internal Brimeto.Vce.Geometry.PolySeg.PolySeg Owner { get; }
        public int Index { get; }
        public Point3D Point { get => Owner.Points[Index]; set { Owner.Points[Index] = value; Owner.NodesMoved(); } }
        public double Station => Owner.StationAt(Index);
        public Node Next => Index + 1 < Owner.Count ? new Node(Owner, Index + 1) : null;
        public Node Previous => Index > 0 ? new Node(Owner, Index - 1) : null;

        /// <summary>Whether the node is drawn.</summary>
        public bool Visible
        {
            get => !Owner.HiddenNodes.Contains(Index);
            set { if (value) Owner.HiddenNodes.Remove(Index); else Owner.HiddenNodes.Add(Index); }
        }

        /// <summary>The length of the element from this node to the next.</summary>
        public virtual double Length => Next == null ? 0.0 : Next.Station - Station;

        /// <summary>Whether the node is flagged as a break of the line.</summary>
        public bool BreakNode
        {
            get => Owner.BreakIndexes.Contains(Index);
            set { if (!value) Owner.BreakIndexes.Remove(Index); else if (!Owner.BreakIndexes.Contains(Index)) Owner.BreakIndexes.Add(Index); }
        }

        /// <summary>Where the node's element ends: the next node's point (the node's own point at the last node).</summary>
        public Point3D EndPoint => Next == null ? Point : Next.Point;

        /// <summary>The node's kind: a break, an arc, a spiral, a parabola, or a plain point.</summary>
        public NodeType Type => BreakNode ? NodeType.Break : this is Arc ? NodeType.Arc : this is Brimeto.Vce.Geometry.Spiral ? NodeType.Spiral : this is Parabola ? NodeType.PARABOLA : NodeType.Line;

        /// <summary>Moves the node by the vector.</summary>
        public void Translate(Vector3D move) => Point = new Point3D(Point.X + move.X, Point.Y + move.Y, Point.Z + move.Z);

        /// <summary>Works out the node's extent again (the stand-in keeps none).</summary>
        public void UpdateMinmax() { }
    }
}
