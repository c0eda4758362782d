/*
 * Keeps a station-offset setup and turns its items into survey points in the host project. The
 * setup holds start and end reference positions with their station and offset values, an error
 * adjustment mode, and an ordered list of station-offset point items. Property setters and list
 * mutations go through BodyTransact, while ReadBody and WriteBody persist the same keys.
 * Recalculate converts each item into a world point, passes the array to StationOffsetTrafo, and
 * then refreshes items whose stored data no longer matches. AlignPoints also removes items whose
 * point has no world-point twin and creates points for world points that have none. Point and
 * feature-code work reads the project from the site, so SetSite must have supplied a
 * StationOffsetContainer first.
 */
namespace Brimeto.Sdk.Cadastral.StationOffset
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Brimeto.Sdk.Cadastral.Interfaces;
    using Brimeto.Sdk.Interfaces;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Core.Features;
    using Brimeto.Vce.Core.Transactions;
    using Brimeto.Vce.Coordinates;
    using Brimeto.Vce.Features;
    using Brimeto.Vce.Features.FeatureCoding;
    using Brimeto.Vce.Features.ReportData;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Interfaces;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Coordinates;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.FeatureCoding;
    using Brimeto.Vce.Interfaces.Point;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.Persistence;
    using Brimeto.Vce.SnapIn;
    using Point = Brimeto.Vce.Coordinates.Point;
    using Brimeto.Properties;

    // SERIAL NUMBER FOR TYPE StationOffsetFactory is 963752EC-C300-4B5D-9B90-57F07CB3A57D
    [SnapIn]
    [Guid("963752EC-C300-4B5D-9B90-57F07CB3A57D")]
    public class StationOffsetFactory : IStationOffsetFactory, IPersistentSnapIn, IList<IStationOffsetPointPersistantItem>, IDuplicatable
    {
        /// <summary>
        /// Starts as an empty string; ReadBody and the Name setter replace it.
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// Start reference position; when null, WriteBody writes nothing under its key and Message
        /// and RecordDependencies skip it.
        /// </summary>
        private IStationOffsetCoordinate _posStart;
        private double _stationStart;
        private double _offsetStart;
        private IStationOffsetCoordinate _posEnd;
        private double _stationEnd;
        private double _offsetEnd;
        /// <summary>
        /// Persisted as its integer value by WriteBody and cast back in ReadBody, so reordering the
        /// enum members would change what stored values mean.
        /// </summary>
        private StationOffsetErrorAdjustment _errorAdjustment;
        /// <summary>
        /// Backing list for the IList implementation; order matters because removals address items
        /// by index.
        /// </summary>
        private List<IStationOffsetPointPersistantItem> _points = new List<IStationOffsetPointPersistantItem>();
        
        /// <summary>
        /// Set by SetSite; its Project is used whenever points, feature codes or the point
        /// collection are touched, so those paths need a site to be present.
        /// </summary>
        private StationOffsetContainer _stationOffsetContainer;
        /// <summary>
        /// Changed only by Message: false after Initialize and SaveComplete, true after Loaded and
        /// Unloaded; property and list changes do not touch it.
        /// </summary>
        private bool _dirty;
        private uint _serialNumber;

        public StationOffsetFactory(UInt32 serialNumber)
        {
            // The serial number is fixed at construction because its setter is private.
            SerialNumber = serialNumber;
        }

        public string Name 
        {
            get
            {
                return this._name;
            }

            set
            {
                // To honor the SDK model, change notifications need to be generated for all state changes.
                BodyTransact.PropertyChanged(
                this,
                a => this._name = a,
                value,
                PropertyKeys.StationOffsetFactory_Name,
                this._name,
                SendGraphicsChangedOptions.None);
            }
        }

        public IStationOffsetCoordinate PosStart
        {
            get
            {
                return this._posStart;
            }

            set
            {
                // Same pattern as Name: the setter passes an assigning lambda, the new value, the
                // property key and the current value to BodyTransact instead of writing the field
                // itself.
                BodyTransact.PropertyChanged(
                    this,
                    a => this._posStart = a,
                    value,
                    PropertyKeys.StationOffsetFactory_PosStart,
                    this._posStart,
                    SendGraphicsChangedOptions.None);
            }
        }

        public double StationStart
        {
            get
            {
                return this._stationStart;
            }

            set
            {
                BodyTransact.PropertyChanged(
                    this,
                    a => this._stationStart = a,
                    value,
                    PropertyKeys.StationOffsetFactory_StationStart,
                    this._stationStart,
                    SendGraphicsChangedOptions.None);
            }
        }

        public double OffsetStart
        {
            get
            {
                return this._offsetStart;
            }

            set
            {
                BodyTransact.PropertyChanged(
                    this,
                    a => this._offsetStart = a,
                    value,
                    PropertyKeys.StationOffsetFactory_OffsetStart,
                    this._offsetStart,
                    SendGraphicsChangedOptions.None);
            }
        }

        public IStationOffsetCoordinate PosEnd
        {
            get
            {
                return this._posEnd;
            }

            set
            {
                BodyTransact.PropertyChanged(
                    this,
                    a => this._posEnd = a,
                    value,
                    PropertyKeys.StationOffsetFactory_PosEnd,
                    this._posEnd,
                    SendGraphicsChangedOptions.None);
            }
        }

        public double StationEnd
        {
            get
            {
                return this._stationEnd;
            }

            set
            {
                BodyTransact.PropertyChanged(
                    this,
                    a => this._stationEnd = a,
                    value,
                    PropertyKeys.StationOffsetFactory_StationEnd,
                    this._stationEnd,
                    SendGraphicsChangedOptions.None);
            }
        }

        public double OffsetEnd
        {
            get
            {
                return this._offsetEnd;
            }

            set
            {
                BodyTransact.PropertyChanged(
                    this,
                    a => this._offsetEnd = a,
                    value,
                    PropertyKeys.StationOffsetFactory_OffsetEnd,
                    this._offsetEnd,
                    SendGraphicsChangedOptions.None);
            }
        }

        public StationOffsetErrorAdjustment ErrorAdjustment
        {
            get
            {
                return this._errorAdjustment;
            }

            set
            {
                BodyTransact.PropertyChanged(
                    this,
                    a => this._errorAdjustment = a,
                    value,
                    PropertyKeys.StationOffsetFactory_ErrorAdjustment,
                    this._errorAdjustment,
                    SendGraphicsChangedOptions.None);
            }
        }
        
        // Overriden methods for IPersistentSnapIn interface implementation
        public void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
            // Removal of persisted state is handed to BodyTransact entirely.
            BodyTransact.DeleteState(this, concordance, transactionManager);
        }

        public void Message(NotificationMessage msg, object obj)
        {
            // Notifications go first to both reference positions and every point item, then are
            // handled here, so children see a message before the factory reacts to it.
            if (this._posStart != null)
            {
                this._posStart.Message(msg, obj);
            }

            if (this._posEnd != null)
            {
                this._posEnd.Message(msg, obj);
            }

            this._points.ForEach(a => a.Message(msg, obj));

            // Only Initialize, Loaded, PostCalculate, SaveComplete and Unloaded change anything;
            // the other listed messages fall through with no effect.
            switch (msg)
            {
                case NotificationMessage.AddedToHostProject:
                    break;
                case NotificationMessage.Initialize:

                    this.Dirty = false;
                    break;

                case NotificationMessage.Loaded:
                    this.Dirty = true;
                    break;
                case NotificationMessage.OwnershipTransferred:
                    break;
                case NotificationMessage.PostCalculate:

                    NMCalculateEventArgs calculateEventArgs = obj as NMCalculateEventArgs;

                    // Recalculation runs only for NMCalculateEventArgs whose reason is not Reload;
                    // a missing or differently typed argument makes the as-cast null and skips it.
                    if (calculateEventArgs != null && calculateEventArgs.Reason != CalculateReason.Reload)
                    {
                        if (!calculateEventArgs.NotifyUIOfChange)
                        {
                            // if NotifyUI is true then it will be handled by ReportDataFactory
                            this.Recalculate();
                        }
                    }

                    break;

                case NotificationMessage.PreRemove:
                    break;
                case NotificationMessage.Remove:
                    break;
                case NotificationMessage.RemovedFromHostProject:
                    break;
                case NotificationMessage.RemoveFromSite:
                    break;
                case NotificationMessage.SaveComplete:
                    this.Dirty = false;
                    break;
                case NotificationMessage.StateRemove:
                    break;
                case NotificationMessage.Unloaded:
                    this.Dirty = true;
                    break;
                case NotificationMessage.PostFileOpen:
                    break;
                case NotificationMessage.PreFileClose:
                    break;
                default:
                    break;
            }
        }

        public void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
        {
            // Merging reuses ReadBody with this object's own transaction collector, so merged
            // values overwrite the current fields rather than being combined with them.
            ReadBody(concordance, this.GetTransactionCollector(), source);
        }

        public void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport)
        {
            // No implementation necessary
        }

        public void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            // Fields are assigned directly instead of through the property setters, so loading
            // does not produce BodyTransact property changes; keys match those written by
            // WriteBody.
            this._name = source.GetString(PropertyKeys.StationOffsetFactory_Name);
            // The current reference and this factory as owner are passed to
            // PersistenceManager.ReadBody, and whatever it returns replaces the field.
            this._posStart = PersistenceManager.ReadBody(this._posStart, this, concordance, transactionManager, source, PropertyKeys.StationOffsetFactory_PosStart);
            this._stationStart = source.GetDouble(PropertyKeys.StationOffsetFactory_StationStart);
            this._offsetStart = source.GetDouble(PropertyKeys.StationOffsetFactory_OffsetStart);
            this._posEnd = PersistenceManager.ReadBody(this._posEnd, this, concordance, transactionManager, source, PropertyKeys.StationOffsetFactory_PosEnd);
            this._stationEnd = source.GetDouble(PropertyKeys.StationOffsetFactory_StationEnd);
            this._offsetEnd = source.GetDouble(PropertyKeys.StationOffsetFactory_OffsetEnd);
            // The stored integer is cast back to the enum without a range check.
            this._errorAdjustment = (StationOffsetErrorAdjustment)source.GetInt32(PropertyKeys.StationOffsetFactory_ErrorAdjustment);
            // The points field is replaced by the list PersistenceManager returns.
            this._points = PersistenceManager.ReadBody(this._points, this, concordance, transactionManager, source, PropertyKeys.StationOffsetFactory_Points);
        }

        public void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue(PropertyKeys.StationOffsetFactory_Name, this._name);

            // A null start position writes no entry under its key at all, unlike the scalar
            // values, which are always written.
            if (this._posStart != null)
            {
                PersistenceManager.WriteBody(this._posStart, concordance, sink, PropertyKeys.StationOffsetFactory_PosStart);
            }

            sink.AddValue(PropertyKeys.StationOffsetFactory_StationStart, this._stationStart);
            sink.AddValue(PropertyKeys.StationOffsetFactory_OffsetStart, this._offsetStart);

            if (this._posEnd != null)
            {
                PersistenceManager.WriteBody(this._posEnd, concordance, sink, PropertyKeys.StationOffsetFactory_PosEnd);
            }

            sink.AddValue(PropertyKeys.StationOffsetFactory_StationEnd, this._stationEnd);
            sink.AddValue(PropertyKeys.StationOffsetFactory_OffsetEnd, this._offsetEnd);
            sink.AddValue(PropertyKeys.StationOffsetFactory_ErrorAdjustment, (int)this._errorAdjustment);
            // The point items are written last, under a single key.
            PersistenceManager.WriteBody(this._points, concordance, sink, PropertyKeys.StationOffsetFactory_Points);
        }
        
        public void SetSite(object site)
        {
            // Only a StationOffsetContainer is accepted; any other site type is refused with a
            // SiteRefusedException naming both types.
            StationOffsetContainer stationOffsetContainer = site as StationOffsetContainer;

            if (stationOffsetContainer == null)
            {
                throw new SiteRefusedException(string.Format("{0} requires a Site of type {1} to be supplied. Site type {2} is not acceptable", GetType().Name, typeof(StationOffsetContainer).Name, site.GetType().Name));
            }

            this._stationOffsetContainer = stationOffsetContainer;
        }

        public void ClearSite()
        {
            // After clearing, methods that reach the project through the site cannot run until
            // SetSite is called again.
            this._stationOffsetContainer = null;
        }

        public object GetSite()
        {
            return this._stationOffsetContainer;
        }

        public List<Point> Points
        {
            get
            {
                // Items without a point are skipped, so this list can be shorter than Count; each
                // remaining point is cast to the concrete Point type, and a new list is built on
                // every read.
                return this._points.Where(cop => cop.Point != null).Select(cop => (Point)cop.Point).ToList();
            }
        }

        public bool Dirty
        {
            get
            {
                return this._dirty;
            }

            private set
            {
                this._dirty = value;
            }
        }

        public uint SerialNumber
        {
            get
            {
                return this._serialNumber;
            }

            private set
            {
                this._serialNumber = value;
            }
        }

        // Methods and properties for IList<StationOffsetPointPersistentItem>
        public int Count
        {
            get
            {
                return this._points.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                // Always false, so callers may mutate through the IList members below.
                return false;
            }
        }

        public IStationOffsetPointPersistantItem this[int index]
        {
            get
            {
                // Reads go straight to the backing list; only mutations go through BodyTransact.
                return this._points[index];
            }

            set
            {
                // Replacement is handed to BodyTransact with a lambda yielding the backing list,
                // the same route every mutating IList member here uses, so item changes are
                // tracked like property changes.
                BodyTransact.ItemSet(
                       this, 
                       value, 
                       index, 
                       () => this._points, 
                       SendGraphicsChangedOptions.None,
                       PropertyKeys.StationOffsetFactory_Points);
            }
        }

        public int IndexOf(IStationOffsetPointPersistantItem item)
        {
            return this._points.IndexOf(item);
        }

        public void Insert(int index, IStationOffsetPointPersistantItem item)
        {
            BodyTransact.ItemInserted(
                this,
                index,
                item,
                () => this._points,
                SendGraphicsChangedOptions.None,
                PropertyKeys.StationOffsetFactory_Points);
        }

        public void RemoveAt(int index)
        {
            BodyTransact.ItemRemovedAt(
                this,
                index,
                () => this._points,
                SendGraphicsChangedOptions.None,
                PropertyKeys.StationOffsetFactory_Points);
        }

        public void Add(IStationOffsetPointPersistantItem item)
        {
            BodyTransact.ItemAdded(
                this,
                item,
                () => this._points,
                SendGraphicsChangedOptions.None,
                PropertyKeys.StationOffsetFactory_Points);
        }

        public void Clear()
        {
            BodyTransact.ItemsCleared(
                this,
                () => this._points,
                SendGraphicsChangedOptions.None,
                PropertyKeys.StationOffsetFactory_Points);
        }

        public bool Contains(IStationOffsetPointPersistantItem item)
        {
            return this._points.Contains(item);
        }

        public void CopyTo(IStationOffsetPointPersistantItem[] array, int arrayIndex)
        {
            this._points.CopyTo(array, arrayIndex);
        }

        public bool Remove(IStationOffsetPointPersistantItem item)
        {
            return BodyTransact.ItemRemoved(
                this,
                item,
                () => this._points,
                SendGraphicsChangedOptions.None,
                PropertyKeys.StationOffsetFactory_Points);
        }

        public IEnumerator<IStationOffsetPointPersistantItem> GetEnumerator()
        {
            return this._points.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._points.GetEnumerator();
        }

        void IDuplicatable.RecordDependencies(IDuplicatorInternals duplicator)
        {
            // A cast of a null field yields null, so a missing reference position is skipped;
            // dependencies of both positions and every point are recorded before any copying.
            IPersistentObject posStart = (IPersistentObject)this._posStart;
            if (posStart != null)
            {
                posStart.RecordDependencies(duplicator);
            }

            IPersistentObject posEnd = (IPersistentObject)this._posEnd;
            if (posEnd != null)
            {
                posEnd.RecordDependencies(duplicator);
            }

            // Each point item is cast to IPersistentObject without a null check.
            this._points.ForEach(item => ((IPersistentObject)item).RecordDependencies(duplicator));
       }

        void IDuplicatable.CopyBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IDuplicatable destination, IDuplicatorInternals duplicator)
        {
            // Only another StationOffsetFactory can receive the copy; any other destination raises
            // ArgumentException before BodyTransact copies the body.
            if (!(destination is StationOffsetFactory stationOffsetFactory))
            {
                throw new ArgumentException(string.Format("Destination is not of correct type: Destination type is {0}, source type is {1}", typeof(StationOffsetFactory), destination.GetType()));
            }

            BodyTransact.CopyBody(transactionManager, stationOffsetFactory, this, duplicator);
        }

        public void Recalculate()
        {
            // World points are rebuilt from the current items each time; the transformation fills
            // them in, then only items whose data differs are updated. Unlike AlignPoints, nothing
            // is removed or created here.
            IStationOffsetWorldPoint[] worldPoints = this.GenerateWorldPointsFromStationOffsetPoints();

            this.CalculatePointCooridnates(worldPoints);
            this.UpdatePointsBasedOnLatestWorldPoints(worldPoints);
        }

        private IStationOffsetWorldPoint[] GenerateWorldPointsFromStationOffsetPoints()
        {
            List<IStationOffsetWorldPoint> stationOffsetWorldPoints = new List<IStationOffsetWorldPoint>();

            // Iterating this factory yields the backing list in order, so the world-point array
            // has the same order and length as the items.
            foreach (IStationOffsetPointPersistantItem stationOffsetPoint in this)
            {
                StationOffsetWorldPoint stationOffsetWorldPoint = new StationOffsetWorldPoint(stationOffsetPoint);
                stationOffsetWorldPoints.Add(stationOffsetWorldPoint);
            }

            return stationOffsetWorldPoints.ToArray();
        }

        public bool CalculatePointCooridnates(IStationOffsetWorldPoint[] worldPoints)
        {
            // A new StationOffsetTrafo built from this factory transforms the given array, and its
            // boolean result is passed back.
            StationOffsetTrafo trafo = new StationOffsetTrafo(this);
            return trafo.Trafo(worldPoints);
        }

        public void CreateAndAddPoints(IStationOffsetWorldPoint[] worldPoints)
        {
            ISurveyPoint surveyPoint;                        
            IStationOffsetPointPersistantItem stationOffsetPointPersistantItem;
            
            foreach (IStationOffsetWorldPoint stationOffsetWorldPoint in worldPoints)
            {
                // An item with the same station and offset is looked up first, so a match is
                // reused instead of adding a second item.
                stationOffsetPointPersistantItem = this.GetTwinStationOffsetPointPersistantItemFromWorldPoint(stationOffsetWorldPoint);
                // A new survey point is generated for every world point, matched or not, and
                // attached to the world point before the item is created or updated.
                surveyPoint = this.GenerateSurveyPointFromWorldPoint(stationOffsetWorldPoint);
                stationOffsetWorldPoint.Point = surveyPoint;

                if (stationOffsetPointPersistantItem == null)
                {
                    // New items go through Add, so the list change is tracked by BodyTransact.
                    stationOffsetPointPersistantItem = new StationOffsetPointPersistentItem(stationOffsetWorldPoint);
                    this.Add(stationOffsetPointPersistantItem);
                }
                else
                {
                    // "Recreated" point in local copy
                    stationOffsetPointPersistantItem.Point = stationOffsetWorldPoint.Point;
                    // The matched item's point is replaced by the newly created one, and its
                    // remaining data is copied from the world point.
                    stationOffsetPointPersistantItem.Station = stationOffsetWorldPoint.Station;
                    stationOffsetPointPersistantItem.Offset = stationOffsetWorldPoint.Offset;
                    stationOffsetPointPersistantItem.PointId = stationOffsetWorldPoint.PointId;
                    stationOffsetPointPersistantItem.FeatureCode = stationOffsetWorldPoint.FeatureCode;
               }
            }
        }

        private IStationOffsetPointPersistantItem GetTwinStationOffsetPointPersistantItemFromWorldPoint(IStationOffsetWorldPoint worldPoint)
        {
            // Station and offset are compared with exact double equality, and the first match
            // wins. For example, a world point at station 12.5 and offset -3.0 matches an item
            // stored with 12.5 and -3.0 but not one stored with 12.50001.
            return this.Where(persistantPoint => worldPoint.Station == persistantPoint.Station && worldPoint.Offset == persistantPoint.Offset).FirstOrDefault();
        }

        private ISurveyPoint GenerateSurveyPointFromWorldPoint(IStationOffsetWorldPoint worldPoint)
        {
            // The point is created in the site's project with the world point's ID; feature codes
            // are attached before the position is added.
            Point newObservedPoint = Point.CreatePoint(_stationOffsetContainer.Project, worldPoint.PointId);
            Point3D newCoordinate = worldPoint.WorldCoordinate;
            this.AddFeatureCode(newObservedPoint, worldPoint, true);
            // Only the 2D part of the world coordinate is used for the new point's position.
            newCoordinate.To2D();
            newObservedPoint.AddPosition(newCoordinate);
            return newObservedPoint;
        }

        private bool VerifyFeatureCode(IStationOffsetWorldPoint stationOffsetPoint)
        {
            // An observation is built only when the world point has none. If the world point
            // already has a point, the observation is filled from that point's feature code;
            // otherwise it starts from the world point's FeatureCode string with default attribute
            // values.
            if (stationOffsetPoint.FeatureCodeObservation == null)
            {
                stationOffsetPoint.FeatureCodeObservation = new FeatureCodeObservation(_stationOffsetContainer.Project);

                if (stationOffsetPoint.Point != null)
                {
                    // Populate feature code from persistent factory feature code
                    stationOffsetPoint.FeatureCodeObservation.Populate((IFeatureCodeHost)stationOffsetPoint.Point);
                }
                else
                {
                    // Populate feature code with new default values                 
                    stationOffsetPoint.FeatureCodeObservation.UpdateFeatureCode(stationOffsetPoint.FeatureCode);

                    // Populate feature code with defaults
                    FeatureCodeObservation.SetDefaultAttributeValues(stationOffsetPoint.FeatureCodeObservation);
                }
            }

            return stationOffsetPoint.FeatureCodeObservation != null;
        }

        // Adds features and feature code to point, if new observation is requested
        private void AddFeatureCode(Point observationPoint, IStationOffsetWorldPoint currentPoint, bool isNewObservation)
        {
            // New points with an empty feature code get nothing; otherwise work continues only
            // when NeedToCreateNewFeatureCode reports a difference. That call also ensures the
            // world point has a FeatureCodeObservation, but short-circuiting skips it for a new
            // point without a code.
            if ((isNewObservation && string.IsNullOrEmpty(currentPoint.FeatureCode)) || !this.NeedToCreateNewFeatureCode(observationPoint, currentPoint))
            {
                return;
            }

            // Keyed by point serial number; the event recorded here is unlocked for that point at
            // the end, and an empty dictionary also skips the project calculation.
            Dictionary<uint, FeatureCodeProcessingEvent> handledEvents = new Dictionary<uint, FeatureCodeProcessingEvent>();

            // Feature settings are fetched from the project's members by a fixed site ID.
            FeatureSettings featureSettings = (FeatureSettings)((IMemberManagement)this._stationOffsetContainer.Project)[(uint)ConcordanceSiteStaticID.SURVEY_FEATURESETTINGS_SNAPINS];
            FeatureCodeObservation tempObs = new FeatureCodeObservation(this._stationOffsetContainer.Project);
            FeatureCodeObservation newFeatureCodeObservation = currentPoint.FeatureCodeObservation;
            uint originatingSnapIn;

            // use a generic FH for all non detail Features.  Connected line work will get their own Code handling
            IFeatureHost featureHost = observationPoint;
            
            FeatureCodeProcessingEventManager processingEventManager;
            FeatureCodeProcessingEvent currentEvent;
            FeatureCodeProcessingEvent.FeatureCreationInfo creationInfo = null;

            // Without a feature definition block, no features are created or updated; the feature
            // nodes are still applied to the point further down.
            if (featureSettings.FeatureDefinitionBlock != null)
            {
                originatingSnapIn = ((IUnique)featureSettings.FeatureDefinitionBlock).SerialNumber;
                processingEventManager = FeatureCodeProcessingEventManager.ProvideObject(this._stationOffsetContainer.Project);

                // The observation-session event is reused if present, otherwise added with the
                // definition block as its originator.
                currentEvent = processingEventManager.FindEvent((uint)LookupTable.ObservationSession);
                if (currentEvent == null)
                {
                    currentEvent = processingEventManager.AddEvent((uint)LookupTable.ObservationSession, originatingSnapIn);
                }

                if (!handledEvents.ContainsKey(observationPoint.SerialNumber))
                {
                    handledEvents.Add(observationPoint.SerialNumber, currentEvent);
                }

                // loop through the feature nodes, to create all requested Features
                foreach (FeatureCodeObservation.FeatureNode node in newFeatureCodeObservation.FeatureNodeList)
                {
                    // The first node uses the point itself as feature host; featureHost is set to
                    // null after each node, so every later node gets its own new PointFeatureHost
                    // for the same point.
                    if (featureHost == null)
                    {
                        featureHost = PointFeatureHost.CreatePointFeatureHost(observationPoint);

                    }

                    FeatureCodeProcessingEvent.UpdateFeatureAndFeatureCode(featureHost, node.FeatureCode);

                    // Every Feature observed by the current host is registered with the event and
                    // takes attribute values from the node.
                    foreach (Feature feature in ((IProjectInternals)this._stationOffsetContainer.Project).Concordance.GetIsObservedBy(((IUnique)featureHost).SerialNumber).OfType<Feature>())
                    {
                        creationInfo = new FeatureCodeProcessingEvent.FeatureCreationInfo(feature.SerialNumber, node.FeatureCode, (uint)LookupTable.ObservationSession);

                        // this feature has to be recreated.
                        // remove the originating snapin information
                        currentEvent.AddCreationInfo(new[] { creationInfo });
                        // The host's serial number is added to the creation info after that info
                        // has been handed to the event.
                        creationInfo.FeatureCodeHosts.Add(((IUnique)featureHost).SerialNumber);

                        currentEvent.Add(feature.SerialNumber);

                        IAttributeBase[] attributes = feature.Attributes;
                        for (int i = 0; i < attributes.Length; i++)
                        {
                            IAttributeBase attribute = attributes[i];
                            foreach (FeatureCodeObservation.Attribute featCodeAttribute in node.Attributes)
                            {
                                // An attribute is set from the first node attribute with the same
                                // type and name; attributes without a match keep their values.
                                if (featCodeAttribute.AttributeType == attribute.Type && featCodeAttribute.Name.Equals(attribute.Name))
                                {
                                    object value = featCodeAttribute.Value;
                                    attribute.SetValue(value);
                                    break;
                                }
                            }
                        }
                    }
                    featureHost = null;
                }
            }

            // The node list is copied into a fresh observation and applied to the point by serial
            // number, whether or not features were processed above.
            tempObs.ReplaceFeatureNodes(newFeatureCodeObservation.FeatureNodeList);
            tempObs.ApplyTo(observationPoint.SerialNumber, this._stationOffsetContainer.Project);

            if (handledEvents.Any())
            {
                this._stationOffsetContainer.Project.Calculate(false);  // Handle updated only at the end, so selection sets are maintained

                foreach (var evnt in handledEvents)
                {
                    // Features locked under each event are released per point only after the
                    // calculation.
                    evnt.Value.UnlockFeatures(evnt.Key, this._stationOffsetContainer.Project);
                }
            }
        }

        public void AlignPoints(IStationOffsetWorldPoint[] worldPoints)
        {
            // Order matters: redundant items are removed first, then points are created for world
            // points without one, and finally existing items are refreshed. CreateAndAddPoints
            // assigns the new points to the world points, so the update step can match them by
            // serial number.
            this.RemoveRedundantStationOffsetPoints(worldPoints);

            // Create the points that do not exist yet
            this.CreateMissingPoints(worldPoints);

            this.UpdatePointsBasedOnLatestWorldPoints(worldPoints);
        }

        private void RemoveRedundantStationOffsetPoints(IStationOffsetWorldPoint[] worldPoints)
        {
            // The query is lazy; it is evaluated inside RemoveSelectedStationOffsetPoints, where
            // Reverse buffers it before any removal, so every IndexOf is taken on the unchanged
            // list.
            var redundant = from persistantPoint in this
                            where this.RedundantPointShouldBeRemoved(persistantPoint, worldPoints)
                            select (id: ((IUnique)persistantPoint.Point).SerialNumber, index: this.IndexOf(persistantPoint));
            
            this.RemoveSelectedStationOffsetPoints(redundant);
        }

        private void RemoveSelectedStationOffsetPoints(IEnumerable<(uint id, int index)> toRemove)
        {
            // Each selected item is removed from this list, and its point is also removed from the
            // project's point collection by serial number.
            PointCollection scHost = PointCollection.ProvidePointCollection(this._stationOffsetContainer.Project);

            // Removing from the highest index down keeps the lower stored indices valid. For
            // indices 1 and 3, removing 3 first leaves index 1 on the same item, whereas removing
            // 1 first would shift the item at 3 to 2.
            foreach (var element in toRemove.Reverse())
            {
                this.RemoveAt(element.index);
                scHost.Remove(element.id);
            }
        }

        // Remove points still existing in list but not exported
        private bool RedundantPointShouldBeRemoved(IStationOffsetPointPersistantItem persistantPoint, IStationOffsetWorldPoint[] worldPoints)
        {
            // Items without a point are never treated as redundant and stay in the list.
            if (persistantPoint.Point == null)
            {
                return false;
            }
            
            // An item with a point is redundant when no world point carries a point with the same
            // serial number.
            return !this.GetWorldPointTwins(persistantPoint, worldPoints).Any();
        }

        private void UpdatePointsBasedOnLatestWorldPoints(IStationOffsetWorldPoint[] worldPoints)
        {
            // Only items that have a twin and differ from it are visited; the filter is evaluated
            // lazily per item as the loop advances.
            foreach (IStationOffsetPointPersistantItem currentPoint in this.Where(a => this.DoesStationOffsetPointDifferFromWorldPoint(a, worldPoints)))
            {
                IStationOffsetWorldPoint worldPoint = this.GetWorldPointTwins(currentPoint, worldPoints).FirstOrDefault<IStationOffsetWorldPoint>();

                if (worldPoint == null)
                {
                    continue;
                }

                // The item's point is cast to the concrete Point type to change its ID and
                // coordinate.
                Point point = (Point)currentPoint.Point;

                // The ID is written both to the item and to its point so the two stay in step.
                currentPoint.PointId = worldPoint.PointId;
                point.PointID = worldPoint.PointId;
                Point3D position = worldPoint.WorldCoordinate;
                position.To2D();

                currentPoint.Offset = worldPoint.Offset;
                currentPoint.Station = worldPoint.Station;
                currentPoint.FeatureCode = worldPoint.FeatureCode;

                // The 2D position replaces the point's coordinate; AddFeatureCode then runs as an
                // existing observation, so even an empty feature code is compared and applied.
                point.AddOrReplaceCoordinate(new NEECoordinate(position));

                this.AddFeatureCode(point, worldPoint, false);
            }
        }

        // Check if an existing point differs from its twin in the export list
        private bool DoesStationOffsetPointDifferFromWorldPoint(IStationOffsetPointPersistantItem stationOffsetPoint, IStationOffsetWorldPoint[] worldPoints)
        {
            IEnumerable<IStationOffsetWorldPoint> worldPointTwin =
                this.GetWorldPointTwins(stationOffsetPoint, worldPoints);

            // No twin means nothing to refresh, so the item counts as unchanged.
            if (!worldPointTwin.Any())
            {
                return false;
            }
            
            IStationOffsetWorldPoint worldPoint = worldPointTwin.First();
            
            // Checks run in order: 2D position, point ID with feature code string, then station
            // and offset; any mismatch returns true, and only when all match does the observation
            // comparison decide. For example, a twin with equal position and ID but offset 2.0
            // instead of 1.5 returns true without comparing feature codes.
            if (worldPoint.WorldCoordinate.IsDuplicate2D(((IUpdatablePointLocationForVD)((IStationOffsetPoint)stationOffsetPoint).Point).Position))
            {
                if (worldPoint.PointId == stationOffsetPoint.PointId && worldPoint.FeatureCode == stationOffsetPoint.FeatureCode)
                {                        
                    if (worldPoint.Station == stationOffsetPoint.Station &&
                        worldPoint.Offset == stationOffsetPoint.Offset)
                    {
                        return this.NeedToCreateNewFeatureCode(stationOffsetPoint.Point, worldPoint);
                    }
                }
            }
           
            return true;
        }

        private bool NeedToCreateNewFeatureCode(ISurveyPoint surveyPoint, IStationOffsetWorldPoint currentPoint)
        {
            // Makes sure the world point has an observation before comparing; this can create one
            // as a side effect.
            this.VerifyFeatureCode(currentPoint);

            // The survey point's current feature code is read into a temporary observation; a
            // mismatch with the world point's observation means new feature code is needed.
            FeatureCodeObservation tempObs = new FeatureCodeObservation(this._stationOffsetContainer.Project);
            tempObs.Populate((IFeatureCodeHost)surveyPoint);

            return !tempObs.Compare(currentPoint.FeatureCodeObservation);
        }

        private IEnumerable<IStationOffsetWorldPoint> GetWorldPointTwins(IStationOffsetPointPersistantItem persistantPoint, IStationOffsetWorldPoint[] worldPoints)
        {
            // Twins are found by point serial number, not by station and offset; the result is
            // lazy and re-scans the array on each enumeration.
            return from worldPoint in worldPoints
                where this.IsEqual(persistantPoint, worldPoint)
                select worldPoint;
        }

        private bool IsEqual(IStationOffsetPointPersistantItem persistantPoint, IStationOffsetWorldPoint stationOffsetPoint)
        {
            // Both sides need a point; if either is null, the pair never matches.
            if (persistantPoint.Point != null)
            {
                if (stationOffsetPoint.Point != null)
                {
                    return ((IUnique)persistantPoint.Point).SerialNumber == ((IUnique)stationOffsetPoint.Point).SerialNumber;
                }
            }

            return false;
        }

        private void CreateMissingPoints(IStationOffsetWorldPoint[] worldPoints)
        {
            // Only world points with no point yet are passed on; CreateAndAddPoints may still
            // reuse an item with the same station and offset.
            this.CreateAndAddPoints(worldPoints.Where(worldPoint => worldPoint.Point == null).ToArray());
        }

        public void RemoveAllPoints() 
        {
            // Every item that has a point is removed from the list, and its point from the
            // project's point collection; items without a point remain.
            var offset = from persistantPoint in this
                where persistantPoint.Point != null
                select (id: ((IUnique)persistantPoint.Point).SerialNumber, index: this.IndexOf(persistantPoint));

            this.RemoveSelectedStationOffsetPoints(offset);
        }
    }
}
