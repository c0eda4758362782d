using System;
using System.Runtime.InteropServices;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.BestPractices.SnapIns.Model
{
    /// <summary>
    /// An implementation of the IGeoFence interface
    /// </summary>
    [PersistentObject]
    [Guid("0A81B0CE-7150-47B4-9C4F-2995FA1D93E5")]
    public class GeoFence : IGeoFence
    {
        /// <summary>
        /// Contructs a new instance of the GeoFence class
        /// </summary>
        public GeoFence()
        {
        }

        /// <summary>
        /// Gets the Unique GUID for this instance.
        /// </summary>
        public Guid Id => _id;

        private Guid _id = Guid.NewGuid();

        private uint _polygonSerialNumber;

        private BreachActions _breachAction = BreachActions.ReturnToLand;

        private PersistentObjectOwner<Mission> _owner = new PersistentObjectOwner<Mission>();

        /// <summary>
        /// Gets or sets the BreachAction taken when the vehicle breaches the fence.
        /// </summary>
        public BreachActions BreachAction
        {
            get => _breachAction;
            set => BodyTransact.PropertyChanged(GetOwner(), v => _breachAction = v, value);
        }

        private double _maximumAltitude = Double.NaN;

        /// <summary>
        /// Gets or sets the height limit of the fence.
        /// </summary>
        public double MaximumAltitude
        {
            get => _maximumAltitude;
            set => BodyTransact.PropertyChanged(GetOwner(), v => _maximumAltitude = v, value);
        }

        /// <summary>
        /// Gets or sets the polygon representing the floor plan of the fence.
        /// </summary>
        public IPolygon Polygon
        {
            get => _polygonSerialNumber == Concordance.kNilSerialNumber 
                ? null 
                : (IPolygon) GetOwner().GetConcordanceAccess()[_polygonSerialNumber];
            set => BodyTransact.PropertyChanged(GetOwner(), v
                => _polygonSerialNumber = v, value?.SerialNumber ?? Concordance.kNilSerialNumber);
        }

        /// <summary>
        /// Merges this object from the project database.
        /// </summary>
        /// <param name="concordance">The indexing provider for connections.</param>
        /// <param name="source">The source.</param>
        /// <param name="queryClient">The merge query client.</param>
        public virtual void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
        {
            ReadBody(concordance, GetOwner().GetTransactionCollector(), source);
        }

        /// <summary>
        /// Initializes a newly created object.
        /// </summary>
        /// <param name="concordance">The indexing provider for connections.</param>
        /// <param name="transactionManager">The transaction collector.</param>
        /// <param name="creationSupport">The creation information.</param>
        public virtual void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport)
        {
        }

        /// <summary>
        /// Set the owner of this instance.
        /// </summary>
        /// <param name="owner">The new owner</param>
        public virtual void SetOwner(IPersistentSnapIn owner)
        {
            _owner.SetOwner(owner);
        }

        /// <summary>
        /// Gets the owner of this instance
        /// </summary>
        /// <returns>The owner</returns>
        public IPersistentSnapIn GetOwner()
        {
            return _owner.GetOwner();
        }

        /// <summary>
        /// Clears the owner of this instance
        /// </summary>
        public virtual void ClearOwner()
        {
            _owner.ClearOwner();
        }

        /// <summary>
        /// Enables external systems (GUI's, comms, SnapIns) to send connections to this instance of a smart object.
        /// </summary>
        /// <param name="Msg">The message.</param>
        /// <param name="obj">The implementation specific object.</param>
        public virtual void Message(NotificationMessage Msg, object obj)
        {
            switch (Msg)
            {
                case NotificationMessage.ReceiveConnection:
                {
                    if (!(obj is uint)) break;
                    var observerSerialNumber = (uint) obj;
                    if (_polygonSerialNumber == observerSerialNumber)
                        BodyTransact.PropertyChanged(GetOwner(), v => _polygonSerialNumber = v, Concordance.kNilSerialNumber);
                    break;
                }
            }
        }

        /// <summary>
        /// Provides the instance's observations to a duplication utility.
        /// </summary>
        /// <param name="duplicator">The duplication utility.</param>
        public virtual void RecordDependencies(IDuplicatorInternals duplicator)
        {
            if (Polygon != null)
                duplicator.SetDuplicationOrder((ISnapIn) Polygon, GetOwner());
        }

        /// <summary>
        /// Reads this object from the project database.
        /// </summary>
        /// <param name="concordance">The indexing provider for connections.</param>
        /// <param name="transactionManager">The transaction collector.</param>
        /// <param name="source">The source.</param>
        public virtual void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            _id = new Guid(source.GetString("Key"));

            _polygonSerialNumber = source.GetComponent("Coordinates");
            _breachAction = (BreachActions) source.GetInt32("Action");
            _maximumAltitude = source.GetDouble("Max");
            
            if (_polygonSerialNumber != Concordance.kNilSerialNumber)
                concordance.AddObserver(_polygonSerialNumber, GetOwner().SerialNumber);
        }

        /// <summary>
        /// Writes this object to the project database.
        /// </summary>
        /// <param name="concordance">The indexing provider for connections.</param>
        /// <param name="sink">The sink.</param>
        public virtual void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue("Key", _id.ToString());
            sink.AddValue("Action", (int) _breachAction);
            sink.AddValue("Max", _maximumAltitude);
            sink.AddComponentIfValid("Coordinates", _polygonSerialNumber, Concordance.kNilSerialNumber);
        }
    }

}
