// Stand-in for Brimeto.Vce.Interfaces.Core.IConcordanceAccess of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Core
{
    /// <summary>The project's table of members by serial number, with observer links.</summary>
    public interface IConcordanceAccess
    {
        ISnapIn this[uint serialNumber] { get; }
        ISnapIn Lookup(uint serialNumber);
        bool IsObserver(uint observed, uint observer);
        void AddObserver(uint observed, uint observer);
        void RemoveObserver(uint observed, uint observer);
        /// <summary>The members observing the given one.</summary>
        IEnumerable<ISnapIn> GetIsObservedBy(uint observed);
            /// <summary>Enters a member under its serial number.</summary>
        void Add(ISnapIn snapIn);
        /// <summary>The entities observing the entity (as GetIsObservedBy).</summary>
        IEnumerable<ISnapIn> GetObserversOf(uint observed);

        /// <summary>The member of that serial number (given as a long), or null.</summary>
        Brimeto.Vce.Interfaces.SnapIn.ISnapIn Lookup(long serialNumber);
    }
}
