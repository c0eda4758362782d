/*
 * Declares a fixed set of Guid identifiers and one static field per signal object, and on first
 * use of the class creates every signal object and adds it to the shared SIGs collection held by
 * SIGs.SpecialInterestGroups. The static constructor makes the single RegisterSignals call, so any
 * field read from outside sees registered instances rather than null. Each of the 19 fields is
 * assigned right before its instance is added, so a field and the collection hold the same object.
 * Finalization is empty and removes nothing from the collection.
 */
using BoundingExtents.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DQMtype.Units;
using Pas_DECL.Units;
using RestrictedUsers.Units;
using SIGs.Units;
using SVODecls.Units;
using System;
using System.Runtime.CompilerServices;

namespace SVOSIG.Units
{
	#region SVOSIG

	/// <summary>
	/// File(s): SVOSIGs.pas, SVOSIGs.cs
	/// Dependencies: System, SIGs, DQMSIGs, Classes, SVODecls, BoundingExtents, SysUtils, Pas_DECL
	/// Classes: SVOSIG
	/// </summary>
	public sealed class SVOSIG
	{
		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ConstructingImportFiltersGUID = new Guid("{50546ED3-DA3C-4FCA-8B5D-DEB3B42B772F}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ApplicationUIControlGUID = new Guid("{36F81555-0D05-407E-95A5-A716B513062F}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ApplicationModuleControlGUID = new Guid("{B155C2EF-B454-4A98-A7D5-489D57C02FAB}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ApplicationSiteControlGUID = new Guid("{CF101C7A-8373-41C6-B608-569E4530D3E3}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ApplicationVisualisationControlGUID = new Guid("{634BC172-5A8E-412E-886A-CA42AEDB9631}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_SVOApplicationControlGUID = new Guid("{A068DC02-5D33-4A6F-9DA1-BBFBB328266B}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_SVOApplicationFiltersControlGUID = new Guid("{3021A6BE-C9A2-44D1-B7D2-305BBB1FEF19}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_SVOApplicationFiltersNotifyGUID = new Guid("{39C715D8-0E69-452D-9671-C65BC1801CBC}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_PaletteChangedGUID = new Guid("{1734E01F-4A56-47ea-B474-CCA5036E0FC1}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ApplicationLegendControlGUID = new Guid("{639FE2DF-45FF-41DF-98FC-539B6866A37C}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ProductionDataImportControlGUID = new Guid("{ED9BD4DA-CAAF-4E0D-AEEF-764C2286D08C}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ProductionPanelControlGUID = new Guid("{3DE88EEC-8A64-422D-A2A5-5921024E8336}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ProductionEntityManagementGUID = new Guid("{2666ABF8-28F0-49DB-B416-DB2FA55385E8}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ProductionReportingGUID = new Guid("{1B02904E-91DC-40DA-91B3-AFDFBA9837DB}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ProductionDataNotificationGUID = new Guid("{5C0FD2E4-20CF-48E5-B133-894004443CFE}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_PavingControlGUID = new Guid("{EE24EFD6-53E2-434F-99F4-7435427A6DCF}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_SVOTreeViewsEventControl = new Guid("{4D1D1C90-129F-4A31-BC03-C9C6E796C18E}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_ProductionDataScanSubGridPreProcessGUID = new Guid("{AA08C3A8-546B-4D76-8DC9-D3E182D24249}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static Guid kISIG_Notify_SNBConnectedItemsControl = new Guid("{FECFD827-B17C-42A3-A6C4-9EE5C8B23685}");

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGApplicationModuleControl SIG_ApplicationModuleControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGApplicationSiteControl SIG_ApplicationSiteControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGConstructingImportFilters SIG_ConstructingImportFilters = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGApplicationMainFormUIControl SIG_ApplicationMainFormUIControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGApplicationVisualisationControl SIG_ApplicationVisualisationControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGSVOApplicationControl SIG_SVOApplicationControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGSVOApplicationFiltersControl SIG_SVOApplicationFiltersControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGSVOApplicationFiltersNotify SIG_SVOApplicationFiltersNotify = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGSVOPaletteChanged SIG_SVOPaletteChanged = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGApplicationLegendControl SIG_ApplicationLegendControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGProductionDataControl SIG_ProductionDataImportControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGProductionPanelControl SIG_ProductionPanelControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIG_Notify_ProductionEntityManagement SIG_ProductionEntityManagement = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGProductionReporting SIG_ProductionReporting = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGProductionDataNotificationControl SIG_ProductionDataNotificationControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGPavingSupportControl SIG_PavingControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGSVOTreeViewsControl SIG_SVOTreeViewsControl = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGProductionDataScanSubGridPreProcess SIG_ProductionDataScanSubGridPreProcess = null;

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static TSIGSNBConnectedItemsControl SIG_SNBConnectedItemsControl = null;

		/// <summary>
		/// The runtime runs this once, after the field initializers have set every signal field to
		/// null and the Guid fields to their values, and before any static member of SVOSIG is
		/// first accessed, so callers need no explicit setup call.
		/// </summary>
		static SVOSIG()
		{
			// Each RegisterSignals call builds 19 new instances, overwrites the fields and adds
			// the new objects too, so a second call from outside changes which objects the fields
			// point at.
			RegisterSignals();
		}

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// Class: SVOSIG
		/// Method: Finalization
		/// </summary>
		public static void Finalization()
		{
		}

		/// <summary>
		/// File(s): SVOSIGs.pas
		/// </summary>
		public static void RegisterSignals()
		{
			// Every pair constructs, stores in the field, then calls Add with false as second
			// argument. If any constructor or Add throws, the exception escapes the static
			// constructor and the runtime reports a TypeInitializationException on every later
			// access to SVOSIG.
			SIG_ApplicationModuleControl = new TSIGApplicationModuleControl();
			// The same collection also receives the DQM signals added by DQMSIGs, so it gathers
			// signals from several classes.
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ApplicationModuleControl, false);

			// Site control follows module control; Add receives the signals in the order of these
			// calls.
			SIG_ApplicationSiteControl = new TSIGApplicationSiteControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ApplicationSiteControl, false);

			// This signal shares its name with kISIG_Notify_ConstructingImportFiltersGUID; the
			// Guid fields are plain values and are not passed to Add here.
			SIG_ConstructingImportFilters = new TSIGConstructingImportFilters();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ConstructingImportFilters, false);

			// The field is named MainFormUIControl, while the Guid fields include
			// kISIG_Notify_ApplicationUIControlGUID and no MainForm name.
			SIG_ApplicationMainFormUIControl = new TSIGApplicationMainFormUIControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ApplicationMainFormUIControl, false);

			SIG_ApplicationVisualisationControl = new TSIGApplicationVisualisationControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ApplicationVisualisationControl, false);

			SIG_SVOApplicationControl = new TSIGSVOApplicationControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_SVOApplicationControl, false);

			// The filters control and filters notify signals are separate objects of separate
			// types, registered one after the other.
			SIG_SVOApplicationFiltersControl = new TSIGSVOApplicationFiltersControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_SVOApplicationFiltersControl, false);

			SIG_SVOApplicationFiltersNotify = new TSIGSVOApplicationFiltersNotify();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_SVOApplicationFiltersNotify, false);

			// The field is SIG_SVOPaletteChanged, while the Guid field is
			// kISIG_Notify_PaletteChangedGUID without SVO.
			SIG_SVOPaletteChanged = new TSIGSVOPaletteChanged();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_SVOPaletteChanged, false);

			SIG_ApplicationLegendControl = new TSIGApplicationLegendControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ApplicationLegendControl, false);

			// The field name carries Import while its type is TSIGProductionDataControl, so a
			// search by either name finds only one of them.
			SIG_ProductionDataImportControl = new TSIGProductionDataControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ProductionDataImportControl, false);

			SIG_ProductionPanelControl = new TSIGProductionPanelControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ProductionPanelControl, false);

			// This type carries the _Notify_ infix that the other signal types here lack.
			SIG_ProductionEntityManagement = new TSIG_Notify_ProductionEntityManagement();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ProductionEntityManagement, false);

			SIG_ProductionReporting = new TSIGProductionReporting();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ProductionReporting, false);

			SIG_ProductionDataNotificationControl = new TSIGProductionDataNotificationControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ProductionDataNotificationControl, false);

			// Field SIG_PavingControl holds a TSIGPavingSupportControl; the field and type names
			// differ.
			SIG_PavingControl = new TSIGPavingSupportControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_PavingControl, false);

			// Among the Guid fields, kISIG_Notify_SVOTreeViewsEventControl and
			// kISIG_Notify_SNBConnectedItemsControl lack the GUID suffix the others carry.
			SIG_SVOTreeViewsControl = new TSIGSVOTreeViewsControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_SVOTreeViewsControl, false);

			// Field and type names match here, as they do for 16 of the 19 signals.
			SIG_ProductionDataScanSubGridPreProcess = new TSIGProductionDataScanSubGridPreProcess();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_ProductionDataScanSubGridPreProcess, false);

			// Last of the 19 registrations; a new signal needs its field declared above and a
			// construct-and-Add pair here, or its field stays null.
			SIG_SNBConnectedItemsControl = new TSIGSNBConnectedItemsControl();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_SNBConnectedItemsControl, false);
		}
	}

	#endregion
}
