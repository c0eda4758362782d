// Stand-in for Brimeto.Vce.Core.Transactions.SnapInTransact of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Vce.Core.Transactions
{
    /// <summary>A project member with a serial number, a site (its container) and a persisted body.</summary>
    public abstract class SnapInTransact : IProjectEntity, IPersistentSnapIn
    {
        private object site;
        private string name;

        protected SnapInTransact(uint serialNumber) { SerialNumber = serialNumber; }

        public uint SerialNumber { get; }

        public virtual string Name { get => name ?? GetType().Name; set => name = value; }
        public virtual string Description => Name;

        /// <summary>The project this member belongs to, found through its sites.</summary>
        public IProject CurrentProject => GetProject();
        public IConcordanceAccess Concordance => ((IProjectInternals)GetProject())?.Concordance;
        public IConcordanceAccess MyConcordance => Concordance;
        public ITransactionCollector MyTransactionCollector => GetTransactionCollector();

        public virtual IProject GetProject()
        {
            if (ProjectOverride != null) return ProjectOverride;
            if (site is IProject p) return p;
            if (site is SnapInTransact t) return t.GetProject();
            return (site as ISnapIn)?.FindProject();
        }

        internal IProject ProjectOverride { get; set; }

        public ITransactionCollector GetTransactionCollector()
        {
            var p = GetProject() as IProjectInternals;
            if (p == null) throw new InvalidOperationException(GetType().Name + " is not part of a project.");
            return p.TransactionCollector;
        }

        public virtual object GetSite() => site;

        /// <summary>Where this member is sited: its container and the project hosting it.</summary>
        public IProjectSite MySite => site as IProjectSite;
        public virtual void SetSite(object site) { this.site = site; }
        public virtual void ClearSite() { site = null; }

        public virtual void Message(NotificationMessage msg, object obj) { }

        public virtual void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            if (((IPersistentComponentInfo)source).IsMemberDefined("Name")) name = source.GetString("Name");
        }

        public virtual void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            if (name != null) sink.AddValue("Name", name);
        }

        public virtual void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager) { }

        public virtual void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport) { }

        public virtual void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
            => ReadBody(concordance, transactionManager: GetTransactionCollector(), source: source);

        protected static void TransactAddObserver(uint observer, uint observed, ITransactionCollector collector)
            => collector.Do(new ObserverCommand(observed, observer, true));

        protected static void TransactRemoveObserver(uint observer, uint observed, ITransactionCollector collector)
            => collector.Do(new ObserverCommand(observed, observer, false));

        [Serializable]
        private class ObserverCommand : ITransactionCommand
        {
            private readonly uint observed, observer; private readonly bool add;
            public ObserverCommand(uint observed, uint observer, bool add) { this.observed = observed; this.observer = observer; this.add = add; }
            public void Execute(IConcordanceAccess c) { if (add) c.AddObserver(observed, observer); else c.RemoveObserver(observed, observer); }
            public void Unexecute(IConcordanceAccess c) { if (add) c.RemoveObserver(observed, observer); else c.AddObserver(observed, observer); }
        }
    
        /// <summary>Whether the member changed since the project was last saved.</summary>
        public virtual bool Dirty { get; set; }
    }
}
