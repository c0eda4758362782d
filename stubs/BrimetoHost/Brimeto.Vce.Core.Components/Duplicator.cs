// Stand-in for the host application's duplicator (Brimeto.Vce.Interfaces.Core.IDuplicator): copies project members into containers
// and maps each original's serial number to its copy's.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Components
{
    public class Duplicator : IDuplicator, IDuplicatorInternals
    {
        private readonly Project project;
        private readonly List<(IContainerInternals container, ISnapIn member)> pending = new List<(IContainerInternals, ISnapIn)>();
        private readonly Dictionary<uint, uint> copies = new Dictionary<uint, uint>();

        public Duplicator(Project project) { this.project = project; }

        public void Duplicate(IContainerInternals container, ISnapIn member)
        {
            if (member != null && pending.All(p => p.member != member))
                pending.Add((container, member));
        }

        public void Duplicate(IContainerInternals container, IDuplicatable member) => Duplicate(container, (ISnapIn)member);

        /// <summary>Makes the copies, in order: each a new member of the original's type in its container, given the original's body.</summary>
        public void Execute()
        {
            foreach (var (container, member) in pending.ToList())
                ((IDuplicatable)member).RecordDependencies(this);
            foreach (var (container, member) in pending.ToList())
            {
                if (copies.ContainsKey(member.SerialNumber))
                    continue;
                var copy = ((EntityContainerBase)container).Add(member.GetType());
                ((IDuplicatable)member).CopyBody(project.Concordance, project.TransactionCollector, (IDuplicatable)copy, this);
                copies[member.SerialNumber] = copy.SerialNumber;
            }
            pending.Clear();
        }

        /// <summary>The serial number of the original's copy (0 where it was not copied).</summary>
        public uint this[uint originalSerialNumber] => copies.TryGetValue(originalSerialNumber, out var copy) ? copy : 0;

        /// <summary>The copy of <paramref name="first"/> is made before that of <paramref name="then"/>.</summary>
        public void SetDuplicationOrder(object first, object then)
        {
            int i = pending.FindIndex(p => p.member == first), j = pending.FindIndex(p => p.member == then);
            if (i > j && j >= 0)
            {
                var item = pending[i];
                pending.RemoveAt(i);
                pending.Insert(j, item);
            }
        }

        /// <summary>A member another one needs is copied too, into its own container.</summary>
        public void ScheduleDuplication(object item, object requester)
        {
            if (item is ISnapIn member && (member as IProjectEntity)?.GetSite() is IContainerInternals container)
                Duplicate(container, member);
        }
    
        /// <summary>A member that is both a snap-in and duplicatable (the form the two overloads would share).</summary>
        public void Duplicate<T>(IContainerInternals container, T member) where T : IDuplicatable, ISnapIn => Duplicate(container, (ISnapIn)member);

        /// <summary>The serial numbers of the copies made.</summary>
        public System.Collections.Generic.IEnumerable<uint> DuplicateSerials => copies.Values;
    }
}
