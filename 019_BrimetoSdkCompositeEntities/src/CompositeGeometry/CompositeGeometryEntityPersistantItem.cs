/*
 * Stores one member of a composite geometry in persisted form: a Guid identity, the member
 * snap-in's serial number and the defines-geometry flag. The snap-in is kept only as a serial
 * number and is resolved through the owner's concordance on each read, so SnapIn needs an owner
 * whenever a serial number is stored. Property setters route changes through BodyTransact against
 * the owner, and deletion notifications clear the reference. ReadBody and WriteBody use the same
 * three keys.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Brimeto.Properties;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
    [PersistentObject]
    [Guid("2E6CC0A3-851F-404A-87F8-2F9E1F49BB6F")]
    [Serializable]
    public class CompositeGeometryEntityPersistantItem : ICompositeGeometryEntityPersistantItem
    {

        #region Fields
        /// <summary>
        /// Excluded from serialization; supplies the owner whose concordance and transaction
        /// collector the properties and MergeBody use.
        /// </summary>
        [NonSerialized]
        PersistentObjectOwner<CompositeGeometry> m_PersistentObjectOwner = new PersistentObjectOwner<CompositeGeometry>();

        // Persisted state
        [NonSerialized]
        const string _IdInBody = "Id";
        /// <summary>
        /// A fresh Guid for each instance; ReadBody and MergeBody replace it with the stored value.
        /// </summary>
        Guid _id = Guid.NewGuid();

        [NonSerialized]
        const string _EntitySNInBody = "EntitySN";
        /// <summary>
        /// Starts as NotInitialized; any value at or below it means no snap-in is referenced.
        /// </summary>
        uint _entitySN = (uint)SnapInSerialNumbers.NotInitialized;

        [NonSerialized]
        const string _DefinesGeometryInBody = "DefinesGeometry";
        bool _definesGeometry =false;
        #endregion

        #region constructors

        public CompositeGeometryEntityPersistantItem()
        {
        }

        public CompositeGeometryEntityPersistantItem(ICompositeGeometryEntity cge)
        {
            SnapIn = cge.SnapIn;
            DefinesGeometry = cge.DefinesGeometry;
        }

        #endregion

        #region Properties
        public Guid Id  //This Id is generated when the object is created
        {
            get { return _id; }
        }

        /// <summary>
        /// This property may be null
        /// </summary>
        public ISnapIn SnapIn
        {
            get
            {
                // Values not above NotInitialized return null without touching the owner; any
                // other value is looked up through the owner's concordance.
                if(_entitySN <= (uint)SnapInSerialNumbers.NotInitialized)
                    return null ;

                return GetOwner().GetConcordanceAccess()[_entitySN];
            }
            private set
            {
                // Null is stored as NotInitialized, which the getter later reads back as null.
                uint newEntitySN = value != null ? value.SerialNumber : (uint)SnapInSerialNumbers.NotInitialized;

                // The field is assigned by the passed lambda, with the new and old serial numbers
                // handed to the transaction layer, rather than directly here.
                BodyTransact.PropertyChanged(
                    GetOwner(),
                    e => _entitySN = e,
                    newEntitySN,
                    PropertyKeys.CompositeGeometryEntityPersistantItem_SnapIn,
                    _entitySN,
                    SendGraphicsChangedOptions.NoRenderableObjectChanged );
            }
        }

        public bool DefinesGeometry
        {
            get
            {
                return _definesGeometry ;
            }
            set
            {
                // Same pattern as SnapIn, but it reports VisibilityChanged instead of
                // NoRenderableObjectChanged.
                BodyTransact.PropertyChanged(
                    GetOwner(),
                    dg => _definesGeometry = dg,
                    value,
                    PropertyKeys.CompositeGeometryEntityPersistantItem_DefinesGeometry,
                    _definesGeometry,
                    SendGraphicsChangedOptions.VisibilityChanged);
            }
        }
        #endregion

        #region IPersistentObject Members
        public void ClearOwner()
        {
            m_PersistentObjectOwner.ClearOwner();
        }

        public IPersistentSnapIn GetOwner()
        {
            return m_PersistentObjectOwner.GetOwner();
        }

        public void SetOwner(IPersistentSnapIn owner)
        {
            m_PersistentObjectOwner.SetOwner(owner);
        }

        public void Message(NotificationMessage msg, object obj)
        {
            switch (msg)
            {
                case NotificationMessage.DeleteSnapIn:
                case NotificationMessage.SnapInMemberDeleted:
                    {
                        // Payloads that are not a boxed uint are ignored; a match on the stored
                        // serial number clears the reference through the transacted SnapIn setter.
                        if (obj is uint == false)
                            return;

                        uint changed = (uint)obj;
                        if (changed == _entitySN)
                        {
                            SnapIn = null;
                        }
                    }
                    break;
            }
        }
        #endregion

        #region IPersistState Members

        public void RecordDependencies(IDuplicatorInternals duplicator)
        {
            // Records a duplication-order dependency between the referenced snap-in and the owner;
            // nothing is recorded when no snap-in is referenced.
            if (SnapIn != null)
                duplicator.SetDuplicationOrder(SnapIn, GetOwner());
        }

        public void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport)
        {
            // No action
        }

        public void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, Brimeto.Vce.Interfaces.Client.IQueryMerge queryClient)
        {
            // Merging reuses ReadBody with the owner's transaction collector, so it overwrites all
            // three stored values, including Id.
            this.ReadBody(concordance, GetOwner().GetTransactionCollector(), source);
        }

        public void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            // new Guid(string) throws FormatException when the stored string cannot be parsed.
            _id = new Guid(source.GetString(_IdInBody));
            _entitySN = source.GetComponent(_EntitySNInBody);
            // Registers the owner as an observer of the referenced serial number only when a
            // serial number is stored.
            if (_entitySN > (uint)SnapInSerialNumbers.NotInitialized)
            {
                concordance.AddObserver(_entitySN, GetOwner().SerialNumber);
            }
            _definesGeometry = source.GetBoolean(_DefinesGeometryInBody);
        }

        public void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue( _IdInBody, _id.ToString()); // Guid to string, serialized as string

            // NotInitialized is passed as the value that marks the serial number component as not
            // valid.
            sink.AddComponentIfValid(_EntitySNInBody, _entitySN, (uint)SnapInSerialNumbers.NotInitialized);
            sink.AddValue(_DefinesGeometryInBody, _definesGeometry) ;

        }
        #endregion
    }
}
