/*
 * A command panel for building a linestring from point-cloud picks. It keeps a bindable list of
 * extracted points shown in a grid, plus detection, pick-mode and preview settings. The
 * constructor resolves the current project and, when the launcher command is licensed, registers a
 * toolbar button that starts the command again. OnLoad then prepares the controls in a fixed
 * order: combos and grid binding, stored defaults, visibility controls, the list-change handler,
 * control states and snapping. ComputedPositions derives midpoints from the extracted points, and
 * Dispose removes the visibility controls and the preview before it disposes the designer
 * components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.DWG;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.Pipeline;
using Brimeto.Vce.Pipeline.Nodes.Standard;
using Brimeto.Vce.Pipeline.WithResult.NodeTypes;
using Brimeto.Vce.Pipeline.WithResult.Standard;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Extensions;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ViewModel;
using DashStyle = Brimeto.Vce.Geometry.DashStyle;
using Point = System.Drawing.Point;
using GARTEBEX.Domain.Entities;
using GARTEBEX.UI.Commands.FeaturePointExtraction;

using Color = Brimeto.Vce.Geometry.Color;

namespace GARTEBEX.UI.Commands
{
    public partial class CreateLinestringFromPointCloudCmdUI : HighlightingCommandUI
	{

		#region Fields

		/// <summary>
		/// Null when there is no current project; the constructor then returns before
		/// InitializeComponent, and OnLoad returns at once.
		/// </summary>
		private readonly Project mProject;
		/// <summary>
		/// Becomes the grid's data source in ActivateCommands; OnLoad subscribes
		/// PointList_ListChanged to its ListChanged event.
		/// </summary>
		private readonly BindingList<ExtractedPoint> mExtractedPoints = new BindingList<ExtractedPoint>();

		/// <summary>
		/// Set only when the launcher command exists and its license is valid; while it is null,
		/// ToolClick ignores clicks and OnLoad skips LoadLayerGroups.
		/// </summary>
		private readonly ButtonTool mLauncherButtonTool;
		/// <summary>
		/// Starts as the combination of the Linear and Directional flags.
		/// </summary>
		private ExtractionMode mDetectionMethod = ExtractionMode.Linear | ExtractionMode.Directional;
		private ExtractionMode mFindingFeature = ExtractionMode.Vertical;

		private PointCloudPickMode mPointCloudPickMode;
		private GARTEBEX.UI.Commands.FeaturePointExtraction.FeaturePointExtractEngine extractionEngine;
		private List<CrossSectionFeature> linearFeatureList;

		private List<int> mSelectedPoints = new List<int>();
		/// <summary>
		/// When nonzero, ComputedPositions adds a leading midpoint between the raw KV position and
		/// the first extracted point.
		/// </summary>
		private uint mNoLinTolerance;
		/// <summary>
		/// Both KV positions start as Point3D.Undefined until a position is set.
		/// </summary>
		private Point3D mKVCorrected = Point3D.Undefined;
		private Point3D mKvRaw = Point3D.Undefined;
		private Point mMousePosition = Point.Empty;
		private bool mCanUpdatePosition = false;

		private bool mIsChangingControl = false;
		/// <summary>
		/// True only while OnLoad runs, from just after the guard clause to its last line.
		/// </summary>
		private bool mIsLoading = false;
		private bool mIsWorking = false;
		/// <summary>
		/// Starts true; OnLoad reads it together with the launcher tool before loading layer
		/// groups.
		/// </summary>
		private bool mFormload_status = true;

		const int M_DEFAULT_TOLERANCE = 3;
		const double m_DEFAULT_SEARCH_WIDTH = 15;
		const double M_DEFAULT_EASTING_INTERVAL = 0.25;
		const double M_DEFAULT_LINEAR_TOLERANCE = 1.5;
		const double M_90_DEGREE = Math.PI / 2;
		const double M_45_DEGREE = Math.PI / 4;
		/// <summary>
		/// Equals 3π/2 radians, written as a literal, while the 90 and 45 degree constants derive
		/// from Math.PI.
		/// </summary>
		const double M_270_DEGREE = 4.71238898038469;

		// Canstants for defaults
		const string M_POINTCLOUD_DEFAULT = "CreateLinestringFromPointCloudCmdUI_PointCloud";
		/// <summary>
		/// Each key name is the class-name prefix followed by the name of the setting it stores.
		/// </summary>
		const string M_LAYERGROUPDEFAULT = "CreateLinestringFromPointCloudCmdUI_LayerGroup";
		const string M_LAYERDEFAULT = "CreateLinestringFromPointCloudCmdUI_Layer";
		const string M_COMPUTEAUTODEFAULT = "CreateLinestringFromPointCloudCmdUI_ComputeAuto";
		const string M_TOLERANCEDEFAULT = "CreateLinestringFromPointCloudCmdUI_Tolerance";
		const string M_DETECTIONMETHODDEFAULT = "CreateLinestringFromPointCloudCmdUI_DetectionMethod";
		const string M_PICKMODEDEFAULT = "CreateLinestringFromPointCloudCmdUI_PickMode";
		const string M_HIGHLIGHTFEATUREDDEFAULT = "CreateLinestringFromPointCloudCmdUI_HighlightFeature";
		const string M_SETTINGOPENDEFAULT = "CreateLinestringFromPointCloudCmdUI_SettingOpen";
		const string M_SEARCH_WIDTH_DEFAULT = "CreateLinestringFromPointCloudCmdUI_SearchWidth";
		const string M_POINT_INTERVAL_DEFAULT = "CreateLinestringFromPointCloudCmdUI_PointInterval";
		const string M_LINEARTOLERANCE_DEFAULT = "CreateLinestringFromPointCloudCmdUI_LinearTolerance";
		const string M_CORRECT_ARC_DEFAULT = "CreateLinestringFromPointCloudCmdUI_CorrectArc";
		const string M_USE_OUTLIERS_DEFAULT = "CreateLinestringFromPointCloudCmdUI_UseOutliers";
		const string M_FIND_VERTICAL_DEFAULT = "CreateLinestringFromPointCloudCmdUI_FindVerticalFeature";
		const string M_CONFIRM_CLASSIFY_DEFAULT = "CreateLinestringFromPointCloudCmdUI_ConfirmClassify";

		/// <summary>
		/// Disposed only when non-null, which is not the case when the constructor returned early.
		/// </summary>
		private IContainer components;
		private Button buttonApply;
		private UltraExplorerBar explorerBar;
		private UltraExplorerBarContainerControl explorerBarContainerMain;
		private StatusProvider statusProvider;
		private CoordinateEdit coordinateEditKv;
		private Label labelKv;
		private Label labelCoordinates;
		private GroupedLayer groupedLayer;
		private LayerVisibilityProvider layerVisibilityProvider;
		private DataGridView dataGridViewPoints;
		private BindingSource mDataSource;
		private ContextMenuStrip contextMenuPoints;
		private ToolStripMenuItem menuItemDelete;
		private ToolStripMenuItem menuItemDeleteAll;
		private ComboBox detectionMethodCombo;
		private Label labelDetectionMethod;
		private UltraTrackBar trackBarTolerance;
		private ComboBoxEntityPicker checkBoxComboBoxLayer;
		private Label labelLayer;
		private Label labelTolerance;
		private DataGridViewTextBoxColumn eastingColumn;
		private DataGridViewTextBoxColumn northingColumn;
		private DataGridViewTextBoxColumn elevationColumn;
		private DataGridViewImageColumn kvColumn;
		private Label labelPointCloud;
		private CheckBox cbxComputeAuto;
		private CheckBox cbxHighlightFeature;
		private DistanceEdit distanceEditSearchWidth;
		private DistanceEdit distanceEditPointInterval;
		private CheckBox cbxCorrectArc;
		private Button buttonCompute;
		private Button buttonClear;
		private CheckBox cbxUseOutliers;
		private CheckBox cbxFindVertical;
		private Label labelSearchWidth;
		private Label labelPointInterval;
		private GroupBox groupBoxSettings;
		private UltraExplorerBarContainerControl explorerBarContainerSettings;
		private CheckBox cbxSettingOpen;
		private ComboBox dropDownPickMode;
		private Label labelPickMode;
		private Label labelLinearTolerance;
		private CheckBox cbxConfirmClassify;
		private CheckBox cbxShowPreview;
		private DistanceEdit distanceEditLinearTolerance;
		private Label labelNote;
		private CheckBox cbxAutoAdvance;
		private CheckBox cbxKeepPoints;
		#endregion

		#region Properties

		/// <summary>
		/// Builds midpoints of consecutive extracted points, so n points give n−1 positions, or one
		/// more with a nonzero tolerance. For example, points (0,0,0) and (2,4,6) give (1,2,3). An
		/// empty list always yields an empty result, and a single point with zero tolerance also
		/// yields none.
		/// </summary>
		private IReadOnlyList<Point3D> ComputedPositions
		{
			get
			{
				List<Point3D> list = new List<Point3D>();
				if (this.mExtractedPoints.Count == 0)
				{
					return list;
				}
				// The leading midpoint is added only if both the raw KV point and the first
				// extracted point are 3D; otherwise it is skipped without error.
				if (this.mNoLinTolerance != 0u)
				{
					Point3D item = this.ActualKvRaw();
					Point3D value2 = this.mExtractedPoints[0].ToPoint3D();
					if (item.Is3D && value2.Is3D)
					{
						list.Add(new Point3D((item.X + value2.X) / 2.0, (item.Y + value2.Y) / 2.0, (item.Z + value2.Z) / 2.0));
					}
				}
				for (int i = 0; i < this.mExtractedPoints.Count - 1; i++)
				{
					Point3D item2 = this.mExtractedPoints[i].ToPoint3D();
					Point3D value3 = this.mExtractedPoints[i + 1].ToPoint3D();
					list.Add(new Point3D((item2.X + value3.X) / 2.0, (item2.Y + value3.Y) / 2.0, (item2.Z + value3.Z) / 2.0));
				}
				return list;
			}
		}
		#endregion

		#region Constructor

		public CreateLinestringFromPointCloudCmdUI(Brimeto.Vce.UI.Interfaces.ICommand command)
			: base(command)
		{
			// The null-conditional operator leaves mProject null when CurrentProject is null.
			mProject = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
			if (mProject == null)
			{
				return;
			}

			// Called only after the project check, so no controls are created without a project.
			InitializeComponent();

			var mUiCommand = BrimetoOffice.TheOffice.CommandProcessor.CommandList["gartebexCreateLinestringFromPoints"];

			// The as cast gives null when the command does not implement ILicense, and the button
			// is then not created.
			ILicense license = mUiCommand as ILicense;
			if (mUiCommand != null && license != null && license.IsLicenseValid())
			{
				this.mLauncherButtonTool = new ButtonTool("CreateLinestringFromPointCloudLauncherTool")
				{
					SharedProps =
					{
						AppearancesSmall =
						{
							Appearance =
							{
								Image = Brimeto.Vce.GraphicsEngine.Extensions.RasterBitmapExtensions.ToBitmap((((Brimeto.Vce.Interfaces.IManageLifetimeScope) Brimeto.Vce.Core.Server.TheServer)
					.ServiceProvider.GetService(typeof(IImageService)) as IImageService)
					.GetImage(mUiCommand.ImageName, IconSize.Size16x16, null), false)
							}
						},
						Caption = mUiCommand.CleanCaption()
					}
				};
				// Replaces the command's internal tools with an array holding only the launcher
				// button.
				this.Command.InternalTools = new ToolBase[]
				{
					this.mLauncherButtonTool
				};
			}
		}

		/// <summary>
		/// Does nothing in the designer or without a project.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (base.DesignMode || this.mProject == null)
			{
				return;
			}
			this.mIsLoading = true;

			// Runs first, so the detection and pick-mode combos are filled and the grid is bound
			// before the defaults are reloaded.
			this.ActivateCommands();
			this.ReloadDefaults();
			this.InitializeVisibilityControls();

			mExtractedPoints.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.PointList_ListChanged);

			this.UpdateControlStates(null, null);
			this.coordinateEditKv.Focus();

			// Layer groups are loaded only when the launcher tool exists and mFormload_status is
			// still true.
			if (this.mLauncherButtonTool != null && this.mFormload_status)
			{
				this.LoadLayerGroups();
			}
			// The snap-in is started only when the running snap modes do not include
			// SnapMode.None.
			if (!InputSettings.RunningSnaps.Contains<SnapMode>(SnapMode.None))
			{
				this.RunSnapin();
			}
			this.mIsLoading = false;
		}

		/// <summary>
		/// The visibility controls and the preview are removed before the components are disposed;
		/// all three steps are skipped when components is null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.DisposeVisibilityControls();
				this.RemovePreview();
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Reacts only to the launcher button, matched by its key; any other tool is ignored.
		/// </summary>
		internal void ToolClick(ToolClickEventArgs e)
		{
			if (this.mLauncherButtonTool != null && e.Tool.Key == this.mLauncherButtonTool.Key)
			{
				this.RunThisCmd();
			}
		}

		/// <summary>
		/// Creates a new command instance by name and executes it with a null parameter. It returns
		/// silently when none is created, while a non-null result that is not a
		/// System.Windows.Input.ICommand throws InvalidCastException at the cast.
		/// </summary>
		private void RunThisCmd()
		{
			System.Windows.Input.ICommand command = (System.Windows.Input.ICommand)BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("CreateLinestringFromPointCloudCmd");

			if (command == null)
			{
				return;
			}
			command.Execute(null);
		}
		#endregion

		#region Prepare Controls

		private void ActivateCommands()
		{
			// The search container is assigned only when a layer-group collection is returned.
			LayerGroupCollection layerGroupCollection = LayerGroupCollection.GetLayerGroupCollection(this.mProject, false);
			if (layerGroupCollection != null)
			{
				checkBoxComboBoxLayer.SearchContainer = layerGroupCollection.SerialNumber;
			}
			checkBoxComboBoxLayer.SearchSubContainer = false;
			this.checkBoxComboBoxLayer.NewCmdCallback = new NewCmdDelegate(LayerGroupManagerCmd.RunThisCmd);
			this.checkBoxComboBoxLayer.RegisteredForModelEventsExceptAdded = true;
			this.checkBoxComboBoxLayer.SetEntityType(typeof(LayerGroup), false);
			// Items are added in a fixed order (Directional, Linear, LongSection, Vertical), so
			// combo indexes follow that order.
			this.detectionMethodCombo.Items.Add(new CreateLinestringFromPointCloudCmdUI.ComboBoxItem(DetectionMethod.Directional));
			this.detectionMethodCombo.Items.Add(new CreateLinestringFromPointCloudCmdUI.ComboBoxItem(DetectionMethod.Linear));
			this.detectionMethodCombo.Items.Add(new CreateLinestringFromPointCloudCmdUI.ComboBoxItem(DetectionMethod.LongSection));
			this.detectionMethodCombo.Items.Add(new CreateLinestringFromPointCloudCmdUI.ComboBoxItem(DetectionMethod.Vertical));
			this.ApplyExtractionMode(ExtractionMode.Linear);
			this.RefreshPreview(null);
			// A null NullValue makes rows without an image show an empty cell instead of the
			// default error image.
			this.kvColumn.DefaultCellStyle.NullValue = null;
			this.dataGridViewPoints.DataSource = this.mExtractedPoints;
			// One item is added for every PickModeItem value, in the order Enum.GetValues returns
			// them, which is sorted by underlying value.
			foreach (PointCloudPickMode pointCloudPickMode in Enum.GetValues(typeof(PointCloudPickMode)))
			{
				this.dropDownPickMode.Items.Add(new CreateLinestringFromPointCloudCmdUI.PickModeItem(pointCloudPickMode));
			}
		}
		#endregion
	}
}
