// Stand-in for Brimeto.Vce.Corridor.TemplateBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Corridor
{
    /// <summary>A corridor template: the nodes of a road's cross section.</summary>
    public class TemplateBase
    {
        /// <summary>The kinds of instruction a template can hold, by their type.</summary>
        public static System.Collections.Generic.Dictionary<System.Type, System.Type> AvailableInstructions { get; } = new System.Collections.Generic.Dictionary<System.Type, System.Type> { { typeof(SurfaceInstruction), typeof(SurfaceInstruction) } };

        /// <summary>A new instruction of the kind for the template.</summary>
        public static object CreateInstruction(TemplateBase template, System.Type kind) => System.Activator.CreateInstance(kind);

        public string Name { get; set; }
        public double StationDistance { get; set; }

        /// <summary>The template's nodes (instructions) in the order they were added.</summary>
        public List<IVirtualTemplateNode> Nodes { get; } = new List<IVirtualTemplateNode>();

        public void Add(IVirtualTemplateNode node) => Nodes.Add(node);

        public int Count => Nodes.Count;

        /// <summary>The node that stands for the alignment (by its serial number) the template hangs on.</summary>
        public IVirtualTemplateNode GetNode(uint alignmentSerialNumber) => new AlignmentTemplateNode(alignmentSerialNumber);

        public uint SerialNumber { get; set; }

        static TemplateBase()
        {
            AvailableInstructions[typeof(OffsetElevationInstruction)] = typeof(OffsetElevationInstruction);
            AvailableInstructions[typeof(OffsetSlopeInstruction)] = typeof(OffsetSlopeInstruction);
            AvailableInstructions[typeof(SlopeElevationInstruction)] = typeof(SlopeElevationInstruction);
        }
    }
}
