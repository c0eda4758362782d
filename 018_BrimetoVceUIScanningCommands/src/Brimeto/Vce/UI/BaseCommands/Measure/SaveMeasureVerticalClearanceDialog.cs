/*
 * Defines a fixed, modal WinForms dialog that collects a name, a layer and a color for a vertical
 * clearance measure in the current project. OnLoad proposes a unique default name from the
 * project's MeasureCollection, preselects the stored default layer and restores the color saved in
 * options. Save checks that the name is non-empty and unused, stores the chosen layer and color as
 * the next defaults, and closes with OK. Callers then read MeasureName, MeasureLayer and
 * MeasureColor. Editing the name clears any error shown on it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.DiskIO;
using Brimeto.Vce.Data.Measure;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using BrimetoColor = Brimeto.Vce.UI.Controls.BrimetoColor;

namespace Brimeto.Vce.UI.BaseCommands.Measure
{
  public class SaveMeasureVerticalClearanceDialog : Form
  {
    private IContainer components;
    private Button _save;
    private Button _cancel;
    private Label _nameLabel;
    private TextBox _nameTextBox;
    private StatusProvider _statusProvider;
    private Label _layerLabel;
    private Layer _layer;
    private Label _colorLabel;
    private BrimetoColor _brimetoColor;

    /// <summary>Initializes a new instance of the SaveMeasureVerticalClearanceDialog class.</summary>
    public SaveMeasureVerticalClearanceDialog() => this.InitializeComponent();

    /// <summary>
    /// If validation fails, the dialog stays open with the error on the name box. Otherwise OK is
    /// set before Close so the caller sees it.
    /// </summary>
    private void _saveButton_Click(object sender, EventArgs e)
    {
      if (!this.VerifyInput())
        return;
      this.DialogResult = DialogResult.OK;
      // Defaults are saved only on Save, so Cancel leaves the previous layer and color for the
      // next OnLoad.
      MeasureCollection.ProvideMeasureCollection(TheOffice.CurrentProject.VceCoreProject).DefaultLayerForMeasure = this._layer.SelectedSerialNumber();
      OptionsManager.SetValue("SaveMeasureVerticalClearance_MeasureColor", this._brimetoColor.SelectedColor.ToArgb());
      this.Close();
    }

    /// <summary>
    /// Returns false and refocuses the name box on the first failing check. A whitespace-only name
    /// such as " " is not empty for IsNullOrEmpty. "Gap" and "gap" count as duplicates because the
    /// comparison is OrdinalIgnoreCase.
    /// </summary>
    private bool VerifyInput()
    {
      string name = this._nameTextBox.Text;
      if (string.IsNullOrEmpty(name))
      {
        this._statusProvider.SetError((Control) this._nameTextBox, StrongTypedStringTable.SaveMeasure_NameEmpty);
        this._nameTextBox.SelectAll();
        this._nameTextBox.Focus();
        return false;
      }
      if (MeasureCollection.ProvideMeasureCollection(TheOffice.CurrentProject.VceCoreProject).Cast<MeasureOnPointsBase>().Any<MeasureOnPointsBase>((Func<MeasureOnPointsBase, bool>) (m => string.Equals(name, m.Name, StringComparison.OrdinalIgnoreCase))))
      {
        this._statusProvider.SetError((Control) this._nameTextBox, StrongTypedStringTable.SaveMeasure_NameAlreadyExists);
        this._nameTextBox.SelectAll();
        this._nameTextBox.Focus();
        return false;
      }
      return true;
    }

    private void _cancelButton_Click(object sender, EventArgs e)
    {
      // The cancel button also has DialogResult.Cancel and is the form's CancelButton, so pressing
      // Esc closes with Cancel as well.
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      MeasureCollection measures = MeasureCollection.ProvideMeasureCollection(TheOffice.CurrentProject.VceCoreProject);
      this._nameTextBox.Text = measures.GetUniqueName(Brimeto.Vce.UI.ScanningCommands.StrongTypedStringTable.SaveMeasureVerticalClearance_DefaultName);
      // If the stored serial, for example 57, no longer looks up to a core Layer in the
      // Concordance, it is reset to 0, and that 0 is what gets selected.
      uint layerSerial = MeasureCollection.ProvideMeasureCollection(TheOffice.CurrentProject.VceCoreProject).DefaultLayerForMeasure;
      if (layerSerial != 0U && !(TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(layerSerial) is Brimeto.Vce.Core.Components.Layer))
        layerSerial = 0U;
      this._layer.SelectBySerialNumber(layerSerial, TheOffice.CurrentProject.VceCoreProject);
      // The color is stored as an ARGB int. When the option is absent, the ByLayer color is used.
      this._brimetoColor.SelectColor(Color.FromArgb(OptionsManager.GetInt("SaveMeasureVerticalClearance_MeasureColor", ByLayer.Color.ToArgb())));
    }

    /// <summary>Gets the name of the Measure the user entered.</summary>
    public string MeasureName => this._nameTextBox.Text;

    /// <summary>Gets the Measure Layer serial number the user selected.</summary>
    public uint MeasureLayer => this._layer.SelectedSerialNumber();

    /// <summary>Gets the Measure color the user selected.</summary>
    public Color MeasureColor => this._brimetoColor.SelectedColor;

    /// <summary>
    /// Wired to TextChanged, so any edit to the name removes the error set by VerifyInput.
    /// </summary>
    private void OnValueChanged(object sender, EventArgs e)
    {
      this._statusProvider.SetError((Control) this._nameTextBox, string.Empty);
    }

    /// <summary>Clean up any resources being used.</summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Text, sizes and positions come from the resource file through ApplyResources. AcceptButton
    /// is Save, so Enter runs the same validation as clicking it.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (SaveMeasureVerticalClearanceDialog));
      this._save = new Button();
      this._cancel = new Button();
      this._nameLabel = new Label();
      this._nameTextBox = new TextBox();
      this._statusProvider = new StatusProvider(this.components);
      this._layerLabel = new Label();
      this._layer = new Layer();
      this._colorLabel = new Label();
      this._brimetoColor = new BrimetoColor();
      this.SuspendLayout();
      resources.ApplyResources(this._save, "save");
      this._save.Name = "save";
      this._save.UseVisualStyleBackColor = true;
      this._save.Click += new EventHandler(this._saveButton_Click);
      resources.ApplyResources(this._cancel, "cancel");
      this._cancel.DialogResult = DialogResult.Cancel;
      this._cancel.Name = "cancel";
      this._cancel.UseVisualStyleBackColor = true;
      this._cancel.Click += new EventHandler(this._cancelButton_Click);
      resources.ApplyResources(this._nameLabel, "nameLabel");
      this._nameLabel.Name = "nameLabel";
      resources.ApplyResources(this._nameTextBox, "nameTextBox");
      this._nameTextBox.Name = "nameTextBox";
      this._nameTextBox.TextChanged += new EventHandler(this.OnValueChanged);
      resources.ApplyResources(this._layerLabel, "layerLabel");
      this._layerLabel.Name = "layerLabel";
      resources.ApplyResources(this._layer, "layer");
      this._layer.BackColor = Color.Transparent;
      this._layer.Name = "layer";
      this._layer.UseUndoMarkers = true;
      resources.ApplyResources(this._colorLabel, "colorLabel");
      this._colorLabel.Name = "colorLabel";
      resources.ApplyResources(this._brimetoColor, "brimetoColor");
      this._brimetoColor.BackColor = Color.Transparent;
      this._brimetoColor.IncludeNotApplicableColor = false;
      this._brimetoColor.Name = "brimetoColor";
      this.AcceptButton = (IButtonControl) this._save;
      resources.ApplyResources(this, "$this");
      this.Controls.Add((Control) this._brimetoColor);
      this.Controls.Add((Control) this._layer);
      this.CancelButton = (IButtonControl) this._cancel;
      this.Controls.Add((Control) this._nameTextBox);
      this.Controls.Add((Control) this._save);
      this.Controls.Add((Control) this._colorLabel);
      this.Controls.Add((Control) this._nameLabel);
      this.Controls.Add((Control) this._cancel);
      this.Controls.Add((Control) this._layerLabel);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Name = nameof (SaveMeasureVerticalClearanceDialog);
      this.ShowIcon = false;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.ShowInTaskbar = false;
      this.ControlBox = false;
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
