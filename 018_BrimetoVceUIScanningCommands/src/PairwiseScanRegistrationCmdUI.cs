/*
 * A dialog that pairs a reference scan with a moving scan of point cloud regions for registration.
 * Each constructor runs the designer setup and then Initialize, which limits both entity selectors
 * to point cloud regions and creates identifiers for the overlay layer and the report. Initialize
 * also subscribes to scan color changes, seeds the two result bars from stored options and, only
 * once the server is running, loads button and column images. UpdateScanColors recolors and
 * retitles the moving and reference view tabs from the input settings and redraws the registration
 * points. It asks the command to refresh its registration views only when a selected tab color no
 * longer matched the setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Brimeto.DiskIO;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Scanning.CloudRegistration;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
  /// <summary>
  /// Dialog for pairwise scan registration
  /// </summary>
  public partial class PairwiseScanRegistrationCmdUI : ScanningCommandUI
  {
    #region Constructor
    /// <summary>
    /// Creates the dialog for the given command and initializes its controls.
    /// </summary>
    public PairwiseScanRegistrationCmdUI (PairwiseScanRegistrationCmd cmd)
    {
      // The command is assigned before the controls are built and initialized, so anything during
      // that setup that reads CommandContainer already finds it.
      CommandContainer = cmd;
      InitializeComponent ();
      // Initialize has to follow InitializeComponent because it works on the selectors, grid
      // columns, result bars and buttons that the designer code creates.
      Initialize ();
    }

    /// <summary>
    /// Creates the dialog and initializes its controls.
    /// </summary>
    public PairwiseScanRegistrationCmdUI ()
    {
      // This constructor leaves CommandContainer null until a caller assigns it through the
      // property.
      InitializeComponent ();
      Initialize ();
    }
    #endregion

    private System.ComponentModel.IContainer components;
    private AppStylistRuntime _appStylistRuntime;
    private StatusProvider _statusProvider;

    private StationListBindingList ReferenceScanBindingList = new StationListBindingList ();
    private StationListBindingList MovingScanBindingList = new StationListBindingList ();
    private BindingSource ScanPointPairBindingSource;

    private bool _dialogComplete = false;
    private bool _trackingMouse = true;

    private PickedPointList _referenceScanPickedPointList = new PickedPointList ();
    private PickedPointList _movingScanPickedPointList = new PickedPointList ();
    private List<ScanRegistrationStationInfo> _movingScanStationInfoList = new List<ScanRegistrationStationInfo>();
    private List<ScanRegistrationStationInfo> _lastMovingScanStationInfoList = new List<ScanRegistrationStationInfo>();

    private ScanRegistrationWindow _activeMovingScanWindow;
    private ScanRegistrationWindow _activeReferenceScanWindow;
    private ScanRegistrationWindow _overlaidWindow;
    /// <summary>
    /// Set once per dialog in Initialize, alongside the report identifier, and kept for the
    /// dialog's lifetime.
    /// </summary>
    private Guid _overlaidWindowLayerId;

    private UltraExplorerBar _explorerBar;
    private UltraExplorerBarContainerControl _referenceScanContainer;
    private TableLayoutPanel _referenceScanLayoutPanel;
    private Label _referenceScanLabel;
    private Label _movingScanLabel;
    private ComboBox _referenceScanComboBox;
    private ComboBox _movingScanComboBox;
    private DataGridView _referenceScanGridView;
    private DataGridView _movingScanGridView;
    private UltraExplorerBarContainerControl _movingScanContainer;
    private TableLayoutPanel _movingScanLayoutPanel;
    private UltraButton _registerButton;
    private UltraButton _resetButton;
    private UltraExplorerBarContainerControl _resultsContainer;
    private TableLayoutPanel _resultsLayoutPanel;
    private TableLayoutPanel _resultsTableLayoutPanel;
    private Panel _reportPanel;
    private UltraButton _acceptButton;
    private System.Windows.Forms.Timer _refreshTimer;
    private UltraCheckEditor _autoReportCheckBox;
    private TableLayoutPanel _resultBarsLayoutPanel;
    private UltraLabel _firstResultLabel;
    private UltraLabel _firstResultValueLabel;
    private UltraLabel _secondResultValueLabel;
    private UltraLabel _secondResultLabel;
    private Guid _reportIdentifier;
    private ScanPointPair _selectedPointPair;
    private ScanPointPair _highlightedPointPair;
    private ScanPointPair _worstPointPair;
    private Button _zoomToResultButton;
    private Button _zoomToWorstButton;
    private Button _referenceZoomButton;
    private ResultBar _zoomToResultBar;
    private ResultBar _zoomOnWorstResultBar;
    private TableLayoutPanel _resultButtonsLayoutPanel;
    private Button _reportButton;
    public bool ZoomOnLoad;
    private ToolTip _toolTip;
    private Button _movingSelectButton;
    private Button _movingClearButton;
    private Button _referenceSelectButton;
    private TableLayoutPanel _movingButtonsLayoutPanel;
    private TableLayoutPanel _referenceButtonsLayoutPanel;
    private SelectEntity _movingSelectEntity;
    private SelectEntity _referenceSelectEntity;
    private DataGridViewTextBoxColumn _referenceNameColumn;
    private DataGridViewImageColumn _referenceStatusColumn;
    private DataGridViewTextBoxColumn _movingNameColumn;
    private DataGridViewImageColumn _movingStatusColumn;
    private PairwiseScanRegistrationCmd _commandContainer;
    private bool _isInitialized;
    private bool _isUpdating;
    private bool _isClosing;
    private bool _isPickingReference;
    private bool _isPickingMoving;
    private ScanRegistrationResult _registrationResult;

    /// <summary>
    /// Plain pass-through to the backing field with no checks, so null can be stored.
    /// </summary>
    public PairwiseScanRegistrationCmd CommandContainer
    {
      get { return _commandContainer; }
      set { _commandContainer = value; }
    }

    private void Initialize ()
    {
      // Both selectors accept only PointCloudRegion entities, so only point cloud regions can be
      // picked as reference or moving scans.
      _referenceSelectEntity.AddTypeFilter (typeof (PointCloudRegion));
      _movingSelectEntity.AddTypeFilter (typeof (PointCloudRegion));
      _referenceSelectEntity.SetEntity (1, CoreProject);
      _movingSelectEntity.SetEntity (1, CoreProject);
      // New GUIDs per dialog instance keep this dialog's overlay layer and report identifiers
      // distinct from those of any other instance.
      _overlaidWindowLayerId = Guid.NewGuid ();
      _reportIdentifier = Guid.NewGuid ();
      // From here on, every ScanColorChanged raised by the input settings reruns the tab
      // recoloring and point redraw for this dialog.
      InputSettings.ScanColorChanged += UpdateScanColors;
      // The bar values and best and worst marks are set before CurrentValue is assigned on the
      // next lines.
      InitializeResultBars ();
      _zoomToResultBar.CurrentValue = global::a.aox (4);
      _zoomOnWorstResultBar.CurrentValue = global::a.aox (4);

      // Without an initialized server, the controls keep no images, because the image service
      // below is reached through the server's lifetime scope.
      if (Server.NotInitialized)
        return;

      // The image service is resolved from the service provider of the server's lifetime scope and
      // then shared by every image request that follows.
      var imageService = ((IManageLifetimeScope) Server.TheServer).ServiceProvider.GetService (typeof (IImageService)) as IImageService;
      // Grid status columns request images at their MinimumWidth, while the buttons further down
      // use their current Width, and each result is converted to a bitmap for the WinForms
      // control.
      _referenceStatusColumn.Image = imageService.GetImage (global::d.aou ("", 61047), _referenceStatusColumn.MinimumWidth, global::d.aou ("", 59017)).ToBitmap (false);
      _movingStatusColumn.Image = imageService.GetImage (global::d.aou ("", 61047), _movingStatusColumn.MinimumWidth, global::d.aou ("", 59017)).ToBitmap (false);
      _zoomToResultButton.Image = imageService.GetImage (global::d.aou ("", 61613), _zoomToResultButton.Width, global::d.aou ("", 59017)).ToBitmap (false);
      _zoomToWorstButton.Image = imageService.GetImage (global::d.aou ("", 61613), _zoomToWorstButton.Width, global::d.aou ("", 59017)).ToBitmap (false);
      _referenceZoomButton.Image = imageService.GetImage (global::d.aou ("", 61613), _referenceZoomButton.Width, global::d.aou ("", 59017)).ToBitmap (false);
      _movingSelectButton.Image = imageService.GetImage (global::d.aou ("", 60227), _movingSelectButton.Width, global::d.aou ("", 59017)).ToBitmap (false);
      _movingClearButton.Image = imageService.GetImage (global::d.aou ("", 60227), _movingClearButton.Width, global::d.aou ("", 59017)).ToBitmap (false);
      _referenceSelectButton.Image = imageService.GetImage (global::d.aou ("", 60227), _referenceSelectButton.Width, global::d.aou ("", 59017)).ToBitmap (false);
      _reportButton.Image = imageService.GetImage (global::d.aou ("", 58387), _reportButton.Width, global::d.aou ("", 59017)).ToBitmap (false);
    }

    private void InitializeResultBars ()
    {
      // Each bar value pairs an integer from the same helper with a double read from
      // OptionsManager under the named option, so the bars reflect the stored settings each time
      // the dialog opens.
      _zoomToResultBar.Value1 = new Tuple<int, double> (global::a.aou (54), OptionsManager.GetDouble ("ZoomToResultCheckbox", global::a.aox (8)));
      _zoomToResultBar.Value2 = new Tuple<int, double> (global::a.aou (55), OptionsManager.GetDouble (global::d.aou ("", 62267), global::a.aox (14)));
      _zoomToResultBar.BestValue = global::a.aox (2);
      // The zoom-to-result bar gets a best mark and the zoom-on-worst bar a worst mark from the
      // same helper value. The worst bar's best mark is set separately below.
      _zoomOnWorstResultBar.WorstValue = global::a.aox (2);
      _zoomOnWorstResultBar.Value1 = new Tuple<int, double> (global::a.aou (54), OptionsManager.GetDouble ("ZoomOnWorstResult", global::a.aox (11)));
      _zoomOnWorstResultBar.Value2 = new Tuple<int, double> (global::a.aou (55), OptionsManager.GetDouble (global::d.aou ("", 59230), global::a.aox (15)));
      _zoomOnWorstResultBar.BestValue = global::a.aox (16);
    }

    /// <summary>
    /// Reapplies the current moving and reference scan colors to the two registration view tabs and
    /// resets their titles. It handles each window only when it exists and is hosted in an MDI tab.
    /// </summary>
    private void UpdateScanColors (object sender, EventArgs e)
    {
      IViewManager viewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
      UltraTabbedMdiManager mdiManager = BrimetoOffice.TheOffice.MainWindow.AppMdiManager;
      // Becomes true when either window's selected tab color differs from its current setting, and
      // it decides whether the command's views are refreshed at the end.
      bool pending = false;

      ScanRegistrationWindow movingWindow = _activeMovingScanWindow;

      if (movingWindow != null)
      {
        // The comparison has to happen before TabSelectedColor is overwritten below, or it would
        // always find the colors equal.
        if (movingWindow.TabSelectedColor != InputSettings.MovingScanColor)
          pending = true;
        // TabFromForm can yield null for a window without an MDI tab. Then neither its colors nor
        // its titles change, although pending may already be true.
        MdiTab mdiTab = mdiManager.TabFromForm (movingWindow);
        if (mdiTab != null)
        {
          // The unselected tab uses the scan color contrast-adjusted against white, while the
          // selected tab uses the raw scan color.
          var mdiColor = AdjustContrast (InputSettings.MovingScanColor, Color.White, global::a.aow (0));
          var tabColor = InputSettings.MovingScanColor;

          movingWindow.TabColor = mdiColor;
          movingWindow.TabSelectedColor = tabColor;
          viewManager.SetTabSettings (mdiTab.Settings, mdiColor, tabColor, false, true);
          // Titles are first reset to the base string, so that repeated calls append the scan name
          // only once instead of piling it up.
          mdiTab.Text = StrongTypedStringTable.ScanRegistration_Moving_Scans;
          movingWindow.Text = StrongTypedStringTable.ScanRegistration_Moving_Scans;
          if (InputSettings.DisplayScansInViewTitle)
          {
            // When the setting is on, a separator and the chosen scan's combo box text are
            // appended to both the tab text and the window text.
            mdiTab.Text += global::d.aou ("", 63078) + _movingScanComboBox.Text;
            movingWindow.Text += global::d.aou ("", 63078) + _movingScanComboBox.Text;
          }
        }
      }


      // The reference window goes through the same steps with the reference color, title and combo
      // box.
      ScanRegistrationWindow referenceWindow = _activeReferenceScanWindow;

      if (referenceWindow != null)
      {
        if (referenceWindow.TabSelectedColor != InputSettings.ReferenceScanColor)
          pending = true;
        MdiTab mdiTab = mdiManager.TabFromForm (referenceWindow);
        if (mdiTab != null)
        {
          Color tabColor1 = AdjustContrast (InputSettings.ReferenceScanColor, Color.White, global::a.aow (0));
          Color tabColor2 = InputSettings.ReferenceScanColor;
          referenceWindow.TabColor = tabColor1;
          referenceWindow.TabSelectedColor = tabColor2;
          viewManager.SetTabSettings (mdiTab.Settings, tabColor1, tabColor2, false, true);
          mdiTab.Text = StrongTypedStringTable.ScanRegistration_Reference_Scans;
          referenceWindow.Text = StrongTypedStringTable.ScanRegistration_Reference_Scans;

          if (InputSettings.DisplayScansInViewTitle)
          {
            mdiTab.Text += global::d.aou ("", 63078) + _referenceScanComboBox.Text;
            referenceWindow.Text += global::d.aou ("", 63078) + _referenceScanComboBox.Text;
          }

        }
      }
      // Registration points are redrawn on every call, whether or not a color actually changed.
      UpdateAndDrawRegistrationPoints ();

      // The registration views are updated only when a tab color was out of date, which avoids a
      // view refresh when the event repeats colors already shown.
      if (pending)
        CommandContainer.UpdateRegistrationViews (false);
    }
  }
}
