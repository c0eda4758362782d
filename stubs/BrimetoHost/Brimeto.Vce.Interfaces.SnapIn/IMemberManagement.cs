// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IMemberManagement of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>Looks members up by serial number.</summary>
    public interface IMemberManagement : IEnumerable<ISnapIn>
    {
        ISnapIn this[uint serialNumber] { get; }
        /// <summary>Creates a member of the type with the given GUID.</summary>
        ISnapIn Add(Guid typeGuid);
        /// <summary>Whether a member with the serial number is here.</summary>
        bool Contains(uint serialNumber);
    }
}
