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
    }
}
