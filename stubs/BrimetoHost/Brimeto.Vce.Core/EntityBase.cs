// Stand-in for Brimeto.Vce.Core.EntityBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Vce.Core
{
    /// <summary>A project member with a serial number, a site (its container) and a persisted body.</summary>
    public abstract class EntityBase : IProjectEntity, IPersistentSnapIn
    {
        private object site;
        private string name;

        protected EntityBase(uint serialNumber) { SerialNumber = serialNumber; }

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
            object s = this;
            while (s != null)
            {
                if (s is IProject p) return p;
                if (s is EntityBase e) s = e.ProjectOverride ?? e.site; else return null;
            }
            return null;
        }

        internal IProject ProjectOverride { get; set; }

        public ITransactionCollector GetTransactionCollector()
        {
            var p = GetProject() as IProjectInternals;
            if (p == null) throw new InvalidOperationException(GetType().Name + " is not part of a project.");
            return p.TransactionCollector;
        }

        public virtual object GetSite() => site;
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
    }
}
