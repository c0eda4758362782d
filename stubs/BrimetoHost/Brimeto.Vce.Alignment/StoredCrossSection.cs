// Stand-in for Brimeto.Vce.Alignment.StoredCrossSection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    /// <summary>A cross section stored at one station: its nodes (offset X, elevation Y, in meters) from left to right.</summary>
    public class StoredCrossSection : EntityBase
    {
        private readonly List<CrossSectionNode> nodes = new List<CrossSectionNode>();

        public StoredCrossSection(uint serialNumber) : base(serialNumber) { }

        /// <summary>The station (meters) and the layer the cross section is on.</summary>
        public double Station { get; set; }
        public uint Layer { get; set; }

        public StoredCrossSectionConnectMethod ConnectionType { get; set; }
        public bool Visible { get; set; } = true;

        public int Count => nodes.Count;
        public void AddNode(CrossSectionNode node) => nodes.Add(node);

        /// <summary>Orders the nodes by offset, left to right.</summary>
        public void Sort() => nodes.Sort((a, b) => a.X.CompareTo(b.X));
        /// <summary>A node; setting the one just past the last adds it.</summary>
        public CrossSectionNode this[int index]
        {
            get => nodes[index];
            set { if (index == nodes.Count) nodes.Add(value); else nodes[index] = value; }
        }
        public void InsertNode(CrossSectionNode node, int index) => nodes.Insert(index, node);
        public void RemoveNode(int index) => nodes.RemoveAt(index);

        /// <summary>A node of a cross section: offset, elevation and name.</summary>
        public class CrossSectionNode
        {
            public double X { get; set; }
            public double Y { get; set; }
            public string Name { get; set; } = string.Empty;

            /// <summary>Whether the node is left out of the drawn section.</summary>
            public bool Hidden { get; set; }
        }

        /// <summary>Where the section's elevations come from.</summary>
        public enum TypeOfElevation
        {
            UseDesignTin,
            Absolute,
            /// <summary>The elevations are the section line's own.</summary>
            FromPolySeg,
            /// <summary>The nodes' own elevations (normal); from the top of the section; the nodes hold both elevations or neither.</summary>
            Normal = Absolute,
            EleTop,
            ElevationBothOrNeither,
        }

        public TypeOfElevation ElevationType { get; set; }

        public System.Drawing.Color Color { get; set; }

        /// <summary>Whether the section is labelled in plan view.</summary>
        public bool LabelInPlanview { get; set; }
    }
}
