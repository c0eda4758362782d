using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.BestPractices.SnapIns.BasicModel
{
    /// <summary>
    /// The object a BasicSnapIn holds: a named value kept in the snap-in's body.
    /// </summary>
    [PersistentObject]
    [Guid("0E0C7F5B-52A4-4C55-8B35-4B8E0B3C1A11")]
    public class BasicSnapInObject : IPersistentObject
    {
        /// <summary>
        /// Each construction gets a new id, and ReadBody replaces it with the stored one.
        /// </summary>
        private Guid _id = Guid.NewGuid();
        private string _name = string.Empty;
        private double _value;

        /// <summary>
        /// The owner is not serialized. It must be set again after loading, before Name or Value is
        /// assigned, because their setters pass GetOwner() to BodyTransact.
        /// </summary>
        [NonSerialized]
        private PersistentObjectOwner<BasicSnapIn> _owner = new PersistentObjectOwner<BasicSnapIn>();

        public Guid Id => _id;

        public string Name
        {
            get => _name;
            // The field is written inside the lambda run by BodyTransact, not directly here.
            set => BodyTransact.PropertyChanged(GetOwner(), a => { _name = a; }, value);
        }

        public double Value
        {
            get => _value;
            set => BodyTransact.PropertyChanged(GetOwner(), a => { _value = a; }, value);
        }

        public void ClearOwner() => _owner.ClearOwner();

        public IPersistentSnapIn GetOwner() => _owner.GetOwner();

        public void SetOwner(IPersistentSnapIn owner) => _owner.SetOwner(owner);

        public void Message(NotificationMessage msg, object obj)
        {
        }

        public void RecordDependencies(IDuplicatorInternals duplicator)
        {
        }

        public void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport)
        {
        }

        /// <summary>
        /// A merge reads the source exactly as a load does, but without a transaction manager.
        /// </summary>
        public void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
        {
            ReadBody(concordance, null, source);
        }

        /// <summary>
        /// The keys must match those in WriteBody. The stored Id must be a Guid string or the Guid
        /// constructor throws.
        /// </summary>
        public virtual void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            _id = new Guid(source.GetString(nameof(Id)));
            _name = source.GetString(nameof(Name));
            _value = source.GetDouble(nameof(Value));
        }

        public virtual void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue(nameof(Id), _id.ToString());
            sink.AddValue(nameof(Name), _name);
            sink.AddValue(nameof(Value), _value);
        }
    }
}
