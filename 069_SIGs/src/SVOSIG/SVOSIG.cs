/*
 * Defines notification signals that carry payload data to subscribers, plus the base record for
 * DQM entities. Each signal class keeps its payload in internal fields and exposes it through
 * properties. It hands itself to a subscriber in PublishToSubscriber by casting that subscriber to
 * one specific notification interface. Callers either set properties or use a Publish overload,
 * which stores the arguments and then calls the single-argument Publish. Several signals clear
 * part of their payload after publishing, so it does not leak into the next publish.
 * TDQMEntityBase holds per-entity bookkeeping values, copies them through Assign and Clone, and
 * writes or reads them as a fixed 20-byte binary record.
 */
using System;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using static Borland.Delphi.Units.System;
using Borland.Delphi.Units.Applicationfilestypes;
using Borland.Delphi.Units.Classes;
using Borland.Delphi.Units.SysUtils;
using Borland.Delphi.Units.Types;
using Borland.Delphi.Units.Variants;
using Borland.Vcl;

namespace SVOSIG
{
	[Borland.Delphi.TUnitName("SVOSIG")]
	public class TSIGSVOApplicationFiltersNotify : SIGs.TSIGBase
	{
		/// <summary>
		/// Request kind for the current publish; it stays set after publishing until the next
		/// Publish overload overwrites it.
		/// </summary>
		internal TSIGSVOApplicationFiltersNotifyRequest RequestKind;
		/// <summary>
		/// Payload object checked by class name in Publish and reset to null after every successful
		/// publish.
		/// </summary>
		internal object FilterSettingsValue;
		internal bool NewModelFlag;
		
		/// <summary>
		/// The cast requires the subscriber to implement ISIG_Notify_SVOApplicationFiltersNotify;
		/// any other object raises InvalidCastException here.
		/// </summary>
		protected internal override void PublishToSubscriber([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object Subscriber)
		{
			((ISIG_Notify_SVOApplicationFiltersNotify)Subscriber).SIG_Notify_SVOApplicationFiltersNotify(this);
		}
		
		[System.ComponentModel.Browsable(false)]
		public TSIGSVOApplicationFiltersNotifyRequest RequestType { get { TSIGSVOApplicationFiltersNotifyRequest Result = default; Result = this.RequestKind; return Result; }}
		
		[System.ComponentModel.Browsable(false)]
		public object FilterSettings { get { object Result = default; Result = FilterSettingsValue; return Result; } set { FilterSettingsValue = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public bool NewModelLoaded { get { bool Result = default; Result = NewModelFlag; return Result; }}
		/// <summary>
		/// Starts with no filter settings, an unknown request kind and no new-model flag, so a bare
		/// Publish without setup sends these defaults.
		/// </summary>
		public TSIGSVOApplicationFiltersNotify() : base(SVOSIG.Units.SVOSIG.kISIG_Notify_SVOApplicationFiltersNotifyGUID)
		{
			FilterSettings = null;
			this.RequestKind = TSIGSVOApplicationFiltersNotifyRequest.sig_afnrUnknown;
			NewModelFlag = false;
		}
		
		public void Publish(object Sender)
		{
			// When FilterSettings is set, its runtime class name must compare equal to
			// "TICFilterSettings", otherwise an assertion is raised before any subscriber sees the
			// signal; a null payload passes the check.
			if (FilterSettings != null && Borland.Delphi.Units.System.CompareStrings(TObjectHelper.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(FilterSettings)), "TICFilterSettings") != 0) Borland.Delphi.Units.System.Assert("Invalid class instance assigned to TSIGSVOApplicationFiltersControl.FFilterSettings", "C:\\Dev v7.6-CYRAREX\\svo\\SVOSIG.pas", 1407);
			base.Publish(Sender);
			// Clearing after the base publish means each publish needs the payload set again; if
			// the base publish throws, this line is skipped and the payload remains.
			FilterSettings = null;
		}
		
		/// <summary>
		/// Stores the request kind and new-model flag, then delegates to Publish(Sender), so the
		/// class-name check and payload reset above still apply.
		/// </summary>
		public void Publish(object Sender, TSIGSVOApplicationFiltersNotifyRequest ARequestType, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool ANewModelLoaded)
		{
			this.RequestKind = ARequestType;
			NewModelFlag = ANewModelLoaded;
			Publish(Sender);
		}
	}
	
	[Borland.Delphi.TUnitName("SVOSIG")]
	public class TSIGSVOPaletteChanged : SIGs.TSIGBase
	{
		/// <summary>
		/// Holds the sender of the last publish; subscribers read it back through Palette.
		/// </summary>
		internal object PaletteObject;
		
		protected internal override void PublishToSubscriber([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object Subscriber)
		{
			((ISIG_Notify_PaletteChanged)Subscriber).SIG_Notify_PaletteChanged(this);
		}
		
		[System.ComponentModel.Browsable(false)]
		public object Palette { get { object Result = default; Result = this.PaletteObject; return Result; }}
		public TSIGSVOPaletteChanged() : base(SVOSIG.Units.SVOSIG.kISIG_Notify_PaletteChangedGUID)
		{
		}
		
		public void Publish(object Sender)
		{
			// The sender itself becomes the palette payload, so the object that publishes is
			// expected to be the palette that changed.
			PaletteObject = Sender;
			base.Publish(Sender);
		}
	}
	
	[Borland.Delphi.TUnitName("SVOSIG")]
	public class TSIGApplicationLegendControl : SIGs.TSIGBase
	{
		/// <summary>
		/// Event kind of the last publish; either Publish overload overwrites it.
		/// </summary>
		internal TSIGApplicationLegendControlEvent EventKind;
		internal bool LegendEnabled;
		internal System.ComponentModel.Component LegendComponent;
		/// <summary>
		/// Legend payload objects are set only through their properties; neither Publish overload
		/// touches them.
		/// </summary>
		internal object PvmLegendData;
		internal object ProfileLegendData;
		/// <summary>
		/// Elevation type and checked state are filled only by the elevation overload of Publish
		/// and keep their last values otherwise.
		/// </summary>
		internal SVODecls.TICElevationType ElevationChangeKind;
		internal bool ElevationCheckFlag;
		
		protected internal override void PublishToSubscriber([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object Subscriber)
		{
			((ISIG_Notify_ApplicationLegendControl)Subscriber).SIG_Notify_ApplicationLegendControl(this);
		}
		
		/// <summary>
		/// Overrides the base hook to answer true unconditionally, opting this signal into
		/// publishing while suspended.
		/// </summary>
		protected internal override bool GetAllowPublishWhileSuspended()
		{
			bool Result = default;
			Result = true;
			return Result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TSIGApplicationLegendControlEvent EventType { get { TSIGApplicationLegendControlEvent Result = default; Result = this.EventKind; return Result; } set { this.EventKind = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public bool LegendOn { get { bool Result = default; Result = LegendEnabled; return Result; } set { LegendEnabled = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public System.ComponentModel.Component Component { get { System.ComponentModel.Component Result = default; Result = LegendComponent; return Result; } set { LegendComponent = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public object PVMLegend { get { object Result = default; Result = PvmLegendData; return Result; } set { PvmLegendData = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public object ProfileLegend { get { object Result = default; Result = this.ProfileLegendData; return Result; } set { this.ProfileLegendData = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public SVODecls.TICElevationType ElevationTypeChanged { get { SVODecls.TICElevationType Result = default; Result = ElevationChangeKind; return Result; }}
		
		[System.ComponentModel.Browsable(false)]
		public bool ElevationTypeChecked { get { bool Result = default; Result = ElevationCheckFlag; return Result; }}
		/// <summary>
		/// Resets event kind, component and PVM legend; ProfileLegend and the elevation fields keep
		/// their field defaults.
		/// </summary>
		public TSIGApplicationLegendControl() : base(SVOSIG.Units.SVOSIG.kISIG_Notify_ApplicationLegendControlGUID)
		{
			EventType = TSIGApplicationLegendControlEvent.sig_alcUnknown;
			Component = null;
			PVMLegend = null;
		}
		
		/// <summary>
		/// General legend publish: records event kind, on/off state (default true) and an optional
		/// component (default null), then publishes.
		/// </summary>
		public void Publish(object Sender, TSIGApplicationLegendControlEvent AEventType, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool ALegendOn, [System.Runtime.InteropServices.DefaultParameterValue(null)] System.ComponentModel.Component AComponent)
		{
			this.EventKind = AEventType;
			LegendEnabled = ALegendOn;
			LegendComponent = AComponent;
			Publish(Sender);
		}
		
		public void Publish(object Sender, TSIGApplicationLegendControlEvent AEventType, SVODecls.TICElevationType AElevationTypeChanged, bool Checked)
		{
			// This overload always records sig_alcElevationTypeOptionChanged as the event kind,
			// whatever event value the caller passes.
			this.EventKind = TSIGApplicationLegendControlEvent.sig_alcElevationTypeOptionChanged;
			ElevationChangeKind = AElevationTypeChanged;
			ElevationCheckFlag = Checked;
			Publish(Sender);
		}
	}
	
	[Borland.Delphi.TUnitName("SVOSIG")]
	public class TSIGProductionDataControl : SIGs.TSIGBase
	{
		internal TSIGProductionDataControlEvent EventKind;
		internal string MachineDetailText;
		
		protected internal override void PublishToSubscriber([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object Subscriber)
		{
			((ISIG_Notify_ProductionDataImportControl)Subscriber).SIG_Notify_ProductionDataImportControl(this);
		}
		
		/// <summary>
		/// Answers true unconditionally, so this signal opts into reentrant publishing through the
		/// base hook.
		/// </summary>
		protected internal override bool GetAllowReentrancy()
		{
			bool Result = default;
			Result = true;
			return Result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TSIGProductionDataControlEvent EventType { get { TSIGProductionDataControlEvent Result = default; Result = this.EventKind; return Result; } set { this.EventKind = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public string MachineDetail { get { string Result = default; Result = MachineDetailText; return Result; } set { MachineDetailText = value; }}
		public TSIGProductionDataControl() : base(SVOSIG.Units.SVOSIG.kISIG_Notify_ProductionDataImportControlGUID)
		{
		}
		
		/// <summary>
		/// Stores event kind and machine detail text, publishes, and always empties the text
		/// afterwards.
		/// </summary>
		public void Publish(object Sender, TSIGProductionDataControlEvent AEventType, [System.Runtime.InteropServices.In] string AMachineDetail)
		{
			this.EventKind = AEventType;
			MachineDetailText = AMachineDetail;
			try
			{
				Publish(Sender);
			}
			finally
			{
				// Runs in finally, so the detail text is reset to an empty string even when a
				// subscriber throws; the event kind is not reset.
				MachineDetail = "";
			}
		}
	}
	
	[Borland.Delphi.TUnitName("SVOSIG")]
	public class TSIGProductionPanelControl : SIGs.TSIGBase
	{
		internal TSIGProductionPanelControlEvent EventKind;
		internal bool PanelIsVisible;
		
		protected internal override void PublishToSubscriber([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object Subscriber)
		{
			((ISIG_Notify_ProductionPanelControl)Subscriber).SIG_Notify_ProductionPanelControl(this);
		}
		
		[System.ComponentModel.Browsable(false)]
		public TSIGProductionPanelControlEvent EventType { get { TSIGProductionPanelControlEvent Result = default; Result = this.EventKind; return Result; } set { this.EventKind = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public bool PanelVisible { get { bool Result = default; Result = PanelIsVisible; return Result; } set { PanelIsVisible = value; }}
		public TSIGProductionPanelControl() : base(SVOSIG.Units.SVOSIG.kISIG_Notify_ProductionPanelControlGUID)
		{
		}
		
		/// <summary>
		/// Stores event kind and visibility, publishes, then forces visibility back to false.
		/// </summary>
		public void Publish(object Sender, TSIGProductionPanelControlEvent AEventType, [System.Runtime.InteropServices.In] bool APanelVisible)
		{
			this.EventKind = AEventType;
			PanelIsVisible = APanelVisible;
			try
			{
				Publish(Sender);
			}
			finally
			{
				// In finally, so PanelVisible reads false after every publish, including one that
				// ends in an exception.
				PanelVisible = false;
			}
		}
	}
	
	[Borland.Delphi.TUnitName("SVOSIG")]
	public class TSIG_Notify_ProductionEntityManagement : DQMSIGs.TSIG_DQM_EntityManagement
	{
		
		protected internal override void PublishToSubscriber([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object Subscriber)
		{
			((ISIG_Notify_ProductionEntityManagement)Subscriber).SIG_Notify_ProductionEntityManagement(this);
		}
		/// <summary>
		/// Reuses all entity-management payload from the base signal and only changes the GUID and
		/// subscriber interface used for dispatch.
		/// </summary>
		public TSIG_Notify_ProductionEntityManagement() : base(SVOSIG.Units.SVOSIG.kISIG_Notify_ProductionEntityManagementGUID)
		{
		}
	}
}

namespace DQMSIGs
{
	[Borland.Delphi.TUnitName("DQMSIGs")]
	public class TSIG_DQM_EntitySelection : SIGs.TSIGBase
	{
		/// <summary>
		/// Payload fields for the last selection publish; they are exposed read-only and set only
		/// through Publish.
		/// </summary>
		internal TSIG_DQM_EntitySelectionType NotificationKind;
		internal DQMtype.entity_type EntityKind;
		internal int EntityIndexValue;
		internal double XCoordinate;
		internal double YCoordinate;
		
		protected internal override void PublishToSubscriber([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object Subscriber)
		{
			((ISIG_DQM_EntitySelection)Subscriber).SIG_Notify_DQM_EntitySelection(this);
		}
		
		[System.ComponentModel.Browsable(false)]
		public TSIG_DQM_EntitySelectionType Notification { get { TSIG_DQM_EntitySelectionType Result = default; Result = this.NotificationKind; return Result; }}
		
		[System.ComponentModel.Browsable(false)]
		public DQMtype.entity_type EntityType { get { DQMtype.entity_type Result = default; Result = EntityKind; return Result; }}
		
		[System.ComponentModel.Browsable(false)]
		public int Index { get { int Result = default; Result = EntityIndexValue; return Result; }}
		
		[System.ComponentModel.Browsable(false)]
		public double X { get { double Result = default; Result = XCoordinate; return Result; }}
		
		[System.ComponentModel.Browsable(false)]
		public double Y { get { double Result = default; Result = this.YCoordinate; return Result; }}
		/// <summary>
		/// The parameterless constructor alone marks the entity as unknown with index -1; the
		/// GUID-taking constructors leave index 0 and the enum default.
		/// </summary>
		public TSIG_DQM_EntitySelection() : this(DQMSIGs.Units.DQMSIGs.kSIG_DQM_EntitySelectionGUID)
		{
			EntityIndexValue = -1;
			EntityKind = DQMtype.entity_type.unknown_ety;
		}
		/// <summary>
		/// Lets derived signals supply their own GUID while inheriting the selection payload.
		/// </summary>
		public TSIG_DQM_EntitySelection(System.Guid ASubscriberGUID) : base(ASubscriberGUID)
		{
		}
		
		/// <summary>
		/// Copies the coordinates, entity type, index and notification kind into fields before
		/// publishing, so subscribers read a consistent snapshot through the properties.
		/// </summary>
		public void Publish(object Sender, double X, double Y, DQMtype.entity_type EntityType, int Index, TSIG_DQM_EntitySelectionType Notification)
		{
			this.NotificationKind = Notification;
			EntityKind = EntityType;
			EntityIndexValue = Index;
			XCoordinate = X;
			this.YCoordinate = Y;
			Publish(Sender);
		}
		/// <summary>
		/// Passes both a GUID and a runtime type handle to the base, for derived signals whose
		/// subscriber interface differs.
		/// </summary>
		public TSIG_DQM_EntitySelection(System.Guid ASubscriberGUID, [Borland.Delphi.TAliasType(typeof(System.RuntimeTypeHandle))] System.RuntimeTypeHandle ASubscriberInterface) : base(ASubscriberGUID, ASubscriberInterface)
		{
		}
	}
}

namespace DQMtype
{
	[Borland.Delphi.TUnitName("DQMtype")]
	public abstract partial class TDQMEntityBase : System.IDisposable
	{
		/// <summary>
		/// Raw values behind the public properties; List_link is -1 after Initialise, the rest 0.
		/// </summary>
		internal int EntityIndexRaw, ApplicationInfoValue, ListLinkValue;
		internal ushort FlagsValue;
		internal short LayerSelectionValue, SymLineIndexValue, AnnotIndexValue;
		/// <summary>
		/// Search stamp is copied by Assign but is not part of the stream record written by
		/// SaveToStream.
		/// </summary>
		internal ushort SearchStampValue;
		/// <summary>
		/// Set once by Dispose so repeated Dispose calls have no further effect.
		/// </summary>
		protected internal bool Disposed_;
		
		/// <summary>
		/// Setter behind Layer_selection; kept separate so the property routes through a method.
		/// </summary>
		internal void SetLayerSelection([System.Runtime.InteropServices.In] short Value)
		{
			LayerSelectionValue = Value;
		}
		
		/// <summary>
		/// Each concrete entity reports its own type; the EntityType property calls this on every
		/// read.
		/// </summary>
		protected internal abstract entity_type GetEntityType();
		
		/// <summary>
		/// Default point accessors only raise an assertion and return the default value; entity
		/// types that have these points override them.
		/// </summary>
		protected internal virtual TDQMPointEty GetFirstPt()
		{
			Borland.Delphi.Units.System.Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 2967);
			TDQMPointEty Result = default;
			return Result;
		}
		
		protected internal virtual TDQMPointEty GetSecondPt()
		{
			Borland.Delphi.Units.System.Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 2974);
			TDQMPointEty Result = default;
			return Result;
		}
		
		protected internal virtual TDQMPointEty GetCenterPt()
		{
			Borland.Delphi.Units.System.Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3044);
			TDQMPointEty Result = default;
			return Result;
		}
		
		/// <summary>
		/// Default setters assert and store nothing, so assigning FirstPoint, SecondPoint or
		/// CenterPoint on an entity without that point has no effect beyond the assertion.
		/// </summary>
		protected internal virtual void SetFirstPoint([System.Runtime.InteropServices.In] TDQMPointEty Value)
		{
			Borland.Delphi.Units.System.Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3051);
		}
		
		protected internal virtual void SetSecondPoint([System.Runtime.InteropServices.In] TDQMPointEty Value)
		{
			Borland.Delphi.Units.System.Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3063);
		}
		
		protected internal virtual void SetCenterPoint([System.Runtime.InteropServices.In] TDQMPointEty Value)
		{
			Borland.Delphi.Units.System.Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3092);
		}
		
		/// <summary>
		/// Bit 64 (0x40) of Flags marks the entity as hidden; all other bits are preserved.
		/// </summary>
		protected internal virtual void SetVisible(bool Value)
		{
			// Example: Flags 0x41 with SetVisible(true) becomes 0x01; SetVisible(false) on 0x01
			// gives 0x41.
			if (Value) Flags = (ushort)(Flags & ~64);
			else Flags = (ushort)(Flags | 64u);
		}
		
		protected internal virtual bool GetVisible()
		{
			bool Result = default;
			// Visible means the 0x40 bit is clear, so a freshly initialised entity with Flags 0 is
			// visible.
			Result = (Flags & 64) == 0;
			return Result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public entity_type EntityType { get { entity_type Result = default; Result = GetEntityType(); return Result; }}
		
		[System.ComponentModel.Browsable(false)]
		public int EntityIndex { get { int Result = default; Result = EntityIndexRaw; return Result; } set { EntityIndexRaw = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public ushort Flags { get { ushort Result = default; Result = FlagsValue; return Result; } set { FlagsValue = value; }}
		
		/// <summary>
		/// Writes route through SetLayerSelection, while reads return the field directly.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public short Layer_selection { get { short Result = default; Result = LayerSelectionValue; return Result; } [param:System.Runtime.InteropServices.In] set { this.SetLayerSelection(value); }}
		
		[System.ComponentModel.Browsable(false)]
		public int Application_info { get { int Result = default; Result = this.ApplicationInfoValue; return Result; } set { this.ApplicationInfoValue = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public short SymLine_index { get { short Result = default; Result = SymLineIndexValue; return Result; } set { SymLineIndexValue = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public short Annot_index { get { short Result = default; Result = AnnotIndexValue; return Result; } set { AnnotIndexValue = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public ushort Search_stamp { get { ushort Result = default; Result = SearchStampValue; return Result; } set { SearchStampValue = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public int List_link { get { int Result = default; Result = this.ListLinkValue; return Result; } set { this.ListLinkValue = value; }}
		
		[System.ComponentModel.Browsable(false)]
		public TDQMPointEty FirstPoint { get { TDQMPointEty Result = default; Result = GetFirstPt(); return Result; } [param:System.Runtime.InteropServices.In] set { SetFirstPoint(value); }}
		
		[System.ComponentModel.Browsable(false)]
		public TDQMPointEty SecondPoint { get { TDQMPointEty Result = default; Result = GetSecondPt(); return Result; } [param:System.Runtime.InteropServices.In] set { SetSecondPoint(value); }}
		
		[System.ComponentModel.Browsable(false)]
		public TDQMPointEty CenterPoint { get { TDQMPointEty Result = default; Result = GetCenterPt(); return Result; } [param:System.Runtime.InteropServices.In] set { SetCenterPoint(value); }}
		
		[System.ComponentModel.Browsable(false)]
		public bool IsVisible { get { bool Result = default; Result = GetVisible(); return Result; } set { SetVisible(value); }}
		/// <summary>
		/// Calls the virtual Initialise, so overrides in derived classes run from this constructor.
		/// </summary>
		public TDQMEntityBase()
		{
			Initialise();
		}
		/// <summary>
		/// This overload raises an assertion and does not call Initialise, leaving fields at their
		/// type defaults, with List_link 0 instead of -1.
		/// </summary>
		public TDQMEntityBase(object AOwner)
		{
			Borland.Delphi.Units.System.Assert("TDQMEntityBase.Create(AOwner: TObject) should never be called", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 2947);
		}
		
		/// <summary>
		/// Only marks the object as disposed; no resources are released at this level.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Resets every bookkeeping field; List_link is -1 while all other values are 0.
		/// </summary>
		public virtual void Initialise()
		{
			EntityIndex = 0;
			Flags = 0;
			Layer_selection = 0;
			Application_info = 0;
			SymLine_index = 0;
			Annot_index = 0;
			Search_stamp = 0;
			List_link = -1;
		}
		
		/// <summary>
		/// Copies all bookkeeping fields from Source, including Search_stamp; a null Source raises
		/// NullReferenceException on the first read.
		/// </summary>
		public virtual void Assign(TDQMEntityBase Source)
		{
			EntityIndex = Source.EntityIndex;
			Flags = Source.Flags;
			Layer_selection = Source.Layer_selection;
			Application_info = Source.Application_info;
			SymLine_index = Source.SymLine_index;
			Annot_index = Source.Annot_index;
			Search_stamp = Source.Search_stamp;
			List_link = Source.List_link;
		}
		
		/// <summary>
		/// Builds a new instance of the same runtime class through its class reference, then copies
		/// the bookkeeping fields with Assign.
		/// </summary>
		public TDQMEntityBase Clone()
		{
			TDQMEntityBase Result = default;
			TDQMEntityBase.EntityClassRef entityClass;
			// Relies on ClassType yielding an EntityClassRef; if the as-cast gives null, calling
			// Create on the next line throws.
			entityClass = (object)ClassType() as TDQMEntityBase.EntityClassRef;
			Result = entityClass.Create() as TDQMEntityBase;
			// Assign is virtual, so derived types can copy their own data as well once the new
			// object exists.
			if (Result != null) Result.Assign(this);
			return Result;
		}
		
		/// <summary>
		/// Writes, in order, EntityIndex, Application_info and List_link as 4 bytes each, then
		/// Flags, Layer_selection, SymLine_index and Annot_index as 2 bytes each: 12 + 8 = 20
		/// bytes. LoadFromStream must read the same order and sizes. Search_stamp is not written.
		/// </summary>
		public virtual bool SaveToStream(Borland.Vcl.TStream Stream)
		{
			int entityIndex, applicationInfo, listLink;
			ushort flags;
			bool Result = default;
			// Always returns true; write failures surface only as exceptions from the stream.
			Result = true;
			entityIndex = EntityIndex;
			Stream.Write(entityIndex, 4);
			applicationInfo = Application_info;
			Stream.Write(applicationInfo, 4);
			listLink = List_link;
			Stream.Write(listLink, 4);
			flags = Flags;
			Stream.Write(flags, 2);
			short layerSelection = Layer_selection;
			Stream.Write(layerSelection, 2);
			short symLineIndex = SymLine_index;
			Stream.Write(symLineIndex, 2);
			short annotIndex = Annot_index;
			Stream.Write(annotIndex, 2);
			return Result;
		}
		
		/// <summary>
		/// Reads the 20-byte record in the same order and sizes as SaveToStream; EntityManager is
		/// not used at this level.
		/// </summary>
		public virtual bool LoadFromStream(Borland.Vcl.TStream Stream, object EntityManager)
		{
			// Format for the shortfall message; the placeholder receives the number of bytes
			// missing from the current field.
			const string tooFewBytes = "%d too few bytes read from stream";
			int bytesRead;
			int entityIndex = default, applicationInfo = default, listLink = default;
			ushort flags = default;
			short layerSelection = default, symLineIndex = default, annotIndex = default;
			bool Result = default;
			Result = true;
			
			bytesRead = Stream.Read(ref entityIndex, 4);
			// Example: if only 1 byte remains for the 4-byte index, bytesRead is 1 and the error
			// reports 3 too few bytes.
			if (bytesRead < 4)
				throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.MetaEStreamError.Instance, tooFewBytes, new object[] { 4 - bytesRead });
			// Each field is assigned right after its read succeeds, so a failure part-way leaves
			// earlier fields updated and later ones unchanged.
			EntityIndex = entityIndex;
			
			bytesRead = Stream.Read(ref applicationInfo, 4);
			if (bytesRead < 4)
				throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.MetaEStreamError.Instance, tooFewBytes, new object[] { 4 - bytesRead });
			Application_info = applicationInfo;
			
			bytesRead = Stream.Read(ref listLink, 4);
			if (bytesRead < 4)
				throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.MetaEStreamError.Instance, tooFewBytes, new object[] { 4 - bytesRead });
			List_link = listLink;
			
			// The remaining four fields are 2 bytes each, so their shortfall is measured against
			// 2.
			bytesRead = Stream.Read(ref flags, 2);
			if (bytesRead < 2)
				throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.MetaEStreamError.Instance, tooFewBytes, new object[] { 2 - bytesRead });
			Flags = flags;
			
			bytesRead = Stream.Read(ref layerSelection, 2);
			if (bytesRead < 2)
				throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.MetaEStreamError.Instance, tooFewBytes, new object[] { 2 - bytesRead });
			Layer_selection = layerSelection;
			
			bytesRead = Stream.Read(ref symLineIndex, 2);
			if (bytesRead < 2)
				throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.MetaEStreamError.Instance, tooFewBytes, new object[] { 2 - bytesRead });
			SymLine_index = symLineIndex;
			
			bytesRead = Stream.Read(ref annotIndex, 2);
			if (bytesRead < 2)
				throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.MetaEStreamError.Instance, tooFewBytes, new object[] { 2 - bytesRead });
			Annot_index = annotIndex;
			// Returns true only when all seven fields were read in full; any short read throws
			// before this point.
			return Result;
		}
		
		/// <summary>
		/// Compares AGUID with the GUID reported by this object's own class reference.
		/// </summary>
		public bool IsType([System.Runtime.InteropServices.In] System.Guid AGUID)
		{
			bool Result = default;
			Result = Borland.Vcl.Units.SysUtils.IsEqualGUID(AGUID, ((object)Borland.Delphi.Units.System.GetMetaFromObject(this) as TDQMEntityBase.EntityClassRef).GUID());
			return Result;
		}
		
		/// <summary>
		/// True when both entities' class references report the same GUID; AEntity must not be
		/// null.
		/// </summary>
		public bool IsType([System.Runtime.InteropServices.In] TDQMEntityBase AEntity)
		{
			bool Result = default;
			Result = Borland.Vcl.Units.SysUtils.IsEqualGUID(((object)Borland.Delphi.Units.System.GetMetaFromObject(AEntity) as TDQMEntityBase.EntityClassRef).GUID(), ((object)Borland.Delphi.Units.System.GetMetaFromObject(this) as TDQMEntityBase.EntityClassRef).GUID());
			return Result;
		}
		
		/// <summary>
		/// Compares the GUID of the given class reference with that of this object's class.
		/// </summary>
		public bool IsType([System.Runtime.InteropServices.In] TDQMEntityBase.EntityClassRef AEntityClass)
		{
			bool Result = default;
			Result = Borland.Vcl.Units.SysUtils.IsEqualGUID(AEntityClass.GUID(), ((object)Borland.Delphi.Units.System.GetMetaFromObject(this) as TDQMEntityBase.EntityClassRef).GUID());
			return Result;
		}
		
		/// <summary>
		/// Empty hook that derived entities may override to run after a load; it does nothing at
		/// this level.
		/// </summary>
		public virtual void NotifyLoadedFromPersistentStore()
		{
		}
		
		/// <summary>
		/// Empty hook for resolving entity key references; the base does nothing with the key,
		/// purpose or manager.
		/// </summary>
		public virtual void ResolveReference([System.Runtime.InteropServices.In] TDQMEntityKey Reference, [System.Runtime.InteropServices.In] TEntityKeyListPurpose Purpose, [System.Runtime.InteropServices.In] object EntityManager)
		{
		}
		/// <summary>
		/// Delegates to TObjectHelper.Free; this is separate from the Dispose flag above.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// The class reference returned here is what Clone casts to EntityClassRef to create a new
		/// instance.
		/// </summary>
		[return: Borland.Delphi.TAliasType(typeof(ClassReference))]
		public ClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The class-level helpers below take an explicit Self class reference and forward it to
		/// TObjectHelper unchanged.
		/// </summary>
		[Borland.Delphi.TMethod(TMethodKind.mkClass)]
		public static string ClassName(TDQMEntityBase.EntityClassRef Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethod(TMethodKind.mkClass)]
		public static bool ClassNameIs(TDQMEntityBase.EntityClassRef Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethod(TMethodKind.mkClass)]
		[return: Borland.Delphi.TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(TDQMEntityBase.EntityClassRef Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethod(TMethodKind.mkClass)]
		public static System.Type ClassInfo(TDQMEntityBase.EntityClassRef Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethod(TMethodKind.mkClass)]
		public static bool InheritsFrom(TDQMEntityBase.EntityClassRef Self, ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethod(TMethodKind.mkClass)]
		public static System.Reflection.MemberInfo MethodAddress(TDQMEntityBase.EntityClassRef Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethod(TMethodKind.mkClass)]
		public static string MethodName(TDQMEntityBase.EntityClassRef Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
