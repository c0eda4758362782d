// Stand-in for Brimeto.Vce.Corridor.TemplateBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Corridor
{
    /// <summary>A corridor template: the nodes of a road's cross section.</summary>
    public class TemplateBase : IEnumerable<InstructionBase>
    {
        /// <summary>The kinds of instruction a template can hold, by their type.</summary>
        public static System.Collections.Generic.Dictionary<System.Type, System.Type> AvailableInstructions { get; } = new System.Collections.Generic.Dictionary<System.Type, System.Type> { { typeof(SurfaceInstruction), typeof(SurfaceInstruction) } };

        /// <summary>A new instruction of the kind for the template.</summary>
        public static dynamic CreateInstruction(TemplateBase template, System.Type kind) => System.Activator.CreateInstance(kind);

        public string Name { get; set; }
        public double StationDistance { get; set; }

        /// <summary>The template's nodes (instructions) in the order they were added.</summary>
        public List<IVirtualTemplateNode> Nodes { get; } = new List<IVirtualTemplateNode>();

        public void Add(IVirtualTemplateNode node) => Nodes.Add(node);

        public int Count => Nodes.Count;

        /// <summary>The node that stands for the alignment (by its serial number) the template hangs on (one node for each alignment).</summary>
        public IVirtualTemplateNode GetNode(uint alignmentSerialNumber)
        {
            AlignmentTemplateNode node;
            if (!alignmentNodes.TryGetValue(alignmentSerialNumber, out node))
                alignmentNodes[alignmentSerialNumber] = node = new AlignmentTemplateNode(alignmentSerialNumber);
            return node;
        }

        private readonly Dictionary<uint, AlignmentTemplateNode> alignmentNodes = new Dictionary<uint, AlignmentTemplateNode>();

        public uint SerialNumber { get; set; }

        static TemplateBase()
        {
            AvailableInstructions[typeof(OffsetElevationInstruction)] = typeof(OffsetElevationInstruction);
            AvailableInstructions[typeof(OffsetSlopeInstruction)] = typeof(OffsetSlopeInstruction);
            AvailableInstructions[typeof(SlopeElevationInstruction)] = typeof(SlopeElevationInstruction);
            AvailableInstructions[typeof(SideSlopeInstruction)] = typeof(SideSlopeInstruction);
        }

        /// <summary>Adds the instruction as the template's last node.</summary>
        public void Add(InstructionBase instruction)
        {
            instruction.Template = this;
            Nodes.Add(instruction);
        }

        public void Remove(InstructionBase instruction) => Nodes.Remove(instruction);

        /// <summary>The template's nodes in the order they were added.</summary>
        public IVirtualTemplateNode[] GetNodes() => Nodes.ToArray();

        /// <summary>The codes the template's instructions name (set by who makes the template).</summary>
        public Dictionary<uint, Code> Codes { get; } = new Dictionary<uint, Code>();

        /// <summary>The code of the serial number (null if the template knows none).</summary>
        public Code LookupCode(uint serialNumber)
        {
            Code code;
            return Codes.TryGetValue(serialNumber, out code) ? code : null;
        }

        /// <summary>The template's instructions in the order they were added.</summary>
        public IEnumerator<InstructionBase> GetEnumerator() => Nodes.OfType<InstructionBase>().ToList().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>A kind of instruction as the user picks it: its type and the name shown.</summary>
        public class InstructionInfo
        {
            private static readonly Dictionary<Type, InstructionInfo> infos = new Dictionary<Type, InstructionInfo>();

            private InstructionInfo(Type type)
            {
                Type = type;
                UIName = type == typeof(OffsetSlopeInstruction) ? "Offset and slope"
                    : type == typeof(OffsetElevationInstruction) ? "Offset and elevation"
                    : type == typeof(SideSlopeInstruction) ? "Side slope" : type.Name;
            }

            public Type Type { get; }
            public string UIName { get; }

            public override string ToString() => UIName;

            /// <summary>The one description of the instruction kind.</summary>
            public static explicit operator InstructionInfo(Type type)
            {
                lock (infos)
                {
                    InstructionInfo info;
                    if (!infos.TryGetValue(type, out info))
                        infos[type] = info = new InstructionInfo(type);
                    return info;
                }
            }
        }
    }
}
