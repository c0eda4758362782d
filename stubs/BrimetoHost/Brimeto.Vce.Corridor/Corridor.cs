// Stand-in for Brimeto.Vce.Corridor.Corridor of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Corridor
{
    /// <summary>A road corridor along an alignment.</summary>
    public class Corridor : EntityBase, System.Collections.IEnumerable
    {
        public Corridor(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the corridor's alignment (its profile view).</summary>
        public uint HorizontalAlignmentSerialNumber { get; set; }

        /// <summary>The same alignment, under the name the tunnel code reads.</summary>
        public uint AlignmentSerialNumber { get => HorizontalAlignmentSerialNumber; set => HorizontalAlignmentSerialNumber = value; }

        /// <summary>The serial number of the corridor's vertical alignment.</summary>
        public uint VerticalAlignmentSerialNumber { get; set; }

        /// <summary>Whether the corridor holds tunnels.</summary>
        public bool HasTunnels => tunnels != null && tunnels.Tunnels.Count > 0;

        /// <summary>The corridor's tunnels, created empty on first use.</summary>
        public Brimeto.Vce.Alignment.Tunnel.TunnelCollection GetOrCreateTunnelCollection => tunnels ?? (tunnels = new Brimeto.Vce.Alignment.Tunnel.TunnelCollection { Owner = this });

        private Brimeto.Vce.Alignment.Tunnel.TunnelCollection tunnels;

        /// <summary>The corridor's templates by the station they apply from.</summary>
        public System.Collections.Generic.SortedDictionary<double, string> Templates { get; } = new System.Collections.Generic.SortedDictionary<double, string>();

        /// <summary>Applies the named template from the station on.</summary>
        public Template AddTemplate(string templateName, double station)
        {
            Templates[station] = templateName;
            var template = new Template { Name = templateName, StationDistance = station };
            Members.Add(template);
            return template;
        }

        /// <summary>What the corridor holds (its templates, the surface cross-sections cut along it, ...).</summary>
        public System.Collections.Generic.List<object> Members { get; } = new System.Collections.Generic.List<object>();

        public int Count => Members.Count;

        public System.Collections.IEnumerator GetEnumerator() => Members.GetEnumerator();

        /// <summary>The serial number of the existing ground surface the corridor is built on (0: none).</summary>
        public uint ExistingGroundSerialNumber { get; set; }

        /// <summary>The surfaces the corridor's templates refer to.</summary>
        public System.Collections.Generic.List<uint> ReferenceSurfaces { get; } = new System.Collections.Generic.List<uint>();

        /// <summary>Applies the template of the serial number (one of the corridor's) again from the station on.</summary>
        public void AddDependentTemplate(double station, uint templateSerialNumber)
        {
            var template = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<TemplateBase>(Members), t => t.SerialNumber == templateSerialNumber);
            if (template != null) Templates[station] = template.Name;
        }

        /// <summary>Takes the template of the serial number out of the corridor (the stations it applies from stay).</summary>
        public void Remove(uint templateSerialNumber) => Members.RemoveAll(m => m is TemplateBase t && t.SerialNumber == templateSerialNumber);

        /// <summary>The largest value the selector gives of the corridor's templates.</summary>
        public double Max(System.Func<TemplateBase, double> selector) => System.Linq.Enumerable.Max(System.Linq.Enumerable.OfType<TemplateBase>(Members), selector);
    }
}
