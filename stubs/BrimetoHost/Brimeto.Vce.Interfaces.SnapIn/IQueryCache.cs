// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IQueryCache of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface IQueryCache
    {
        /// <summary>Whether a pick clears the graphics drawn from outside the model.</summary>
        bool ClearExternalGraphics { get; set; }
        /// <summary>Whether picks through this cache also find the graphics drawn from outside the model.</summary>
        void PickExternalGraphics(bool pick);

        /// <summary>The serial numbers of the entities inside the aperture.</summary>
        uint[] Pick(Brimeto.Vce.Logging.IPickAperature aperture);

        /// <summary>What decides whether an entity may be picked.</summary>
        Brimeto.Vce.Graphics.IRenderingFilterProvider RenderingFilterProvider { get; }
    }
}
