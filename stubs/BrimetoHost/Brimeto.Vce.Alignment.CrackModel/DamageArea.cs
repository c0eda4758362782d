// Stand-in for Brimeto.Vce.Alignment.CrackModel.DamageArea of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment.CrackModel
{
    /// <summary>A damaged area outlined on an image.</summary>
    [System.Runtime.InteropServices.Guid("5B1C7C52-3F0E-4C0B-9C6C-2E7E3A1C1002")]
    public class DamageArea : Brimeto.Vce.Alignment.Linestring.Linestring
    {
        public DamageArea(uint serialNumber) : base(serialNumber) { }

        /// <summary>The kinds of damage an area is marked with.</summary>
        public enum DamageAreaType
        {
            WaterLeak,
            Lime,
            Abrasion,
            RebarExposure
        }

        /// <summary>How many times the area was marked to be drawn again.</summary>
        public int GraphicsDirtyCount { get; private set; }

        /// <summary>Has the views draw the area again (with the current display settings).</summary>
        public void MarkGraphicsDirty() => GraphicsDirtyCount++;

        /// <summary>The kind of damage the area is marked with.</summary>
        public DamageAreaType DamageTypeArea { get; set; }

        /// <summary>The outline's elements (a line string), in order.</summary>
        public new IList<Brimeto.Vce.Alignment.Linestring.IElement> GetElements() => base.GetElements().ToList();

        public void AddElement(Brimeto.Vce.Alignment.Linestring.IElement element) => AppendElement(element);

        /// <summary>Puts the element in the place of the outline's element of that index and has the area drawn again.</summary>
        public new void ReplaceElementAt(Brimeto.Vce.Alignment.Linestring.IElement element, int index)
        {
            base.ReplaceElementAt(element, index);
            MarkGraphicsDirty();
        }
    }
}
