// Stand-in for the host application's selection of a project's entities (what GlobalSelection.SelectedMembers and Items give):
// a list of the selected entities that can also be edited by serial number.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public class SelectedEntities : List<ISnapIn>, ICollectionOfEntities, ISelectionOfEntities, ISelectionSetAlgebra, System.IDisposable
    {
        private readonly IProject project;

        public SelectedEntities(IProject project)
        {
            this.project = project;
        }

        public bool Empty => Count == 0;

        public bool Contains(uint serialNumber) => this.Any(e => e.SerialNumber == serialNumber);

        /// <summary>Selects the project's entity of that serial number (nothing where the project has none).</summary>
        public void Add(uint serialNumber)
        {
            var entity = (project as IProjectInternals)?.Concordance.Lookup(serialNumber);
            if (entity != null && !Contains(serialNumber))
                Add(entity);
        }

        public void Remove(uint serialNumber) => RemoveAll(e => e.SerialNumber == serialNumber);

        /// <summary>Replaces the selection by the entities of these serial numbers; tells GlobalSelection.SelectionEdited when asked.</summary>
        public void Set(System.Collections.ICollection serialNumbers, bool notify)
        {
            Clear();
            foreach (uint serialNumber in serialNumbers)
                Add(serialNumber);
            if (notify)
                GlobalSelection.RaiseSelectionEdited(project);
        }

        public void Difference(System.Collections.ICollection serialNumbers) => Difference(serialNumbers, true);

        /// <summary>Takes the given entities out of the selection.</summary>
        public void Difference(System.Collections.ICollection serialNumbers, bool notify)
        {
            foreach (uint serialNumber in serialNumbers)
                Remove(serialNumber);
            if (notify)
                SendChangedNotification();
        }

        public bool Difference(uint serialNumber) => RemoveAll(e => e.SerialNumber == serialNumber) > 0;

        /// <summary>Selects the given entities that are not selected and unselects those that are.</summary>
        public void Not(System.Collections.ICollection serialNumbers, bool notify)
        {
            foreach (uint serialNumber in serialNumbers)
            {
                if (Contains(serialNumber)) Remove(serialNumber);
                else Add(serialNumber);
            }
            if (notify)
                SendChangedNotification();
        }

        public void SendChangedNotification() => GlobalSelection.RaiseSelectionEdited(project);

        /// <summary>Adds the entity; false when it was selected already or is no entity of the project.</summary>
        public bool Union(uint serialNumber)
        {
            if (Contains(serialNumber)) return false;
            Add(serialNumber);
            return Contains(serialNumber);
        }

        /// <summary>Adds the entities and answers the serial numbers that were added.</summary>
        public uint[] Union(System.Collections.IEnumerable serialNumberCollection, bool sendChangedEvent = true)
        {
            var added = serialNumberCollection.Cast<uint>().Where(Union).ToArray();
            if (sendChangedEvent && added.Length > 0)
                SendChangedNotification();
            return added;
        }

        /// <summary>How many entities are selected.</summary>
        public int GetMemberCount() => Count;

        /// <summary>Adds the entities (the selection is first emptied where replace is set) and answers those that were added.</summary>
        public uint[] Union(System.Collections.IEnumerable serialNumberCollection, bool? replace)
        {
            if (replace == true)
                Clear();
            return Union(serialNumberCollection);
        }

        /// <summary>Nothing to release: the selection stays the project's.</summary>
        public void Dispose() { }
    }
}
