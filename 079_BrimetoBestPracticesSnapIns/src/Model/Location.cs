/*
 * Abstract base for locations that gives each one a GUID identity and an owner link, leaving the
 * position to subclasses. Only the ID is persisted, stored as a string under "ID". Merging reuses
 * ReadBody with the owner's transaction collector, so an owner must be set first. All owner calls
 * go to a PersistentObjectOwner<Mission> holder.
 */
using System;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.Core;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Microsoft.Extensions.Logging;

namespace Brimeto.BestPractices.SnapIns.Model
{
    public abstract class Location : ILocation
    {
        public abstract Point3D GetPosition();
        public virtual void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
        {
            // The owner must implement ISnapIn, or the cast throws InvalidCastException.
            ReadBody(concordance, ((ISnapIn)GetOwner()).GetTransactionCollector(), source);
        }
        public virtual void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport)
        {

        }

        public virtual void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            // The stored text must be in a GUID format, otherwise the Guid constructor throws.
            _Id = new Guid(source.GetString("ID"));
        }

        public virtual void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue("ID", _Id.ToString());
        }

        public Guid Id { get => _Id; }

        public virtual void SetOwner(IPersistentSnapIn owner)
        {
            _Owner.SetOwner(owner);
        }

        public IPersistentSnapIn GetOwner()
        {
            return _Owner.GetOwner();
        }

        public virtual void ClearOwner()
        {
            _Owner.ClearOwner();
        }
        public virtual void Message(NotificationMessage Msg, object obj)
        {

        }
        public void RecordDependencies(IDuplicatorInternals duplicator) { }
        /// <summary>
        /// A fresh GUID is assigned at construction, and ReadBody replaces it with the stored one.
        /// </summary>
        private Guid _Id = Guid.NewGuid();
        private PersistentObjectOwner<Mission> _Owner = new PersistentObjectOwner<Mission>();
    }
}
