/*
 * Holds the settings of a PCI feature-extraction run, such as layer and text style serials,
 * trajectory and heatmap distances, batch size, and manhole code and diameter. It also holds two
 * visibility flags that drive the sample units below it. The plain settings are simple fields,
 * while ChildsVisible changes go through a ChangeChildsVisible transaction command and
 * BlockLabelsVisible changes go through BodyTransact; both then push the new state down to each
 * PciSampleUnit child. ReadBody keeps the constructor defaults for members a stream lacks,
 * WriteBody always writes every member, and ChildsVisibleUpdated subscribers are notified when the
 * command marks graphics dirty.
 */
namespace Brimeto.Vce.FeatureExtraction.PCI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.TransactionHelpers;
    using Brimeto.Vce.ForeignCad;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.Persistence;
    using Brimeto.Vce.SnapIn;

    [SnapIn, Guid("67F66A8A-FAC1-4BB4-8DFB-5AC727D34B00")]
    public class PciCollection : FeatureExtractionCollection, IPersistentSnapIn, IPersistSnapIn, IPersistState, ISnapIn, IUnique, IProjectEntity, ICanHideChildItems
    {
        /// <summary>
        /// Read by PciBlock.VisualizeEntityLabels as the collection-wide switch for block labels.
        /// </summary>
        private bool _blockLabelsVisible;
        /// <summary>
        /// Defaults to true in the constructor; changed at run time only through
        /// ChangeChildsVisible.
        /// </summary>
        private bool _childsVisible;
        private double _maxDistanceFromTrajectory;
        private uint _textStyleSerial;
        private uint _labelLayerSerial;
        private uint _sampleUnitLayerSerial;
        private uint _segmentLayerSerial;
        private double _heatmapMaxDistance;
        private int _analysisBatchSize;
        private string _ignoreManholesFeatureCode;
        private double _manholeDiameter;
        /// <summary>
        /// Backing delegate for ChildsVisibleUpdated; invoked from
        /// ChangeChildsVisible.MarkGraphicsDirty.
        /// </summary>
        private EventHandler _childsVisbleUpdated;

        public event EventHandler ChildsVisibleUpdated
        {
            add
            {
                EventHandler handler;
                EventHandler childsVisbleUpdated = this._childsVisbleUpdated;
                // Lock-free add: combine the handler with the current delegate and publish it with
                // CompareExchange, retrying when another thread replaced the field in between so
                // no subscription is lost.
                do
                {
                    handler = childsVisbleUpdated;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler, value);
                    childsVisbleUpdated = Interlocked.CompareExchange<EventHandler>(ref this._childsVisbleUpdated, handler3, handler);
                }
                while (!ReferenceEquals(childsVisbleUpdated, handler));
            }
            remove
            {
                EventHandler handler;
                EventHandler childsVisbleUpdated = this._childsVisbleUpdated;
                // Same compare-and-retry loop as add, using Delegate.Remove so a concurrent change
                // is not overwritten.
                do
                {
                    handler = childsVisbleUpdated;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler, value);
                    childsVisbleUpdated = Interlocked.CompareExchange<EventHandler>(ref this._childsVisbleUpdated, handler3, handler);
                }
                while (!ReferenceEquals(childsVisbleUpdated, handler));
            }
        }

        public PciCollection(uint serialNumber) : base(serialNumber)
        {
            this._childsVisible = true;
            this._maxDistanceFromTrajectory = 12.0;
            this._heatmapMaxDistance = 12.0;
            // 0x7d0 is 2000; this value, the three 12.0 values and the empty feature code are what
            // remain when ReadBody finds no stored value for them.
            this._analysisBatchSize = 0x7d0;
            this._ignoreManholesFeatureCode = string.Empty;
            this._manholeDiameter = 12.0;
        }

        public uint TextStyleSerial
        {
            get
            {
                return this._textStyleSerial;
            }
            set
            {
                this._textStyleSerial = value;
            }
        }

        public uint LabelLayerSerial
        {
            get
            {
                return this._labelLayerSerial;
            }
            set
            {
                this._labelLayerSerial = value;
            }
        }

        public uint SampleUnitLayerSerial
        {
            get
            {
                return this._sampleUnitLayerSerial;
            }
            set
            {
                this._sampleUnitLayerSerial = value;
            }
        }

        public uint SegmentLayerSerial
        {
            get
            {
                return this._segmentLayerSerial;
            }
            set
            {
                this._segmentLayerSerial = value;
            }
        }

        public bool BlockLabelsVisible
        {
            get
            {
                return this._blockLabelsVisible;
            }

            set
            {
                // The new value is stored through _BlockLabelsVisible_PropertySet with graphics
                // marked dirty; unlike ChildsVisible, there is no equality check, so every
                // assignment is sent.
                BodyTransact.PropertyChanged<bool>(this, new Action<bool>(this._BlockLabelsVisible_PropertySet), value, SendGraphicsChangedOptions.MarkGraphicsDirty);
                // Runs after BodyTransact.PropertyChanged, so each sample unit updates its block
                // labels following the new setting.
                foreach (PciSampleUnit sampleUnit in this.OfType<PciSampleUnit>())
                {
                    sampleUnit.UpdateBlockLabelVisibility();
                }
            }
        }

        public double MaxDistanceFromTrajectory
        {
            get
            {
                return this._maxDistanceFromTrajectory;
            }
            set
            {
                // The plain settings assign their fields directly, with no transaction command and
                // no redraw.
                this._maxDistanceFromTrajectory = value;
            }
        }

        public double HeatmapMaxDistance
        {
            get
            {
                return this._heatmapMaxDistance;
            }
            set
            {
                this._heatmapMaxDistance = value;
            }
        }

        public int AnalysisBatchSize
        {
            get
            {
                return this._analysisBatchSize;
            }
            set
            {
                this._analysisBatchSize = value;
            }
        }

        public string IgnoreManholesFeatureCode
        {
            get
            {
                return this._ignoreManholesFeatureCode;
            }
            set
            {
                this._ignoreManholesFeatureCode = value;
            }
        }

        public double ManholeDiameter
        {
            get
            {
                return this._manholeDiameter;
            }
            set
            {
                this._manholeDiameter = value;
            }
        }

        public bool ChildsVisible
        {
            get
            {
                return this._childsVisible;
            }
            set
            {
                // Equal values are ignored, so no command is recorded and no label pass runs.
                if (this._childsVisible != value)
                {
                    this.Do(new ChangeChildsVisible(this, value));
                    // Label visibility is refreshed after the command has been issued, since it
                    // reads each unit's VisualizeEntityLabels.
                    this._UpdateSampleUnitVisibleCadLabels();
                }
            }
        }

        public PciChildItemType ChildItemType
        {
            get
            {
                return PciChildItemType.SampleUnit;
            }
        }

        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            this.TextStyleSerial = source.GetComponent("TextStyle");
            this.LabelLayerSerial = source.GetComponent("LabelLayer");
            this.SampleUnitLayerSerial = source.GetComponent("SampleUnitLayer");
            this.SegmentLayerSerial = source.GetComponent("SegmentLayer");
            // Each optional member is read only when the stream defines it; a stream without it
            // leaves the constructor default, e.g. 2000 for AnalysisBatchSize.
            if (((IPersistentComponentInfo)source).IsMemberDefined("AnalysisBatchSize"))
            {
                this.AnalysisBatchSize = source.GetInt32("AnalysisBatchSize");
            }
            if (((IPersistentComponentInfo)source).IsMemberDefined("MaxDistanceFromTrajectory"))
            {
                // HeatmapMaxDistance and IgnoreManholesFeatureCode are read under the same check,
                // so the three members are expected together.
                this.MaxDistanceFromTrajectory = source.GetDouble("MaxDistanceFromTrajectory");
                this.HeatmapMaxDistance = source.GetDouble("HeatmapMaxDistance");
                this.IgnoreManholesFeatureCode = source.GetString("IgnoreManholesFeatureCode");
            }
            if (((IPersistentComponentInfo)source).IsMemberDefined("ManholeDiameter"))
            {
                this.ManholeDiameter = source.GetDouble("ManholeDiameter");
            }
            // Both visibility flags are assigned to their fields directly, bypassing the setters,
            // so loading records no command and triggers no label updates.
            this._blockLabelsVisible = source.GetBoolean("BlockLabelsVisible");
            base.ReadBody(concordance, transactionManager, source);
            this._childsVisible = source.GetBoolean("ChildsVisible");
        }

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            // Each serial is passed with 0u, the value the constructor leaves an unassigned serial
            // at.
            sink.AddComponentIfValid("TextStyle", this.TextStyleSerial, 0u);
            sink.AddComponentIfValid("LabelLayer", this.LabelLayerSerial, 0u);
            sink.AddComponentIfValid("SampleUnitLayer", this.SampleUnitLayerSerial, 0u);
            sink.AddComponentIfValid("SegmentLayer", this.SegmentLayerSerial, 0u);
            // Every optional member is written unconditionally, so data saved here always
            // satisfies the IsMemberDefined checks in ReadBody.
            sink.AddValue("AnalysisBatchSize", this.AnalysisBatchSize);
            sink.AddValue("MaxDistanceFromTrajectory", this.MaxDistanceFromTrajectory);
            sink.AddValue("HeatmapMaxDistance", this.HeatmapMaxDistance);
            sink.AddValue("IgnoreManholesFeatureCode", this.IgnoreManholesFeatureCode);
            sink.AddValue("ManholeDiameter", this.ManholeDiameter);
            sink.AddValue("BlockLabelsVisible", this._blockLabelsVisible);
            sink.AddValue("ChildsVisible", this._childsVisible);
            base.WriteBody(concordance, sink);
        }

        public override void SetSite(object site)
        {
            // Only a FeatureExtractionContainer is accepted as the parent; anything else raises
            // SiteRefusedException naming both types.
            if (!(site is FeatureExtractionContainer))
            {
                throw new SiteRefusedException(string.Format("{0} requires a site of type {1}, but {2} received", base.GetType().Name, typeof(FeatureExtractionContainer).Name, site.GetType().Name));
            }
            base.SetSite(site);
        }

        /// <summary>
        /// Callback handed to BodyTransact.PropertyChanged; it is the only place the
        /// BlockLabelsVisible field is written outside ReadBody.
        /// </summary>
        private void _BlockLabelsVisible_PropertySet(bool value)
        {
            this._blockLabelsVisible = value;
        }

        /// <summary>
        /// Sends the command to the transaction collector obtained from the base class.
        /// </summary>
        private void Do(ITransactionCommand command)
        {
            base.GetTransactionCollector().Do(command);
        }

        private void _UpdateSampleUnitVisibleCadLabels()
        {
            // For each sample unit, every MText child takes that unit's VisualizeEntityLabels
            // value as its Visible flag.
            foreach (PciSampleUnit current in this.OfType<PciSampleUnit>())
            {
                foreach (MText label in current.OfType<MText>())
                {
                    ((ViewableEntity)label).Visible = current.VisualizeEntityLabels;
                }
            }
        }

        /// <summary>
        /// Transaction command that swaps _childsVisible through GetValue and SetValue and reports
        /// the change as user-driven.
        /// </summary>
        [Serializable]
        private class ChangeChildsVisible : GenericTransactionCommand<PciCollection, bool>
        {
            public ChangeChildsVisible(PciCollection entity, bool value) : base(entity, value)
            {
            }

            protected override bool GetValue(PciCollection unique)
            {
                return unique._childsVisible;
            }

            protected override void SetValue(PciCollection unique, bool value)
            {
                unique._childsVisible = value;
            }

            protected override ReasonForCalculate CalculationReason()
            {
                return ReasonForCalculate.UserChanged;
            }

            protected override void MarkGraphicsDirty(PciCollection unique)
            {
                // Every child that can be marked dirty is marked first, then ChildsVisibleUpdated
                // is raised.
                foreach (ICanMarkGraphicsDirty child in unique.OfType<ICanMarkGraphicsDirty>())
                {
                    child.MarkGraphicsDirty();
                }
                // Copying the delegate to a local keeps the null check and the call on the same
                // instance even if a handler is removed concurrently.
                EventHandler childsVisbleUpdated = unique._childsVisbleUpdated;
                if (childsVisbleUpdated != null)
                {
                    childsVisbleUpdated(unique, EventArgs.Empty);
                }
            }
        }
    }
}
