// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IGraphicsCacheFiller of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>Collects the serial numbers whose graphics need redrawing.</summary>
    public interface IGraphicsCacheFiller
    {
        void AddToGraphicsCache(uint serialNumber);
    }
}
