/*
 * Offers line extraction as an exclusive, licensed command. The first Execute checks that the
 * eCognition engine is free and that a point cloud is visible. It then builds one ExtractionTools,
 * ECogExtractionUtil and temporary objects viewer and hands the same instances to the main view
 * model and to every rule-set view model. The resulting command UI is cached in CommandUIType, and
 * while it is set Execute only brings the command to the front. The view model closes the command
 * through the Close callback.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.eCog.API;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands.Views;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.UIManager.Services.Repositories;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Brimeto.Vce.UI.Wpf.Extensions;
using Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction;
using Brimeto.Vce.ViewModel.Interfaces;
using Infragistics.Win.UltraWinToolbars;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
	[System.Runtime.InteropServices.Guid("D7C60E7C-3F38-41B4-A9BD-A9032B49779D")]
	[Command]
	public class ExtractLineCmd : CommandBase, ICommandIconExtension, ILicense
	{
		private readonly IAnalyticsReporter analyticsReporter;
		private readonly IUIProjectReadRepository uiProjectRepo;
		/// <summary>
		/// Null until the first Execute that passes both checks. Once it is set, later calls reuse
		/// the open UI instead of building a new one.
		/// </summary>
		private ContainerControl CommandUIType;
		private TemporaryObjectsViewer temporaryObjectsViewer;
		private ECogExtractionUtil eCogExtractionUtil;
		private ExtractionTools extractionTools;

		public ExtractLineCmd(IAnalyticsReporter analyticsReporter, IUIProjectReadRepository uiProjectRepo)
		{
			this.analyticsReporter = analyticsReporter ?? throw new ArgumentNullException(nameof(analyticsReporter));
			this.uiProjectRepo = uiProjectRepo ?? throw new ArgumentNullException(nameof(uiProjectRepo));

			IsExclusive = true;
		}

		public override string Key
		{
			get { return "vceExtractLine"; }
		}

		public override string Caption
		{
			get { return StringTable.ExtractLineCmd_Caption; }
		}

		public override string Category
		{
			get { return ToolCategoryStrings.Line; }
		}

		public override string CommandName
		{
			get { return StringTable.ExtractLineCmd_CommandName; }
		}

		public override ContainerControl CommandUI
		{
			get { return CommandUIType; }
		}

		public override IRasterBitmap ImageSmall
		{
			get { return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small); }
		}

		public override string HelpTopic
		{
			get { return "Extract_Line_Tools.htm"; }
		}

		public override void Execute(params object[] Parameters)
		{
			if (CommandUIType == null)
			{
				// Both failure paths return with CommandUIType still null, so a later Execute runs
				// these checks again.
				if (ECognitionApi.IsInUse)
				{
					VceMessageBox.ShowError(StringTable.ECognitionEngineExtractionCommand_OtherIsOpen, StringTable.ECognitionEngineExtractionCommand_CantOpen);
					return;
				}
				extractionTools = new ExtractionTools();
				if (!extractionTools.IsPointCloudVisible())
				{
					VceMessageBox.ShowError(StringTable.Extraction_NoPointCloud);
					return;
				}
				// These fields are assigned before RuleSetViewModels runs, because that method
				// reads them. Moving these lines below it would pass nulls to the rule-set view
				// models.
				temporaryObjectsViewer = new TemporaryObjectsViewer(uiProjectRepo);
				eCogExtractionUtil = new ECogExtractionUtil(extractionTools);
				CommandUIType = new ExtractLineUserControl().ToCommandUI(this, new ExtractLineViewModel(Close, analyticsReporter, temporaryObjectsViewer, eCogExtractionUtil, extractionTools, RuleSetViewModels()));
				BrimetoOffice.TheOffice.MainWindow.CommandHost.ShowCommand(this);
			}
			else
			{
				// The command is already built, so it is raised in the host rather than shown a
				// second time.
				BrimetoOffice.TheOffice.MainWindow.CommandHost.BringCommandToTop(this);
			}
		}

		/// <summary>
		/// Maps each rule set's name to a pair of view model and control. Keys come from each rule
		/// set's Name, and indexer assignment overwrites, so two sets with the same name would keep
		/// only the later entry.
		/// </summary>
		private Dictionary<string, (IRuleSetModel, System.Windows.Controls.UserControl)> RuleSetViewModels()
		{
			var viewModels = new Dictionary<string,(IRuleSetModel, System.Windows.Controls.UserControl)>();
			viewModels[ExtractOverheadLinesViewModel.PowerLineRuleSet.Name] = (new ExtractOverheadLinesViewModel(analyticsReporter, temporaryObjectsViewer, eCogExtractionUtil, extractionTools), new ExtractOverheadLinesUserControl());
			viewModels[ExtractCurbAndGutterViewModel.CurbAndGutterRuleSet.Name] = (new ExtractCurbAndGutterViewModel(analyticsReporter, temporaryObjectsViewer, eCogExtractionUtil, extractionTools), new ExtractCurbAndGutterControl());
			// After this entry is stored, the road markings view model is also given its own
			// control through its UI property, which the other two view models do not get here.
			viewModels[ExtractRoadMarkingsViewModel.RoadMarkingsRuseSet.Name] = (new ExtractRoadMarkingsViewModel(analyticsReporter, temporaryObjectsViewer, eCogExtractionUtil, extractionTools), new ExtractRoadMarkingsUserControl());
			((ExtractRoadMarkingsViewModel)viewModels[ExtractRoadMarkingsViewModel.RoadMarkingsRuseSet.Name].Item1).UI = (ExtractRoadMarkingsUserControl)viewModels[ExtractRoadMarkingsViewModel.RoadMarkingsRuseSet.Name].Item2;
			return viewModels;
		}

		/// <summary>
		/// The toolbar button is enabled only while a project is open, since Tool is enabled
		/// exactly when CurrentProject is non-null.
		/// </summary>
		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			Tool.SharedProps.Enabled = CurrentProject != null;
		}

		/// <summary>
		/// Availability of this command depends on the VceScan licence feature.
		/// </summary>
		public override Feature[] LicenseCodes { get { return new[] { Feature.VceScan }; } }

		/// <summary>
		/// Passed to ExtractLineViewModel as a delegate, so the view model can close this command
		/// in the host.
		/// </summary>
		private void Close()
		{
			BrimetoOffice.TheOffice.MainWindow.CommandHost.CloseCommand(this);
		}
	}
}
