/*
 * Keeps one feature-extraction container per project, which holds typed child collections for PCI
 * pavement data, stockpiles and extracted geometry, and builds their entities. Project events
 * create the container when a project is added and cache its serial number in a static field,
 * which the lookup methods use before falling back to a scan of the root container. The Add
 * methods first get or create the right child collection through InitializeFxCollection, then
 * create and fill a new child entity. PCI conditions must be added after their sample unit and,
 * where given, their block, because parents are found by ID with Single.
 */
using System.Collections.Generic;
using System.Linq;
using System;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.SnapIn;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.FeatureExtraction.PCI;
using Brimeto.Vce.FeatureExtraction.Geometry;
using Brimeto.Vce.FeatureExtraction.Stockpiles;

namespace Brimeto.Vce.FeatureExtraction
{
    #region FeatureExtractionContainer
    /// <summary>
    /// Class FeatureExtractionContainer
    /// </summary>
    [SnapIn]
    [System.Runtime.InteropServices.Guid("EB0D93BB-0645-449B-965E-4F7267CB2105")]
    public partial class FeatureExtractionContainer : EntityContainerBase, ICanPopulateGraphicsCache
    {
        /// <summary>
        /// Cached serial number of the container last found or created; zero means no cache. It is
        /// static, so one value is shared by every project, and lookups check it before use.
        /// </summary>
        private static uint s_uniqueSerialNumber = 0;

        private static double UNUSED_DOUBLE = 0.0;

        public FeatureExtractionContainer(uint serialNumber)
            :base(serialNumber)
        {
        }

        /// <summary>
        /// Writes the base body into a nested sink stored under the key "FEContainerInUseSpace", so
        /// the container's data sits one level below the sink it is given.
        /// </summary>
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            IPersistentComponentSink subSink = sink.NewSubSink();
            sink.AddValue("FEContainerInUseSpace", subSink);
            base.WriteBody(concordance, subSink);
        }

        /// <summary>
        /// Reads the base body from the sub-source under the same key WriteBody uses; the two keys
        /// must match, or data written earlier cannot be read back.
        /// </summary>
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager,
                                                                                         IPersistentComponentSource source)
        {
            IPersistentComponentSource subSource = source.GetSubSource("FEContainerInUseSpace");
            base.ReadBody(concordance, transactionManager, subSource);
        }

        #region Container Management
        /// <summary>
        /// Returns the unique instance of FeatureExtractionContainer.
        /// </summary>
        /// <param name="project">the project within which to search for the member</param>
        /// <returns>FeatureExtractionContainer</returns>
        /// <exception cref="InvalidOperationException">The member was not found.</exception>
        public static FeatureExtractionContainer GetUniqueInstance(IProject project)
        {
            // Delegates the search, then turns a null result into an exception, so callers of this
            // method never get null.
            FeatureExtractionContainer container = GetUniqueInstanceOrNull(project);
            if (container == null)
            {
                throw new InvalidOperationException("Could not find the " + typeof(FeatureExtractionContainer).Name);
            }

            // Refreshes the static cache so the next lookup can resolve the container by serial
            // number without scanning.
            s_uniqueSerialNumber = container.SerialNumber;

            return container;
        }

        private static FeatureExtractionContainer GetUniqueInstanceOrNull(IProject project)
        {
            //if not initilized - go to the original implementation and initilize it at the first time
            if (s_uniqueSerialNumber != 0)
            {
                // Resolves the cached serial number through the project's concordance; the cast
                // gives null if the serial names another kind of object or nothing at all.
                FeatureExtractionContainer container =
                    ((IProjectInternals)project).Concordance.Lookup(s_uniqueSerialNumber) as FeatureExtractionContainer;
                // A container without a site is not accepted, so a stale cache entry falls through
                // to the scan below.
                if (container != null
                    && container.GetSite() != null)
                {
                    return container;
                }
            }

            // Iterate through all the containers in project.
            foreach (ISnapIn item in project.GetMemberContainer(MandatoryContainers.Root))
            {
                // We assume that the unique instance is ContainerClass, but we should check
                // that it is not some other container that happens to have the same name.
                FeatureExtractionContainer reference = item as FeatureExtractionContainer;
                // The first direct child of the root that is a sited FeatureExtractionContainer
                // wins; this path does not update the static cache.
                if (reference != null
                    && reference.GetSite() != null)
                {
                    return reference;
                }
            }
            return null;
        }
        /// <summary>
        /// Subscribes the static handlers to project events; each call adds another subscription,
        /// so it must be paired with exactly one TypeDeinitialization call or the handlers run more
        /// than once.
        /// </summary>
        internal static void TypeInitialization()
        {
            MonitorModelLoading.ProjectOpened += new ProjectEventHandler(MonitorModelLoading_ProjectOpened);
            MonitorModelLoading.ProjectAdded += new ProjectEventHandler(MonitorModelLoading_ProjectAdded);
        }
        internal static void TypeDeinitialization()
        {
            MonitorModelLoading.ProjectOpened -= MonitorModelLoading_ProjectOpened;
            MonitorModelLoading.ProjectAdded -= MonitorModelLoading_ProjectAdded;
        }

        /// <summary>
        /// Runs when a project is added: it creates the container under the root and caches its
        /// serial number, so later lookups find it directly.
        /// </summary>
        static void MonitorModelLoading_ProjectAdded(object sender, ProjectEventArgs e)
        {
            var result =
                e.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(FeatureExtractionContainer)) as FeatureExtractionContainer;
            s_uniqueSerialNumber = result.SerialNumber;
        }

        #endregion

        #region API interface
        /// <summary>
        /// Returns the first direct child of type T, or null when there is none.
        /// </summary>
        public T GetFxCollection<T>() where T : FeatureExtractionCollection
        {
            return this.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Get-or-create: repeated calls return the same child collection, and only the first call
        /// for a type creates it through Add&lt;T&gt;.
        /// </summary>
        public T InitializeFxCollection<T>() where T : FeatureExtractionCollection
        {
            T container = GetFxCollection<T>();
            if (container == null)
            {
                container = Add<T>();
            }
            return container;
        }

        public void AddCadLabelsToSampleUnits()
        {
            // Ensures the PCI collection exists, then labels every sample unit and each block
            // directly beneath it.
            IEnumerable<PciSampleUnit> graphicCollections = InitializeFxCollection<PciCollection>().OfType<PciSampleUnit>();
            foreach (PciSampleUnit pciSampleUnit in graphicCollections)
            {
                pciSampleUnit.CreateCadLabel();
                foreach (PciBlock childGraphicCollection in pciSampleUnit.OfType<PciBlock>())
                {
                    childGraphicCollection.CreateCadLabel();
                }
            }
        }

        /// <summary>
        /// If a sample unit with this ID already exists, only its polygon points are extended, and
        /// area, layer, perfect surface and parent run serial are ignored. Otherwise a new unit is
        /// created with all of them.
        /// </summary>
        public void AddPciSampleUnit(IProject project, int id, List<Point3D> polygonPoints, double area, uint layer, List<Point3D> perfectSurface, uint parentRunSerialNumber)
        {
            PciCollection collection = InitializeFxCollection<PciCollection>();
            PciSampleUnit representation = collection.OfType<PciSampleUnit>().FirstOrDefault((PciSampleUnit sampleUnit) => sampleUnit.SampleUnitID == id);
            if (representation != null)
            {
                representation.AddPolygonPoints(polygonPoints);
                return;
            }

            PciSampleUnit newSampleUnit = collection.Add<PciSampleUnit>();

            newSampleUnit.SampleUnitID = id;
            newSampleUnit.Area = area;
            newSampleUnit.PerfectSurfacePoints = perfectSurface;
            newSampleUnit.AddPolygonPoints(polygonPoints);
            newSampleUnit.ParentRunSerialNumber = parentRunSerialNumber;

            // The collection's sample-unit layer overrides the given layer only when it is nonzero
            // and resolves to a Layer; for example, with a serial of 0 the given layer is used.
            uint sampleUnitLayer = collection.SampleUnitLayerSerial;
            if (sampleUnitLayer != 0 && MyConcordance.Lookup(sampleUnitLayer) as Layer != null)
            {
                newSampleUnit.Layer = sampleUnitLayer;
            }
            else
            {
                newSampleUnit.Layer = layer;
            }
        }

        /// <summary>
        /// Finds the parent sample unit with Single, which throws if there is no unit with that ID
        /// or more than one. Block IDs are not checked for duplicates, so each call adds a new
        /// block.
        /// </summary>
        public void AddPciBlock(int sampleUnitId, int id, List<Point3D> polygonPoints, double area, uint layer)
        {
            PciCollection collection = InitializeFxCollection<PciCollection>();

            PciBlock newBlock = (collection.OfType<PciSampleUnit>().Single(representation => representation.SampleUnitID == sampleUnitId).Add<PciBlock>());

            newBlock.BlockID = id;
            newBlock.Area = area;
            newBlock.AddPolygonPoints(polygonPoints);

            // The same layer override rule as for sample units, but it uses the collection's
            // segment layer serial.
            uint blockLayer = collection.SegmentLayerSerial;
            if (blockLayer != 0 && MyConcordance.Lookup(blockLayer) as Layer != null)
            {
                newBlock.Layer = blockLayer;
            }
            else
            {
                newBlock.Layer = layer;
            }
        }

        /// <summary>
        /// Adds a general condition under the sample unit, or under the block when blockId is
        /// given. Unlike sample units and blocks, conditions always use the given layer.
        /// </summary>
        public void AddPciCondition(int sampleUnitId, int? blockId, List<Point3D> shapePoints,
            double area, double length, double zDiff, double cutFillVolume, PciClassificationType classType, PciSeverityLevel severityLevel, uint layer)
        {
            PciCondition newPciCondition = GetPciBaseWithId(sampleUnitId, blockId).Add<PciCondition>();
            newPciCondition.SetInitialProperties(classType, severityLevel, length, area, zDiff, cutFillVolume);
            newPciCondition.Layer = layer;
            newPciCondition.FillTransparency = DEFAULT_FILL_TRANSPARENCY;
            var shapePointsModified = shapePoints.Select(sp => { sp.Z += UNUSED_DOUBLE; return sp; }).ToList();
            // The shape points become one PolySeg that is appended as the condition's geometry.
            // MarkGraphicsDirty comes after the append, so the display is rebuilt with the new
            // shape.
            PolySeg conditionShapePolySeg = new PolySeg();
            conditionShapePolySeg.Add(shapePointsModified);
            newPciCondition.Append(conditionShapePolySeg, null, false, true);
            newPciCondition.MarkGraphicsDirty();
        }

        /// <summary>
        /// Same steps as AddPciCondition, but only severity and area are stored as properties.
        /// </summary>
        public void AddPciAgCrackCondition(int sampleUnitId, int? blockId, List<Point3D> shapePoints,
            double area, PciSeverityLevel severityLevel,  uint layer)
        {
            PciAgCrackCondition newPciCondition = GetPciBaseWithId(sampleUnitId, blockId).Add<PciAgCrackCondition>();
            newPciCondition.SetInitialProperties(severityLevel, area);
            newPciCondition.Layer = layer;
            newPciCondition.FillTransparency = DEFAULT_FILL_TRANSPARENCY;
            var shapePointsModified = shapePoints.Select(sp => { sp.Z += UNUSED_DOUBLE; return sp; }).ToList();
            PolySeg conditionShapePolySeg = new PolySeg();
            conditionShapePolySeg.Add(shapePointsModified);
            newPciCondition.Append(conditionShapePolySeg, null, false, true);
            newPciCondition.MarkGraphicsDirty();
        }

        /// <summary>
        /// Same steps as AddPciCondition for a linear crack, storing its class, severity and
        /// length.
        /// </summary>
        public void AddPciLinearCrackCondition(int sampleUnitId, int? blockId, List<Point3D> shapePoints,
            double length, PciLinearCrackClassificationType classType, PciSeverityLevel severityLevel, uint layer)
        {
            PciLinearCrackCondition newPciCondition = GetPciBaseWithId(sampleUnitId, blockId).Add<PciLinearCrackCondition>();
            newPciCondition.SetInitialProperties(classType, severityLevel, length);
            newPciCondition.Layer = layer;
            newPciCondition.FillTransparency = DEFAULT_FILL_TRANSPARENCY;
            var shapePointsModified = shapePoints.Select(sp => { sp.Z += UNUSED_DOUBLE; return sp; }).ToList();
            PolySeg conditionShapePolySeg = new PolySeg();
            conditionShapePolySeg.Add(shapePointsModified);
            newPciCondition.Append(conditionShapePolySeg, null, false, true);
            newPciCondition.MarkGraphicsDirty();
        }

        /// <summary>
        /// With a null blockId this returns the sample unit itself; otherwise it returns the block
        /// with that ID directly under the unit. Each Single throws when it finds no match or
        /// several.
        /// </summary>
        private PciBase GetPciBaseWithId(int sampleUnitId, int? blockId)
        {
            PciSampleUnit parentSampleUnit =
                        InitializeFxCollection<PciCollection>()
                        .OfType<PciSampleUnit>().Single(sampleUnit => sampleUnit.SampleUnitID == sampleUnitId);
            if (blockId != null)
            {
                return parentSampleUnit.OfType<PciBlock>().Single(block => block.BlockID == blockId);
            }
            return parentSampleUnit;
        }

        /// <summary>
        /// Always creates a new stockpile in the stockpile collection; nothing is reused.
        /// </summary>
        public Stockpile AddStockpile()
        {
            StockpileCollection collection = InitializeFxCollection<StockpileCollection>();
            return collection.Add<Stockpile>();
        }

        /// <summary>
        /// Groups results by category: the first result for a name creates a sub-collection of type
        /// ExtractionCategory, and later results with the same name go into it. For example, two
        /// calls with "Curbs" give one sub-collection holding two linestrings. Names are compared
        /// with ==, so the match is case-sensitive.
        /// </summary>
        public uint AddExtractGeometryResult(PolySeg result, string categoryName, uint layer)
        {
            ExtractGeometryCollection collection = InitializeFxCollection<ExtractGeometryCollection>();
            ExtractGeometryCollection newGeometryCollection = collection.OfType<ExtractGeometryCollection>().Where(gc => gc.CategoryName == categoryName).FirstOrDefault();

            if (newGeometryCollection == null)
            {
                newGeometryCollection = collection.Add<ExtractGeometryCollection>();
                newGeometryCollection.CategoryName = categoryName;
                newGeometryCollection.CollectionType = ExtractGeometryCollection.ExtractGeometryCollectionType.ExtractionCategory;
                return AddRepresentation(newGeometryCollection, result, layer);
            }
            return AddRepresentation(newGeometryCollection, result, layer);
        }

        /// <summary>
        /// Each call creates one Linestring, sets its layer, then appends the geometry, and returns
        /// its serial number so the caller can refer to it later.
        /// </summary>
        private uint AddRepresentation(ExtractGeometryCollection collection, PolySeg representation, uint layer)
        {
            Linestring line = collection.Add<Linestring>();

            line.Layer = layer;
            line.Append(representation, null, false, true);

            return line.SerialNumber;
        }

        /// <summary>
        /// Draws nothing itself: it hands the cache to each direct child that implements
        /// ICanPopulateGraphicsCache and skips all other children.
        /// </summary>
        public void PopulateGraphicsCache(Brimeto.Vce.Interfaces.SnapIn.IGraphicsCacheFiller requestingCache)
        {
            foreach (ICanPopulateGraphicsCache item in this.OfType<ICanPopulateGraphicsCache>())
            {
                item.PopulateGraphicsCache(requestingCache);
            }
        }
        #endregion
    }
    #endregion
}
