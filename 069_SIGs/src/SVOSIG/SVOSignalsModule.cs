/*
 * Declares the notification contracts and code lists for a signal scheme. Each of the eleven
 * ISIG_Notify_* interfaces has one method that receives one signal object type, so a listener
 * implements only the interfaces for the signals it handles. Each interface also carries a fixed
 * Guid that gives it its identity. The sixteen enums are byte-backed code lists whose values
 * follow declaration order from 0. Fourteen of them reserve 0 for an Unknown or None member, so a
 * zeroed field holds that member. TSIGProductionDataEvent and TSIGSNBConnectedItemsControlEvent
 * instead have a single real member at 0.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;
namespace SVOSIG
{
	/// <summary>
	/// The GuidAttribute pins this interface's identity for interop lookups, and the same holds for
	/// the other ten interfaces. Changing the GUID makes it a different interface to anything that
	/// resolves it by GUID.
	/// </summary>
	[TUnitNameAttribute("SVOSIG")]
	[Guid("ED9BD4DA-CAAF-4E0D-AEEF-764C2286D08C")]
	public interface ISIG_Notify_ProductionDataImportControl
	{
		void SIG_Notify_ProductionDataImportControl(TSIGProductionDataControl SIG);
	}

	[TUnitNameAttribute("SVOSIG")]
	[Guid("5C0FD2E4-20CF-48E5-B133-894004443CFE")]
	public interface ISIG_Notify_ProductionDataNotification
	{
		void SIG_Notify_ProductionDataNotification(TSIGProductionDataNotificationControl SIG);
	}

	[TUnitNameAttribute("SVOSIG")]
	[Guid("AA08C3A8-546B-4D76-8DC9-D3E182D24249")]
	public interface ISIG_Notify_ProductionDataScanSubGridPreProcess
	{
		void SIG_Notify_ProductionDataScanSubGridPreProcess(TSIGProductionDataScanSubGridPreProcess SIG);
	}

	[TUnitNameAttribute("SVOSIG")]
	[Guid("2666ABF8-28F0-49DB-B416-DB2FA55385E8")]
	public interface ISIG_Notify_ProductionEntityManagement
	{
		void SIG_Notify_ProductionEntityManagement(TSIG_Notify_ProductionEntityManagement SIG);
	}

	[TUnitNameAttribute("SVOSIG")]
	[Guid("3DE88EEC-8A64-422D-A2A5-5921024E8336")]
	public interface ISIG_Notify_ProductionPanelControl
	{
		void SIG_Notify_ProductionPanelControl(TSIGProductionPanelControl SIG);
	}

	[TUnitNameAttribute("SVOSIG")]
	[Guid("1B02904E-91DC-40DA-91B3-AFDFBA9837DB")]
	public interface ISIG_Notify_ProductionReporting
	{
		void SIG_Notify_ProductionReporting(TSIGProductionReporting SIG);
	}

	[TUnitNameAttribute("SVOSIG")]
	[Guid("FECFD827-B17C-42A3-A6C4-9EE5C8B23685")]
	public interface ISIG_Notify_SNBConnectedItemsControl
	{
		void SIG_Notify_SNBConnectedItemsControl(TSIGSNBConnectedItemsControl SIG);
	}

	[TUnitNameAttribute("SVOSIG")]
	[Guid("A068DC02-5D33-4A6F-9DA1-BBFBB328266B")]
	public interface ISIG_Notify_SVOApplicationControl
	{
		void SIG_Notify_SVOApplicationControl(TSIGSVOApplicationControl SIG);
	}

	[TUnitNameAttribute("SVOSIG")]
	[Guid("3021A6BE-C9A2-44D1-B7D2-305BBB1FEF19")]
	public interface ISIG_Notify_SVOApplicationFiltersControl
	{
		void SIG_Notify_SVOApplicationFiltersControl(TSIGSVOApplicationFiltersControl SIG);
	}

	[TUnitNameAttribute("SVOSIG")]
	[Guid("39C715D8-0E69-452D-9671-C65BC1801CBC")]
	public interface ISIG_Notify_SVOApplicationFiltersNotify
	{
		void SIG_Notify_SVOApplicationFiltersNotify(TSIGSVOApplicationFiltersNotify SIG);
	}

	[TUnitNameAttribute("SVOSIG")]
	[Guid("4D1D1C90-129F-4A31-BC03-C9C6E796C18E")]
	public interface ISIG_Notify_SVOTreeViewsControl
	{
		void SIG_Notify_SVOTreeViewsControl(TSIGSVOTreeViewsControl SIG);
	}

	/// <summary>
	/// Byte-backed, so ordinals fit 0 to 255, and sig_pdcUnknown, at 0, is
	/// default(TSIGProductionDataControlEvent). Inserting a member mid-list shifts every later
	/// ordinal: one added after sig_pdcUnknown would move sig_pdcImportCompleted from 5 to 6.
	/// </summary>
	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGProductionDataControlEvent : byte
	{
		sig_pdcUnknown,
		sig_pdcCorrectDataModel,
		sig_pdcNewSiteMachine,
		sig_pdcMachineCreated,
		sig_pdcMachineSiteModelAssigned,
		sig_pdcImportCompleted,
		sig_pdcDataDeletedComplete
	}

	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGApplicationMainFormUIControlEvent : byte
	{
		sig_aueUnknown,
		sig_aueMainMenuSetup,
		sig_aueToolBarsSetup,
		sig_aueDQMPopupMenuSetup,
		sig_aueUISetupComplete,
		sig_aueModifyMainUI,
		sig_aueCheckAsBuiltMenuItem,
		sig_aueSaveMainUIInfo,
		sig_aueShowServerEvents,
		sig_aueTimelineFormClosed,
		sig_aueServerEventsFormClosed,
		sig_aueApplicationActivated,
		sig_aueSubsetTreeViewPopupMenuSetup,
		sig_aueResetResActionHints,
		sig_aueDisableUI,
		sig_aueEnableUI
	}

	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGPavingSupportControlEvent : byte
	{
		sig_pscUnknown,
		sig_pscPavingAlignmentSelected,
		sig_pscPavingAlignmentModified,
		sig_pscPavingAlignmentUnSelected,
		sig_pscPavingMasterAlignmentSelected,
		sig_pscPavingMasterAlignmentUnSelected,
		sig_pscShowPavingHydrologyDisplay,
		sig_pscHidePavingHydrologyDisplay,
		sig_pscPavingElementSelected,
		sig_pscInvalidateHydroData,
		sig_pscPavingDesignEditing,
		sig_pscPavingDesignEditComplete
	}

	/// <summary>
	/// Twenty-two codes, ordinals 0 to 21. sig_acrPerformCloseProjectActionExecute (2) and
	/// sig_acrCloseProject (19) are separate values, so a handler matching one does not match the
	/// other.
	/// </summary>
	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGSVOApplicationControlRequest : byte
	{
		sig_acrUnknown,
		sig_acrUpdateRegionDesignFileVisibility,
		sig_acrPerformCloseProjectActionExecute,
		sig_acrDimensionChange,
		sig_acrDisplayModeChange,
		sig_acrICClientModuleRefresh,
		sig_acrShowDataModelConfiguration,
		sig_acrShowMachinesConfiguration,
		sig_acrShowProductionPanel,
		sig_acrHideProductionPanel,
		sig_acrShowFilters,
		sig_acrMakeProductionPanelVisible,
		sig_acrToggleProductionPanel,
		sig_acrDisplayProductionDataInPVM,
		sig_acrSiteModelDetailsUpdated,
		sig_acrRegionBoundaryEditingUpdate,
		sig_acrCCVSummaryViewsSwitchedOnOff,
		sig_acrRegionBoundaryDefined,
		sig_acrLaunchICOptionsForm,
		sig_acrCloseProject,
		sig_acrPrintPlanViewMap,
		sig_acrRefreshPDAnalysisMenuItems
	}

	/// <summary>
	/// Ordinals 1 to 5 line up with the filter boundary codes in
	/// TSIGSVOApplicationFiltersControlRequest, but cancellation does not.
	/// sig_prBoundaryOperationCanceled is 6 while sig_afcrFilterBoundaryOperationCanceled is 8, so
	/// casting one enum to the other by value gives the wrong member.
	/// </summary>
	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGProductionReportingEvent : byte
	{
		sig_prUnknown,
		sig_prBoundaryDefined,
		sig_prBoundaryDefining,
		sig_prBoundaryEditing,
		sig_prBoundaryEditingUpdate,
		sig_prBoundaryRequest,
		sig_prBoundaryOperationCanceled
	}

	/// <summary>
	/// sig_afcrSetFilterSettings (6) and sig_afcrRefreshFiltersMainForm (7) sit between the
	/// boundary steps and sig_afcrFilterBoundaryOperationCanceled, which puts that code at 8.
	/// </summary>
	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGSVOApplicationFiltersControlRequest : byte
	{
		sig_afcrUnknown,
		sig_afcrFilterBoundaryDefined,
		sig_afcrFilterBoundaryDefining,
		sig_afcrFilterBoundaryEditing,
		sig_afcrFilterBoundaryEditingUpdate,
		sig_afcrFilterBoundaryRequest,
		sig_afcrSetFilterSettings,
		sig_afcrRefreshFiltersMainForm,
		sig_afcrFilterBoundaryOperationCanceled,
		sig_afcrRefreshFilterSettings,
		sig_afcrGetFilterProofingRunSeed,
		sig_afcrRefreshAreaFilterSettings,
		sig_afcrDefineFilterBoundary
	}

	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGApplicationLegendControlEvent : byte
	{
		sig_alcUnknown,
		sig_alcLegendUpdate,
		sig_alcLegendRefresh,
		sig_alcShowLegendOnOff,
		sig_alcCreateLegendMenuItem,
		sig_alcElevationTypeOptionChanged
	}

	/// <summary>
	/// Members run from sig_amcInitialisation at 1 to sig_amcFinalisation at 4 in declaration
	/// order, and any ordinal comparison of these codes depends on that order.
	/// </summary>
	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGApplicationModuleControlEvent : byte
	{
		sig_amcUnknown,
		sig_amcInitialisation,
		sig_amcModelCreation,
		sig_amcModelDestruction,
		sig_amcFinalisation
	}

	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGApplicationSiteControlEvent : byte
	{
		sig_ascUnknown,
		sig_ascSiteOpen,
		sig_ascSiteClosing,
		sig_ascSiteClosed
	}

	/// <summary>
	/// Ordinals 1 to 8 come in Refresh/ForegroundUpdate pairs, one pair for each of the PVM, XS, LS
	/// and Super prefixes. sig_avcRefreshAll is 9 and sig_avcAbortAllRedrawing is 12.
	/// </summary>
	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGApplicationVisualisationControlEvent : byte
	{
		sig_avcUnknown,
		sig_avcPVMRefresh,
		sig_avcPVMForegroundUpdate,
		sig_avcXSRefresh,
		sig_avcXSForegroundUpdate,
		sig_avcLSRefresh,
		sig_avcLSForegroundUpdate,
		sig_avcSuperRefresh,
		sig_avcSuperForegroundUpdate,
		sig_avcRefreshAll,
		sig_avcLSProfileCellSelect,
		sig_avcLSProfileCellUnSelect,
		sig_avcAbortAllRedrawing
	}

	/// <summary>
	/// Its only member is ordinal 0, so default(TSIGProductionDataEvent) is
	/// sig_pdePVMDisplayStatusChange itself rather than a neutral value.
	/// </summary>
	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGProductionDataEvent : byte
	{
		sig_pdePVMDisplayStatusChange
	}

	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGProductionDataScanSubGridPreProcessEvent : byte
	{
		sig_pdsppNone,
		sig_pdsppRetrievedSubgridFromServer
	}

	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGProductionPanelControlEvent : byte
	{
		sig_ppcUnknown,
		sig_ppcProductionPanelVisibleState,
		sig_ppcProductionPanelCreation,
		sig_ppcProductionPanelModelLoaded
	}

	/// <summary>
	/// As with TSIGProductionDataEvent, the lone member is 0 and is therefore also the default
	/// value.
	/// </summary>
	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGSNBConnectedItemsControlEvent : byte
	{
		sig_snbRefreshSNBConnectedItems
	}

	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGSVOApplicationFiltersNotifyRequest : byte
	{
		sig_afnrUnknown,
		sig_afnrFilterSettingsHaveChanged
	}

	/// <summary>
	/// Nine codes, 0 to 8. sig_tvcUnknown is the default and sig_tvcDataChanged is the highest.
	/// </summary>
	[TUnitNameAttribute("SVOSIG")]
	public enum TSIGSVOTreeViewsControlEvent : byte
	{
		sig_tvcUnknown,
		sig_tvcItemSelected,
		sig_tvcItemChecked,
		sig_tvcItemUnChecked,
		sig_tvcItemDeleted,
		sig_tvcHasProperties,
		sig_tvcShowproperties,
		sig_tvcSelectionChanged,
		sig_tvcDataChanged
	}
}
