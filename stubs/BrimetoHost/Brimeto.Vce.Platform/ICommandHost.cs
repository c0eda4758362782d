// Stand-in for Brimeto.Vce.Platform.ICommandHost of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Platform
{
    /// <summary>Hosts the running commands.</summary>
    public interface ICommandHost
    {
    }
}
