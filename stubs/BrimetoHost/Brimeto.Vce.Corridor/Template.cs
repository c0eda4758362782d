// Stand-in for Brimeto.Vce.Corridor.Template of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;

namespace Brimeto.Vce.Corridor
{
    /// <summary>A template of a corridor at a station, with its instructions.</summary>
    public class Template : TemplateBase
    {
        public List<object> Instructions { get; } = new List<object>();

        public void Add(object instruction) => Instructions.Add(instruction);

        /// <summary>The largest spacing of the template's nodes and the largest gap of its offsets.</summary>
        public double MaximumNodeSpacing { get; set; }
        public double MaxOffsetGap { get; set; }
        public uint Layer { get; set; }
    }
}
