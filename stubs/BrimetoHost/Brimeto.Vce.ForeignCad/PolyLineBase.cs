// Stand-in for Brimeto.Vce.ForeignCad.PolyLineBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>The base of CAD polylines: a count of nodes.</summary>
    public abstract class PolyLineBase : ViewableEntity
    {
        protected PolyLineBase(uint serialNumber) : base(serialNumber) { }
        public abstract int Count { get; }

        /// <summary>A node of a polyline (the polyline's own node kind).</summary>
        public class PolyLineNode : PolyLine.PolyLineNode
        {
        }
    }
}
