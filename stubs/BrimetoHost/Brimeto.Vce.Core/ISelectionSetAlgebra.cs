// Stand-in for Brimeto.Vce.Core.ISelectionSetAlgebra of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    public interface ISelectionSetAlgebra : ICollection
    {
            /// <summary>True when nothing is selected.</summary>
        bool Empty { get; }
        bool Contains(uint serialNumber);
        void Add(uint serialNumber);
        void Remove(uint serialNumber);
        /// <summary>Replaces the selection by the serial numbers.</summary>
        void Set(ICollection serialNumbers, bool notify);
        /// <summary>Takes the serial numbers out of the selection.</summary>
        void Difference(ICollection serialNumbers);
        void Difference(ICollection serialNumbers, bool notify);
        /// <summary>Toggles each serial number: selected ones leave, the others join.</summary>
        void Not(ICollection serialNumbers, bool notify);
        void SendChangedNotification();
        /// <summary>Adds the serial number; false where it was selected already.</summary>
        bool Union(uint serialNumber);
        /// <summary>Adds the serial numbers; gives those that joined.</summary>
        uint[] Union(IEnumerable serialNumberCollection, bool sendChangedEvent = true);
        /// <summary>Takes the serial number out; false where it was not selected.</summary>
        bool Difference(uint serialNumber);
        /// <summary>Empties the selection.</summary>
        void Clear();
    }
}
