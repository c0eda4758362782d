/*
 * Defines a spiral geometry entity that copies itself from another spiral and writes or reads its
 * fields as a fixed binary record, plus a set of signal classes and two packed records. Each
 * signal's Publish stores its payload in fields and then calls the base Publish. Its
 * PublishToSubscriber override casts a subscriber to one notification interface and passes the
 * signal itself, so subscribers read the payload through the read-only properties while
 * publication runs. Several signals clear their object references once base.Publish returns, so
 * callers must set the payload before each publish. Static constructors force the owning unit's
 * class constructor to run before any of these types is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
    [Borland.Delphi.TUnitNameAttribute("DQMtype")]
    public partial class TDQMSpiralEty : DQMtype.TDQMEntityBase
    {
        #region Fields
        /// <summary>
        /// Referenced start point; only its EntityIndex is persisted, so the point object itself
        /// must exist before saving or loading.
        /// </summary>
        internal TDQMPointEty startPoint;

        /// <summary>
        /// Referenced end point, handled like startPoint: the stream holds its EntityIndex, not its
        /// data.
        /// </summary>
        internal TDQMPointEty endPoint;

        internal double spiralLength;

        internal double spiralConstant;

        internal double exitRadius;

        internal double tangentBearingValue;

        /// <summary>
        /// Stored as a single byte on the stream, so only values that fit in a byte survive a save
        /// and reload.
        /// </summary>
        internal DQMtype.spiral_type spiralKind;

        /// <summary>
        /// Written as one byte, 1 for true and 0 for false; any nonzero byte reads back as true.
        /// </summary>
        internal bool isReversed;
        #endregion

        #region Methods
        /// <summary>
        /// Always reports spiral_ety, so code that switches on the entity kind treats every
        /// instance of this class as a spiral.
        /// </summary>
        protected internal override DQMtype.entity_type GetEntityType()
        {
            DQMtype.entity_type result = default(DQMtype.entity_type);
            result = DQMtype.entity_type.spiral_ety;
            return result;
        }

        [Browsable(false)]
        public TDQMPointEty StartPoint
        {
            get { return this.startPoint; }
            set { this.startPoint = value; }
        }

        [Browsable(false)]
        public TDQMPointEty EndPoint
        {
            get { return this.endPoint; }
            set { this.endPoint = value; }
        }

        [Browsable(false)]
        public DQMtype.spiral_type type_of_spiral
        {
            get { return spiralKind; }
            set { spiralKind = value; }
        }

        [Browsable(false)]
        public double length
        {
            get { return spiralLength; }
            set { spiralLength = value; }
        }

        [Browsable(false)]
        public double constant
        {
            get { return spiralConstant; }
            set { spiralConstant = value; }
        }

        [Browsable(false)]
        public double Exit_Radius
        {
            get { return exitRadius; }
            set { this.exitRadius = value; }
        }

        [Browsable(false)]
        public double tangent_bearing
        {
            get { return this.tangentBearingValue; }
            set { this.tangentBearingValue = value; }
        }

        [Browsable(false)]
        public bool reversed
        {
            get { return isReversed; }
            set { this.isReversed = value; }
        }

        /// <summary>
        /// Sets both point references to null, so StartPoint and EndPoint must be assigned before
        /// SaveToStream or LoadFromStream, which both dereference them.
        /// </summary>
        public TDQMSpiralEty() 
            : base()
        {

            this.startPoint = null;
            this.endPoint = null;
        }

        /// <summary>
        /// Leaves the point fields at their defaults and passes the owner to the base constructor.
        /// </summary>
        public TDQMSpiralEty(object AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// Copies the base state first, then every spiral field; the point fields receive the
        /// source's references, so afterwards both spirals share the same point objects.
        /// </summary>
        public override void Assign(TDQMEntityBase Source)
        {

            // Source must be a spiral; the check is an assertion, and the cast below uses the same
            // type test.
            if (!(Source is TDQMSpiralEty))
            {
                Borland.Delphi.Units.System.Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3488);
            }
            TDQMSpiralEty spl = Source as TDQMSpiralEty;
            base.Assign(Source);
            // Reference copy: changing the shared point's EntityIndex later affects both spirals.
            this.startPoint = spl.startPoint;
            this.endPoint = spl.endPoint;
            this.spiralKind = spl.spiralKind;
            this.spiralLength = spl.spiralLength;
            this.spiralConstant = spl.spiralConstant;
            this.exitRadius = spl.exitRadius;
            this.tangentBearingValue = spl.tangentBearingValue;
            this.isReversed = spl.isReversed;
        }

        /// <summary>
        /// Appends a fixed 42-byte block after whatever the base writes: 4 + 4 bytes of point
        /// indexes, four 8-byte doubles, one kind byte and one flag byte. LoadFromStream reads the
        /// same order, so the two must change together.
        /// </summary>
        public override bool SaveToStream(Borland.Vcl.TStream Stream)
        {
            bool result = default(bool);
            int i = 0;
            int j = 0;
            double d = 0;
            result = base.SaveToStream(Stream);
            // Throws if startPoint is null, because the index is read straight from the point.
            i = this.startPoint.EntityIndex;
            Stream.Write(i, 4);
            j = this.endPoint.EntityIndex;
            Stream.Write(j, 4);
            d = spiralLength;
            Stream.Write(d, 8);
            d = spiralConstant;
            Stream.Write(d, 8);
            d = this.exitRadius;
            Stream.Write(d, 8);
            d = this.tangentBearingValue;
            Stream.Write(d, 8);
            // The enum value is narrowed to a byte, so an ordinal above 255 would be truncated on
            // disk.
            byte e = (byte)spiralKind;
            Stream.Write(e, 1);
            {
                bool TmpBool ;
                 TmpBool = isReversed;
                // Writes 1 for true and 0 for false, so the flag always takes exactly one byte.
                Stream.Write((byte)(TmpBool ? 1 : 0), 1);
            }
            // The result is the base's result only; the spiral fields are written whether it
            // returned true or false.
            return result;
        }

        /// <summary>
        /// Returns false without reading anything more when the base load fails. Otherwise it reads
        /// each field in the order SaveToStream wrote it and returns true. A short read throws
        /// EStreamError naming the missing bytes: a double read that returns 3 bytes reports "5 too
        /// few bytes read from stream".
        /// </summary>
        public override bool LoadFromStream(Borland.Vcl.TStream Stream, object EntityManager)
        {
            bool result = default(bool);
            int i = 0;
            int j = 0;
            double d = 0;
            int r = default(int);
            int t = default(int);
            int v = default(int);
            int b = default(int);
            double c = default(double);
            int e = default(int);
            double f = default(double);
            int g = default(int);
            byte h = 0;
            int m = default(int);
            bool n = default(bool);
            byte z1 = 0;
            int z2 = 0;
            result = false;
            // Only a successful base load moves the stream position to the spiral block, so the
            // spiral fields are read only then.
            if (base.LoadFromStream(Stream, EntityManager))
            {
                // The count returned by Read is kept in its own variable so the message can report
                // how many bytes were missing.
                if ((r = Stream.Read(ref i, 4)) < 4)
                {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {4 - r});
                }
                // Stores the index into the existing start point object, so startPoint must
                // already be non-null; the point is not created here.
                this.startPoint.EntityIndex = i;
                if ((t = Stream.Read(ref j, 4)) < 4)
                {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {4 - t});
                }
                this.endPoint.EntityIndex = j;
                if ((v = Stream.Read(ref d, 8)) < 8)
                {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {8 - v});
                }
                spiralLength = d;
                if ((b = Stream.Read(ref c, 8)) < 8)
                {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {8 - b});
                }
                spiralConstant = c;
                if ((e = Stream.Read(ref f, 8)) < 8)
                {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {8 - e});
                }
                this.exitRadius = f;
                if ((g = Stream.Read(ref d, 8)) < 8)
                {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {8 - g});
                }
                this.tangentBearingValue = d;
                if ((m = Stream.Read(ref h, 1)) < 1)
                {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {1 - m});
                }
                // The byte is cast straight back to spiral_type with no range check, so an unknown
                // byte yields an undefined enum value.
                spiralKind = (DQMtype.spiral_type)h;
                {
                    if ((z2 = Stream.Read(ref z1, 1)) < 1)
                    {
                        throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {1 - z2});
                    }
                    // Any nonzero byte counts as true, so a flag byte of 2 also loads as reversed.
                    n = z1 != 0;
                }
                isReversed = n;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Runs the DQMtype unit's class constructor first, so unit-level state is set up before
        /// this type is used.
        /// </summary>
        static TDQMSpiralEty()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
        }
        #endregion
    }
}

#region Variables
/// <summary>
/// A packed one-byte struct that only holds a static GUID; its instance layout carries no data.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
internal struct TypeLibraryInfo
{
    internal static System.Guid kDQMEntityGUID;
    static TypeLibraryInfo()
    {
        RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
        // The unit class constructor runs before the GUID is assigned, so the unit's own
        // initialization sees the field still at its default value.
        kDQMEntityGUID = new System.Guid("{CA03C2E7-76CA-49EC-9D89-7E34B91DC9A8}");
    }
}
#endregion

namespace DQMSIGs
{
    /// <summary>
    /// A signal that tells subscribers an entity was managed. It carries the notification kind, the
    /// entity object, its entity type and its index.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("DQMSIGs")]
    public class TSIG_DQM_EntityManagement : SIGs.TSIGBase
    {
        #region Fields
        internal DQMSIGs.TSIG_DQM_EntityManagementType notificationData;

        internal object sender;

        internal DQMtype.entity_type entityKind;

        internal int entityIndex;
        #endregion

        #region Methods
        /// <summary>
        /// The subscriber must implement ISIG_DQM_EntityManagement; any other object makes the cast
        /// throw InvalidCastException.
        /// </summary>
        protected internal override void PublishToSubscriber([In][IInterface] object Subscriber)
        {
            ((DQMSIGs.ISIG_DQM_EntityManagement)(Subscriber)).SIG_Notify_DQM_EntityManagement(this);
        }

        [Browsable(false)]
        public DQMSIGs.TSIG_DQM_EntityManagementType Notification { get { return this.notificationData; } }

        [Browsable(false)]
        public object Entity { get { return sender; } }

        [Browsable(false)]
        public DQMtype.entity_type EntityType { get { return entityKind; } }

        [Browsable(false)]
        public int Index { get { return entityIndex; } }

        public TSIG_DQM_EntityManagement() 
            : this(DQMSIGs.Units.DQMSIGs.kSIG_DQM_EntityManagementGUID)
        {
        }

        public TSIG_DQM_EntityManagement(System.Guid ASubscriberGUID) 
            : base(ASubscriberGUID)
        {
        }

        /// <summary>
        /// Sets all four payload fields before base.Publish, so subscribers see them during the
        /// call. Nothing is cleared afterwards, so the properties keep the last published values
        /// until the next Publish.
        /// </summary>
        public void Publish(object Sender, DQMtype.entity_type EntityType, int Index, DQMSIGs.TSIG_DQM_EntityManagementType Notification)
        {
            notificationData = Notification;
            sender = Sender;
            entityKind = EntityType;
            entityIndex = Index;
            // Sender is passed both as the published entity and as the base publisher argument.
            base.Publish(Sender);
        }

        static TSIG_DQM_EntityManagement()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DQMSIGs.Units.DQMSIGs).TypeHandle);
        }

        public TSIG_DQM_EntityManagement(System.Guid ASubscriberGUID, [Borland.Delphi.TAliasTypeAttribute(typeof(System.RuntimeTypeHandle))] System.RuntimeTypeHandle ASubscriberInterface) 
            : base(ASubscriberGUID, ASubscriberInterface)
        {
        }
        #endregion
    }
}
namespace SVOSIG
{
    /// <summary>
    /// Production reporting signal; it carries an event type, a current boundary fence that is
    /// valid only during publication, and a requested fence that subscribers may write.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SVOSIG")]
    public class TSIGProductionReporting : SIGs.TSIGBase
    {
        #region Fields
        internal SVOSIG.TSIGProductionReportingEvent eventType;

        internal object currentFence;

        internal object requestedFence;
        #endregion

        #region Methods
        protected internal override void PublishToSubscriber([In][IInterface] object Subscriber)
        {
            ((SVOSIG.ISIG_Notify_ProductionReporting)(Subscriber)).SIG_Notify_ProductionReporting(this);
        }

        /// <summary>
        /// Re-entrant publishing is allowed only for sig_prBoundaryRequest; every other event type
        /// returns false.
        /// </summary>
        protected internal override bool GetAllowReentrancy()
        {
            return eventType == TSIGProductionReportingEvent.sig_prBoundaryRequest;
        }

        [Browsable(false)]
        public SVOSIG.TSIGProductionReportingEvent EventType { get { return this.eventType; } }

        [Browsable(false)]
        public object CurrentProductionBoundaryFence { get { return currentFence; } }

        /// <summary>
        /// The only writable payload property. Publish neither sets nor clears it, so a value a
        /// subscriber writes during publication is still there when Publish returns.
        /// </summary>
        [Browsable(false)]
        public object RequestedProductionBoundaryFence { get { return requestedFence; } set { this.requestedFence = value; } }

        public TSIGProductionReporting() 
            : base(SVOSIG.Units.SVOSIG.kISIG_Notify_ProductionReportingGUID)
        {
        }

        /// <summary>
        /// The current fence is only valid while base.Publish runs; it is reset to null afterwards.
        /// </summary>
        public void Publish(object Sender, SVOSIG.TSIGProductionReportingEvent AEventType, object ACurrentProductionBoundaryFence)
        {
            eventType = AEventType;
            currentFence = ACurrentProductionBoundaryFence;

            base.Publish(Sender);
            // Clearing afterwards stops the signal from keeping the fence object reachable between
            // publications.
            currentFence = null;
        }

        static TSIGProductionReporting()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SVOSIG.Units.SVOSIG).TypeHandle);
        }
        #endregion
    }

    /// <summary>
    /// Production data notification signal whose only payload is the event type, which stays set
    /// after publication.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SVOSIG")]
    public class TSIGProductionDataNotificationControl : SIGs.TSIGBase
    {
        #region Fields
        internal SVOSIG.TSIGProductionDataEvent eventType;
        #endregion

        #region Methods
        protected internal override void PublishToSubscriber([In][IInterface] object Subscriber)
        {
            ((SVOSIG.ISIG_Notify_ProductionDataNotification)(Subscriber)).SIG_Notify_ProductionDataNotification(this);
        }

        [Browsable(false)]
        public SVOSIG.TSIGProductionDataEvent EventType { get { return this.eventType; } }

        public TSIGProductionDataNotificationControl() 
            : base(SVOSIG.Units.SVOSIG.kISIG_Notify_ProductionDataNotificationGUID)
        {
        }

        /// <summary>
        /// Overwrites the stored event type, then publishes; there is nothing to clear afterwards.
        /// </summary>
        public void Publish(object Sender, SVOSIG.TSIGProductionDataEvent AEventType)
        {
            eventType = AEventType;

            base.Publish(Sender);
        }

        static TSIGProductionDataNotificationControl()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SVOSIG.Units.SVOSIG).TypeHandle);
        }
        #endregion
    }

    /// <summary>
    /// Paving support signal. The payload objects are set through the property setters before
    /// calling Publish, which only takes the event type.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SVOSIG")]
    public class TSIGPavingSupportControl : SIGs.TSIGBase
    {
        #region Fields
        internal SVOSIG.TSIGPavingSupportControlEvent eventType;

        internal object pavingAlignment;

        internal object pavingLines;

        internal object masterAlignment;

        internal object selectedElement;
        #endregion

        #region Methods
        protected internal override void PublishToSubscriber([In][IInterface] object Subscriber)
        {
            ((SVOSIG.ISIG_Notify_PavingSupportControl)(Subscriber)).SIG_Notify_PavingSupportControl(this);
        }

        [Browsable(false)]
        public SVOSIG.TSIGPavingSupportControlEvent EventType { get { return this.eventType; } set { this.eventType = value; } }

        [Browsable(false)]
        public object PavingAlignment { get { return pavingAlignment; } set { this.pavingAlignment = value; } }

        [Browsable(false)]
        public object PavingLines { get { return pavingLines; } set { this.pavingLines = value; } }

        [Browsable(false)]
        public object MasterAlignment { get { return masterAlignment; } set { this.masterAlignment = value; } }

        [Browsable(false)]
        public object SelectedElement { get { return selectedElement; } set { this.selectedElement = value; } }

        public TSIGPavingSupportControl() 
            : base(SVOSIG.Units.SVOSIG.kISIG_Notify_PavingControlGUID)
        {

            this.pavingAlignment = null;
        }

        /// <summary>
        /// Callers must set PavingAlignment, PavingLines, MasterAlignment and SelectedElement
        /// before this call. The first three are reset to null when base.Publish returns, but
        /// SelectedElement is not, so it carries over into the next publication.
        /// </summary>
        public void Publish(object Sender, SVOSIG.TSIGPavingSupportControlEvent AEventType)
        {
            eventType = AEventType;
            base.Publish(Sender);

            // After this, reading PavingAlignment, PavingLines or MasterAlignment outside a
            // publication returns null.
            pavingAlignment = null;
            pavingLines = null;
            masterAlignment = null;
        }

        static TSIGPavingSupportControl()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SVOSIG.Units.SVOSIG).TypeHandle);
        }
        #endregion
    }

    /// <summary>
    /// Tree view control signal. It carries a selected item and an action item, plus a flag that
    /// subscribers set to answer a has-properties query back to the publisher.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SVOSIG")]
    public class TSIGSVOTreeViewsControl : SIGs.TSIGBase
    {
        #region Fields
        internal SVOSIG.TSIGSVOTreeViewsControlEvent currentEvent;

        internal object actionItemField;

        internal object selectedItemField;

        internal bool hasProperties;
        #endregion

        #region Methods
        /// <summary>
        /// Asserts that a selected item is present before storing the flag, so
        /// SelectedItemHasProperties may only be set while a selected item is set. In practice that
        /// means during a publication, since Publish clears it afterwards.
        /// </summary>
        internal void SetSuspended([In] bool Value)
        {
            if (this.selectedItemField == null)
            {
                Borland.Delphi.Units.System.Assert(
                    "Setting FSelectedItemHasProperties when no selected item set in SIG properties.", 
                    "C:\\Dev v7.6-CYRAREX\\svo\\SVOSIG.pas", 1527);
            }
            hasProperties = Value;
        }
        
        protected internal override void PublishToSubscriber([In][IInterface] object Subscriber)
        {
            ((SVOSIG.ISIG_Notify_SVOTreeViewsControl)(Subscriber)).SIG_Notify_SVOTreeViewsControl(this);
        }

        /// <summary>
        /// Re-entrant publishing is allowed only for selection-changed and data-changed events.
        /// </summary>
        protected internal override bool GetAllowReentrancy()
        {
            return (currentEvent == TSIGSVOTreeViewsControlEvent.sig_tvcSelectionChanged || currentEvent == TSIGSVOTreeViewsControlEvent.sig_tvcDataChanged);
        }

        [Browsable(false)]
        public SVOSIG.TSIGSVOTreeViewsControlEvent EventType { get { return this.currentEvent; } set { this.currentEvent = value; } }

        [Browsable(false)]
        public object ActionItem { get { return actionItemField; } set { this.actionItemField = value; } }

        [Browsable(false)]
        public object SelectedItem { get { return selectedItemField; } set { this.selectedItemField = value; } }

        /// <summary>
        /// The setter goes through SetSuspended and its selected-item assertion instead of writing
        /// the field directly.
        /// </summary>
        [Browsable(false)]
        public bool SelectedItemHasProperties { get { return this.hasProperties; } [param: In] set { this.SetSuspended(value); } }

        public TSIGSVOTreeViewsControl() :
                base(SVOSIG.Units.SVOSIG.kISIG_Notify_SVOTreeViewsEventControl)
        {

            this.selectedItemField = null;
            this.actionItemField = null;
        }

        /// <summary>
        /// For sig_tvcHasProperties the flag is reset to false before publishing, so it ends true
        /// only if a subscriber sets it. Example: Publish(sender, sig_tvcHasProperties, item, nil),
        /// a subscriber sets true, and after return SelectedItemHasProperties reads true while
        /// SelectedItem is already null.
        /// </summary>
        public void Publish(object Sender, SVOSIG.TSIGSVOTreeViewsControlEvent AEventType)
        {
            currentEvent = AEventType;
            // Other event types keep the flag from the previous publication.
            if (currentEvent == TSIGSVOTreeViewsControlEvent.sig_tvcHasProperties)
            {
                hasProperties = false;
            }

            base.Publish(Sender);

            // Both items are cleared after publication, but hasProperties is kept so the caller
            // can read the answer.
            selectedItemField = null;
            actionItemField = null;
        }

        /// <summary>
        /// Stores both items first, then delegates, so the item fields are set before the
        /// has-properties reset and the publication, and are cleared after it.
        /// </summary>
        public void Publish(object Sender, SVOSIG.TSIGSVOTreeViewsControlEvent AEventType, object ASelectedItem, object AActionItem)
        {
            selectedItemField = ASelectedItem;
            actionItemField = AActionItem;

            this.Publish(Sender, AEventType);
        }

        static TSIGSVOTreeViewsControl()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SVOSIG.Units.SVOSIG).TypeHandle);
        }
        #endregion
    }

    /// <summary>
    /// Signal published before a subgrid is scanned; it carries the subgrid and scanner objects for
    /// the duration of the call only.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SVOSIG")]
    public class TSIGProductionDataScanSubGridPreProcess : SIGs.TSIGBase
    {
        #region Fields
        internal SVOSIG.TSIGProductionDataScanSubGridPreProcessEvent eventType;

        internal object subGridField;

        internal object scannerField;
        #endregion

        #region Methods
        /// <summary>
        /// Always true, so this signal is still published while signals are suspended.
        /// </summary>
        protected internal override bool GetAllowPublishWhileSuspended()
        {
            bool result = default(bool);
            result = true;
            return result;
        }

        protected internal override void PublishToSubscriber([In][IInterface] object Subscriber)
        {
            ((SVOSIG.ISIG_Notify_ProductionDataScanSubGridPreProcess)(Subscriber)).SIG_Notify_ProductionDataScanSubGridPreProcess(this);
        }

        [Browsable(false)]
        public SVOSIG.TSIGProductionDataScanSubGridPreProcessEvent EventType { get { return this.eventType; } }

        [Browsable(false)]
        public object SubGrid { get { return subGridField; } }

        [Browsable(false)]
        public object Scanner { get { return scannerField; } }

        public TSIGProductionDataScanSubGridPreProcess() 
            : base(SVOSIG.Units.SVOSIG.kISIG_Notify_ProductionDataScanSubGridPreProcessGUID)
        {

            this.eventType = TSIGProductionDataScanSubGridPreProcessEvent.sig_pdsppNone;
            subGridField = null;
            scannerField = null;
        }

        public void Publish(object Sender, SVOSIG.TSIGProductionDataScanSubGridPreProcessEvent AEventType, object ASubGrid, object AScanner)
        {

            eventType = AEventType;
            subGridField = ASubGrid;
            scannerField = AScanner;

            // Both object references are dropped after publication, but the event type stays until
            // the next Publish.
            base.Publish(Sender);
            subGridField = null;
            scannerField = null;
        }

        static TSIGProductionDataScanSubGridPreProcess()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SVOSIG.Units.SVOSIG).TypeHandle);
        }
        #endregion
    }

    /// <summary>
    /// Signal for connected items control; it carries an event type and an address string, and
    /// neither is cleared after publication.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SVOSIG")]
    public class TSIGSNBConnectedItemsControl : SIGs.TSIGBase
    {
        #region Fields
        internal SVOSIG.TSIGSNBConnectedItemsControlEvent eventType;

        internal string ipAddress;
        #endregion
        #region Methods
        protected internal override void PublishToSubscriber([In][IInterface] object Subscriber)
        {
            ((SVOSIG.ISIG_Notify_SNBConnectedItemsControl)(Subscriber)).SIG_Notify_SNBConnectedItemsControl(this);
        }

        [Browsable(false)]
        public SVOSIG.TSIGSNBConnectedItemsControlEvent EventType { get { return this.eventType; } }

        [Browsable(false)]
        public string IPAddress { get { return ipAddress; } }

        public TSIGSNBConnectedItemsControl() :
                base(SVOSIG.Units.SVOSIG.kISIG_Notify_SNBConnectedItemsControl)
        {
        }

        /// <summary>
        /// Stores the event type and string, then publishes; the string is kept until the next
        /// Publish overwrites it.
        /// </summary>
        public void Publish(object Sender, TSIGSNBConnectedItemsControlEvent AEventType, string AIPAddress)
        {
            eventType = AEventType;
            ipAddress = AIPAddress;

            base.Publish(Sender);
        }

        static TSIGSNBConnectedItemsControl()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SVOSIG.Units.SVOSIG).TypeHandle);
        }
        #endregion
    }
}
namespace BaseType
{
    /// <summary>
    /// Packed record holding a file search record plus a fixed-size list of found names and the
    /// original name and attributes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Borland.Delphi.TUnitNameAttribute("BaseType")]
    public struct NetSearchRec
    {
        public Borland.Vcl.TSearchRec SearchRec;

        public byte Number_Of_Files_Found;

        public byte System_Directory_Path_Index;

        public Borland.Delphi.AnsiString[] Files_Found;

        public Borland.Delphi.AnsiString Orginal_Name;

        public ushort Orginal_Attr;

        public Borland.Delphi.AnsiString LocatedIn;

        /// <summary>
        /// Allocates 30 slots for Files_Found; without this call the array stays null.
        /// </summary>
        public void __Initialize__()
        {
            Files_Found = new Borland.Delphi.AnsiString[30];
        }

        /// <summary>
        /// Struct copies share the same Files_Found array. This gives the current copy its own
        /// shallow copy of the array, so later writes to its slots do not show through the other
        /// copy.
        /// </summary>
        public void CloneFoundFiles()
        {
            this.Files_Found = (Borland.Delphi.AnsiString[]) this.Files_Found.Clone();
        }

        static NetSearchRec()
        {
            RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
        }
    }
}
namespace CoordinateSystem
{
    /// <summary>
    /// Error state that collects OBDAVIOErrorCode values in a growing array, with a flag for
    /// whether messages are shown.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Borland.Delphi.TUnitNameAttribute("CoordinateSystem")]
    public struct OBDAVIOErrorState
    {
        public bool ShowCSErrorMessages;

        public OBDAVIOErrorCode[] CSErrors;

        public void Initialise()
        {
            CSErrors = new OBDAVIOErrorCode[0];
        }

        /// <summary>
        /// Grows the array by one element per call and stores Error at the end; a null array is
        /// treated as empty, so the first call yields length 1.
        /// </summary>
        public void AddError([In] OBDAVIOErrorCode Error)
        {
            // Array.Resize allocates a new array and copies the old elements, so each addition
            // costs time proportional to the current count.
            System.Array.Resize(ref CSErrors, (CSErrors != null ? CSErrors.Length : 0) + 1);
            CSErrors[CSErrors.Length - 1] = Error;
        }

        /// <summary>
        /// True only when the array is non-null and holds at least one element; a null array or an
        /// array just emptied by Initialise both give false.
        /// </summary>
        public bool AnyErrors()
        {
            bool Result = default(bool);

            OBDAVIOErrorCode[] TmpBoolExpr2398 = CSErrors;

            Result = ((TmpBoolExpr2398 != null ? TmpBoolExpr2398.Length : 0) > 0);

            return Result;
        }

        static OBDAVIOErrorState()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CoordinateSystem.Units.CoordinateSystem).TypeHandle);
        }
    }
}
