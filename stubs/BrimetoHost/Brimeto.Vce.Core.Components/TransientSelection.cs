// Stand-in for Brimeto.Vce.Core.Components.TransientSelection of the host application's SDK: a selection a command
// makes for the time it runs (it is not saved with the project): the serial numbers of its members, looked up in the
// project it was made for.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Components
{
    public class TransientSelection : UserSelection, IEnumerable<ISnapIn>, ICollectionOfEntities, System.IDisposable
    {
        private readonly IProject project;
        private readonly List<uint> serialNumbers = new List<uint>();

        private TransientSelection(IProject project) : base(0) { this.project = project; }

        public static TransientSelection NewSelection(IProject project) => new TransientSelection(project);

        public void Add(uint serialNumber) { if (!serialNumbers.Contains(serialNumber)) serialNumbers.Add(serialNumber); }

        public void Clear() => serialNumbers.Clear();

        /// <summary>Makes the given serial numbers the members (the flag says whether the change is announced; nothing
        /// listens to a transient selection here).</summary>
        public void Set(IEnumerable<uint> members, bool notify)
        {
            serialNumbers.Clear();
            foreach (uint serialNumber in members) Add(serialNumber);
        }

        public new IEnumerator<ISnapIn> GetEnumerator() => serialNumbers.Select(s => project?.Concordance?.Lookup(s)).Where(s => s != null).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>A selection of the entities with these serial numbers.</summary>
        public static TransientSelection NewSelection(Brimeto.Vce.Interfaces.Core.IProjectInternals project, uint[] serialNumbers)
        {
            var selection = new TransientSelection(project as IProject);
            foreach (uint serialNumber in serialNumbers) selection.Add(serialNumber);
            return selection;
        }

        public new int Count => this.Count();
        public void Add(ISnapIn snapIn) => Add(snapIn.SerialNumber);
        public bool Remove(ISnapIn snapIn) => serialNumbers.Remove(snapIn.SerialNumber);
        public bool Contains(uint serialNumber) => serialNumbers.Contains(serialNumber);
        public void CopyTo(ISnapIn[] array, int arrayIndex) => this.ToList().CopyTo(array, arrayIndex);
        public bool Empty => Count == 0;

        public static TransientSelection NewSelection(Brimeto.Vce.Interfaces.Core.IProjectInternals project) => new TransientSelection(project as IProject);

        /// <summary>Ends the selection (it holds nothing that needs freeing).</summary>
        public void Dispose() => serialNumbers.Clear();

        public static TransientSelection NewSelection(Project project) => new TransientSelection(project);
    }
}
