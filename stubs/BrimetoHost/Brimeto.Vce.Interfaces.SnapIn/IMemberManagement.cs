// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IMemberManagement of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>Looks members up by serial number.</summary>
    public interface IMemberManagement
    {
        ISnapIn this[uint serialNumber] { get; }
    }
}
