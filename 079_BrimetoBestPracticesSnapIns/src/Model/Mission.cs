/*
 * Mission is a snap-in model object that holds a named list of mission commands, plus a default
 * flight speed, a default relative altitude, a geofence and a home location. Every mutating
 * property setter and list operation hands a field-writing lambda or a list getter to BodyTransact
 * instead of changing state itself, while queries read the fields and the list directly.
 * Persistence runs through WriteBody and ReadBody, which use matching string keys, and NewBody
 * seeds a fresh geofence and home location. Message handles a few notifications locally and then
 * forwards each one to the geofence, the home location and every command. All graphics, picking,
 * transform and polyseg requests go to a MissionRenderer created in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;
using IHomeLocation = Brimeto.BestPractices.SnapIns.Interfaces.IHomeLocation;
using IMission = Brimeto.BestPractices.SnapIns.Interfaces.IMission;
using IMissionCommand = Brimeto.BestPractices.SnapIns.Interfaces.IMissionCommand;
using IPlanningAircraft = Brimeto.BestPractices.SnapIns.Interfaces.IPlanningAircraft;
using IRenderingRequest = Brimeto.Vce.Interfaces.Core.IRenderingRequest;

namespace Brimeto.BestPractices.SnapIns.Model
{
    // Sample Project Mission object.

    [SnapIn]
    [Guid("A64C76B6-12C6-42E3-AB5A-568D59B8E13D")]
    public class Mission : IMission, IDuplicatable, IRepresentGraphically, ICanPopulateGraphicsCache, IHorizontalPolyseg, IVerticalPolyseg
    {
        /// <summary>
        /// Set once from the constructor's serial number and exposed read-only through
        /// SerialNumber; nothing else changes it.
        /// </summary>
        private uint _id;
        private IProjectSite _site;
        /// <summary>
        /// Both defaults start from the same Utility.Celcsmtokmh(3) value, and ReadBody replaces
        /// them with the stored values.
        /// </summary>
        private double _flightSpeed = Utility.Celcsmtokmh(3);
        private double _takeoffAltitude = Utility.Celcsmtokmh(3);
        /// <summary>
        /// Null until NewBody or ReadBody assigns it; Message and WriteBody check for null, but
        /// RecordDependencies calls it directly, so it must be set before duplication.
        /// </summary>
        private IGeoFence _geoFence;
        private IHomeLocation _homeLocation;
        /// <summary>
        /// ReadBody can replace this list wholesale, which is why the BodyTransact calls receive a
        /// getter lambda rather than the list itself, so they always reach the current list.
        /// </summary>
        private List<IMissionCommand> _missionCommands = new List<IMissionCommand>();
        /// <summary>
        /// Built once with a back-reference to this mission and never replaced.
        /// </summary>
        private MissionRenderer _renderer;
        private string _name = string.Empty;
        private readonly ILogger _logger;

        public Mission(uint serialNumber, ILogger<Mission> logger)
        {
            _id = serialNumber;
            _renderer = new MissionRenderer(this);
            // The renderer already holds this mission when a null logger throws
            // ArgumentNullException here.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _logger.LogInformation($"{nameof(Mission)} object created");
        }

        public uint SerialNumber => _id;

        public double DefaultFlightSpeed
        {
            get => _flightSpeed;

            // The value is not assigned here: BodyTransact receives a lambda that writes the
            // field, with the SendOnUndoOrRedo option used by every setter and list mutator in
            // this class.
            set => BodyTransact.PropertyChanged(this, v => _flightSpeed = v, value, SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }

        public double DefaultRelativeAltitude
        {
            get => _takeoffAltitude;

            set => BodyTransact.PropertyChanged(this, v => _takeoffAltitude = v, value, SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }

        public IGeoFence GeoFence => _geoFence;

        public IHomeLocation Home
        {
            get => _homeLocation;

            set => BodyTransact.PropertyChanged(this,
                                                v => _homeLocation = v,
                                                value,
                                                SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }

        #region IList members

        public IMissionCommand this[int index]
        {
            get => _missionCommands[index];

            // The index travels with the new value, and the list is fetched through the lambda so
            // that a list swapped in by ReadBody is still the one updated.
            set => BodyTransact.ItemSet(this, value, index, () => _missionCommands, SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }

        public int Count => _missionCommands.Count;

        public bool IsReadOnly => false;

        public void Add(IMissionCommand item)
        {
            BodyTransact.ItemAdded(this, item, () => _missionCommands, SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }

        public void Clear()
        {
            BodyTransact.ItemsCleared(this, () => _missionCommands, SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }

        /// <summary>
        /// Queries such as this one, CopyTo, IndexOf and both enumerators read the list directly,
        /// without going through BodyTransact.
        /// </summary>
        public bool Contains(IMissionCommand item)
        {
            return _missionCommands.Contains(item);
        }

        public void CopyTo(IMissionCommand[] array, int arrayIndex)
        {
            _missionCommands.CopyTo(array, arrayIndex);
        }

        public System.Collections.Generic.IEnumerator<IMissionCommand> GetEnumerator()
        {
            return _missionCommands.GetEnumerator();
        }

        public int IndexOf(IMissionCommand item)
        {
            return _missionCommands.IndexOf(item);
        }

        public void Insert(int index, IMissionCommand item)
        {
            BodyTransact.ItemInserted(this, index, item, () => _missionCommands, SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }

        public bool Remove(IMissionCommand item)
        {
            // Returns whatever BodyTransact.ItemRemoved reports, not the result of List.Remove.
            return BodyTransact.ItemRemoved(this, item, () => _missionCommands, SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }

        public void RemoveAt(int index)
        {
            BodyTransact.ItemRemovedAt(this, index, () => _missionCommands, SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _missionCommands.GetEnumerator();
        }
        #endregion

        #region IName implementation

        public string Name
        {
            get => _name;

            set => BodyTransact.PropertyChanged(this, v => _name = v, value, SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }
        #endregion

        #region IPersistantObject implementation
        public void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
            BodyTransact.DeleteState(this, concordance, transactionManager);
        }

        public void Message(NotificationMessage Msg, object obj)
        {
            // Only these three notifications change local state; any other message skips straight
            // to the forwarding below.
            switch (Msg)
            {
                case NotificationMessage.PROCESS_SNAPIN_READ_COMPLETE:
                    {
                        // Read completion marks the mission clean and body deletion marks it
                        // dirty; these are the only places Dirty changes.
                        Dirty = false;
                        break;
                    }
                case NotificationMessage.SNAPIN_DELETE_BODY:
                    {
                        Dirty = true;
                        break;
                    }
                case NotificationMessage.PROCESS_SNAPIN_RTAU:
                    {
                        _renderer.Refresh();
                        break;
                    }
            }

            // Forwarding happens for every message, including the three handled above, and the
            // null-conditional calls skip a geofence or home location that has not been created
            // yet.
            _geoFence?.Message(Msg, obj);
            _homeLocation?.Message(Msg, obj);

            _missionCommands.ForEach(c => c.Message(Msg, obj));
        }

        public void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
        {
            // Merging reuses ReadBody with the transaction collector obtained from this mission,
            // so merged content overwrites the same fields that a normal read does.
            ReadBody(concordance, this.GetTransactionCollector(), source);
        }

        public void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager,
                            ICreationInformation creationSupport)
        {
            // A new mission gets a new GeoFence and a KeyedInHomeLocation, while its name,
            // defaults and commands keep their field initializers.
            BodyTransact.PropertyChanged(this, concordance, transactionManager, a => _geoFence = a, new GeoFence(),SendGraphicsChangedOptions.SendOnUndoOrRedo);
            BodyTransact.PropertyChanged(this, concordance, transactionManager, a => _homeLocation = a, new KeyedInHomeLocation(),SendGraphicsChangedOptions.SendOnUndoOrRedo);
        }
       
        public void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            // Fields are assigned directly here, bypassing BodyTransact. The keys come from
            // nameof, so renaming DefaultFlightSpeed, DefaultRelativeAltitude, Name, Home,
            // GeoFence or the _missionCommands field changes the stored key, and WriteBody must
            // use the same names.
            _flightSpeed = source.GetDouble(nameof(DefaultFlightSpeed));

            _logger.LogInformation($"{nameof(Mission)} read");
            _takeoffAltitude = source.GetDouble(nameof(DefaultRelativeAltitude));

            _name = source.GetString(nameof(Name));

            // The current objects are passed in, and whatever PersistenceManager returns replaces
            // each field.
            _homeLocation = PersistenceManager.ReadBody(_homeLocation, this, concordance, transactionManager, source, nameof(Home));
            _geoFence = PersistenceManager.ReadBody(_geoFence, this, concordance, transactionManager, source, nameof(GeoFence));
            _missionCommands = PersistenceManager.ReadBody<IMissionCommand>(_missionCommands, this, concordance, transactionManager, source, nameof(_missionCommands));
        }

        public void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue(nameof(Name), _name);

            sink.AddValue(nameof(DefaultFlightSpeed), _flightSpeed);

            sink.AddValue(nameof(DefaultRelativeAltitude), _takeoffAltitude);
            
            // The geofence and the home location are written only when present, whereas the
            // command list is always written, even when it is empty.
            if (GeoFence != null)
            {
                PersistenceManager.WriteBody(_geoFence, concordance, sink,nameof(GeoFence));
            }

            if (Home != null)
            {
                PersistenceManager.WriteBody(_homeLocation, concordance, sink,nameof(Home));
            }

            PersistenceManager.WriteBody(_missionCommands, concordance, sink, nameof(_missionCommands));

            _logger.LogInformation($"{nameof(Mission)} written");
        }
        #endregion

        #region IDuplicatable implementation

        void IDuplicatable.RecordDependencies(IDuplicatorInternals duplicator)
        {
            // The home location and the geofence are used without a null check, so duplication
            // expects NewBody or ReadBody to have set them.
            _homeLocation.RecordDependencies(duplicator);
            _geoFence.RecordDependencies(duplicator);
            _missionCommands.ForEach(mc => mc.RecordDependencies(duplicator));
        }

        void IDuplicatable.CopyBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IDuplicatable source, IDuplicatorInternals duplicator)
        {
            // The pattern match accepts a Mission or any subclass; any other source type gets an
            // ArgumentException naming both types, and a null source throws NullReferenceException
            // at source.GetType() instead.
            if (!(source is Mission inFence))
            {
                throw new ArgumentException("Object of type " + typeof(Mission) + " cannot Duplicate from " + source.GetType() + ".");
            }

            BodyTransact.CopyBody(transactionManager, inFence, this, duplicator);
        }
        #endregion

        #region IProjectEntity implementation

        public object GetSite()
        {
            return _site;
        }

        public void ClearSite()
        {
            _site = null;
        }

        public void SetSite(object site)
        {
            // The cast throws InvalidCastException for an object that is not an IProjectSite,
            // while null passes through and leaves no site, just as ClearSite does.
            _site = (IProjectSite)site;
        }
        #endregion

        #region IRepresentGraphically implementation

        void IRepresentGraphically.Refresh(IBagControl bagControl, IRenderingFilter filter, IBlockRenderingContext context)
        {
            // Each IRepresentGraphically member is a thin forward to the renderer built in the
            // constructor, with no local filtering or caching.
            _renderer.Refresh(bagControl, filter, context);
        }

        bool IRepresentGraphically.AllowPicking(IRenderingFilter filter)
        {
            return _renderer.AllowPicking(filter);
        }

        bool IRepresentGraphically.IsVisible(IRenderingFilter filter)
        {
            return _renderer.IsVisible(filter);
        }

        bool IRepresentGraphically.CanTransform => _renderer.CanTransform;

        /// <summary>
        /// Gets a value indicating whether the mission has unsaved changes.
        /// </summary>
        public bool Dirty { get; private set; }


        ResultsOfTransform IRepresentGraphically.Transform(TransformData transformData)
        {
            return _renderer.Transform(transformData);
        }

        Point3D[] IRepresentGraphically.GetSnapPoints(ICoordinateSystemDefinition coordinateSystem, SnapMode snapMode, Point3D firstPoint, Point3D secondPoint)
        {
            return _renderer.GetSnapPoints(coordinateSystem, snapMode, firstPoint, secondPoint);
        }

        PolySeg[] IRepresentGraphically.GetIntersectionPolysegs()
        {
            return _renderer.GetIntersectionPolysegs();
        }
        #endregion

        #region ICanPopulateGraphicsCache implementation

        void ICanPopulateGraphicsCache.PopulateGraphicsCache(IGraphicsCacheFiller cacheFiller)
        {
            // Cache filling is left wholly to the renderer, which reads the mission through its
            // back-reference.
            _renderer.PopulateGraphicsCache(cacheFiller);
        }
        #endregion

        #region IHorizontalPolyseg implementation

        PolySeg IHorizontalPolyseg.ComputePolySeg()
        {
            // Both ComputePolySeg overloads pass straight through, with or without a coordinate
            // system.
            return _renderer.ComputePolySeg();
        }

        PolySeg IHorizontalPolyseg.ComputePolySeg(ICoordinateSystemDefinition coordinateSystem)
        {
            return _renderer.ComputePolySeg(coordinateSystem);
        }
        #endregion

        #region IVerticalPolyseg implementation

        PolySeg IVerticalPolyseg.ComputeVerticalPolySeg()
        {
            // The vertical polyseg also comes from the renderer, so horizontal and vertical shapes
            // share one source of mission geometry.
            return _renderer.ComputeVerticalPolySeg();
        }
        #endregion
    }
}
