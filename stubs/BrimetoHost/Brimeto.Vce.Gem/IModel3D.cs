// Stand-in for Brimeto.Vce.Gem.IModel3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Gem
{
    /// <summary>A surface model (a triangulated terrain).</summary>
    public interface IModel3D
    {
        uint SerialNumber { get; }
    }
}
