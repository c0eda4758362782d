// Stand-in for Brimeto.Vce.Core.Components.StaticSelection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>A named, saved selection: the serial numbers of the members it holds.</summary>
    [Guid("5B1C2A53-0E6C-4E0B-9A57-3C1F7A9D2E41")]
    public class StaticSelection : UserSelection, IEnumerable<ISnapIn>, ISelectionOfEntities
    {
        private readonly List<uint> serialNumbers = new List<uint>();

        public StaticSelection(uint serialNumber) : base(serialNumber) { }

        public void Add(uint serialNumber) { if (!serialNumbers.Contains(serialNumber)) serialNumbers.Add(serialNumber); }
        public void Clear() => serialNumbers.Clear();

        public IEnumerator<ISnapIn> GetEnumerator() => serialNumbers.Select(s => Concordance?.Lookup(s)).Where(s => s != null).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public bool Contains(uint serialNumber) => serialNumbers.Contains(serialNumber);
        public bool Remove(uint serialNumber) => serialNumbers.Remove(serialNumber);

        /// <summary>Leaves the entity out of the selection (as Remove).</summary>
        void ISelectionOfEntities.Remove(uint serialNumber) => Remove(serialNumber);
    }
}
