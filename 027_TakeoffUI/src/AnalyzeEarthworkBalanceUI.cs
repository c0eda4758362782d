/*
 * Dialog command that totals earthwork volumes for the checked areas of interest and reports
 * whether the site has excess or lacks material. It then works out how far grades would have to
 * move to balance. OK saves the options, checks the boundary selection when balancing by depth,
 * and runs RunAnalysis. RunAnalysis builds report settings, sums the report rows into the shared
 * results object in ComputeBalance, and writes text in ShowResults. Results.Mode carries over
 * between runs until a borrow or waste edit resets it. Options are read from OptionsManager on
 * load and written back on OK, on Cancel and on Dispose.
 */
using Infragistics.Win.UltraWinExplorerBar;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Takeoff.Reports;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.ConstructionCommands.MaterialSiteManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI;


/// <summary>
/// Command panel hosting the balance inputs; it listens to model edits from construction until
/// Dispose so its area and material lists stay current.
/// </summary>
public class AnalyzeEarthworkBalanceUI : Brimeto.Vce.UI.BaseCommands.CommandUI
{
	/// <summary>
	/// Working values of one analysis, filled by ComputeBalance and read by ShowResults and the
	/// Report methods; volumes are in cubic meters, as the BorrowVolume and WasteVolume getters
	/// return them.
	/// </summary>
	private class BalanceResults
	{
		/// <summary>
		/// Stays set after a run; TxbBorrow_ValueChanged and TxbWaste_ValueChanged put it back to
		/// Unknown, which changes how ComputeBalance derives the volume to balance.
		/// </summary>
		public AnalyzeEarthworkBalanceUI.BalanceMode Mode;

		public double BankCut;

		public double LooseBorrow;

		/// <summary>
		/// Borrow the user entered, before any material factor is applied.
		/// </summary>
		public double IntendedBorrow;

		/// <summary>
		/// IntendedBorrow multiplied by the borrow material's Hauling value when materials are
		/// used, otherwise equal to IntendedBorrow.
		/// </summary>
		public double OffsiteBankBorrow;

		public double BankFillContribution;

		public double BankFillRequired;

		public double IntendedWaste;

		public double OffsiteBankWaste;

		/// <summary>
		/// Sum of the BankExcess column; negative means a deficit, zero or positive is treated as
		/// excess.
		/// </summary>
		public double BankDifference;

		public double TotalArea;

		/// <summary>
		/// Volume to balance divided by TotalArea; left at zero when the area is 0.001 or less.
		/// </summary>
		public double ElevationAdjustment;

		/// <summary>
		/// Summed area of regions built from the selected boundary edges; set only by
		/// ValidateInputs in by-depth mode and used as TotalArea in that mode.
		/// </summary>
		public double BoundaryArea;

		public string Message;

		/// <summary>
		/// Taken from the project units once, in the constructor.
		/// </summary>
		public Volume VolumeUnit;

		public IFormatProperties VolumeFormat;
	}
	/// <summary>
	/// Unknown means the run has not yet been classified since the last change to the borrow or
	/// waste entry.
	/// </summary>
	private enum BalanceMode
	{
		Unknown,
		Deficit,
		Excess
	}
	private BalanceResults results;

	private IContainer components;

	private UltraExplorerBar explorerBar;

	private UltraExplorerBarContainerControl volumesContainer;

	private Label lblBorrow;

	private NumericEdit txbWaste;

	private Label lblWaste;

	private NumericEdit txbBorrow;

	private UltraExplorerBarContainerControl reportContainer;

	private StatusProvider statusProvider;

	private IndependentZHelpProvider helpProvider;

	private UltraExplorerBarContainerControl aoiContainer;

	private ListView lstAOIs;

	private ColumnHeader colAOIName;

	private RichTextBox txbBalanceReport;

	private CheckBox chxShowReport;

	private UltraExplorerBarContainerControl modeContainer;

	private RadioButton rdbByDepth;

	private RadioButton rdbToElevation;

	private Label lblAdjustTo;

	private UltraExplorerBarContainerControl materialContainer;

	private ComboBoxEntityPicker cmbBorrowMaterial;

	private ComboBoxEntityPicker cmbNativeMaterial;

	private Label label1;

	private Label label2;

	private MemberSelection memRegionEdges;

	private CheckBox chxUseMaterials;

	/// <summary>
	/// Returns null when there is no office or no open project; most callers dereference the result
	/// without checking.
	/// </summary>
	private Project CurrentProject
	{
		get
		{
			BrimetoOffice theOffice = BrimetoOffice.TheOffice;
			if (theOffice == null)
			{
				return null;
			}
			UIProject currentProject = theOffice.CurrentProject;
			if (currentProject == null)
			{
				return null;
			}
			return currentProject.VceCoreProject;
		}
	}

	/// <summary>
	/// Converts between the edit box's display unit and cubic meters. The getter turns NaN into 0
	/// and converts from display units to cubic meters. The setter takes cubic meters and converts
	/// them back to display units. No conversion happens when the display unit is already cubic
	/// meters.
	/// </summary>
	private double BorrowVolume
	{
		get
		{
			Volume volume = null;
			double result = 0.0;
			if (!double.IsNaN(txbBorrow.Value))
			{
				result = txbBorrow.Value;
				volume = (Volume)CurrentProject.Units.Volume;
				if (volume != null && volume.DisplayType != VolumeType.CubicMeter)
				{
					result = volume.Convert(volume.DisplayType, result, VolumeType.CubicMeter);
				}
			}
			return result;
		}
		set
		{
			double num = value;
			Volume obj = (Volume)CurrentProject.Units.Volume;
			if (obj != null && obj.DisplayType != VolumeType.CubicMeter)
			{
				num = obj.Convert(VolumeType.CubicMeter, num, obj.DisplayType);
			}
			txbBorrow.Value = num;
		}
	}

	/// <summary>
	/// Same conversion as BorrowVolume, applied to the waste edit box.
	/// </summary>
	private double WasteVolume
	{
		get
		{
			Volume volume = null;
			double result = 0.0;
			if (!double.IsNaN(txbWaste.Value))
			{
				result = txbWaste.Value;
				volume = (Volume)CurrentProject.Units.Volume;
				if (volume != null && volume.DisplayType != VolumeType.CubicMeter)
				{
					result = volume.Convert(volume.DisplayType, result, VolumeType.CubicMeter);
				}
			}
			return result;
		}
		set
		{
			double num = value;
			Volume obj = (Volume)CurrentProject.Units.Volume;
			if (obj != null && obj.DisplayType != VolumeType.CubicMeter)
			{
				num = obj.Convert(VolumeType.CubicMeter, num, obj.DisplayType);
			}
			txbWaste.Value = num;
		}
	}

	/// <summary>
	/// Results is created before InitializeComponent so the format and unit are ready. The volume
	/// format turns on group dividers for every number this panel prints.
	/// </summary>
	public AnalyzeEarthworkBalanceUI(ICommand cmd)
		: base(cmd)
	{
		IFormatProperties entiryFormatProperties = null;
		SelectionContextMenuHandler selectionContextMenuHandler = null;
		results = new BalanceResults
		{
			Mode = BalanceMode.Unknown,
			Message = "",
			VolumeUnit = (Volume)CurrentProject.Units.Volume
		};
		entiryFormatProperties = ((IUnitBase)CurrentProject.Units.Volume).Properties;
		entiryFormatProperties.ShowGroupDivider = true;
		results.VolumeFormat = entiryFormatProperties;
		InitializeComponent();
		selectionContextMenuHandler = new SelectionContextMenuHandler();
		selectionContextMenuHandler.ExcludedCommands = "";
		memRegionEdges.ButtonContextMenu = selectionContextMenuHandler;
		// Removed again in Dispose; without that, the static event would keep this panel alive.
		Brimeto.Vce.Core.ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(ModelEvents_EntityEdited);
	}

	/// <summary>
	/// LoadAOIs runs before LoadOptions, and the Update methods run last so that enabled states
	/// match the loaded check boxes. LoadOptions also selects the default materials, which needs
	/// the pickers bound to the material collection first.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		ConstructionMaterialCollection materials = null;
		base.OnLoad(e);
		materials = TakeoffSettings.ProvideConstructionMaterialCollection(CurrentProject);
		cmbNativeMaterial.SearchContainer = materials.SerialNumber;
		cmbBorrowMaterial.SearchContainer = materials.SerialNumber;
		cmbNativeMaterial.NewCmdCallback = MaterialSiteManagerCmd.RunThisCmd;
		cmbBorrowMaterial.NewCmdCallback = MaterialSiteManagerCmd.RunThisCmd;
		// Limits both pickers to earthen materials in the project's material collection.
		cmbNativeMaterial.SetEntityType(typeof(EarthenMaterial), false);
		cmbBorrowMaterial.SetEntityType(typeof(EarthenMaterial), false);
		LoadAOIs(preserve: false);
		LoadOptions();
		txbBalanceReport.Text = "";
		UpdateVolumeLabels();
		UpdateMaterialControls();
		UpdateModeControls();
		if (!DesignMode)
		{
			helpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
		}
		helpProvider.SetHelpNavigator(this, HelpNavigator.TopicId);
		helpProvider.SetHelpKeyword(this, "TKOFValidateB");
	}

	/// <summary>
	/// When this command is on top of the command host, it refreshes labels, areas, options and
	/// control states. Otherwise it only saves the current options.
	/// </summary>
	private void SyncWithCommandState()
	{
		if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
		{
			UpdateVolumeLabels();
			LoadAOIs(preserve: false);
			LoadOptions();
			UpdateMaterialControls();
			UpdateModeControls();
		}
		else
		{
			SaveOptions();
		}
	}

	/// <summary>
	/// Options are saved before validation, so they persist even when the inputs are rejected. The
	/// previous cursor is restored on both the reject path and the success path.
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
	{
		SaveOptions();
		Cursor cursor = Cursor;
		Cursor = Cursors.WaitCursor;
		if (!ValidateInputs())
		{
			Cursor = cursor;
			return;
		}
		RunAnalysis();
		Cursor = cursor;
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		SaveOptions();
		CloseCommand();
	}

	/// <summary>
	/// Each key read here is written under the same name in SaveOptions. By-depth is always set to
	/// the opposite of to-elevation, so exactly one mode is checked.
	/// </summary>
	private void LoadOptions()
	{
		txbBorrow.Value = Brimeto.DiskIO.OptionsManager.GetDouble("AEBU.TopsoilStripping", 0.0);
		txbWaste.Value = Brimeto.DiskIO.OptionsManager.GetDouble("AEBU.CuttingDepth", 0.0);
		rdbToElevation.Checked = Brimeto.DiskIO.OptionsManager.GetBool("AEBU.CutToElevations", true);
		rdbByDepth.Checked = !rdbToElevation.Checked;
		chxUseMaterials.Checked = Brimeto.DiskIO.OptionsManager.GetBool("AEBU.UseMaterials", true);
		SelectDefaultMaterials();
		chxShowReport.Checked = Brimeto.DiskIO.OptionsManager.GetBool("AEBU.ShowReport", false);
	}

	/// <summary>
	/// A NaN entry is stored as 0. Each area's check state is stored under a key built from its
	/// displayed name, so a renamed area starts out checked the next time the list loads from
	/// options.
	/// </summary>
	private void SaveOptions()
	{
		double borrowValue = ((!double.IsNaN(txbBorrow.Value)) ? txbBorrow.Value : 0.0);
		Brimeto.DiskIO.OptionsManager.SetValue("AEBU.TopsoilStripping", borrowValue);
		double wasteValue = ((!double.IsNaN(txbWaste.Value)) ? txbWaste.Value : 0.0);
		Brimeto.DiskIO.OptionsManager.SetValue("AEBU.CuttingDepth", wasteValue);
		Brimeto.DiskIO.OptionsManager.SetValue("AEBU.CutToElevations", rdbToElevation.Checked);
		Brimeto.DiskIO.OptionsManager.SetValue("AEBU.UseMaterials", chxUseMaterials.Checked);
		StoreDefaultMaterials();
		foreach (ListViewItem item in lstAOIs.Items)
		{
			Brimeto.DiskIO.OptionsManager.SetValue("AEBU.AOI." + item.Text, item.Checked);
		}
		Brimeto.DiskIO.OptionsManager.SetValue("AEBU.ShowReport", chxShowReport.Checked);
	}

	/// <summary>
	/// Inserts the project's volume abbreviation into both label resource strings; it is called
	/// again when the model event handler reacts to serial number 1.
	/// </summary>
	private void UpdateVolumeLabels()
	{
		string text = null;
		Brimeto.Vce.ReportEngine.Units units = new Brimeto.Vce.ReportEngine.Units(CurrentProject);
		text = string.Format(AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_15", true), units.VolumeAbbreviation());
		lblWaste.Text = text;
		text = string.Format(AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_14", true), units.VolumeAbbreviation());
		lblBorrow.Text = text;
	}

	/// <summary>
	/// With preserve true, an area is checked only if an area with the same name was checked before
	/// the list was cleared; this keeps the user's choices when the model changes. With preserve
	/// false, the stored option for that name is used, and it defaults to checked.
	/// </summary>
	public void LoadAOIs(bool preserve)
	{
		UserSelection uSData_AOI_CollectionsInSet = TakeoffSettings.ProvideObject(CurrentProject).AOI_Collections;
		// The checked items are copied before Clear, because Clear empties CheckedItems.
		ArrayList arrayList = new ArrayList(lstAOIs.CheckedItems);
		lstAOIs.Items.Clear();
		foreach (UserSelection item in (StaticSelection)uSData_AOI_CollectionsInSet)
		{
			bool @checked;
			if (preserve)
			{
				@checked = false;
				foreach (ListViewItem item2 in arrayList)
				{
					if (((StaticSelection)item).Name == item2.Text)
					{
						@checked = true;
						break;
					}
				}
			}
			else
			{
				@checked = Brimeto.DiskIO.OptionsManager.GetBool("AEBU.AOI." + ((StaticSelection)item).Name, true);
			}
			ListViewItem value = new ListViewItem(((StaticSelection)item).Name)
			{
				Checked = @checked
			};
			lstAOIs.Items.Add(value);
		}
	}

	/// <summary>
	/// Matches by name and returns the first collection with that name, or null when none matches;
	/// areas that share a name resolve to the same collection.
	/// </summary>
	private UserSelection FindAOICollection(UserSelection collections, ListViewItem listItem)
	{
		foreach (UserSelection item in (StaticSelection)collections)
		{
			if (((StaticSelection)item).Name == listItem.Text)
			{
				return item;
			}
		}
		return null;
	}

	/// <summary>
	/// Edits to the area set itself, or to one of its member collections, reload the list with the
	/// checks kept, and the handler returns at once. An edit to the takeoff settings reselects the
	/// default materials. An edit to the entity with serial number 1 refreshes the volume labels.
	/// </summary>
	private void ModelEvents_EntityEdited(object sender, EntityEventArgs e)
	{
		Project project = ((ProjectEventArgs)e).Project as Project;
		if (project == null)
		{
			return;
		}
		ISnapIn snapIn = project.Concordance.Lookup(e.EntitySerialNumber);
		TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
		if (snapIn != null && ((IUnique)snapIn).SerialNumber == ((StaticSelection)takeoffSettings.AOI_Collections).SerialNumber)
		{
			LoadAOIs(preserve: true);
			return;
		}
		UserSelection uSData_AOI_CollectionsInSet = project.Concordance.Lookup(e.EntitySerialNumber) as UserSelection;
		if (uSData_AOI_CollectionsInSet != null && takeoffSettings.AOI_Collections.Contains(uSData_AOI_CollectionsInSet.SerialNumber))
		{
			LoadAOIs(preserve: true);
			return;
		}
		if (e.EntitySerialNumber == takeoffSettings.SerialNumber)
		{
			SelectDefaultMaterials();
			UpdateMaterialControls();
		}
		if (e.EntitySerialNumber == 1)
		{
			UpdateVolumeLabels();
		}
	}

	/// <summary>
	/// Uses serial number 0 for both pickers when there are no takeoff settings.
	/// </summary>
	private void SelectDefaultMaterials()
	{
		uint cutMaterial = 0u;
		uint fillMaterial = 0u;
		if (CurrentProject == null)
		{
			return;
		}
		TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(CurrentProject);
		if (takeoffSettings != null)
		{
			cutMaterial = takeoffSettings.DefaultMaterialCut;
			fillMaterial = takeoffSettings.DefaultMaterialFill;
		}
		cmbNativeMaterial.SelectBySerialNumber(cutMaterial);
		cmbBorrowMaterial.SelectBySerialNumber(fillMaterial);
	}

	/// <summary>
	/// Writes the picker choices back as project defaults only when at least one of them differs
	/// from the stored value. The write is done inside a transaction bracketed by UI-action marks.
	/// </summary>
	private void StoreDefaultMaterials()
	{
		if (CurrentProject == null)
		{
			return;
		}
		TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(CurrentProject);
		if (takeoffSettings == null)
		{
			return;
		}
		uint cutMaterial = cmbNativeMaterial.SelectedSerialNumber();
		uint fillMaterial = cmbBorrowMaterial.SelectedSerialNumber();
		if (fillMaterial == takeoffSettings.DefaultMaterialFill)
		{
			if (cutMaterial == takeoffSettings.DefaultMaterialCut)
			{
				return;
			}
		}
		ITransactionControl transactionManager = CurrentProject.TransactionManager;
		transactionManager.AddBeginMark(CommandGranularity.UIAction, base.Command.Caption);
		try
		{
			using TransactMethodCall transactMethodCall = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactionManager);
			takeoffSettings.DefaultMaterialCut = cutMaterial;
			takeoffSettings.DefaultMaterialFill = fillMaterial;
			transactMethodCall.Commit();
		}
		finally
		{
			// In finally, so the end mark always pairs with the begin mark even when the write
			// throws.
			transactionManager.AddEndMark(CommandGranularity.UIAction);
		}
	}

	/// <summary>
	/// The native picker stays disabled while the takeoff settings list any strata surfaces,
	/// whatever the check box says; otherwise it follows the check box, as the borrow picker and
	/// both labels do.
	/// </summary>
	private void UpdateMaterialControls()
	{
		TakeoffSettings takeoffSettings = null;
		bool flag = true;
		bool @checked = chxUseMaterials.Checked;
		takeoffSettings = TakeoffSettings.ProvideObject(CurrentProject);
		label2.Enabled = @checked;
		if (takeoffSettings != null && takeoffSettings.StrataSurfaces.Length != 0)
		{
			((Control)cmbNativeMaterial).Enabled = false;
			flag = false;
		}
		if (flag)
		{
			((Control)cmbNativeMaterial).Enabled = @checked;
		}
		label1.Enabled = @checked;
		((Control)cmbBorrowMaterial).Enabled = @checked;
	}

	/// <summary>
	/// Only by-depth mode is checked; to-elevation always passes and leaves BoundaryArea as it was.
	/// Errors from earlier attempts are cleared first.
	/// </summary>
	private bool ValidateInputs()
	{
		RegionBuilder regionBuilder = new RegionBuilder();
		statusProvider.SetError(this, string.Empty);
		statusProvider.SetError(memRegionEdges, string.Empty);
		if (rdbByDepth.Checked)
		{
			ICollectionOfEntities collectionOfEntities = memRegionEdges.SelectedMembers(CurrentProject);
			bool result;
			if (collectionOfEntities.Count < 1)
			{
				statusProvider.SetError(memRegionEdges, AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_21", true));
				result = false;
			}
			else
			{
				bool flag = true;
				TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(CurrentProject);
				// The gap tolerance lets nearly touching edges still join into regions.
				regionBuilder.PolysegExtensionDistance = takeoffSettings.RegionBuilderGapTolerance;
				// Stops at the first member that is not a polyseg, or whose computed polyseg is
				// null, has no nodes or is not closed. Example: three closed edges followed by an
				// open one adds three, then fails.
				foreach (ISnapIn item in (IEnumerable)collectionOfEntities)
				{
					if (item is IPolyseg val)
					{
						PolySeg polySeg = val.ComputePolySeg();
						if (polySeg != null && polySeg.NumberOfNodes > 0 && polySeg.IsClosed)
						{
							regionBuilder.Add(polySeg);
							continue;
						}
					}
					flag = false;
					break;
				}
				// Build and the area sum run even on failure, so BoundaryArea then covers only the
				// members added before the bad one.
				regionBuilder.Build();
				results.BoundaryArea = 0.0;
				foreach (Brimeto.Vce.Geometry.Region.Region item2 in regionBuilder.Regions())
				{
					results.BoundaryArea += item2.Area();
				}
				if (!flag)
				{
					statusProvider.SetError(memRegionEdges, AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_38", true));
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		return true;
	}

	/// <summary>
	/// Requests only the volumes section. Checked areas whose names no longer match a collection
	/// are skipped. Materials are set only when materials are used, and a picked entity that is not
	/// an earthen material becomes null.
	/// </summary>
	private TakeoffReportSettings CreateReportSettings()
	{
		Project project = CurrentProject;
		UserSelection uSData_AOI_CollectionsInSet = TakeoffSettings.ProvideObject(project).AOI_Collections;
		TakeoffReportSettings takeoffReportSettings = new TakeoffReportSettings
		{
			PrintVolumesSection = true,
			PrintTopsoilSection = false,
			PrintDemolitionSection = false,
			PrintSiteImprovementQuantitiesSection = false,
			KeepIsopachs = false
		};
		List<UserSelection> list = new List<UserSelection>();
		foreach (ListViewItem item in lstAOIs.CheckedItems)
		{
			UserSelection uSData_AOI_CollectionsInSet2 = FindAOICollection(uSData_AOI_CollectionsInSet, item);
			if (uSData_AOI_CollectionsInSet2 != null)
			{
				list.Add(uSData_AOI_CollectionsInSet2);
			}
		}
		takeoffReportSettings.AreasOfInterest = list;
		takeoffReportSettings.UseMaterials = chxUseMaterials.Checked;
		if (takeoffReportSettings.UseMaterials)
		{
			ISnapIn val = cmbNativeMaterial.SelectedEntity();
			takeoffReportSettings.NativeMaterial = val as EarthenMaterial;
			val = cmbBorrowMaterial.SelectedEntity();
			takeoffReportSettings.BorrowMaterial = val as EarthenMaterial;
		}
		return takeoffReportSettings;
	}

	/// <summary>
	/// Appends the excess heading and amount. With the full report shown, it stops there. Otherwise
	/// it picks advice by which intended volumes are positive. Example with both positive: borrow
	/// 50 and waste 150 give a net of -100. If BankDifference is 300, then 100 &lt; 300 and the
	/// text cites 100 and 200. If BankDifference is 80, the balance text is used and the waste
	/// entry is set from 80.
	/// </summary>
	private void ReportExcess(TakeoffReportSettings settings)
	{
		results.Message += AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_23", true);
		results.Message = results.Message + "\r\n" + results.VolumeUnit.Format(results.BankDifference, results.VolumeFormat) + "\r\n";
		if (chxShowReport.Checked)
		{
			return;
		}
		// The calculations from here on use OffsiteBank values, which already include material
		// factors.
		if (results.IntendedBorrow > 0.0 && results.IntendedWaste > 0.0)
		{
			double netBorrow = results.OffsiteBankBorrow - results.OffsiteBankWaste;
			if (netBorrow > 0.0)
			{
				string messageFormat = AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_20", true);
				results.Message += string.Format(messageFormat, results.VolumeUnit.Format(results.BankDifference + netBorrow)) + "\r\n";
				return;
			}
			netBorrow = Math.Abs(netBorrow);
			if (netBorrow < results.BankDifference)
			{
				string messageFormat = AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_29", true);
				results.Message += string.Format(messageFormat, results.VolumeUnit.Format(netBorrow), results.VolumeUnit.Format(results.BankDifference - netBorrow)) + "\r\n";
			}
			else
			{
				results.Message = results.Message + AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_22", true) + "\r\n";
				SetWasteVolume(settings, results.BankDifference);
			}
		}
		else if (results.IntendedWaste > 0.0)
		{
			if (results.OffsiteBankWaste < results.BankDifference)
			{
				string messageFormat = AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_40", true);
				results.Message += string.Format(messageFormat, results.VolumeUnit.Format(results.OffsiteBankWaste), results.VolumeUnit.Format(results.BankDifference - results.OffsiteBankWaste)) + "\r\n";
			}
			else
			{
				results.Message = results.Message + AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_22", true) + "\r\n";
				SetWasteVolume(settings, results.BankDifference - results.OffsiteBankBorrow);
			}
		}
		else if (results.IntendedBorrow > 0.0)
		{
			string messageFormat = AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_16", true);
			results.Message += string.Format(messageFormat, results.VolumeUnit.Format(results.BankDifference + results.OffsiteBankBorrow)) + "\r\n";
		}
	}

	/// <summary>
	/// Mirror of ReportExcess for a negative BankDifference. The deficit is negated to a positive
	/// amount, so BankDifference -400 gives a deficit of 400. With both volumes positive, waste 50
	/// and borrow 150 give a net waste of -100. Since 100 &lt; 400, the text cites 100 and 300.
	/// </summary>
	private void ReportDeficit(TakeoffReportSettings settings)
	{
		string text = null;
		double deficit = 0.0 - results.BankDifference;
		results.Message += AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_24", true);
		results.Message = results.Message + "\r\n" + results.VolumeUnit.Format(deficit) + "\r\n";
		if (chxShowReport.Checked)
		{
			return;
		}
		if (results.IntendedBorrow > 0.0 && results.IntendedWaste > 0.0)
		{
			double netWaste = results.OffsiteBankWaste - results.OffsiteBankBorrow;
			if (netWaste > 0.0)
			{
				string resourceString = AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_26", true);
				results.Message += string.Format(resourceString, results.VolumeUnit.Format(deficit + netWaste)) + "\r\n";
				return;
			}
			netWaste = Math.Abs(netWaste);
			if (netWaste < deficit)
			{
				string resourceString3 = AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_30", true);
				results.Message += string.Format(resourceString3, results.VolumeUnit.Format(netWaste), results.VolumeUnit.Format(deficit - netWaste)) + "\r\n";
			}
			else
			{
				results.Message = results.Message + AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_27", true) + "\r\n";
				SetBorrowVolume(settings, deficit - results.OffsiteBankWaste);
			}
		}
		else if (results.IntendedBorrow > 0.0)
		{
			if (results.OffsiteBankBorrow < deficit)
			{
				string borrowMessageFormat = AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_31", true);
				results.Message += string.Format(borrowMessageFormat, results.VolumeUnit.Format(results.OffsiteBankBorrow), results.VolumeUnit.Format(deficit - results.OffsiteBankBorrow)) + "\r\n";
			}
			else
			{
				results.Message = results.Message + AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_27", true) + "\r\n";
				SetBorrowVolume(settings, deficit);
			}
		}
		else if (results.IntendedWaste > 0.0)
		{
			text = AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_25", true);
			results.Message += string.Format(text, results.VolumeUnit.Format(deficit + results.OffsiteBankWaste)) + "\r\n";
		}
	}

	/// <summary>
	/// The summary of cut, fill contribution and fill required appears only when the full report is
	/// not shown. The excess or deficit text follows, and then the elevation adjustment.
	/// </summary>
	private void ShowResults(TakeoffReportSettings settings)
	{
		Linear linear = null;
		txbBalanceReport.Text = "";
		results.Message = string.Empty;
		linear = (Linear)CurrentProject.Units.Linear;
		if (!chxShowReport.Checked)
		{
			results.Message = AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_36", true);
			results.Message = results.Message + "\r\n" + results.VolumeUnit.Format(results.BankCut, results.VolumeFormat) + "\r\n";
			if (chxUseMaterials.Checked)
			{
				results.Message += AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_37", true);
				results.Message = results.Message + "\r\n" + results.VolumeUnit.Format(results.BankFillContribution, results.VolumeFormat) + "\r\n";
			}
			results.Message += AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_42", true);
			results.Message = results.Message + "\r\n" + results.VolumeUnit.Format(results.BankFillRequired, results.VolumeFormat) + "\r\n";
		}
		if (results.Mode == BalanceMode.Excess)
		{
			ReportExcess(settings);
		}
		else if (results.Mode == BalanceMode.Deficit)
		{
			ReportDeficit(settings);
		}
		if (rdbToElevation.Checked)
		{
			results.Message += AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_41", true);
			results.Message = results.Message + "\r\n" + linear.Format(results.ElevationAdjustment) + "\r\n";
		}
		else
		{
			string resourceString = AssemblyContext.GetResourceString("TKOF.EarthworkBalanceUI_35", true);
			// In by-depth mode, the same adjustment is printed once per selected boundary member.
			// Members without a name get the bracketed placeholder text.
			foreach (ISnapIn val in (IEnumerable)memRegionEdges.SelectedMembers(CurrentProject))
			{
				string text = "< " + AssemblyContext.GetResourceString("Construction.AOI_CANT_FIND_NAME", true) + " >";
				if (val is IName val2 && val2.Name.Length > 0)
				{
					text = val2.Name;
				}
				results.Message = results.Message + string.Format(resourceString, text) + "\r\n" + linear.Format(results.ElevationAdjustment) + "\r\n";
			}
		}
		txbBalanceReport.AppendText(results.Message);
		txbBalanceReport.ScrollToCaret();
	}

	/// <summary>
	/// Divides by the borrow material's Hauling value so the entry reverses the multiplication in
	/// ComputeBalance. Example: 100 with Hauling 1.25 gives 80 in the edit box, and 80 × 1.25 gives
	/// 100 again.
	/// </summary>
	private void SetBorrowVolume(TakeoffReportSettings settings, double volume)
	{
		double num = volume;
		if (settings.UseMaterials && settings.BorrowMaterial != null && settings.BorrowMaterial.Hauling != 0.0)
		{
			num /= settings.BorrowMaterial.Hauling;
		}
		BorrowVolume = num;
	}

	/// <summary>
	/// Same reversal as SetBorrowVolume, using the native material's Hauling value.
	/// </summary>
	private void SetWasteVolume(TakeoffReportSettings settings, double volume)
	{
		double num = volume;
		if (settings.UseMaterials && settings.NativeMaterial != null && settings.NativeMaterial.Hauling != 0.0)
		{
			num /= settings.NativeMaterial.Hauling;
		}
		WasteVolume = num;
	}

	/// <summary>
	/// Returns true when the generator gives no data, leaving results untouched; RunAnalysis shows
	/// results only on false. Otherwise it resets the totals, sums the per-area rows, applies
	/// material factors and derives the elevation adjustment.
	/// </summary>
	private bool ComputeBalance(TakeoffReportSettings settings)
	{
		IQuantitiesDataSet quantitiesDataSet = new ReportDataGenerator(CurrentProject).GenerateReportData(settings, true, true);
		if (quantitiesDataSet == null)
		{
			return true;
		}
		results.BankCut = 0.0;
		results.LooseBorrow = 0.0;
		results.IntendedBorrow = BorrowVolume;
		results.OffsiteBankBorrow = 0.0;
		results.BankFillContribution = 0.0;
		results.BankFillRequired = 0.0;
		results.IntendedWaste = WasteVolume;
		results.OffsiteBankWaste = 0.0;
		results.BankDifference = 0.0;
		results.TotalArea = 0.0;
		results.ElevationAdjustment = 0.0;
		foreach (DataRow item in quantitiesDataSet.VolumesPerAOI)
		{
			results.BankCut += (double)item["BankCut"];
			results.LooseBorrow += (double)item["LooseHaulage"];
			results.BankFillRequired += (double)item["BankFillRequired"];
			results.BankFillContribution += (double)item["BankFillContribution"];
			results.BankDifference += (double)item["BankExcess"];
		}
		if (settings.UseMaterials)
		{
			if (settings.BorrowMaterial != null && settings.BorrowMaterial.Hauling != 0.0)
			{
				results.OffsiteBankBorrow = results.IntendedBorrow * settings.BorrowMaterial.Hauling;
			}
			if (settings.NativeMaterial != null && settings.NativeMaterial.Hauling != 0.0)
			{
				results.OffsiteBankWaste = results.IntendedWaste * settings.NativeMaterial.Hauling;
			}
		}
		else
		{
			results.OffsiteBankBorrow = results.IntendedBorrow;
			results.OffsiteBankWaste = results.IntendedWaste;
		}
		// To-elevation spreads the volume over the cut and fill areas together; by-depth uses the
		// boundary area from ValidateInputs.
		if (rdbToElevation.Checked)
		{
			double cutArea = 0.0;
			double fillArea = 0.0;
			foreach (DataRow item2 in quantitiesDataSet.EarthworkStatistics)
			{
				cutArea += (double)item2["TotalCutArea"];
				fillArea += (double)item2["TotalFillArea"];
			}
			results.TotalArea = cutArea + fillArea;
		}
		else
		{
			results.TotalArea = results.BoundaryArea;
		}
		double volumeToBalance = 0.0;
		// On an unclassified run, the remainder keeps the sign of BankDifference or is zero.
		// Example: BankDifference -500 and net borrow 200 give -300. With net borrow 600 the sum
		// turns positive, so the remainder is 0. Once classified, the plain sum is used whatever
		// its sign.
		if (results.Mode == BalanceMode.Unknown)
		{
			double netOffsiteBorrow = results.OffsiteBankBorrow - results.OffsiteBankWaste;
			if (results.BankDifference < 0.0)
			{
				if (results.BankDifference + netOffsiteBorrow < 0.0)
				{
					volumeToBalance = results.BankDifference + netOffsiteBorrow;
				}
			}
			else if (results.BankDifference + netOffsiteBorrow > 0.0)
			{
				volumeToBalance = results.BankDifference + netOffsiteBorrow;
			}
			results.Mode = ((!(results.BankDifference < 0.0)) ? BalanceMode.Excess : BalanceMode.Deficit);
		}
		else
		{
			volumeToBalance = results.BankDifference + results.OffsiteBankBorrow - results.OffsiteBankWaste;
		}
		// An area of 0.001 or less leaves the adjustment at zero instead of dividing by a
		// near-zero value.
		if (results.TotalArea > 0.001)
		{
			results.ElevationAdjustment = volumeToBalance / results.TotalArea;
		}
		return false;
	}

	/// <summary>
	/// Runs the StandardizeLayers command before computing, and gives up if the progress bar
	/// reports a cancel. It returns false when a cancel happened.
	/// </summary>
	private bool RunAnalysis()
	{
		((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("StandardizeLayers", Array.Empty<object>());
		if (CYRAREX_ProgressBar.Cancelled)
		{
			return false;
		}
		TakeoffReportSettings takeoffReportSettings = CreateReportSettings();
		if (!ComputeBalance(takeoffReportSettings))
		{
			ShowResults(takeoffReportSettings);
		}
		CYRAREX_ProgressBar.Title = string.Empty;
		return !CYRAREX_ProgressBar.Cancelled;
	}

	/// <summary>
	/// The boundary picker and its label are used only for by-depth balancing.
	/// </summary>
	private void UpdateModeControls()
	{
		bool @checked = rdbToElevation.Checked;
		((Control)memRegionEdges).Enabled = !@checked;
		lblAdjustTo.Enabled = !@checked;
	}

	private void MaterialSelection_Changed(object sender, EventArgs e)
	{
		UpdateMaterialControls();
	}

	private void ChxUseMaterials_CheckedChanged(object sender, EventArgs e)
	{
		UpdateMaterialControls();
	}

	private void RdbToElevation_CheckedChanged(object sender, EventArgs e)
	{
		UpdateModeControls();
	}

	private void RdbByDepth_CheckedChanged(object sender, EventArgs e)
	{
		UpdateModeControls();
	}

	/// <summary>
	/// Groups set with no expansion indicator cannot collapse; the volumes, mode and report groups
	/// are configured that way.
	/// </summary>
	private void ExplorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e)
	{
		if (e.Group.Settings.ShowExpansionIndicator == Infragistics.Win.DefaultableBoolean.False)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Turns an entry cleared to NaN into 0 when focus leaves.
	/// </summary>
	private void TxbBorrow_Leave(object sender, EventArgs e)
	{
		if (double.IsNaN(txbBorrow.Value))
		{
			txbBorrow.Value = 0.0;
		}
	}

	private void TxbWaste_Leave(object sender, EventArgs e)
	{
		if (double.IsNaN(txbWaste.Value))
		{
			txbWaste.Value = 0.0;
		}
	}

	/// <summary>
	/// Marks the balance unclassified so the next ComputeBalance decides the mode again.
	/// </summary>
	private void TxbBorrow_ValueChanged(object sender, EventArgs e)
	{
		if (results != null)
		{
			results.Mode = BalanceMode.Unknown;
		}
	}

	private void TxbWaste_ValueChanged(object sender, EventArgs e)
	{
		if (results != null)
		{
			results.Mode = BalanceMode.Unknown;
		}
	}

	/// <summary>
	/// Unsubscribes from model edits and saves the options before the designer components are
	/// released.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			Brimeto.Vce.Core.ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(ModelEvents_EntityEdited);
			SaveOptions();
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout: five explorer-bar groups, each holding one container. The borrow and
	/// waste entries have a minimum of 0 and one decimal place. The OK and Cancel buttons and the
	/// change handlers are also wired here.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AnalyzeEarthworkBalanceUI));
		Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
		UltraExplorerBarGroup ultraExplorerBarGroup = new UltraExplorerBarGroup();
		UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
		UltraExplorerBarGroup ultraExplorerBarGroup3 = new UltraExplorerBarGroup();
		UltraExplorerBarGroup ultraExplorerBarGroup4 = new UltraExplorerBarGroup();
		UltraExplorerBarGroup ultraExplorerBarGroup5 = new UltraExplorerBarGroup();
		volumesContainer = new UltraExplorerBarContainerControl();
		lblBorrow = new Label();
		txbWaste = new NumericEdit();
		lblWaste = new Label();
		txbBorrow = new NumericEdit();
		aoiContainer = new UltraExplorerBarContainerControl();
		lstAOIs = new ListView();
		colAOIName = new ColumnHeader();
		materialContainer = new UltraExplorerBarContainerControl();
		chxUseMaterials = new CheckBox();
		cmbBorrowMaterial = new ComboBoxEntityPicker();
		cmbNativeMaterial = new ComboBoxEntityPicker();
		label1 = new Label();
		label2 = new Label();
		modeContainer = new UltraExplorerBarContainerControl();
		memRegionEdges = new MemberSelection();
		rdbByDepth = new RadioButton();
		rdbToElevation = new RadioButton();
		lblAdjustTo = new Label();
		reportContainer = new UltraExplorerBarContainerControl();
		chxShowReport = new CheckBox();
		txbBalanceReport = new RichTextBox();
		explorerBar = new UltraExplorerBar();
		statusProvider = new StatusProvider(components);
		helpProvider = new IndependentZHelpProvider();
		ButtonPanel.SuspendLayout();
		((ISupportInitialize)explorerBar).BeginInit();
		base.SuspendLayout();
		componentResourceManager.ApplyResources(ButtonPanel, "ButtonPanel");
		componentResourceManager.ApplyResources(Cancel, "Cancel");
		Cancel.Click += CancelButton_Click;
		componentResourceManager.ApplyResources(Ok, "Ok");
		Ok.Click += OkButton_Click;
		volumesContainer.Controls.Add(lblBorrow);
		volumesContainer.Controls.Add(txbWaste);
		volumesContainer.Controls.Add(lblWaste);
		volumesContainer.Controls.Add(txbBorrow);
		componentResourceManager.ApplyResources(volumesContainer, "grpTopSoilStripping");
		volumesContainer.Name = "grpTopSoilStripping";
		componentResourceManager.ApplyResources(lblBorrow, "lblTopsoilStripping");
		lblBorrow.BackColor = Color.Transparent;
		lblBorrow.Name = "lblTopsoilStripping";
		componentResourceManager.ApplyResources(txbWaste, "txbCutDepth");
		txbWaste.NumberOfDecimals = 1;
		txbWaste.ShowTrailingZeros = true;
		txbWaste.MinValue = 0.0;
		txbWaste.Name = "txbCutDepth";
		txbWaste.StatusProvider = null;
		txbWaste.ValueChanged += TxbWaste_ValueChanged;
		txbWaste.Leave += TxbWaste_Leave;
		componentResourceManager.ApplyResources(lblWaste, "lblDepthOfCut");
		lblWaste.BackColor = Color.Transparent;
		lblWaste.Name = "lblDepthOfCut";
		componentResourceManager.ApplyResources(txbBorrow, "txbTopsoilStrippingDepth");
		txbBorrow.NumberOfDecimals = 1;
		txbBorrow.ShowTrailingZeros = true;
		txbBorrow.MinValue = 0.0;
		txbBorrow.Name = "txbTopsoilStrippingDepth";
		txbBorrow.StatusProvider = null;
		txbBorrow.ValueChanged += TxbBorrow_ValueChanged;
		txbBorrow.Leave += TxbBorrow_Leave;
		aoiContainer.Controls.Add(lstAOIs);
		componentResourceManager.ApplyResources(aoiContainer, "grpAOIs");
		aoiContainer.Name = "grpAOIs";
		componentResourceManager.ApplyResources(lstAOIs, "lstAOIs");
		lstAOIs.CheckBoxes = true;
		lstAOIs.Columns.AddRange(new ColumnHeader[1] { colAOIName });
		lstAOIs.HeaderStyle = ColumnHeaderStyle.None;
		lstAOIs.MultiSelect = false;
		lstAOIs.Name = "lstAOIs";
		helpProvider.SetShowHelp(lstAOIs, (bool)componentResourceManager.GetObject("lstAOIs.ShowHelp"));
		lstAOIs.Sorting = System.Windows.Forms.SortOrder.Ascending;
		lstAOIs.UseCompatibleStateImageBehavior = false;
		lstAOIs.View = System.Windows.Forms.View.Details;
		componentResourceManager.ApplyResources(colAOIName, "ColAOIName");
		materialContainer.Controls.Add(chxUseMaterials);
		materialContainer.Controls.Add(cmbBorrowMaterial);
		materialContainer.Controls.Add(cmbNativeMaterial);
		materialContainer.Controls.Add(label1);
		materialContainer.Controls.Add(label2);
		componentResourceManager.ApplyResources(materialContainer, "grpMaterial");
		materialContainer.Name = "grpMaterial";
		componentResourceManager.ApplyResources(chxUseMaterials, "chxUseMaterials");
		chxUseMaterials.BackColor = Color.Transparent;
		chxUseMaterials.Name = "chxUseMaterials";
		chxUseMaterials.UseVisualStyleBackColor = false;
		chxUseMaterials.CheckedChanged += ChxUseMaterials_CheckedChanged;
		cmbBorrowMaterial.AllowNone = true;
		componentResourceManager.ApplyResources(cmbBorrowMaterial, "cmbBorrow");
		cmbBorrowMaterial.AutoTab = true;
		((Control)cmbBorrowMaterial).BackColor = Color.Transparent;
		((Control)cmbBorrowMaterial).Name = "cmbBorrow";
		helpProvider.SetShowHelp(cmbBorrowMaterial, (bool)componentResourceManager.GetObject("cmbBorrow.ShowHelp"));
		cmbNativeMaterial.AllowNone = true;
		componentResourceManager.ApplyResources(cmbNativeMaterial, "ComboBoxEntityPicker1");
		cmbNativeMaterial.AutoTab = true;
		((Control)cmbNativeMaterial).BackColor = Color.Transparent;
		((Control)cmbNativeMaterial).Name = "ComboBoxEntityPicker1";
		helpProvider.SetShowHelp(cmbNativeMaterial, (bool)componentResourceManager.GetObject("ComboBoxEntityPicker1.ShowHelp"));
		componentResourceManager.ApplyResources(label1, "Label1");
		label1.BackColor = Color.Transparent;
		label1.Name = "Label1";
		helpProvider.SetShowHelp(label1, (bool)componentResourceManager.GetObject("Label1.ShowHelp"));
		componentResourceManager.ApplyResources(label2, "Label2");
		label2.BackColor = Color.Transparent;
		label2.Name = "Label2";
		helpProvider.SetShowHelp(label2, (bool)componentResourceManager.GetObject("Label2.ShowHelp"));
		modeContainer.Controls.Add(memRegionEdges);
		modeContainer.Controls.Add(rdbByDepth);
		modeContainer.Controls.Add(rdbToElevation);
		modeContainer.Controls.Add(lblAdjustTo);
		componentResourceManager.ApplyResources(modeContainer, "grpBalancingMode");
		modeContainer.Name = "grpBalancingMode";
		componentResourceManager.ApplyResources(memRegionEdges, "memRegionEdges");
		memRegionEdges.AssumeCtrlAtStart = false;
		((Control)memRegionEdges).BackColor = Color.Transparent;
		((Control)memRegionEdges).Name = "memRegionEdges";
		helpProvider.SetShowHelp(memRegionEdges, (bool)componentResourceManager.GetObject("memRegionEdges.ShowHelp"));
		componentResourceManager.ApplyResources(rdbByDepth, "rdbByDepth");
		rdbByDepth.BackColor = Color.Transparent;
		rdbByDepth.Name = "rdbByDepth";
		rdbByDepth.UseVisualStyleBackColor = false;
		rdbByDepth.CheckedChanged += RdbByDepth_CheckedChanged;
		componentResourceManager.ApplyResources(rdbToElevation, "rdbToElevation");
		rdbToElevation.BackColor = Color.Transparent;
		rdbToElevation.Name = "rdbToElevation";
		rdbToElevation.TabStop = true;
		rdbToElevation.UseVisualStyleBackColor = false;
		rdbToElevation.CheckedChanged += RdbToElevation_CheckedChanged;
		componentResourceManager.ApplyResources(lblAdjustTo, "lblAdjustTo");
		lblAdjustTo.BackColor = Color.Transparent;
		lblAdjustTo.Name = "lblAdjustTo";
		reportContainer.Controls.Add(chxShowReport);
		reportContainer.Controls.Add(txbBalanceReport);
		componentResourceManager.ApplyResources(reportContainer, "grpReport");
		reportContainer.Name = "grpReport";
		componentResourceManager.ApplyResources(chxShowReport, "chxShowReport");
		chxShowReport.BackColor = Color.Transparent;
		chxShowReport.Name = "chxShowReport";
		chxShowReport.UseVisualStyleBackColor = false;
		componentResourceManager.ApplyResources(txbBalanceReport, "txbBalanceReport");
		txbBalanceReport.BackColor = SystemColors.Control;
		txbBalanceReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
		txbBalanceReport.ForeColor = SystemColors.ControlText;
		txbBalanceReport.Name = "txbBalanceReport";
		txbBalanceReport.ReadOnly = true;
		helpProvider.SetShowHelp(txbBalanceReport, (bool)componentResourceManager.GetObject("txbBalanceReport.ShowHelp"));
		txbBalanceReport.TabStop = false;
		explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
		explorerBar.AnimationEnabled = false;
		appearance.Cursor = Cursors.Default;
		explorerBar.Appearance = appearance;
		explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
		explorerBar.Controls.Add(volumesContainer);
		explorerBar.Controls.Add(reportContainer);
		explorerBar.Controls.Add(aoiContainer);
		explorerBar.Controls.Add(modeContainer);
		explorerBar.Controls.Add(materialContainer);
		componentResourceManager.ApplyResources(explorerBar, "embBalance");
		ultraExplorerBarGroup.Container = volumesContainer;
		ultraExplorerBarGroup.Settings.ContainerHeight = 170;
		ultraExplorerBarGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
		componentResourceManager.ApplyResources(ultraExplorerBarGroup, "GrpCut");
		ultraExplorerBarGroup2.Container = aoiContainer;
		ultraExplorerBarGroup2.Settings.ContainerHeight = 170;
		componentResourceManager.ApplyResources(ultraExplorerBarGroup2, "GrpAOIs");
		ultraExplorerBarGroup3.Container = materialContainer;
		ultraExplorerBarGroup3.Settings.ContainerHeight = 170;
		componentResourceManager.ApplyResources(ultraExplorerBarGroup3, "UltraExplorerBarGroup3");
		ultraExplorerBarGroup4.Container = modeContainer;
		ultraExplorerBarGroup4.Settings.ContainerHeight = 170;
		ultraExplorerBarGroup4.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
		componentResourceManager.ApplyResources(ultraExplorerBarGroup4, "grpModeSelect");
		ultraExplorerBarGroup5.Container = reportContainer;
		ultraExplorerBarGroup5.Settings.ContainerHeight = 170;
		ultraExplorerBarGroup5.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
		componentResourceManager.ApplyResources(ultraExplorerBarGroup5, "UltraExplorerBarGroup5");
		explorerBar.Groups.AddRange(new UltraExplorerBarGroup[5] { ultraExplorerBarGroup, ultraExplorerBarGroup2, ultraExplorerBarGroup3, ultraExplorerBarGroup4, ultraExplorerBarGroup5 });
		explorerBar.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
		explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
		explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 3;
		explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 3;
		explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 3;
		explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
		explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
		explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
		explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
		explorerBar.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
		explorerBar.GroupSettings.Style = GroupStyle.ControlContainer;
		explorerBar.GroupSpacing = 4;
		explorerBar.Margins.Bottom = 4;
		explorerBar.Margins.Left = 4;
		explorerBar.Margins.Right = 4;
		explorerBar.Margins.Top = 4;
		explorerBar.Name = "embBalance";
		explorerBar.SettingsKey = "";
		explorerBar.ShowDefaultContextMenu = false;
		explorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
		explorerBar.GroupCollapsing += ExplorerBar_GroupCollapsing;
		componentResourceManager.ApplyResources(helpProvider, "eh");
		helpProvider.Tag = "";
		base.AcceptButton = Ok;
		componentResourceManager.ApplyResources(this, "$this");
		base.CancelButton = Cancel;
		base.Controls.Add(explorerBar);
		base.Name = "AnalyzeEarthworkBalanceUI";
		base.Controls.SetChildIndex(ButtonPanel, 0);
		base.Controls.SetChildIndex(explorerBar, 0);
		ButtonPanel.ResumeLayout(false);
		((ISupportInitialize)explorerBar).EndInit();
		base.ResumeLayout(false);
	}
}
