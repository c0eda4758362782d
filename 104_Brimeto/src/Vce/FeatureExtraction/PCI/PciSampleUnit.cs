/*
 * Models one PCI sample unit: an integer ID, a list of perfect-surface points, a parent run serial
 * number and a child heatmap serial number, with each property setter applying its change through
 * a private transaction command rather than writing the field itself. The child heatmap link is
 * also kept as an observer relation in the concordance: the setter moves that relation from the
 * old serial number to the new one, Message clears the link when that entity is removed, and
 * ReadBody registers it again after loading. ReadBody and WriteBody persist the four values,
 * storing the points as sub-sinks of three doubles each. Children are either PciBlock segments
 * that hold conditions and MText labels, or conditions placed directly under the unit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.AuxiliaryInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.AlignmentHelpers;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Core.TransactionHelpers;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.FeatureExtraction.Stockpiles;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;
using Brimeto.Vce.SnapIn.VisualizableEntities;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Properties;
using Brimeto.Vce.Core.HelperClasses;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
    /// <summary>
    /// The DefineSelection nested class supplies the query fields, implementing type and type name
    /// used by the selection feature.
    /// </summary>
    [SnapInAttribute(Selectable = typeof(DefineSelection))]
    [GuidAttribute("A4AA1FD1-E4C0-4156-8738-81696FA50C49")]
    public class PciSampleUnit : PciBase, IPersistentSnapIn
    {
        private int sampleUnitID;
        private List<Point3D> perfectSurface;
        /// <summary>
        /// Zero means no parent run; CanGenerateHeatmap treats any non-zero value as having one.
        /// </summary>
        private uint parentSerialNumber = 0;
        /// <summary>
        /// Zero means no linked heatmap, and observer registration is skipped for zero.
        /// </summary>
        private uint childSerialNumber = 0;
        public PciSampleUnit(uint serialNumber) : base(serialNumber) { }

        public Int32 SampleUnitID 
        { 
            get { return sampleUnitID; } 
            // The equality check keeps a transaction from being recorded when the value does not
            // change.
            set { if(sampleUnitID != value) MyTransactionCollector.Do(new ChangeSampleUnitID(this, value)); } 
        }

        public List<Point3D> PerfectSurfacePoints 
        { 
            get { return perfectSurface; } 
            // The comparison is by list reference, so assigning the same list instance records
            // nothing, even if its contents were edited in place.
            set { if(perfectSurface != value) MyTransactionCollector.Do(new ChangePerfectSurface(this, value)); } 
        }

        public uint ParentRunSerialNumber
        {
            get { return parentSerialNumber; }
            set { if(parentSerialNumber != value) MyTransactionCollector.Do(new ChangeParentSerialNumber(this, value)); }
        }

        public uint ChildHeatmapSerialNumber
        {
            get { return childSerialNumber; }
            set {
                if(childSerialNumber != value)
                {
                    // The observer relation on the old heatmap is removed before the value
                    // changes, while childSerialNumber still holds the old serial number.
                    if (childSerialNumber != 0)
                    {
                        TransactRemoveObserver(SerialNumber, childSerialNumber, GetTransactionCollector());
                    }
                    MyTransactionCollector.Do(new ChangeChildHeatmapSerialNumber(this, value));
                    // childSerialNumber is read again after Do, so this adds the observer for the
                    // new value, and nothing is added when the new value is 0.
                    if(childSerialNumber != 0)
                    {
                        TransactAddObserver(SerialNumber, childSerialNumber, GetTransactionCollector());
                    }
                }
            }
        }

        public bool CanGenerateHeatmap
        {
            // Needs more than two surface points and must not be a run-linked unit without a
            // heatmap; for example 3 points with parent 0 gives true, parent 5 with child 0 gives
            // false, parent 5 with child 7 gives true, and 2 points always gives false.
            get { return (PerfectSurfacePoints != null && PerfectSurfacePoints.Count > 2) 
                    && (!(ParentRunSerialNumber != 0 && ChildHeatmapSerialNumber == 0)); }
        }

        public override string Name
        {
            // For SampleUnitID 12 this gives the localized type name followed by "12a".
            get { return string.Format("{0} {1}a", StringTable.PciSampleUnit_TypeName, SampleUnitID); }
        }

        /// <summary>
        /// Gets a value indicating whether this sample unit should be visible in the Visual Design
        /// Studio window.
        /// </summary>
        protected override bool VisualizeEntity
        {
            get
            {
                if(this.ChildsVisible)
                {
                    // The unit is drawn only when child visibility is on and at least one PciBlock
                    // is among its children.
                    return this.OfType<PciBlock>().Any() == true;
                }

                return false;
            }
        }

        /// <inheritdoc/>
        public override bool VisualizeEntityLabels
        {
            get
            {
                // The cast assumes SetSite accepted only a PciCollection as the site.
                var PCI_Collection = ((PciCollection)GetSite());

                return PCI_Collection.ChildsVisible;
            }
        }

        /// <inheritdoc/>
        public override bool ChildsVisible 
        { 
            get => base.ChildsVisible; 
            set 
            { 
                // The base value is stored first, so UpdateBlockLabelVisibility runs after the new
                // visibility is in place.
                base.ChildsVisible = value;

                // Block label visibility should be tied to ChildsVisible property of the parent recording.
                UpdateBlockLabelVisibility();
            } 
        }

        public override PciChildItemType ChildItemType
        {
            get
            {
                // Any PciBlock child makes the unit report segments; a unit with no blocks reports
                // its children as conditions.
                if (this.OfType<PciBlock>().Any())
                {
                    return PciChildItemType.Segment;
                }

                return PciChildItemType.Condition;
            }
        }

        /// <inheritdoc/>
        public override void Message(NotificationMessage Msg, object obj)
        {
            switch (Msg)
            {
                case NotificationMessage.EntityRemoved:

                    // For EntityRemoved, obj is unboxed as a uint serial number. Assigning through
                    // the property, not the field, removes the observer relation and records the
                    // reset as a transaction.
                    if ((uint)obj == childSerialNumber)
                    {
                        // If the child heatmap has just been removed, reset to 0;
                        ChildHeatmapSerialNumber = 0;
                    }

                    break;
                case NotificationMessage.RequestLink:

                    // The observer relation is dropped only when a heatmap is linked and the
                    // concordance still lists this unit as its observer.
                    if (childSerialNumber != 0 && MyConcordance.IsObserver(childSerialNumber, this.SerialNumber))
                    {
                        TransactRemoveObserver(this.SerialNumber, childSerialNumber, GetTransactionCollector());
                    }

                    break;
                default:
                    break;
            }

            // The base class handles every message after the cases above.
            base.Message(Msg, obj);
        }

        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);

            // The ID is always read; the members checked below are optional, so data without them
            // leaves the fields at 0 or null.
            sampleUnitID = source.GetInt32(nameof(sampleUnitID));
            if (((IPersistentComponentInfo)source).IsMemberDefined(nameof(parentSerialNumber)))
            {
                parentSerialNumber = source.GetUInt32(nameof(parentSerialNumber));
            }
            if (((IPersistentComponentInfo)source).IsMemberDefined(nameof(childSerialNumber)))
            {
                childSerialNumber = source.GetUInt32(nameof(childSerialNumber));
            }
            if (childSerialNumber != 0)
            {
                // Loading restores the observer link directly on the concordance instead of
                // through a transaction.
                concordance.AddObserver(childSerialNumber, SerialNumber);
            }
            if (((IPersistentComponentInfo)source).IsMemberDefined(nameof(perfectSurface)))
            {
                // The list is created only when the member exists; otherwise perfectSurface stays
                // null and CanGenerateHeatmap returns false.
                perfectSurface = new List<Point3D>();
                var pointSourcesArray = (IPersistentComponentSource[])source.GetArray(nameof(perfectSurface));
                for (int i = 0; i < pointSourcesArray.Length; ++i)
                {
                    // Each sub-source holds a double array under the key "Point3D", with X, Y and
                    // Z at indexes 0, 1 and 2, as WriteBody stores them.
                    double[] pointArray = pointSourcesArray[i].GetArray(nameof(Point3D)) as double[];
                    perfectSurface.Add(new Point3D(pointArray[0], pointArray[1], pointArray[2]));
                }
            }
        }

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);

            sink.AddValue(nameof(sampleUnitID), sampleUnitID);
            // Both serial numbers are written even when 0, so ReadBody finds them in any data
            // written here.
            sink.AddValue(nameof(parentSerialNumber), parentSerialNumber);
            sink.AddValue(nameof(childSerialNumber), childSerialNumber);
            // A null or empty point list is not written, so reading it back leaves perfectSurface
            // null, not an empty list.
            if (perfectSurface != null && perfectSurface.Count > 0)
            {
                var subSinks = new List<IPersistentComponentSink>();
                foreach (var p in perfectSurface)
                {
                    IPersistentComponentSink subSink = sink.NewSubSink();
                    subSink.AddValue(nameof(Point3D), new double[3] { p.X, p.Y, p.Z});
                    subSinks.Add(subSink);
                }
                sink.AddValue(nameof(perfectSurface), subSinks.ToArray());
            }
        }

        public void SetSite(object site)
        {
            if (!(site is PciCollection))
            {
                // Any site that is not a PciCollection is refused before the base class stores it.
                throw new SiteRefusedException(string.Format("Site for {0} must implement {1}.  {2} is not allowed.", GetType().Name, typeof(PciCollection).Name, site.GetType().Name));
            }

            base.SetSite(site);
        }

        /// <summary>
        /// Sets the block label visibility based on the PciSampleUnit ChildsVisible property. This
        /// method is typically called when the site is set or when ChildsVisible changes.
        /// </summary>
        public void UpdateBlockLabelVisibility()
        {
            // Note: The visualization component only checks the block's "Visible" property when
            // determining if that block's features should be visible.
            foreach(var block in this.OfType<PciBlock>())
            {
                // Each MText label in each block takes that block's VisualizeEntityLabels value.
                foreach(var text in block.OfType<MText>())
                {
                    text.Visible = block.VisualizeEntityLabels;
                }
            }
        }

        public override IEnumerable<T> GetConditionsEnumerable<T>()
        {
            // Items of type T inside blocks come first, followed by items of type T that sit
            // directly under the unit.
            return this.OfType<PciBlock>()
                .SelectMany(block => block.OfType<T>()).Concat(this.OfType<T>());
        }

        /// <summary>
        /// Provides information for the "Define Selection" functionality.
        /// </summary>
        public class DefineSelection : IDefineSelectableType
        {
            /// <summary>
            /// Gets all of the collection of all querable fields for this entity type.
            /// </summary>
            public virtual FieldDefinitionCollection Fields
            {
                // A new field collection is built on each read.
                get { return new QueryFieldCollection(); }
            }

            /// <summary>
            /// Gets the type of entity that implements this entity type.
            /// </summary>
            public virtual Type Implementer
            {
                get { return typeof(PciSampleUnit); }
            }

            /// <summary>
            /// Gets the name of this entity type.
            /// </summary>
            public virtual string TypeName
            {
                get { return StringTable.PciSampleUnit_TypeName; }
            }
        }

        private class QueryFieldCollection : PciBaseQueryFieldCollection
        {
            /// <summary>
            /// Adds nothing to PciBaseQueryFieldCollection; the unit exposes the base PCI query
            /// fields.
            /// </summary>
            public QueryFieldCollection() { }
        }
        
        /// <summary>
        /// Each command reads and writes the private field directly; going through the property
        /// setter would issue another command and recurse.
        /// </summary>
        [Serializable]
        private class ChangeSampleUnitID : GenericTransactionCommand<PciSampleUnit, int>
        {
            public ChangeSampleUnitID(PciSampleUnit entity, int value) : base(entity, value) { }

            protected override int GetValue(PciSampleUnit unique) { return unique.sampleUnitID; }

            protected override void SetValue(PciSampleUnit unique, int value) { unique.sampleUnitID = value; }

            protected override void MarkGraphicsDirty(PciSampleUnit unique) { /* No visual data to refresh. */ }
        }

        [Serializable]
        private class ChangePerfectSurface : GenericTransactionCommand<PciSampleUnit, List<Point3D>>
        {
            public ChangePerfectSurface(PciSampleUnit entity, List<Point3D> value) : base(entity, value) { }

            protected override List<Point3D> GetValue(PciSampleUnit unique) { return unique.perfectSurface; }

            protected override void SetValue(PciSampleUnit unique, List<Point3D> value) { unique.perfectSurface = value; }

            protected override void MarkGraphicsDirty(PciSampleUnit unique) { /* No visual data to refresh. */ }
        }
      
        [Serializable]
        private class ChangeParentSerialNumber : GenericTransactionCommand<PciSampleUnit, uint>
        {
            public ChangeParentSerialNumber(PciSampleUnit entity, uint value) : base(entity, value) { }

            protected override uint GetValue(PciSampleUnit unique) { return unique.parentSerialNumber; }

            protected override void SetValue(PciSampleUnit unique, uint value) { unique.parentSerialNumber = value; }

            protected override void MarkGraphicsDirty(PciSampleUnit unique) { /* No visual data to refresh. */ }
        }

        [Serializable]
        private class ChangeChildHeatmapSerialNumber : GenericTransactionCommand<PciSampleUnit, uint>
        {
            public ChangeChildHeatmapSerialNumber(PciSampleUnit entity, uint value) : base(entity, value) { }

            protected override uint GetValue(PciSampleUnit unique) { return unique.childSerialNumber; }

            protected override void SetValue(PciSampleUnit unique, uint value) { unique.childSerialNumber = value; }

            protected override void MarkGraphicsDirty(PciSampleUnit unique) { /* No visual data to refresh. */ }
        }

        private class MemberCollection : EntityContainerBaseInternals.MemberCollection
        {
            public MemberCollection(ICollectionOfEntities c) : base(c) { }
        }

        protected override ICollectionOfEntities GetMyMemberCollection(IConcordanceAccess concordance)
        {
            var collection = new MemberCollection(base.GetMyMemberCollection(concordance));
            // Members are copied to an array first, so removing them does not change the sequence
            // being looped over.
            var snapIns = collection.OfType<ISnapIn>().ToArray();
            for (int i = 0; i < snapIns.Length; ++i)
            {
                var snapIn = snapIns[i];
                //This makes it so that if PointCloudInspections are removed they can be added to any SampleUnit that observes them
                if (snapIn is IPointCloudInspection)
                {
                    // Point cloud inspections are left out of the returned member collection.
                    collection.Remove(snapIn);
                }
            }
            return collection;
        }
    }
}
