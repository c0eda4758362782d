/*
 * Runs a command panel where the user picks a plan-view location, finds the topsoil site
 * improvement whose region contains it, and changes how that improvement's depth is adjusted.
 * Regions come from LayerSurface on a worker thread while a timed progress bar runs, and are
 * cached in m_regions. Two overlays draw from that cache: filled polygons for topsoil regions and
 * red or orange outlines for every region. The cache is dropped after other commands finish, or on
 * reactivation after model edits. A map pick sets m_siteImprovement through
 * UpdateExistingSiteDisplay; OK then validates and writes the change inside one transaction.
 */
#region #USINGDIRECTIVES
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Takeoff.Reports;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.UIManager;
using Appearance = Infragistics.Win.Appearance;
using ICommand = Brimeto.Vce.UI.Interfaces.ICommand;
using Label = System.Windows.Forms.Label;
using Node = Brimeto.Vce.Geometry.PolySeg.Node.Node;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;
using Project = Brimeto.Vce.Core.Components.Project;
using Region = Brimeto.Vce.Geometry.Region.Region;
using DisplayWindow = Brimeto.Vce.UI.Controls.DisplayWindow;
using ElevationEdit = Brimeto.Vce.UI.Controls.ElevationEdit;
using DistanceEdit = Brimeto.Vce.UI.Controls.DistanceEdit;
using CoordinateEdit = Brimeto.Vce.UI.Controls.CoordinateEdit;
#endregion

namespace Takeoff.UI
{
	public partial class UseExcessTopsoilUI : CommandUI
	{
		/// <summary>
		/// Shows messages beside the input controls; SetError with an empty string clears the
		/// message for that control.
		/// </summary>
		private StatusProvider m_statusProvider;

		private IContainer components;

		private UltraExplorerBar m_group;

		private UltraExplorerBarContainerControl m_locationContainer;

		private CoordinateEdit m_coordinate;

		private Label m_labelLocation;

		private Label m_labelStatus;

		private Label m_labelSite;

		private ElevationEdit m_elevHeight;

		private Label m_labelHeight;

		private DistanceEdit m_distThickness;

		private Label m_labelThickness;

		private Label m_labelOffset;

		private DistanceEdit m_distOffset;

		private UltraExplorerBarContainerControl m_methodContainer;

		private ComboBox m_comboMethod;

		private Label m_labelMethod;

		private Label m_label1;

		/// <summary>
		/// Both overlay ids are generated once per panel, so each overlay can be replaced or
		/// removed by key without touching other overlays.
		/// </summary>
		private Guid m_existingOverlayId;

		private Guid m_regionOverlayId;

		/// <summary>
		/// Holds the region outlines built by DisplayTopsoilPreview.
		/// </summary>
		private OverlayBag m_regionOverlay;

		/// <summary>
		/// Holds the filled topsoil polygons built by DisplayExistingTopsoilPreview.
		/// </summary>
		private OverlayBag m_existingOverlay;

		/// <summary>
		/// Cached region build; null means the next preview or validation rebuilds it through
		/// GetRegions, which can take seconds.
		/// </summary>
		private RegionBuilder m_regions;

		/// <summary>
		/// Improvement found under the last map pick; ApplyTopsoilChange refuses to run while this
		/// is null.
		/// </summary>
		private TakeoffSiteImprovement m_siteImprovement;

		private LayerSurfaceCategory m_surfaceLayerCategory;

		/// <summary>
		/// Maps depth adjustment methods to and from the strings held in m_comboMethod, so combo
		/// items and conversions must use the same strings.
		/// </summary>
		private TopsoilLandscapeDepthAdjustmentMethodTypeConverter m_methodConverter;

		private ButtonTool m_settingsTool;

		private ButtonTool m_explorerTool;

		private TextBox m_labelDescription;

		private ButtonTool m_helpTool;

		/// <summary>
		/// Makes the first activation skip the preview.
		/// </summary>
		private bool m_firstActivation;

		/// <summary>
		/// Keeps AfterCommand subscribed at most once, because Start and Stop can be called
		/// repeatedly.
		/// </summary>
		private bool m_listeningForCommands;

		/// <summary>
		/// Set around this panel's own edits so OnCoordinateChanged and the next OnAfterCommand do
		/// not trigger a rebuild.
		/// </summary>
		private bool m_suppressRefresh;

		/// <summary>
		/// Set by any entity add, delete or edit; read and reset in OnTopCommandChanged.
		/// </summary>
		private bool m_modelChanged;

		/// <summary>
		/// Written by the worker in UpdateRegions and read by GetRegions once the worker has
		/// stopped.
		/// </summary>
		private RegionBuilder m_builtRegions;

		/// <summary>
		/// Category handed to the worker thread; set before the thread starts.
		/// </summary>
		private LayerSurfaceCategory m_buildCategory;

		/// <summary>
		/// Passed by ref to the region build; GetRegions resets it to null before each build and
		/// after a cancel.
		/// </summary>
		private List<SiteImprovementLocation> m_buildLocations;

		/// <summary>
		/// Core project of the office's current project, or null when no project is open.
		/// </summary>
		private Project CurrentProject
		{
			get
			{
				if (BrimetoOffice.TheOffice.CurrentProject == null)
				{
					return null;
				}
				return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			}
		}

		/// <summary>
		/// Builds the controls first, because the MouseMoveInView subscription at the end needs
		/// m_coordinate to exist.
		/// </summary>
		public UseExcessTopsoilUI(ICommand cmd)
			: base(cmd)
		{
			m_existingOverlayId = Guid.NewGuid();
			m_regionOverlayId = Guid.NewGuid();
			m_surfaceLayerCategory = LayerSurfaceCategory.Roadway;
			m_firstActivation = true;
			InitializeComponent();

			IUiCommandProcessor processor = BrimetoOffice.TheOffice.CommandProcessor;
			// Each tool key is the command key plus a suffix, which ToolClick matches to pick the
			// command to run.
			m_settingsTool = new ButtonTool(((IBaseCommand)base.Command).Key + "_ProjectSettings");
			ICommand command = (ICommand)processor.CommandList["TakeoffProjectSettings"];
			m_settingsTool.SharedProps.Caption = command.CleanCaption();
			m_settingsTool.SharedProps.AppearancesSmall.Appearance.Image = RasterBitmapExtensions.ToBitmap(command.ImageSmall, false);
			m_explorerTool = new ButtonTool(((IBaseCommand)base.Command).Key + "_RubiesExplorer");
			command = (ICommand)processor.CommandList["TakeoffRubiesExplorerUI"];
			m_explorerTool.SharedProps.Caption = command.CleanCaption();
			m_explorerTool.SharedProps.AppearancesSmall.Appearance.Image = RasterBitmapExtensions.ToBitmap(command.ImageSmall, false);
			m_helpTool = new ButtonTool(((IBaseCommand)base.Command).Key + "_Help");
			command = (ICommand)processor.CommandList["TakeoffHelpUI"];
			m_helpTool.SharedProps.Caption = command.CleanCaption();
			m_helpTool.SharedProps.AppearancesSmall.Appearance.Image = RasterBitmapExtensions.ToBitmap(command.ImageSmall, false);
			base.Command.InternalTools = new ToolBase[] { m_settingsTool, m_explorerTool, m_helpTool };

			// These subscriptions to global events are undone in Dispose; both lists must stay
			// paired so a disposed panel receives no events.
			BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += OnTopCommandChanged;
			ModelEvents.EntityAdded += OnEntityAdded;
			ModelEvents.EntityDeleted += OnEntityDeleted;
			ModelEvents.EntityEdited += OnEntityEdited;
			m_coordinate.MouseMoveInViewEvent += MouseMoveInView;
		}

		/// <summary>
		/// Detaches every handler added in the constructor, plus AfterCommand if it is still
		/// attached, and removes both overlays before the controls are released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= OnTopCommandChanged;
				ModelEvents.EntityAdded -= OnEntityAdded;
				StopListeningForCommands();
				ModelEvents.EntityEdited -= OnEntityEdited;
				RemoveOverlays();
				ModelEvents.EntityDeleted -= OnEntityDeleted;
				m_coordinate.MouseMoveInViewEvent -= MouseMoveInView;
				if (components != null)
				{
					components.Dispose();
				}
				PrepareControlsForCleanUp();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: resources supply text and positions, and the Ok, Cancel, coordinate,
		/// combo and group-collapse events are wired to this class's handlers.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UseExcessTopsoilUI));
			Appearance groupAppearance = new Appearance();
			UltraExplorerBarGroup locationGroup = new UltraExplorerBarGroup();
			UltraExplorerBarGroup methodGroup = new UltraExplorerBarGroup();
			m_locationContainer = new UltraExplorerBarContainerControl();
			m_labelLocation = new Label();
			m_label1 = new Label();
			m_coordinate = new CoordinateEdit();
			m_statusProvider = new StatusProvider(components);
			m_labelStatus = new Label();
			m_labelSite = new Label();
			m_labelDescription = new TextBox();
			m_methodContainer = new UltraExplorerBarContainerControl();
			m_labelMethod = new Label();
			m_comboMethod = new ComboBox();
			m_labelOffset = new Label();
			m_distOffset = new DistanceEdit();
			m_labelHeight = new Label();
			m_elevHeight = new ElevationEdit();
			m_labelThickness = new Label();
			m_distThickness = new DistanceEdit();
			m_group = new UltraExplorerBar();
			ButtonPanel.SuspendLayout();
			m_locationContainer.SuspendLayout();
			m_methodContainer.SuspendLayout();
			((ISupportInitialize)m_group).BeginInit();
			m_group.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(ButtonPanel, "ButtonPanel");
			resources.ApplyResources(Cancel, "Cancel");
			Cancel.Click += OnCancel;
			resources.ApplyResources(Ok, "Ok");
			Ok.Click += OnOK;
			m_locationContainer.Controls.Add(m_labelLocation);
			m_locationContainer.Controls.Add(m_label1);
			m_locationContainer.Controls.Add(m_coordinate);
			m_locationContainer.Controls.Add(m_labelStatus);
			m_locationContainer.Controls.Add(m_labelSite);
			m_locationContainer.Controls.Add(m_labelDescription);
			resources.ApplyResources(m_locationContainer, "UltraExplorerBarContainerControl1");
			m_locationContainer.Name = "UltraExplorerBarContainerControl1";
			resources.ApplyResources(m_labelLocation, "m_labelLocation");
			m_labelLocation.BackColor = Color.Transparent;
			m_labelLocation.Name = "m_labelLocation";
			resources.ApplyResources(m_label1, "label1");
			m_label1.BackColor = Color.Transparent;
			m_label1.Name = "label1";
			resources.ApplyResources(m_coordinate, "m_coordinate");
			m_coordinate.AngleCursorStyle = AngleStyle.NoneCross;
			m_coordinate.AutoTabInGrid = false;
			m_coordinate.BackColor = Color.Transparent;
			m_coordinate.CoordinateType = new CoordinateType[1];
			m_coordinate.DisplayPointID = false;
			((AngularDesignerProperties)m_coordinate.FormatProperty).SingleRevolutionMode = 2;
			m_coordinate.Name = "m_coordinate";
			m_coordinate.StatusProvider = m_statusProvider;
			m_coordinate.TabsNeeded = 0;
			m_coordinate.ValueChanged += OnCoordinateChanged;
			resources.ApplyResources(m_labelStatus, "m_labelStatus");
			m_labelStatus.BackColor = Color.Transparent;
			m_labelStatus.ForeColor = SystemColors.ControlText;
			m_labelStatus.Name = "m_labelStatus";
			resources.ApplyResources(m_labelSite, "m_labelSite");
			m_labelSite.BackColor = Color.Transparent;
			m_labelSite.Name = "m_labelSite";
			resources.ApplyResources(m_labelDescription, "m_labelDescription");
			m_labelDescription.BackColor = SystemColors.Control;
			m_labelDescription.Name = "m_labelDescription";
			m_methodContainer.Controls.Add(m_labelMethod);
			m_methodContainer.Controls.Add(m_comboMethod);
			m_methodContainer.Controls.Add(m_labelOffset);
			m_methodContainer.Controls.Add(m_distOffset);
			m_methodContainer.Controls.Add(m_labelHeight);
			m_methodContainer.Controls.Add(m_elevHeight);
			m_methodContainer.Controls.Add(m_labelThickness);
			m_methodContainer.Controls.Add(m_distThickness);
			resources.ApplyResources(m_methodContainer, "UltraExplorerBarContainerControl2");
			m_methodContainer.Name = "UltraExplorerBarContainerControl2";
			resources.ApplyResources(m_distOffset, "m_distOffset");
			m_distOffset.AutoTabInGrid = false;
			m_distOffset.BackColor = Color.Transparent;
			m_distOffset.CursorStyle = CursorStyle.NoneRubberbandLine;
			m_distOffset.DistanceMin = 0.0;
			m_distOffset.Name = "m_distOffset";
			m_distOffset.ShowCircleCursor = false;
			m_distOffset.StatusProvider = m_statusProvider;
			m_distOffset.TabsNeeded = 0;
			resources.ApplyResources(m_labelHeight, "m_labelHeight");
			m_labelHeight.BackColor = Color.Transparent;
			m_labelHeight.Name = "m_labelHeight";
			resources.ApplyResources(m_elevHeight, "m_elevHeight");
			m_elevHeight.AutoTabInGrid = false;
			m_elevHeight.BackColor = Color.Transparent;
			m_elevHeight.CursorStyle = CursorStyle.NoneRubberbandLine;
			((AngularDesignerProperties)m_elevHeight.FormatProperty).SingleRevolutionMode = 2;
			m_elevHeight.Name = "m_elevHeight";
			m_elevHeight.TabsNeeded = 0;
			resources.ApplyResources(m_labelThickness, "m_labelThickness");
			m_labelThickness.BackColor = Color.Transparent;
			m_labelThickness.Name = "m_labelThickness";
			resources.ApplyResources(m_distThickness, "m_distThickness");
			m_distThickness.AutoTabInGrid = false;
			m_distThickness.BackColor = Color.Transparent;
			m_distThickness.CursorStyle = CursorStyle.NoneRubberbandLine;
			m_distThickness.DistanceMin = 0.0;
			m_distThickness.Name = "m_distThickness";
			m_distThickness.ShowCircleCursor = false;
			m_distThickness.StatusProvider = m_statusProvider;
			m_distThickness.TabsNeeded = 0;
			resources.ApplyResources(m_labelMethod, "m_labelMethod");
			m_labelMethod.BackColor = Color.Transparent;
			m_labelMethod.Name = "m_labelMethod";
			resources.ApplyResources(m_comboMethod, "m_comboMethod");
			m_comboMethod.DropDownStyle = ComboBoxStyle.DropDownList;
			m_comboMethod.Name = "m_comboMethod";
			m_comboMethod.SelectedIndexChanged += OnComboSelectedIndexChanged;
			resources.ApplyResources(m_labelOffset, "m_labelOffset");
			m_labelOffset.BackColor = Color.Transparent;
			m_labelOffset.Name = "m_labelOffset";
			m_group.AcceptsFocus = DefaultableBoolean.False;
			m_group.AnimationEnabled = false;
			groupAppearance.Cursor = Cursors.Default;
			m_group.Appearance = groupAppearance;
			m_group.BorderStyle = UIElementBorderStyle.None;
			m_group.Controls.Add(m_locationContainer);
			m_group.Controls.Add(m_methodContainer);
			resources.ApplyResources(m_group, "m_group");
			locationGroup.Container = m_locationContainer;
			locationGroup.Settings.ContainerHeight = 121;
			locationGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
			locationGroup.Settings.Style = GroupStyle.Office2007;
			resources.ApplyResources(locationGroup, "ultraExplorerBarGroup1");
			locationGroup.ForceApplyResources = "";
			methodGroup.Container = m_methodContainer;
			methodGroup.Settings.ContainerHeight = 33;
			methodGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
			methodGroup.Settings.Style = GroupStyle.Office2007;
			resources.ApplyResources(methodGroup, "ultraExplorerBarGroup2");
			methodGroup.ForceApplyResources = "";
			m_group.Groups.AddRange(new UltraExplorerBarGroup[] { locationGroup, methodGroup });
			m_group.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
			m_group.GroupSettings.ItemAreaInnerMargins.Left = 3;
			m_group.GroupSettings.ItemAreaInnerMargins.Right = 3;
			m_group.GroupSettings.ItemAreaInnerMargins.Top = 3;
			m_group.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			m_group.GroupSettings.ItemAreaOuterMargins.Left = 0;
			m_group.GroupSettings.ItemAreaOuterMargins.Right = 0;
			m_group.GroupSettings.ItemAreaOuterMargins.Top = 0;
			m_group.GroupSettings.ShowExpansionIndicator = DefaultableBoolean.True;
			m_group.GroupSettings.Style = GroupStyle.Office2007;
			m_group.GroupSpacing = 0;
			m_group.Margins.Bottom = 6;
			m_group.Margins.Left = 6;
			m_group.Margins.Right = 6;
			m_group.Margins.Top = 0;
			m_group.Name = "m_group";
			m_group.SettingsKey = "";
			m_group.ShowDefaultContextMenu = false;
			m_group.UseLargeGroupHeaderImages = DefaultableBoolean.False;
			m_group.GroupCollapsing += OnGroupCollapse;
			base.AcceptButton = (IButtonControl)Ok;
			resources.ApplyResources(this, "$this");
			base.CancelButton = (IButtonControl)Cancel;
			base.Controls.Add(m_group);
			base.Name = "UseExcessTopsoilUI";
			base.Controls.SetChildIndex(m_group, 0);
			base.Controls.SetChildIndex(ButtonPanel, 0);
			ButtonPanel.ResumeLayout(false);
			((ISupportInitialize)m_group).EndInit();
			m_group.ResumeLayout(false);
			m_locationContainer.ResumeLayout(false);
			m_locationContainer.PerformLayout();
			m_methodContainer.ResumeLayout(false);
			m_methodContainer.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Runs whenever the top command changes. When this panel is on top it listens for commands
		/// and redraws the preview, except on its first activation. Otherwise it stops listening,
		/// removes its overlays and forgets pending model changes.
		/// </summary>
		private void OnTopCommandChanged()
		{
			if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
			{
				StartListeningForCommands();
				if (m_firstActivation)
				{
					m_firstActivation = false;
					return;
				}
				if (m_modelChanged)
				{
					// Dropping the cache makes CreateNewTopsoilPreview rebuild regions from the
					// edited model rather than reuse stale ones.
					m_regions = null;
				}
				CreateTopsoilPreview(m_surfaceLayerCategory);
				return;
			}
			StopListeningForCommands();
			RemoveOverlays();
			m_modelChanged = false;
		}

		private void StartListeningForCommands()
		{
			if (!m_listeningForCommands)
			{
				BrimetoOffice.TheOffice.CommandProcessor.AfterCommand += OnAfterCommand;
				m_listeningForCommands = true;
			}
		}

		private void StopListeningForCommands()
		{
			if (m_listeningForCommands)
			{
				BrimetoOffice.TheOffice.CommandProcessor.AfterCommand -= OnAfterCommand;
				m_listeningForCommands = false;
			}
		}

		/// <summary>
		/// After any other command completes, rebuilds regions and the preview. m_suppressRefresh
		/// skips only one rebuild, because it is reset on every call.
		/// </summary>
		private void OnAfterCommand(IUiCommand cmd)
		{
			if (cmd == base.Command)
			{
				return;
			}
			if (CurrentProject == null)
			{
				return;
			}
			if (!m_suppressRefresh)
			{
				m_regions = null;
				CreateTopsoilPreview(m_surfaceLayerCategory);
			}
			m_suppressRefresh = false;
		}

		private void OnEntityAdded(object sender, EntityEventArgs e)
		{
			m_modelChanged = true;
		}

		private void OnEntityDeleted(object sender, EntityEventArgs e)
		{
			m_modelChanged = true;
		}

		private void OnEntityEdited(object sender, EntityEventArgs e)
		{
			m_modelChanged = true;
		}

		/// <summary>
		/// Settings receives the settings type as its single argument; the explorer and help
		/// commands take none.
		/// </summary>
		internal void ToolClick(ToolClickEventArgs e)
		{
			if (e.Tool.Key == m_settingsTool.Key)
			{
				((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("TakeoffProjectSettings", new object[] { typeof(TakeoffProjectSettings) });
				return;
			}
			if (e.Tool.Key == m_explorerTool.Key)
			{
				((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("TakeoffRubiesExplorerUI", Array.Empty<object>());
				return;
			}
			if (e.Tool.Key == m_helpTool.Key)
			{
				((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("TakeoffHelpUI", Array.Empty<object>());
			}
		}

		/// <summary>
		/// ThicknessUtilities returns the units string for the thickness control; the same string
		/// is formatted into both the thickness and offset captions.
		/// </summary>
		private void SetHeaderText()
		{
			string units = ThicknessUtilities.SetThicknessUnits(CurrentProject, m_distThickness);
			string caption = AssemblyContext.GetResourceString("WPEUT013", true);
			m_labelThickness.Text = string.Format(caption, units);
			caption = AssemblyContext.GetResourceString("WPEUT014", true);
			m_labelOffset.Text = string.Format(caption, units);
			ThicknessUtilities.SetThicknessUnits(CurrentProject, m_distOffset);
		}

		private void PrepareControlsForCleanUp()
		{
		}

		/// <summary>
		/// Refills the combo from the converter's standard values, then selects by string. The
		/// converted method must therefore be one of those values for a selection to occur.
		/// </summary>
		private void SetDestinationExcessMethod(TopsoilLandscapeDepthAdjustmentMethod method)
		{
			m_comboMethod.Items.Clear();
			foreach (TopsoilLandscapeDepthAdjustmentMethod value in m_methodConverter.GetStandardValues())
			{
				m_comboMethod.Items.Add(m_methodConverter.ConvertToString(value));
			}
			m_comboMethod.SelectedItem = m_methodConverter.ConvertToString(method);
		}

		/// <summary>
		/// Always Roadway, the same category the constructor stores in m_surfaceLayerCategory.
		/// </summary>
		private LayerSurfaceCategory GetSurfaceLayerCategory()
		{
			return LayerSurfaceCategory.Roadway;
		}

		/// <summary>
		/// Shows a wait cursor and clears old messages before the possibly slow rebuild.
		/// </summary>
		private void CreateTopsoilPreview(LayerSurfaceCategory surfaceLayerCategory)
		{
			using (new PostWaitCursor())
			{
				ClearErrorMessage();
				CreateNewTopsoilPreview(surfaceLayerCategory);
			}
		}

		private void RemoveOverlay(Guid overlayId)
		{
			BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(overlayId);
		}

		/// <summary>
		/// With no cache, regions are built and filled. With a non-empty cache they are updated in
		/// place and refilled. An empty cache is left as is. If the result is still null, a
		/// cancelled build (errorSet) only clears messages and leaves the overlays. A failed build
		/// removes both overlays and reports an error. Otherwise outlines are drawn.
		/// </summary>
		private void CreateNewTopsoilPreview(LayerSurfaceCategory surfaceLayerCategory)
		{
			Project project = CurrentProject;
			if (project == null)
			{
				return;
			}
			bool errorSet = false;
			if (m_regions == null)
			{
				m_regions = GetRegions(surfaceLayerCategory, out errorSet);
				DisplayExistingTopsoilPreview();
			}
			else if (m_regions.Regions().Count > 0)
			{
				LayerSurface.UpdateSiteImprovementRegions(project, m_regions, surfaceLayerCategory);
				DisplayExistingTopsoilPreview();
			}
			if (m_regions == null)
			{
				if (errorSet)
				{
					ClearErrorMessage();
					return;
				}
				RemoveOverlays();
				m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUT010", true));
				return;
			}
			DisplayTopsoilPreview();
		}

		/// <summary>
		/// The old outline overlay is removed first, so repeated calls replace it instead of
		/// stacking. Outlines are red unless red equals the environment highlight color; then
		/// orange is used so outlines stay distinct from highlighted geometry.
		/// </summary>
		private void DisplayTopsoilPreview()
		{
			RemoveOverlay(m_regionOverlayId);
			Project project = CurrentProject;
			if (m_regions == null || project == null)
			{
				return;
			}
			m_regionOverlay = new OverlayBag(m_regionOverlayId);
			Color color = Color.Red;
			int lineColor = color.ToArgb();
			color = EnvironmentGeneral.HighlightColor;
			int highlightColor = color.ToArgb();
			if (lineColor == highlightColor)
			{
				color = Color.Orange;
				lineColor = color.ToArgb();
			}
			AddPolyregionsToOverlay(project, lineColor, m_regions.Regions());
			IViewManager viewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
			viewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, m_regionOverlay);
		}

		/// <summary>
		/// The previous fill overlay is removed before the early return, so a null cache or missing
		/// project leaves no fill on screen.
		/// </summary>
		private void DisplayExistingTopsoilPreview()
		{
			RemoveOverlay(m_existingOverlayId);
			Project project = CurrentProject;
			if (m_regions == null || project == null)
			{
				return;
			}
			m_existingOverlay = new OverlayBag(m_existingOverlayId);
			byte transparency = 27;
			IModel3DCompSettings model3DCompSettings = Model3DCompSettings.ProvideSettingsObject(project);
			DisplayExistingTopsoilPreview(m_regions.Regions(), transparency, model3DCompSettings);
			IViewManager viewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
			viewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, m_existingOverlay);
		}

		/// <summary>
		/// Walks the region tree depth first, adding one polyline per region and then recursing
		/// into its children. Curved boundaries are linearized into points using the project's
		/// proximity tolerances and maximum segment length. Regions that produce no points are
		/// skipped, but their children are still visited.
		/// </summary>
		private void AddPolyregionsToOverlay(Project project, int color, ReadOnlyCollection<Region> regions)
		{
			foreach (Region region in regions)
			{
				PolySeg areaPolyseg = region.AreaPolyseg();
				IModel3DCompSettings model3DCompSettings = Model3DCompSettings.ProvideSettingsObject(project);
				int precision = 27;
				PolySeg polySeg = areaPolyseg.Linearize(model3DCompSettings.HorzProximityTolerance, model3DCompSettings.VertProximityTolerance, model3DCompSettings.MaximumSegmentLength, precision, null, false, 0);
				List<Point3D> list = new List<Point3D>();
				for (Node node = polySeg.FirstNode; node != null; node = node.Next)
				{
					list.Add(node.Point);
				}
				if (list.Count > 0)
				{
					m_regionOverlay.AddPolyline(list.ToArray(), color, EnvironmentGeneral.LineThicknessScale);
				}
				ReadOnlyCollection<Region> childRegions = region.ChildRegions();
				if (childRegions.Count > 0)
				{
					AddPolyregionsToOverlay(project, color, childRegions);
				}
			}
		}

		/// <summary>
		/// Reads every ProjectSettings member and keeps the TakeoffSiteImprovement objects whose
		/// category matches. It needs an open project, because CurrentProject is dereferenced
		/// directly.
		/// </summary>
		private List<TakeoffSiteImprovement> GetSiteImprovements(LayerSurfaceCategory surfaceLayerCategory)
		{
			List<TakeoffSiteImprovement> result = new List<TakeoffSiteImprovement>();
			foreach (object member in CurrentProject.GetMemberContainer(MandatoryContainers.ProjectSettings))
			{
				TakeoffSiteImprovement improvement = member as TakeoffSiteImprovement;
				if (improvement != null && surfaceLayerCategory == improvement.SurfaceLayerCategory)
				{
					result.Add(improvement);
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the region cache if needed. The location must then lie inside a region whose
		/// RegionAOI id is nonzero. A missing cache or no enclosing region reports one message, and
		/// a zero id reports another.
		/// </summary>
		private bool IsLocationValid(Point3D location)
		{
			LayerSurfaceCategory surfaceLayerCategory = GetSurfaceLayerCategory();
			if (m_regions == null)
			{
				bool errorSet;
				m_regions = GetRegions(surfaceLayerCategory, out errorSet);
			}
			if (m_regions == null)
			{
				m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUTM007", true));
				return false;
			}
			Region region = SISupport.FindSurroundingRegion(m_regions.Regions(), location);
			if (region == null)
			{
				m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUTM007", true));
				return false;
			}
			if (RegionAOI.GetID(region) == 0)
			{
				m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUTM006", true));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Updates the hover text as the mouse moves. Each failed step clears the text, so the
		/// label never shows a stale description. The page point is converted to project
		/// coordinates, and the region id is looked up in the Concordance. Text appears only when
		/// the improvement's material is a TopsoilLandscape. For example, material "Topsoil" and
		/// improvement "North" give "Topsoil (North)" followed by the formatted details.
		/// </summary>
		protected void MouseMoveInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
		{
			if (m_regions == null)
			{
				m_labelDescription.Text = string.Empty;
				return;
			}
			ViewBase view = sendingView as ViewBase;
			if (view == null)
			{
				m_labelDescription.Text = string.Empty;
				return;
			}
			ISpacialContainer spacialContainer = ((IRenderedModel)sendingView).ViewContainer as ISpacialContainer;
			if (spacialContainer == null)
			{
				m_labelDescription.Text = string.Empty;
				return;
			}
			if ((int)spacialContainer.CoordinateSystemDefinition.ContainerSerial != 2)
			{
				m_labelDescription.Text = string.Empty;
				return;
			}
			Point3D location = view.ConvertPageToProject(new Point3D(e.X, e.Y));
			GetSurfaceLayerCategory();
			Region region = SISupport.FindSurroundingRegion(m_regions.Regions(), location);
			if (region == null)
			{
				m_labelDescription.Text = string.Empty;
				return;
			}
			uint id = RegionAOI.GetID(region);
			if (id == 0)
			{
				m_labelDescription.Text = string.Empty;
				return;
			}
			string text = string.Empty;
			TakeoffSiteImprovement improvement = CurrentProject.Concordance.Lookup(id) as TakeoffSiteImprovement;
			if (improvement != null)
			{
				int stampColor;
				ISiteImprovementMaterial material = GetMaterialFromSiteImprovement(improvement, out stampColor);
				if (material is TopsoilLandscape)
				{
					text = ((IMaterial)material).Name;
					if (improvement.Name.Length > 0)
					{
						text = text + " (" + improvement.Name + ")";
					}
					text += SISupport.FormatSiteImprovement(CurrentProject, improvement);
				}
			}
			m_labelDescription.Text = text;
		}

		/// <summary>
		/// Starts as translucent green (alpha 200, green 200). Improvements whose method is
		/// anything but ConstantDepth get a darker green (green 120), so the fill separates
		/// constant-depth sites from adjusted ones. Ids that do not resolve to an improvement keep
		/// the default.
		/// </summary>
		private Color GetExistingTopsoilColor(uint id)
		{
			Color color = Color.FromArgb(200, 0, 200, 0);
			TakeoffSiteImprovement improvement = CurrentProject.Concordance.Lookup(id) as TakeoffSiteImprovement;
			if (improvement != null)
			{
				int stampColor;
				GetMaterialFromSiteImprovement(improvement, out stampColor);
				if (improvement.DepthAdjustmentMethod != TopsoilLandscapeDepthAdjustmentMethod.ConstantDepth)
				{
					color = Color.FromArgb(200, 0, 120, 0);
				}
			}
			return color;
		}

		/// <summary>
		/// Expects exactly two user-defined attributes, with the second holding the id as a uint.
		/// The id is kept only if it resolves to an improvement whose material is a
		/// TopsoilLandscape, or directly to a TopsoilLandscape. Any other case returns 0, which
		/// callers treat as not topsoil.
		/// </summary>
		private uint GetSiteImprovementId(PolySeg polySeg)
		{
			Project project = CurrentProject;
			if (project != null)
			{
				IList<object> attributes = polySeg.UserDefinedAttributes;
				if (attributes != null && attributes.Count == 2)
				{
					uint id = (uint)attributes[1];
					ISnapIn snapIn = project.Concordance.Lookup(id);
					if (snapIn is TakeoffSiteImprovement)
					{
						int stampColor;
						if (!(GetMaterialFromSiteImprovement((TakeoffSiteImprovement)snapIn, out stampColor) is TopsoilLandscape))
						{
							id = 0u;
						}
					}
					else if (!(snapIn is TopsoilLandscape))
					{
						id = 0u;
					}
					return id;
				}
			}
			return 0u;
		}

		/// <summary>
		/// Worker thread body: reads m_buildCategory and writes m_builtRegions and
		/// m_buildLocations, which GetRegions picks up afterwards.
		/// </summary>
		private void UpdateRegions()
		{
			m_builtRegions = LayerSurface.BuildSiteImprovementRegions(CurrentProject, m_buildCategory, true, ref m_buildLocations);
		}

		/// <summary>
		/// Runs the build on a worker thread while the UI thread polls and drives the progress bar.
		/// The first loop waits for the worker to report alive. If the worker has already finished,
		/// that loop runs until the counter drops below zero, about 34 sleeps of 30 ms.
		/// </summary>
		private RegionBuilder GetRegions(Project project, LayerSurfaceCategory surfaceLayerCategory, out bool errorSet)
		{
			errorSet = false;
			CYRAREX_ProgressBar.Title = AssemblyContext.GetResourceString("WPEUTALerts19", true);
			m_buildLocations = null;
			m_builtRegions = null;
			m_buildCategory = surfaceLayerCategory;
			Thread thread = new Thread(UpdateRegions);
			thread.Start();
			CYRAREX_ProgressBar.Description = AssemblyContext.GetResourceString("WPEUTALerts20", true);
			CYRAREX_ProgressBar.Cancelled = false;
			int startWait = 33;
			while (!thread.IsAlive)
			{
				Thread.Sleep(30);
				if (startWait-- < 0)
				{
					break;
				}
			}
			double progress = 0.0;
			Thread.Sleep(10);
			// Progress is time based, not read from the worker. Polls come every 51 ms, adding 3
			// until past 20, then 2, then 1 past 50, and 0.5 past 80. The sequence goes 0→21 in 7
			// polls, 21→51 in 15, 51→81 in 30 and 81→95.5 in 29, then holds near 95 until the
			// worker ends.
			while (thread.IsAlive)
			{
				Thread.Sleep(51);
				if (CYRAREX_ProgressBar.Cancelled)
				{
					// On cancel the worker is aborted and joined before its outputs are cleared,
					// so it cannot write them afterwards. errorSet tells callers the null result
					// came from a cancel.
					thread.Abort();
					thread.Join();
					m_builtRegions = null;
					m_buildLocations = null;
					errorSet = true;
					m_labelStatus.Text = "";
					m_labelStatus.Refresh();
					break;
				}
				CYRAREX_ProgressBar.SetProgress((int)progress);
				if (!(progress > 95.0))
				{
					if (progress > 80.0)
					{
						progress += 0.5;
					}
					else if (progress > 50.0)
					{
						progress += 1.0;
					}
					else if (progress > 20.0)
					{
						progress += 2.0;
					}
					else
					{
						progress += 3.0;
					}
				}
			}
			RegionBuilder result = m_builtRegions;
			CYRAREX_ProgressBar.Title = string.Empty;
			return result;
		}

		/// <summary>
		/// Supplies the current project; a null result means the build produced nothing or was
		/// cancelled.
		/// </summary>
		private RegionBuilder GetRegions(LayerSurfaceCategory surfaceLayerCategory, out bool errorSet)
		{
			Project project = CurrentProject;
			RegionBuilder regions = GetRegions(project, surfaceLayerCategory, out errorSet);
			if (regions == null)
			{
				return null;
			}
			return regions;
		}

		/// <summary>
		/// Recursively fills every region whose flattened boundary carries a topsoil id; other
		/// regions are only descended into. The common-edge flag is cleared after flattening each
		/// region.
		/// </summary>
		private void DisplayExistingTopsoilPreview(ReadOnlyCollection<Region> regions, byte transparency, IModel3DCompSettings model3DCompSettings)
		{
			if (regions == null || regions.Count <= 0)
			{
				return;
			}
			int precision = 27;
			foreach (Region region in regions)
			{
				PolySeg areaPolyseg = RegionFlattener.Flatten(region);
				region.ClearCommonEdgeFlag();
				if (areaPolyseg != null)
				{
					uint id = GetSiteImprovementId(areaPolyseg);
					if (id != 0)
					{
						PolySeg polySeg = areaPolyseg.Linearize(model3DCompSettings.HorzProximityTolerance, model3DCompSettings.VertProximityTolerance, model3DCompSettings.MaximumSegmentLength, precision, null, false, 0);
						List<Point3D> list = new List<Point3D>();
						for (Node node = polySeg.FirstNode; node != null; node = node.Next)
						{
							list.Add(node.Point);
						}
						// Worked example with transparency 27: (255 − 27) / 255 × 255 = 228, which
						// is clamped to 200. This alpha byte is passed separately from the color's
						// own alpha.
						int num = (int)(Math.Abs(255.0 - transparency) / 255.0 * 255.0);
						if (num > 200)
						{
							num = 200;
						}
						Color existingTopsoilColor = GetExistingTopsoilColor(id);
						int argb = existingTopsoilColor.ToArgb();
						m_existingOverlay.AddPolygon(FillStyle.Solid, argb, argb, list.ToArray(), list.Count, Convert.ToByte(num));
					}
				}
				DisplayExistingTopsoilPreview(region.ChildRegions(), transparency, model3DCompSettings);
			}
		}

		/// <summary>
		/// stampColor defaults to orange, and null is returned when there is no project or the
		/// improvement's material id is 0 or unknown. Otherwise stampColor takes the material's
		/// color. For a MiscArea whose first layer names a known MaterialBase, it takes that
		/// layer's color instead. The returned value is always the site-improvement material, never
		/// the layer material.
		/// </summary>
		private ISiteImprovementMaterial GetMaterialFromSiteImprovement(TakeoffSiteImprovement improvement, out int stampColor)
		{
			ISiteImprovementMaterial result = null;
			Color color = Color.Orange;
			stampColor = color.ToArgb();
			Project project = CurrentProject;
			if (project == null)
			{
				return result;
			}
			SiteImprovementMaterialCollection siteImprovementMaterialCollection = TakeoffSettings.ProvideSiteImprovementMaterialCollection(project);
			if (improvement.MaterialProperties <= 0 || !siteImprovementMaterialCollection.Contains(improvement.MaterialProperties))
			{
				return result;
			}
			result = (ISiteImprovementMaterial)siteImprovementMaterialCollection[improvement.MaterialProperties];
			color = ((IMaterial)result).Color;
			stampColor = color.ToArgb();
			MiscArea miscArea = result as MiscArea;
			if (miscArea == null)
			{
				return result;
			}
			if (miscArea.MaterialLayers == null || miscArea.MaterialLayers.Length == 0)
			{
				return result;
			}
			uint materialId = miscArea.MaterialLayers[0].Material;
			if (materialId <= 0)
			{
				return result;
			}
			ConstructionMaterialCollection constructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(project);
			if (!constructionMaterialCollection.Contains(materialId))
			{
				return result;
			}
			MaterialBase materialBase = constructionMaterialCollection[materialId] as MaterialBase;
			if (materialBase != null)
			{
				color = materialBase.Color;
				stampColor = color.ToArgb();
			}
			return result;
		}

		/// <summary>
		/// Adds a new TakeoffSiteImprovement to the ProjectSettings container at the current
		/// coordinate, with the Roadway category and an empty name. It then names its material in
		/// the status label and rebuilds the preview.
		/// </summary>
		private void ResetControls()
		{
			TakeoffSiteImprovement item = (TakeoffSiteImprovement)CurrentProject.GetMemberContainer(MandatoryContainers.ProjectSettings).Add(typeof(TakeoffSiteImprovement).GUID);
			Point3D location = m_coordinate.Coordinate;
			item.Point0 = location;
			item.SurfaceLayerCategory = GetSurfaceLayerCategory();
			item.Name = "";
			int stampColor;
			ISiteImprovementMaterial material = GetMaterialFromSiteImprovement(item, out stampColor);
			string text = string.Format(AssemblyContext.GetResourceString("Mat_TopsoilInDirectory", true), ((IMaterial)material).Name);
			m_labelStatus.Text = text;
			CreateTopsoilPreview(m_surfaceLayerCategory);
		}

		/// <summary>
		/// Returns the method controls to ConstantDepth with empty values and disables the combo
		/// until UpdateExistingSiteDisplay enables it for the next pick.
		/// </summary>
		private void ClearSiteControls()
		{
			m_comboMethod.SelectedItem = m_methodConverter.ConvertToString(TopsoilLandscapeDepthAdjustmentMethod.ConstantDepth);
			m_distThickness.Clear();
			m_elevHeight.Clear();
			m_distOffset.Clear();
			m_comboMethod.Enabled = false;
			m_labelMethod.Enabled = false;
		}

		/// <summary>
		/// Hides all three value inputs, then shows only the pair that the selected method uses.
		/// ConstantDepth shows none.
		/// </summary>
		private TopsoilLandscapeDepthAdjustmentMethod GetExcessMethodFromCombo()
		{
			TopsoilLandscapeDepthAdjustmentMethod result = (TopsoilLandscapeDepthAdjustmentMethod)m_methodConverter.ConvertFromString((string)m_comboMethod.SelectedItem);
			m_labelThickness.Hide();
			m_labelHeight.Hide();
			m_distOffset.Hide();
			m_labelOffset.Hide();
			m_distThickness.Hide();
			m_elevHeight.Hide();
			switch (result)
			{
			case TopsoilLandscapeDepthAdjustmentMethod.AddedDepth:
				m_labelThickness.Show();
				m_distThickness.Show();
				m_distThickness.Enabled = true;
				m_labelThickness.Enabled = true;
				break;
			case TopsoilLandscapeDepthAdjustmentMethod.MaintainExcessOnDestinationLandscape:
				m_labelOffset.Show();
				m_labelOffset.Enabled = true;
				m_distOffset.Show();
				m_distOffset.Enabled = true;
				break;
			case TopsoilLandscapeDepthAdjustmentMethod.ConstantElevation:
				m_labelHeight.Show();
				m_elevHeight.Show();
				m_elevHeight.Enabled = true;
				m_labelHeight.Enabled = true;
				break;
			}
			return result;
		}

		/// <summary>
		/// DepthAdjustment is a single value whose meaning depends on the method: an elevation for
		/// ConstantElevation, a thickness for AddedDepth, an offset for
		/// MaintainExcessOnDestinationLandscape. Only the matching control is loaded and enabled.
		/// Setting SelectedItem can raise the combo's selection event, which updates visibility.
		/// </summary>
		private void SetDefaultsForExcessMethod(TakeoffSiteImprovement improvement)
		{
			if (improvement == null)
			{
				return;
			}
			m_labelMethod.Enabled = true;
			bool elevationEnabled = false;
			bool offsetEnabled = false;
			bool thicknessEnabled = false;
			m_comboMethod.Enabled = true;
			m_comboMethod.SelectedItem = m_methodConverter.ConvertToString(improvement.DepthAdjustmentMethod);
			switch (improvement.DepthAdjustmentMethod)
			{
			case TopsoilLandscapeDepthAdjustmentMethod.ConstantElevation:
				elevationEnabled = true;
				m_elevHeight.SetElevation(improvement.DepthAdjustment, CurrentProject);
				break;
			case TopsoilLandscapeDepthAdjustmentMethod.AddedDepth:
				thicknessEnabled = true;
				m_distThickness.SetDistance(improvement.DepthAdjustment, CurrentProject);
				break;
			case TopsoilLandscapeDepthAdjustmentMethod.MaintainExcessOnDestinationLandscape:
				offsetEnabled = true;
				m_distOffset.SetDistance(improvement.DepthAdjustment, CurrentProject);
				break;
			}
			m_labelHeight.Enabled = elevationEnabled;
			m_elevHeight.Enabled = elevationEnabled;
			m_labelThickness.Enabled = thicknessEnabled;
			m_distThickness.Enabled = thicknessEnabled;
			m_labelOffset.Enabled = offsetEnabled;
			m_distOffset.Enabled = offsetEnabled;
		}

		/// <summary>
		/// Uses only the cached regions and does not build them. The region under the picked point
		/// is mapped to an improvement. That improvement's own Point0 must fall in the same region,
		/// and its material must be a TopsoilLandscape. Each failure sets an error and leaves
		/// m_siteImprovement as found. On success the status shows the quoted name, falling back to
		/// the material name: an unnamed site with material "Topsoil" shows "Topsoil" in quotes.
		/// </summary>
		private void UpdateExistingSiteDisplay()
		{
			if (CurrentProject == null)
			{
				return;
			}
			Point3D coordinate = m_coordinate.Coordinate;
			if (m_regions == null)
			{
				return;
			}
			LayerSurfaceCategory surfaceLayerCategory = GetSurfaceLayerCategory();
			m_siteImprovement = null;
			GetSiteImprovements(surfaceLayerCategory);
			SISupport support = new SISupport(CurrentProject);
			support.BuildRegionList(m_regions);
			Region region = SISupport.FindSurroundingRegion(m_regions.Regions(), coordinate);
			m_siteImprovement = support.FindSiteI(region);
			if (m_siteImprovement == null)
			{
				if (region == null)
				{
					m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUTM004", true));
					return;
				}
				if (RegionAOI.GetID(region) == 0)
				{
					m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUTM004", true));
					return;
				}
				m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUTST3", true));
				return;
			}
			Region siteRegion = SISupport.FindSurroundingRegion(m_regions.Regions(), m_siteImprovement.Point0);
			if (region != siteRegion)
			{
				m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUTM004", true));
				return;
			}
			int stampColor;
			TopsoilLandscape topsoilLandscape = GetMaterialFromSiteImprovement(m_siteImprovement, out stampColor) as TopsoilLandscape;
			if (topsoilLandscape == null)
			{
				m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUTM004", true));
				return;
			}
			string name = m_siteImprovement.Name;
			if (name.Length <= 0)
			{
				name = ((MaterialBase)topsoilLandscape).Name;
			}
			string text = "\"" + name + "\"";
			m_labelStatus.Text = text;
			SetDefaultsForExcessMethod(m_siteImprovement);
			m_comboMethod.Focus();
		}

		/// <summary>
		/// Stores the entered value for the chosen method. An AddedDepth thickness under 1E-05 is
		/// saved as ConstantDepth with 0; for example, 0.000004 becomes ConstantDepth.
		/// </summary>
		private void ApplyTopsoilChange()
		{
			if (CurrentProject == null || m_siteImprovement == null)
			{
				m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("UTErrorsPickDestinationRegion", true));
				return;
			}
			TopsoilLandscapeDepthAdjustmentMethod method = (TopsoilLandscapeDepthAdjustmentMethod)m_methodConverter.ConvertFromString((string)m_comboMethod.SelectedItem);
			switch (method)
			{
			case TopsoilLandscapeDepthAdjustmentMethod.ConstantElevation:
				m_siteImprovement.DepthAdjustment = m_elevHeight.Elevation;
				break;
			case TopsoilLandscapeDepthAdjustmentMethod.AddedDepth:
				if (Math.Abs(m_distThickness.Distance) < 1E-05)
				{
					method = TopsoilLandscapeDepthAdjustmentMethod.ConstantDepth;
					m_siteImprovement.DepthAdjustment = 0.0;
				}
				else
				{
					m_siteImprovement.DepthAdjustment = m_distThickness.Distance;
				}
				break;
			case TopsoilLandscapeDepthAdjustmentMethod.MaintainExcessOnDestinationLandscape:
				m_siteImprovement.DepthAdjustment = m_distOffset.Distance;
				break;
			default:
				m_siteImprovement.DepthAdjustment = 0.0;
				break;
			}
			bool methodTypeChanged = false;
			// True only when the method moves into or out of ConstantDepth. That is the only
			// distinction GetExistingTopsoilColor draws, so other switches need no redraw.
			if ((m_siteImprovement.DepthAdjustmentMethod == TopsoilLandscapeDepthAdjustmentMethod.ConstantDepth && method != TopsoilLandscapeDepthAdjustmentMethod.ConstantDepth) || (m_siteImprovement.DepthAdjustmentMethod != TopsoilLandscapeDepthAdjustmentMethod.ConstantDepth && method == TopsoilLandscapeDepthAdjustmentMethod.ConstantDepth))
			{
				methodTypeChanged = true;
			}
			m_siteImprovement.DepthAdjustmentMethod = method;
			if (methodTypeChanged)
			{
				string text = AssemblyContext.GetResourceString("WPEUTST2", true);
				m_labelStatus.Text = text;
				m_labelStatus.Refresh();
				CreateTopsoilPreview(m_surfaceLayerCategory);
			}
			ClearSiteControls();
			// Suppression keeps clearing the coordinate from running the pick handler.
			m_suppressRefresh = true;
			m_coordinate.Clear();
			m_suppressRefresh = false;
			m_coordinate.Focus();
		}

		/// <summary>
		/// Validation runs before any transaction is opened. The begin and end marks wrap the
		/// change as one command-level undo step, named by the command caption. m_suppressRefresh
		/// is set for the duration of the edit.
		/// </summary>
		private void Save()
		{
			using (new PostWaitCursor())
			{
				m_labelStatus.ForeColor = SystemColors.ControlText;
				m_labelStatus.Text = "";
				if (!ValidateInput())
				{
					return;
				}
				PrepareControlsForCleanUp();
				ITransactionControl transactionControl = CurrentProject.TransactionManager;
				transactionControl.AddBeginMark(CommandGranularity.Command, base.Command.Caption);
				m_suppressRefresh = true;
				using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionControl))
				{
					ApplyTopsoilChange();
					transactMethodCall.Commit();
				}
				transactionControl.AddEndMark(CommandGranularity.Command);
				m_suppressRefresh = false;
			}
		}

		/// <summary>
		/// Returns false when the control has an empty coordinate (zero dimensions) in either of
		/// two cases: no point id and no result coordinate system, or a point serial number of 0.
		/// </summary>
		private bool ValidateCoordinate(CoordinateEdit coordinateEdit, ValueChangedEventArgs e)
		{
			Point3D coordinate;
			if (coordinateEdit.PointID.Length == 0 && coordinateEdit.ResultCoordinateSystem == null)
			{
				coordinate = coordinateEdit.Coordinate;
				if (coordinate.Dimensions == 0)
				{
					return false;
				}
			}
			if (coordinateEdit.PointSerialNumber == 0)
			{
				coordinate = coordinateEdit.Coordinate;
				if (coordinate.Dimensions == 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Clears the messages on all four input controls.
		/// </summary>
		private void ClearErrorMessage()
		{
			m_statusProvider.SetError(m_coordinate, string.Empty);
			m_statusProvider.SetError(m_distThickness, string.Empty);
			m_statusProvider.SetError(m_elevHeight, string.Empty);
			m_statusProvider.SetError(m_distOffset, string.Empty);
		}

		/// <summary>
		/// Checks run in order, and the first failure stops them: the coordinate control's own
		/// message, a non-empty coordinate, then a location inside a valid region. After that come
		/// per-method value checks. NaN means the field is empty. Thickness and offset must not be
		/// negative. ConstantElevation accepts any number, and ConstantDepth needs no value.
		/// </summary>
		private bool ValidateInput()
		{
			ClearErrorMessage();
			if (m_coordinate.StatusMessage != string.Empty)
			{
				m_coordinate.Focus();
				return false;
			}
			if (!ValidateCoordinate(m_coordinate, null))
			{
				m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUTM005", true));
				return false;
			}
			Point3D location = m_coordinate.Coordinate;
			if (!IsLocationValid(location))
			{
				return false;
			}
			TopsoilLandscapeDepthAdjustmentMethod method = (TopsoilLandscapeDepthAdjustmentMethod)m_methodConverter.ConvertFromString((string)m_comboMethod.SelectedItem);
			switch (method)
			{
			case TopsoilLandscapeDepthAdjustmentMethod.AddedDepth:
				if (double.IsNaN(m_distThickness.Distance))
				{
					m_statusProvider.SetError(m_distThickness, AssemblyContext.GetResourceString("RH_Dlg_Validation_required", true));
					return false;
				}
				if (m_distThickness.Distance < 0.0)
				{
					m_statusProvider.SetError(m_distThickness, AssemblyContext.GetResourceString("WPEUT012", true));
					return false;
				}
				break;
			case TopsoilLandscapeDepthAdjustmentMethod.MaintainExcessOnDestinationLandscape:
				if (double.IsNaN(m_distOffset.Distance))
				{
					m_statusProvider.SetError(m_distOffset, AssemblyContext.GetResourceString("RH_Dlg_Validation_required", true));
					return false;
				}
				if (m_distOffset.Distance < 0.0)
				{
					m_statusProvider.SetError(m_distOffset, AssemblyContext.GetResourceString("WPEUT012", true));
					return false;
				}
				if (m_siteImprovement != null)
				{
					int stampColor;
					TopsoilLandscape topsoilLandscape = GetMaterialFromSiteImprovement(m_siteImprovement, out stampColor) as TopsoilLandscape;
					// The offset may not be below the material's ExtraThickness; for example,
					// ExtraThickness 0.1 with an offset of 0.05 is rejected.
					if (topsoilLandscape != null && m_distOffset.Distance < topsoilLandscape.ExtraThickness)
					{
						m_statusProvider.SetError(m_distOffset, AssemblyContext.GetResourceString("WPEUTST4", true));
						return false;
					}
				}
				break;
			case TopsoilLandscapeDepthAdjustmentMethod.ConstantElevation:
				if (double.IsNaN(m_elevHeight.Elevation))
				{
					m_statusProvider.SetError(m_elevHeight, AssemblyContext.GetResourceString("RH_Dlg_Validation_required", true));
					return false;
				}
				break;
			}
			return true;
		}

		private void OnOK(object sender, EventArgs e)
		{
			Save();
		}

		private void OnCancel(object sender, EventArgs e)
		{
			CloseCommand();
		}

		private void RemoveOverlays()
		{
			RemoveOverlay(m_existingOverlayId);
			RemoveOverlay(m_regionOverlayId);
		}

		/// <summary>
		/// Ignored while suppressed. Only picks made on the map look up a site; typed coordinates
		/// are validated but do not change the selected improvement.
		/// </summary>
		private void OnCoordinateChanged(object sender, ValueChangedEventArgs e)
		{
			if (m_suppressRefresh)
			{
				return;
			}
			if (!ValidateCoordinate(m_coordinate, e))
			{
				m_statusProvider.SetError(m_coordinate, AssemblyContext.GetResourceString("WPEUTErrInvalidLoc", true));
				return;
			}
			if (sender == m_coordinate && m_coordinate.InputMethod == CoorControl_InputType.idtMap)
			{
				UpdateExistingSiteDisplay();
			}
		}

		/// <summary>
		/// Cancels collapse for groups whose resolved settings hide the expansion indicator. Both
		/// groups set it to False, so both stay expanded.
		/// </summary>
		private void OnGroupCollapse(object sender, CancelableGroupEventArgs e)
		{
			if (!e.Group.SettingsResolved.ShowExpansionIndicator)
			{
				e.Cancel = true;
			}
		}

		private void OnComboSelectedIndexChanged(object sender, EventArgs e)
		{
			// Called to show and hide the value controls for the newly selected method.
			GetExcessMethodFromCombo();
		}
	}
}
