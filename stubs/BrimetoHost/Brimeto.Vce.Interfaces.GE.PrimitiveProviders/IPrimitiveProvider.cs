// Stand-in for Brimeto.Vce.Interfaces.GE.PrimitiveProviders.IPrimitiveProvider of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.GE.Primitives;

namespace Brimeto.Vce.Interfaces.GE.PrimitiveProviders
{
    /// <summary>Gives the primitives to draw.</summary>
    public interface IPrimitiveProvider
    {
        IEnumerable<IPrimitive> Provide();
    }
}
