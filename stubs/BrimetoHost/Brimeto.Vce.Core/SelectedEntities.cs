// Stand-in for the host application's selection of a project's entities (what GlobalSelection.SelectedMembers and Items give):
// a list of the selected entities that can also be edited by serial number.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public class SelectedEntities : List<ISnapIn>, ICollectionOfEntities, ISelectionOfEntities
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
    }
}
