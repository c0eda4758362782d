// Stand-in for Brimeto.Vce.Core.Components.UserSelection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>A user's selection of boundaries (an area of interest, an over-excavation or topsoil selection).</summary>
    [System.Runtime.InteropServices.Guid("0F3B7C2E-6A41-4D2B-9E85-2C7D1A4B5E93")]
    public class UserSelection : Brimeto.Vce.Core.EntityBase, IEnumerable<ISnapIn>, ISelectionOfEntities, ICollection
    {
        public UserSelection(uint serialNumber) : base(serialNumber) { }

        /// <summary>The selected entities: a selection of no particular kind holds none; each kind (a static selection)
        /// implements the enumeration again with its own members, and this goes through it.</summary>
        public IEnumerator<ISnapIn> GetEnumerator() => ((IEnumerable<ISnapIn>)this).GetEnumerator();
        IEnumerator<ISnapIn> IEnumerable<ISnapIn>.GetEnumerator() => Enumerable.Empty<ISnapIn>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public int Count => Enumerable.Count(this);

        public string Name { get; set; }

        /// <summary>Empties the selection (a selection of no particular kind holds none; a static selection clears its members).</summary>
        void ISelectionOfEntities.Clear() { }

        /// <summary>Selecting or leaving out an entity: a selection of no particular kind holds none; a static selection keeps them.</summary>
        void ISelectionOfEntities.Add(uint serialNumber) { }
        void ISelectionOfEntities.Remove(uint serialNumber) { }

        /// <summary>Empties the selection and adds to it, as the interface does (a static selection keeps its members).</summary>
        public void Clear() => ((ISelectionOfEntities)this).Clear();
        public void Add(uint serialNumber) => ((ISelectionOfEntities)this).Add(serialNumber);

        /// <summary>Whether the entity is in the selection; leaving one out, as the interface does.</summary>
        public bool Contains(uint serialNumber) => this.Any(snapIn => snapIn.SerialNumber == serialNumber);
        public void Remove(uint serialNumber) => ((ISelectionOfEntities)this).Remove(serialNumber);

        /// <summary>A selection is a collection of its members (a selection of selections, for the areas of interest).</summary>
        public void CopyTo(System.Array array, int index) { foreach (ISnapIn snapIn in this) array.SetValue(snapIn, index++); }
        public bool IsSynchronized => false;
        public object SyncRoot => this;
        /// <summary>The collection's count, by enumerating the members (the public Count goes through it).</summary>
        int ICollection.Count { get { int count = 0; foreach (ISnapIn snapIn in this) count++; return count; } }
    }
}
