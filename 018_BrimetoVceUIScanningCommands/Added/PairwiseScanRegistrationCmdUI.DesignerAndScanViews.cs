using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
  // The pairwise registration panel is built from PairwiseScanRegistrationCmdUI.cs, one of its seven copies; this piece holds
  // the members that copy and the command call but it does not hold: its layout, scan lists and scan views (the other copies
  // hold them under scrambled names over other fields: kw is its cloud rectification switch, which this copy lacks).
  public partial class PairwiseScanRegistrationCmdUI
  {
    /// <summary>The project the panel works in.</summary>
    private Brimeto.Vce.Core.Components.Project CoreProject => BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

    /// <summary>The windows showing the reference scans, the moving scans and the two overlaid (null while not open).</summary>
    public ScanRegistrationWindow ReferenceScansWindow => _activeReferenceScanWindow;
    public ScanRegistrationWindow MovingScansWindow => _activeMovingScanWindow;
    public ScanRegistrationWindow ResultsWindow => _overlaidWindow;

    /// <summary>Lists the reference and moving choices and selects the given ones; registering needs two choices.</summary>
    public void UpdateCombo (List<EntitySelection> aReferenceStationList, int aReferenceSelectedIndex,
      List<EntitySelection> aMovingStationList, int aMovingSelectedIndex)
    {
      _isUpdating = true;
      _referenceScanComboBox.Items.Clear ();
      foreach (EntitySelection item in aReferenceStationList)
        _referenceScanComboBox.Items.Add (item.Name);
      _movingScanComboBox.Items.Clear ();
      foreach (EntitySelection item in aMovingStationList)
        _movingScanComboBox.Items.Add (item.Name);
      _referenceScanComboBox.SelectedIndex = aReferenceSelectedIndex;
      _movingScanComboBox.SelectedIndex = aMovingSelectedIndex;
      _isUpdating = false;

      _registerButton.Enabled = aMovingStationList.Count > 1;
      _resetButton.Enabled = aMovingStationList.Count > 1;
      ForceViewsUpdate ();
    }

    /// <summary>Shows the chosen reference and moving scans in the views.</summary>
    public void ForceViewsUpdate ()
    {
      CommandContainer?.UpdateViews (_referenceScanComboBox.SelectedIndex, _movingScanComboBox.SelectedIndex);
    }

    private void OnScanSelectionChanged (object sender, System.EventArgs e)
    {
      if (!_isUpdating && !_isClosing)
        ForceViewsUpdate ();
    }

    /// <summary>Whether the registration is refined on the clouds: this copy has no switch for it, so it always is.</summary>
    public bool IsCloudRectification ()
    {
      return true;
    }

    /// <summary>Draws the picked points again after the scans moved.</summary>
    public void UpdatePickedPointFeedback ()
    {
      UpdateAndDrawRegistrationPoints ();
    }

    private void UpdateAndDrawRegistrationPoints ()
    {
      foreach (ScanRegistrationWindow window in new[] { _activeReferenceScanWindow, _activeMovingScanWindow, _overlaidWindow })
        (window?.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView)?.UpdateDisplay ();
    }

    /// <summary>The colour moved the given fraction of the way towards the other colour.</summary>
    private static Color AdjustContrast (Color color, Color towards, float fraction)
    {
      int Channel (int from, int to) => (int) System.Math.Round (from + (to - from) * fraction);
      return Color.FromArgb (color.A, Channel (color.R, towards.R), Channel (color.G, towards.G), Channel (color.B, towards.B));
    }

    private void InitializeComponent ()
    {
      components = new System.ComponentModel.Container ();
      _statusProvider = new StatusProvider (components);
      _toolTip = new ToolTip (components);
      _refreshTimer = new System.Windows.Forms.Timer (components);
      _explorerBar = new UltraExplorerBar ();
      _referenceScanContainer = new UltraExplorerBarContainerControl ();
      _movingScanContainer = new UltraExplorerBarContainerControl ();
      _resultsContainer = new UltraExplorerBarContainerControl ();
      _referenceScanLayoutPanel = new TableLayoutPanel ();
      _movingScanLayoutPanel = new TableLayoutPanel ();
      _resultsLayoutPanel = new TableLayoutPanel ();
      _resultsTableLayoutPanel = new TableLayoutPanel ();
      _resultBarsLayoutPanel = new TableLayoutPanel ();
      _resultButtonsLayoutPanel = new TableLayoutPanel ();
      _movingButtonsLayoutPanel = new TableLayoutPanel ();
      _referenceButtonsLayoutPanel = new TableLayoutPanel ();
      _referenceScanLabel = new Label ();
      _movingScanLabel = new Label ();
      _referenceScanComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
      _movingScanComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
      _referenceScanGridView = new DataGridView ();
      _movingScanGridView = new DataGridView ();
      _referenceNameColumn = new DataGridViewTextBoxColumn ();
      _referenceStatusColumn = new DataGridViewImageColumn ();
      _movingNameColumn = new DataGridViewTextBoxColumn ();
      _movingStatusColumn = new DataGridViewImageColumn ();
      _registerButton = new UltraButton ();
      _resetButton = new UltraButton ();
      _acceptButton = new UltraButton ();
      _autoReportCheckBox = new UltraCheckEditor ();
      _reportPanel = new Panel ();
      _firstResultLabel = new UltraLabel ();
      _firstResultValueLabel = new UltraLabel ();
      _secondResultLabel = new UltraLabel ();
      _secondResultValueLabel = new UltraLabel ();
      _zoomToResultButton = new Button ();
      _zoomToWorstButton = new Button ();
      _referenceZoomButton = new Button ();
      _reportButton = new Button ();
      _movingSelectButton = new Button ();
      _movingClearButton = new Button ();
      _referenceSelectButton = new Button ();
      _zoomToResultBar = new ResultBar ();
      _zoomOnWorstResultBar = new ResultBar ();
      _referenceSelectEntity = new SelectEntity ();
      _movingSelectEntity = new SelectEntity ();
      ScanPointPairBindingSource = new BindingSource (components);

      _referenceScanGridView.Columns.AddRange (new DataGridViewColumn[] { _referenceNameColumn, _referenceStatusColumn });
      _movingScanGridView.Columns.AddRange (new DataGridViewColumn[] { _movingNameColumn, _movingStatusColumn });
      _referenceScanComboBox.SelectedIndexChanged += OnScanSelectionChanged;
      _movingScanComboBox.SelectedIndexChanged += OnScanSelectionChanged;

      _referenceScanLayoutPanel.Controls.AddRange (new Control[] { _referenceScanLabel, _referenceScanComboBox, _referenceScanGridView, _referenceButtonsLayoutPanel });
      _referenceButtonsLayoutPanel.Controls.AddRange (new Control[] { _referenceSelectButton, _referenceZoomButton, _referenceSelectEntity });
      _movingScanLayoutPanel.Controls.AddRange (new Control[] { _movingScanLabel, _movingScanComboBox, _movingScanGridView, _movingButtonsLayoutPanel });
      _movingButtonsLayoutPanel.Controls.AddRange (new Control[] { _movingSelectButton, _movingClearButton, _movingSelectEntity });
      _resultBarsLayoutPanel.Controls.AddRange (new Control[] { _zoomToResultBar, _zoomOnWorstResultBar });
      _resultButtonsLayoutPanel.Controls.AddRange (new Control[] { _zoomToResultButton, _zoomToWorstButton, _reportButton });
      _resultsTableLayoutPanel.Controls.AddRange (new Control[] { _firstResultLabel, _firstResultValueLabel, _secondResultLabel, _secondResultValueLabel });
      _resultsLayoutPanel.Controls.AddRange (new Control[] { _registerButton, _resetButton, _resultsTableLayoutPanel, _resultBarsLayoutPanel, _resultButtonsLayoutPanel, _autoReportCheckBox, _reportPanel, _acceptButton });
      _referenceScanContainer.Controls.Add (_referenceScanLayoutPanel);
      _movingScanContainer.Controls.Add (_movingScanLayoutPanel);
      _resultsContainer.Controls.Add (_resultsLayoutPanel);
      _explorerBar.Controls.AddRange (new Control[] { _referenceScanContainer, _movingScanContainer, _resultsContainer });
      _explorerBar.Dock = DockStyle.Fill;
      Controls.Add (_explorerBar);
      Name = "PairwiseScanRegistrationCmdUI";
    }

    /// <summary>Readies the panel to be taken off its host: its selection handlers stop answering.</summary>
    public void PrepareDeletion ()
    {
      _isClosing = true;
    }

    /// <summary>Opens the reference, moving and overlaid scan windows and shows the chosen scans in them.</summary>
    public void DisplayViews ()
    {
      if (_activeReferenceScanWindow == null)
        _activeReferenceScanWindow = new ScanRegistrationWindow { Text = StrongTypedStringTable.ScanRegistration_Reference_Scans, RegistrationWindowType = ScanWindowType.Reference };
      if (_activeMovingScanWindow == null)
        _activeMovingScanWindow = new ScanRegistrationWindow { Text = StrongTypedStringTable.ScanRegistration_Moving_Scans, RegistrationWindowType = ScanWindowType.Moving };
      if (_overlaidWindow == null)
        _overlaidWindow = new ScanRegistrationWindow { RegistrationWindowType = ScanWindowType.Result };
      CommandContainer?.UpdateRegistrationViews (true);
    }

    /// <summary>Closes the scan windows.</summary>
    public void HideViews ()
    {
      foreach (ScanRegistrationWindow window in new[] { _activeReferenceScanWindow, _activeMovingScanWindow, _overlaidWindow })
        window?.Dispose ();
      _activeReferenceScanWindow = _activeMovingScanWindow = _overlaidWindow = null;
    }

    /// <summary>Adds the moving scans to the reference (links them into its registration set) and starts new point pairs.</summary>
    public void AddToReference ()
    {
      if (_movingScanComboBox.Items.Count > 0)
      {
        CommandContainer.Validate ();
        _referenceScanPickedPointList = new Brimeto.Vce.Scanning.CloudRegistration.PickedPointList ();
        _movingScanPickedPointList = new Brimeto.Vce.Scanning.CloudRegistration.PickedPointList ();
      }
    }
  }
}
