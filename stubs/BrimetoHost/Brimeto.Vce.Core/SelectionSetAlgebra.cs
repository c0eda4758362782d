// Stand-in for the host application's SDK: the global selection of one project seen as a set of serial numbers
// (GlobalSelection.Items); it edits the project's selected-member list and tells GlobalSelection.SelectionEdited.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public class SelectionSetAlgebra : ISelectionSetAlgebra, IEnumerable
    {
        private readonly IProject project;
        private readonly List<ISnapIn> members;

        public SelectionSetAlgebra(IProject project, List<ISnapIn> members)
        {
            this.project = project;
            this.members = members;
        }

        public bool Empty => members.Count == 0;

        public bool Contains(uint serialNumber) => members.Any(m => ((IUnique)m).SerialNumber == serialNumber);

        public void Add(uint serialNumber) => Union(serialNumber);

        public void Remove(uint serialNumber) => Difference(serialNumber);

        public void Clear() => members.Clear();

        public void Set(ICollection serialNumbers, bool notify)
        {
            members.Clear();
            Union(serialNumbers, notify);
        }

        public void Difference(ICollection serialNumbers) => Difference(serialNumbers, true);

        public void Difference(ICollection serialNumbers, bool notify)
        {
            foreach (uint serial in serialNumbers)
                Difference(serial);
            if (notify) SendChangedNotification();
        }

        public void Not(ICollection serialNumbers, bool notify)
        {
            foreach (uint serial in serialNumbers)
                if (!Difference(serial))
                    Union(serial);
            if (notify) SendChangedNotification();
        }

        public void SendChangedNotification() => GlobalSelection.RaiseSelectionEdited(project);

        public bool Union(uint serialNumber)
        {
            if (Contains(serialNumber)) return false;
            var member = project[serialNumber];
            if (member == null) return false;
            members.Add(member);
            return true;
        }

        public uint[] Union(IEnumerable serialNumberCollection, bool sendChangedEvent = true)
        {
            var joined = serialNumberCollection.Cast<uint>().Where(Union).ToArray();
            if (sendChangedEvent) SendChangedNotification();
            return joined;
        }

        public bool Difference(uint serialNumber) => members.RemoveAll(m => ((IUnique)m).SerialNumber == serialNumber) > 0;

        public IEnumerator GetEnumerator() => members.ToList().GetEnumerator();
    }
}
