// Stand-in for Brimeto.Vce.Interfaces.Units.IUnits of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    public interface IUnits
    {
    

        /// <summary>The project's angle units.</summary>
        Brimeto.Vce.Units.Angular Angular { get; }

        /// <summary>The project's station units.</summary>
        IStation Station { get; }
}
}
