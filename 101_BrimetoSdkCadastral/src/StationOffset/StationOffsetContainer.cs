/*
 * Keeps a project's station/offset factories, creates and edits them inside undoable transactions,
 * and stores itself through the host persistence sinks. Create and Update both run the same steps
 * in order: set the factory's start/end data, check that neither reference point is already one of
 * the factory's own points, compute the world point coordinates, then add or align the points. One
 * instance per project is found through a static serial-number cache, which is filled when a
 * project is opened or added. When no container exists yet at open time, a new one is placed in
 * the project's other-entity container.
 */
namespace Brimeto.Sdk.Cadastral.StationOffset
{
    using System;
    using System.Linq;
    using Brimeto.Sdk.Cadastral.Interfaces;
    using Brimeto.Sdk.Coordinates;
    using Brimeto.Sdk.Features;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.Point;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.Persistence;
    using Brimeto.Vce.SnapIn;
    using Brimeto.Vce.Geometry;

    [SnapIn]
    [System.Runtime.InteropServices.Guid("DABBACDE-373A-4191-86E1-957DFAFBE75A")]
    public class StationOffsetContainer : Brimeto.Vce.Core.Components.EntityContainerBase, IStationOffsetContainer
    {
        /// <summary>
        /// Schema number written under "Schema" by WriteBody and checked by ReadBody; stored data
        /// with a lower number is rejected.
        /// </summary>
        private const int CurrentVersion = 1;

        /// <summary>
        /// Serial number of the last container found or created, shared by every project; 0 means
        /// nothing is cached and a full scan is needed.
        /// </summary>
        private static uint _id;

        public StationOffsetContainer(uint serialNumber)
            : base(serialNumber)
        {
        }

        /// <summary>
        /// Returns the first child factory whose Name matches exactly, or null when there is none;
        /// children that are not factories are skipped by OfType.
        /// </summary>
        public IStationOffsetFactory GetFactoryByName(string name)
        {
            return this.OfType<IStationOffsetFactory>().Where(a => a.Name == name).FirstOrDefault();
        }

        /// <summary>
        /// Adds a new factory and fills it within a single user-input undo step. The factory is
        /// returned even when the steps inside did not reach Commit.
        /// </summary>
        public IStationOffsetFactory CreateStationOffsetFactory(
            string name,
            Point3D posStart,
            uint posStartSerialNumber,
            double stationStart,
            double offsetStart,
            Point3D posEnd,
            uint posEndSerialNumber,
            double stationEnd,
            double offsetEnd,
            StationOffsetErrorAdjustment errorAdjustment,
            IStationOffsetWorldPoint[] worldPoints)
        {
            var t = Project.TransactionManager;
            IStationOffsetFactory stationOffsetFactory = null;
            t.AddBeginMark(CommandGranularity.UserInput, "Station Offset Factory Creation");
            using (var transact = new TransactMethodCall(t))
            {
                stationOffsetFactory = (IStationOffsetFactory)Add(typeof(StationOffsetFactory));
                // Commit is reached only when SetProperties reports that the start and end
                // reference points are not among the factory's own points. Otherwise the
                // transaction scope ends without it.
                if (this.SetProperties(stationOffsetFactory, name, posStart, posStartSerialNumber, stationStart, offsetStart, posEnd, posEndSerialNumber, stationEnd, offsetEnd, errorAdjustment))
                {
                    // Points are created only when the coordinate calculation succeeds, but the
                    // commit below still happens when it fails, so the factory keeps its new
                    // properties without points.
                    if (stationOffsetFactory.CalculatePointCooridnates(worldPoints))
                    {
                        stationOffsetFactory.CreateAndAddPoints(worldPoints);
                    }

                    transact.Commit();
                }
            }

            t.AddEndMark(CommandGranularity.UserInput);
            return stationOffsetFactory;
        }

        /// <summary>
        /// Same steps as creation, but for an existing factory, and existing points are realigned
        /// instead of new ones being added. An unknown serial number returns null before any undo
        /// mark is added. An entity that is not a factory fails at the direct cast.
        /// </summary>
        public IStationOffsetFactory UpdateStationOffsetFactory(
            uint factorySerialNumber,
            string name,
            Point3D posStart,
            uint posStartSerialNumber,
            double stationStart,
            double offsetStart,
            Point3D posEnd,
            uint posEndSerialNumber,
            double stationEnd,
            double offsetEnd,
            StationOffsetErrorAdjustment errorAdjustment,
            IStationOffsetWorldPoint[] worldPoints)
        {
            var stationOffsetFactory = (IStationOffsetFactory)this[factorySerialNumber];
            if (stationOffsetFactory == null)
            {
                return stationOffsetFactory;
            }

            var t = Project.TransactionManager;
            t.AddBeginMark(CommandGranularity.UserInput, "Station Offset Factory Update");
            using (var transact = new TransactMethodCall(t))
            {
                if (this.SetProperties(stationOffsetFactory, name, posStart, posStartSerialNumber, stationStart, offsetStart, posEnd, posEndSerialNumber, stationEnd, offsetEnd, errorAdjustment))
                {
                    if (stationOffsetFactory.CalculatePointCooridnates(worldPoints))
                    {
                        stationOffsetFactory.AlignPoints(worldPoints);
                    }

                    transact.Commit();
                }
            }

            t.AddEndMark(CommandGranularity.UserInput);
            return stationOffsetFactory;
        }

        /// <summary>
        /// The hosting project of this container's site, cast to the client project interface; the
        /// transaction manager is taken from it.
        /// </summary>
        public Brimeto.Vce.Interfaces.Client.IProject Project
        {
            get
            {
                return (Brimeto.Vce.Interfaces.Client.IProject)this.MySite.HostingProject;
            }
        }

        /// <summary>
        /// The base class content goes into its own sub-sink stored as "BaseWritten", so ReadBody
        /// can hand exactly that part back to the base reader.
        /// </summary>
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            var baseSink = sink.NewSubSink();

            base.WriteBody(concordance, baseSink);

            sink.AddValue("BaseWritten", baseSink);
            sink.AddValue("Schema", CurrentVersion);
        }

        public override void ReadBody(IConcordanceAccess concordance, Brimeto.Vce.Interfaces.Core.ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            // The schema number is read and checked before any base content is restored.
            int version = source.GetInt32("Schema");

            if (version < CurrentVersion)
            {
                throw new SchemaUnsupportedException(this.GetType(), CurrentVersion, CurrentVersion, version);
            }

            var baseSource = source.GetSubSource("BaseWritten");

            base.ReadBody(concordance, transactionManager, baseSource);
        }

        public override void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, Brimeto.Vce.Interfaces.Client.IQueryMerge queryClient)
        {
            throw new System.NotImplementedException(this.GetType().Name + ".MergeBody()");
        }

        /// <summary>
        /// Direct state deletion is refused with NotSupportedException; children are removed
        /// through Remove instead.
        /// </summary>
        public override void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
            throw new System.NotSupportedException(this.GetType().Name + ".DeleteState()");
        }

        /// <summary>
        /// Creates the child from the type's GUID, taken from the Guid attribute on the type, via
        /// the GUID overload.
        /// </summary>
        public override ISnapIn Add(System.Type type)
        {
            return Add(type.GUID);
        }

        public override void Remove(uint serialNumber)
        {
            // The factory's points are removed before the factory itself, so none of them is left
            // without an owner.
            if (this.CanBeRemoved(serialNumber))
            {
                this.DeletePointsFromFactory(serialNumber);
                base.Remove(serialNumber);
            }
        }

        public bool CanBeRemoved(uint serialNumber)
        {
            return true;
        }

        /// <summary>
        /// Writes every value onto the factory first, creating the start and end coordinate objects
        /// on first use, and only then runs the check. The values stay assigned even when the
        /// method returns false.
        /// </summary>
        private bool SetProperties(
            IStationOffsetFactory stationOffsetFactory,
            string name,
            Point3D posStart,
            uint posStartSerialNumber,
            double stationStart,
            double offsetStart,
            Point3D posEnd,
            uint posEndSerialNumber,
            double stationEnd,
            double offsetEnd,
            Brimeto.Sdk.Cadastral.Interfaces.StationOffsetErrorAdjustment errorAdjustment)
        {
            stationOffsetFactory.Name = name;

            if (stationOffsetFactory.PosStart == null)
            {
                stationOffsetFactory.PosStart = new StaionOffsetCoordinate();
            }

            (stationOffsetFactory.PosStart as IUpdatablePointLocation).Position = posStart;
            (stationOffsetFactory.PosStart as IStationOffsetCoordinate).PointSerialNumber = posStartSerialNumber;
            stationOffsetFactory.StationStart = stationStart;
            stationOffsetFactory.OffsetStart = offsetStart;

            if (stationOffsetFactory.PosEnd == null)
            {
                stationOffsetFactory.PosEnd = new StaionOffsetCoordinate();
            }

            (stationOffsetFactory.PosEnd as IUpdatablePointLocation).Position = posEnd;
            (stationOffsetFactory.PosEnd as IStationOffsetCoordinate).PointSerialNumber = posEndSerialNumber;
            stationOffsetFactory.StationEnd = stationEnd;
            stationOffsetFactory.OffsetEnd = offsetEnd;

            stationOffsetFactory.ErrorAdjustment = errorAdjustment;

            // True when no point of the factory has the start or end serial number. Example: start
            // 12, end 15, factory points 12 and 30 gives false, so the caller does not commit.
            return stationOffsetFactory.Any(a => (a.Point != null && a.Point.SerialNumber == posStartSerialNumber) || (a.Point != null && a.Point.SerialNumber == posEndSerialNumber)) == false;
        }

        /// <summary>
        /// Does nothing when the serial number is unknown.
        /// </summary>
        private void DeletePointsFromFactory(uint stationOffsetFactorySerialNumber)
        {
            var stationOffsetFactory = (IStationOffsetFactory)this[stationOffsetFactorySerialNumber];
            if (stationOffsetFactory == null)
            {
                return;
            }

            stationOffsetFactory.RemoveAllPoints();
        }

        /// <summary>
        /// Throws rather than returning null, so callers can rely on a live instance. A found
        /// instance also refreshes the static cache.
        /// </summary>
        public static StationOffsetContainer GetUniqueInstance(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            var c = FindUniqueInstanceByCache(project);
            if (c == null)
            {
                throw new System.InvalidOperationException("Unique Entity not available for " + typeof(StationOffsetContainer).Name);
            }

            _id = (c as Brimeto.Vce.Core.Transactions.SnapInTransact).SerialNumber;
            return c;
        }

        /// <summary>
        /// Fast path: looks up the cached serial in the project concordance and accepts it only if
        /// the object is still a container and still has a site. This guards against a cached
        /// serial from another project or a removed container. Otherwise it scans the other-entity
        /// container and returns the first sited match.
        /// </summary>
        private static StationOffsetContainer FindUniqueInstanceByCache(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            if (_id != 0)
            {
                var i = ((Brimeto.Vce.Interfaces.Core.IProjectInternals)project).Concordance.Lookup(_id) as StationOffsetContainer;
                if (i != null && (i as Brimeto.Vce.Core.Transactions.SnapInTransact).GetSite() != null)
                {
                    return i;
                }
            }

            foreach (var i in project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.OtherProjectEntityContainer))
            {
                var outcome = i as StationOffsetContainer;
                if (outcome != null && (outcome as Brimeto.Vce.Core.Transactions.SnapInTransact).GetSite() != null)
                {
                    return outcome;
                }
            }

            return null;
        }

        /// <summary>
        /// Subscribes the open and add handlers so every loaded project gets exactly one cached
        /// container; TypeDeinitialization detaches them again.
        /// </summary>
        internal static void TypeInitialization()
        {
            Brimeto.Vce.Core.MonitorModelLoading.ProjectOpened += new Brimeto.Vce.Core.ProjectEventHandler(MonitorModelLoadingProjectOpened);
            Brimeto.Vce.Core.MonitorModelLoading.ProjectAdded += new Brimeto.Vce.Core.ProjectEventHandler(MonitorModelLoadingProjectAdded);
        }

        internal static void TypeDeinitialization()
        {
            // Removing a newly built delegate works because delegates for the same static method
            // compare equal.
            Brimeto.Vce.Core.MonitorModelLoading.ProjectOpened -= new Brimeto.Vce.Core.ProjectEventHandler(MonitorModelLoadingProjectOpened);
            Brimeto.Vce.Core.MonitorModelLoading.ProjectAdded -= new Brimeto.Vce.Core.ProjectEventHandler(MonitorModelLoadingProjectAdded);
        }

        /// <summary>
        /// An opened project reuses its stored container if there is one. Otherwise it is treated
        /// like a newly added project and given one.
        /// </summary>
        private static void MonitorModelLoadingProjectOpened(object sender, Brimeto.Vce.Core.ProjectEventArgs e)
        {
            StationOffsetContainer i = FindUniqueInstanceByCache(e.Project);
            if (i != null)
            {
                _id = (i as Brimeto.Vce.Core.Transactions.SnapInTransact).SerialNumber;
                return;
            }

            MonitorModelLoadingProjectAdded(null, e);
        }

        private static void MonitorModelLoadingProjectAdded(object sender, Brimeto.Vce.Core.ProjectEventArgs e)
        {
            // Adds a new container to the project's other-entity container and caches its serial
            // number for later lookups.
            _id = (e.Project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.OtherProjectEntityContainer).Add(typeof(StationOffsetContainer)) as StationOffsetContainer as Brimeto.Vce.Core.Transactions.SnapInTransact).SerialNumber;
        }
    }
}
