/*
 * Holds a named snap-in model that owns one optional BasicSnapInObject and an ordered list of
 * BasicSnapInObjectItem, and exposes that list through IList. Every public change, whether to a
 * property or to the list, goes through BodyTransact. It is reached under two aliases that name
 * the same type, and each call gets a callback or list accessor instead of this class changing the
 * field itself. Reads go straight to the fields. ReadBody, WriteBody and MergeBody move the three
 * fields under the keys Name, BasicObject and Items. Message raises Dirty for any notification,
 * and only an IProjectSite is accepted as the site.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using Brimeto.Vce;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;


using PropertyChangedBodyTransact = Brimeto.Vce.Core.BodyTransact;
using CollectionBodyTransact = Brimeto.Vce.Core.BodyTransact;

namespace Brimeto.BestPractices.SnapIns.BasicModel
{
    [SnapIn]
    [Guid("3B8EC87C-1343-40DE-BEFA-DE7BFC78D542")]
    public class BasicSnapIn : IPersistentSnapIn, IList<BasicSnapInObjectItem>, IDuplicatable
    {
       #region non-IPersistentSnapIn implementation

       /// <summary>
       /// Starts empty even though the Name setter rejects empty values, so an empty name can only
       /// exist before a value is set or after ReadBody loads one.
       /// </summary>
       private string _name = string.Empty;
        private IProjectSite _site;
        /// <summary>
        /// Null until first set; the setter refuses null, so only the initial state or ReadBody can
        /// leave it null, which is why WriteBody checks it.
        /// </summary>
        private BasicSnapInObject _basicObject = null;

        /// <summary>
        /// Backing list for the IList members; every mutator hands BodyTransact a lambda returning
        /// this field rather than changing the list here.
        /// </summary>
        private List<BasicSnapInObjectItem> _items = new List<BasicSnapInObjectItem>();

        // mandatory
        public BasicSnapIn(uint serialNumber)
        {
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Leaves SerialNumber at zero and every field at its initializer.
        /// </summary>
        private BasicSnapIn()
        {
        }


        #region properties

        public string Name
        {
            get => _name;
            set
            {
                // Null and empty are both refused before any transaction starts, so a rejected
                // value leaves the model untouched.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException($"Empty string rejected", nameof(Name));

                //  set _name = value
                //  + make sure 'Dirty' becomes true
                //  + make sure any Model objects depending on the old _name are appropriately updated
                PropertyChangedBodyTransact.PropertyChanged(this, a => { _name = a; }, value,
                    SendGraphicsChangedOptions.Rebuild);
            }
        }

        public BasicSnapInObject BasicObject
        {
            get => _basicObject;
            set
            {
                if (value is null)
                    throw new ArgumentNullException(nameof(BasicObject));

                PropertyChangedBodyTransact.PropertyChanged(this, a => { _basicObject = a; }, value,
                    SendGraphicsChangedOptions.Rebuild);
            }
        }


        #endregion
        #endregion

        #region IPersistentSnapIn implementation

        public bool Dirty { get; private set; } // just declare the following, implements the Interface
        public uint SerialNumber { get; private set; }

        public void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
            BodyTransact.DeleteState(this, concordance, transactionManager);
        }

        public void Message(NotificationMessage Msg, object obj)
        {
            // All three named cases fall through to default, so every message, named or not, sets
            // Dirty to true; nothing in this class ever sets it back to false.
            switch (Msg)
            {
                case NotificationMessage.Modified:
                case NotificationMessage.Created:
                case NotificationMessage.ReplacedFrom:
                default:
                    Dirty = true;
                    break;
            }
        }

        public void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport)
        {
        }

        /// <summary>
        /// Assigns the fields directly instead of using the property setters, so loaded values skip
        /// the empty-name and null checks. The current _basicObject and _items are passed in
        /// together with keys that match those used by WriteBody.
        /// </summary>
        public void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            _name = source.GetString("Name");
            _basicObject = PersistenceManager.ReadBody<BasicSnapInObject>(_basicObject, this, concordance, transactionManager, source, "BasicObject");
            _items = PersistenceManager.ReadBody(_items, this, concordance, transactionManager, source, "Items");
        }

        public void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue("Name", _name);
            // Skipped when unset, so a stored body may lack the BasicObject key, while Name and
            // Items are always written.
            if (_basicObject is not null)
                PersistenceManager.WriteBody(_basicObject, concordance, sink, "BasicObject");
            PersistenceManager.WriteBody(_items, concordance, sink, "Items");
        }

        public void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
        {
            // Merging is handled as a full re-read of the source, using the transaction collector
            // obtained for this instance.
            ReadBody(concordance, this.GetTransactionCollector(), source);
        }
        #endregion


        #region IProjectEntity implementation

        public object GetSite()
        {
            return _site;
        }

        public void SetSite(object site)
        {
            // A null site also fails this test and is refused.
            if (site is not IProjectSite)
                throw new SiteRefusedException("This snap-in only supports ISnapInSite");
            _site = (IProjectSite)site;
        }

        public void ClearSite()
        {
            _site = null;
        }

        #endregion


        #region IList` & ICollection` implementation
        // any & various member modifications that needs to be observable by the framework uses the CollectionBodyTransact API


        public void Add(BasicSnapInObjectItem item)
        {
            // As with every list mutator here, the list is passed as an accessor so BodyTransact
            // performs the change, and Rebuild is requested for every list change.
            CollectionBodyTransact.ItemAdded(this, item, () => _items
            , SendGraphicsChangedOptions.Rebuild);
        }

        public BasicSnapInObjectItem this[int index]
        {
            // Indexed reads go straight to the list, so an index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException.
            get => _items[index];
            set =>
                CollectionBodyTransact.ItemSet(this, value, index, () => _items, SendGraphicsChangedOptions.Rebuild);
        }

        public int Count => _items.Count;
        public bool IsReadOnly => false;

        public int IndexOf(BasicSnapInObjectItem item)
        {
            return _items.IndexOf(item);
        }

        public void Insert(int index, BasicSnapInObjectItem item)
        {
            CollectionBodyTransact.ItemInserted(this, index, item, () => _items
                , SendGraphicsChangedOptions.Rebuild);
        }

        public bool Remove(BasicSnapInObjectItem item)
        {
            return CollectionBodyTransact.ItemRemoved(this, item, () => _items, SendGraphicsChangedOptions.Rebuild);
        }

        public void RemoveAt(int index)
        {
            CollectionBodyTransact.ItemRemovedAt(this, index, () => _items, SendGraphicsChangedOptions.Rebuild);
        }

        public void Clear()
        {
            CollectionBodyTransact.ItemsCleared(this, () => _items, SendGraphicsChangedOptions.Rebuild);
        }

        public bool Contains(BasicSnapInObjectItem item)
        {
            return _items.Contains(item);
        }

        public void CopyTo(BasicSnapInObjectItem[] array, int arrayIndex)
        {
            _items.CopyTo(array, arrayIndex);
        }

        #endregion

        public IEnumerator<BasicSnapInObjectItem> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        #region IDuplicatable implementation

        void IDuplicatable.RecordDependencies(IDuplicatorInternals duplicator)
        {
            // Records the dependencies of the object, when one is set, and then of each item in
            // list order.
            _basicObject?.RecordDependencies(duplicator);
            foreach (var member in _items)
            {
                member.RecordDependencies(duplicator);
            }
        }

        void IDuplicatable.CopyBody(IConcordanceAccess concordance, ITransactionCollector transactionCollector, IDuplicatable toBode,
            IDuplicatorInternals duplicator)
        {
            // The target must itself be a BasicSnapIn; any other type is rejected before anything
            // is copied.
            var typedModelSpace = toBode as BasicSnapIn;
            if (typedModelSpace is null)
                throw new ArgumentException($"This.CopyBody() was given incompatible object to copy, {typeof(BasicSnapIn)} (which is me) expected, it was given {toBode.GetType()}");

            // Arguments go transaction collector, then the target, then this instance, then the
            // duplicator.
            BodyTransact.CopyBody(transactionCollector, typedModelSpace, this, duplicator);
        }
        #endregion
    }
}
