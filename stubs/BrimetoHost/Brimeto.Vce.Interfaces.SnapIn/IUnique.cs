// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IUnique of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>Anything with a serial number in the project's concordance.</summary>
    public interface IUnique
    {
        uint SerialNumber { get; }
    }
}
