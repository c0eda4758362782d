/*
 * Represents one block inside a PCI sample unit. It stores an integer block ID, builds its display
 * name from that ID, and reports segments as its child item type. A change to the ID is sent to
 * the transaction collector as a ChangeBlockID command, while ReadBody and WriteBody load and save
 * the ID under the "BlockID" key after the base class data. Label visibility depends on both the
 * owning PciCollection and the parent sample unit, and DefineSelection exposes the type to
 * selection queries.
 */
namespace Brimeto.Vce.FeatureExtraction.PCI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Query;
    using Brimeto.Vce.Core.TransactionHelpers;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.Persistence;
    using Brimeto.Vce.SnapIn;

    [SnapIn(Selectable=typeof(DefineSelection)), Guid("85D32008-93E4-4380-B090-741275EB143B")]
    public class PciBlock : PciBase, IPersistentSnapIn, IPersistSnapIn, IPersistState, ISnapIn, IUnique, IProjectEntity
    {
        /// <summary>
        /// Written only by ChangeBlockID and ReadBody; the property setter never assigns it
        /// directly.
        /// </summary>
        private int _blockID;

        public PciBlock(uint serialNumber) : base(serialNumber)
        {
        }

        public int BlockID
        {
            get
            {
                return this._blockID;
            }
            set
            {
                // Equal assignments are ignored, so they add no command to the transaction
                // collector; a real change is applied through ChangeBlockID, which reads and
                // writes the field via GetValue and SetValue.
                if (this._blockID != value)
                {
                    base.MyTransactionCollector.Do(new ChangeBlockID(this, value));
                }
            }
        }

        public override string Name
        {
            get
            {
                // For a block ID of 7 this yields the segment type name followed by a space and 7.
                return string.Format("{0} {1}", StringTable.PciSegment_TypeName, this._blockID);
            }
        }

        public override bool VisualizeEntityLabels
        {
            get
            {
                // Labels show only when the collection enables block labels and the parent sample
                // unit shows its children; the cast relies on SetSite having accepted only a
                // PciSampleUnit.
                if (GetPciCollection().BlockLabelsVisible)
                {
                    return ((PciSampleUnit)base.GetSite()).ChildsVisible;
                }
                return false;
            }
        }

        public override PciChildItemType ChildItemType
        {
            get
            {
                return PciChildItemType.Segment;
            }
        }

        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);
            // Assigned directly rather than through the BlockID setter, so loading issues no
            // ChangeBlockID command.
            this._blockID = source.GetInt32("BlockID");
        }

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);
            sink.AddValue("BlockID", this._blockID);
        }

        public void SetSite(object site)
        {
            // Any other site type is refused with an exception naming the expected and received
            // types.
            if (!(site is PciSampleUnit))
            {
                throw new SiteRefusedException(string.Format("{0} requires a site of type {1}, but {2} received", base.GetType().Name, typeof(PciSampleUnit).Name, site.GetType().Name));
            }
            base.SetSite(site);
        }

        public override IEnumerable<T> GetConditionsEnumerable<T>()
        {
            // Filters this block's own child items down to those of type T.
            return this.OfType<T>();
        }

        [Serializable]
        private class ChangeBlockID : GenericTransactionCommand<PciBlock, int>
        {
            public ChangeBlockID(PciBlock entity, int value) : base(entity, value)
            {
            }

            protected override int GetValue(PciBlock unique)
            {
                return unique._blockID;
            }

            protected override void SetValue(PciBlock unique, int value)
            {
                unique._blockID = value;
            }

            /// <summary>
            /// Left empty, so applying this command marks no graphics dirty.
            /// </summary>
            protected override void MarkGraphicsDirty(PciBlock unique)
            {
            }
        }

        public class DefineSelection : IDefineSelectableType
        {
            /// <summary>
            /// Each read returns a new field collection instance.
            /// </summary>
            public virtual FieldDefinitionCollection Fields
            {
                get
                {
                    return new BlockQueryFieldCollection();
                }
            }

            public virtual Type Implementer
            {
                get
                {
                    return typeof(PciBlock);
                }
            }

            public virtual string TypeName
            {
                get
                {
                    return StringTable.PciSegment_TypeName;
                }
            }

            public DefineSelection()
            {
            }
        }

        private class BlockQueryFieldCollection : PciBase.PciBaseQueryFieldCollection
        {
            public BlockQueryFieldCollection()
            {
            }
        }
    }
}
