// Stand-in for Brimeto.Vce.Core.Components.Layer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Core.Components
{
    [System.Runtime.InteropServices.Guid("9D2E47B1-3C6A-4F58-8E0B-71A5C3D9E264")]
    public class Layer : EntityBase, Brimeto.Vce.Interfaces.Components.ILayer
    {
        public Layer(uint serialNumber) : base(serialNumber) { }
        public bool Visible { get; set; } = true;
        public bool Snappable { get; set; } = true;
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.White;
        /// <summary>A protected layer is one the takeoff defined; a locked one can't be changed.</summary>
        public bool Protected { get; set; }
        public bool IsProtected => Protected;
        /// <summary>The serial numbers of the project's members drawn on this layer.</summary>
        public uint[] Members =>
            ((Concordance as Brimeto.Vce.Core.Concordance)?.All ?? Enumerable.Empty<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>())
                .Where(m => m is Brimeto.Vce.Interfaces.SnapIn.IViewMember v && v.Layer == SerialNumber).Select(m => m.SerialNumber).ToArray();

        public Brimeto.Vce.Graphics.DisplayPriority Priority { get; set; }

        /// <summary>The colour members on the layer are drawn in by default.</summary>
        public System.Drawing.Color DefaultColor { get => Color; set => Color = value; }

        public bool Locked { get; set; }
        public bool Frozen { get; set; }

        /// <summary>The serial number of the layer's line style.</summary>
        public uint LineStyle { get; set; }
        public int LineWeight { get; set; }

        /// <summary>The name with the characters a drawing's layer names may not hold (&lt;&gt;/\":;?*|,=`) turned into '_'.</summary>
        public static string GetValidAcadLayerName(string name)
        {
            var chars = (name ?? string.Empty).ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                if ("<>/\\\":;?*|,=`".IndexOf(chars[i]) >= 0)
                    chars[i] = '_';
            return new string(chars);
        }

        /// <summary>The serial number of the layer group the layer is in, 0 for none.</summary>
        public uint LayerGroupSerial { get; set; }

        /// <summary>The serial number of the project's default layer.</summary>
        public const uint DefaultLayerIndex = unchecked((uint)InvariantComponentIds.DefaultLayer);
    }
}
