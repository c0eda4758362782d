/*
 * Shows a settings dialog that chooses how tree trunks are measured: at the clicked elevation, or
 * at a fixed elevation typed into an elevation editor. The last choices are read from the stored
 * options when the form loads, and written back only when it closes with OK. Batch mode forces the
 * fixed-elevation choice and never saves the click-elevation flag. Radio, validation and reset
 * handlers all feed UpdateOKButton, so OK is enabled only when the current choice can be used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    /// <summary>
    /// Summary description for ExtractTreeSettings.
    /// </summary>
    public class ExtractTreeSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// When true, the fixed elevation is forced, the click-elevation radio and its label are
        /// disabled, and the click-elevation option is not written on OK.
        /// </summary>
        private bool m_bBatchMode = false;

        /// <summary>
        /// Bounds applied to elevationEdit in OnLoad, replacing whatever range the designer set.
        /// </summary>
        private const double FIXED_TRUNK_ELEVATION_MIN = 0.0;
        private const double FIXED_TRUNK_ELEVATION_MAX = 10.0;
        private const double FIXED_TRUNK_ELEVATION_INTERVAL = 1.40;

        /// <summary>
        /// Option keys shared by the static getters and OnClosed; a read and its write must use the
        /// same key.
        /// </summary>
        private const string MeasureTrunkAtClickElevationOptionName = "ExtractPointCmd.Tree.ClickElevation";
        private const string MeasureTrunkFixedElevationOptionName = "ExtractPointCmd.Tree.TrunkElevation";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label labelElevation;
        private System.Windows.Forms.RadioButton radioButtonFixedElevation;
        private System.Windows.Forms.RadioButton radioButtonClickElevation;
        private Brimeto.Vce.UI.Controls.ElevationEdit elevationEdit;
        private Brimeto.Vce.UI.Controls.StatusProvider statusProvider;
        private System.Windows.Forms.Label labelConstrait;

        public ExtractTreeSettings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The resource title holds a format placeholder that is filled here with the automatic or
        /// manual label, chosen by batchMode.
        /// </summary>
        public ExtractTreeSettings(bool batchMode)
        {
            InitializeComponent();

            m_bBatchMode = batchMode;

            string str = "";
            if (batchMode)
                str = StrongTypedStringTable.ExtractPointSettings_Automatic;
            else
                str = StrongTypedStringTable.ExtractPointSettings_Manual;

            Text = string.Format(Text, str);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The range is set before the stored elevation is loaded into the editor.
            elevationEdit.MinElevation = FIXED_TRUNK_ELEVATION_MIN;
            elevationEdit.MaxElevation = FIXED_TRUNK_ELEVATION_MAX;

            if (m_bBatchMode == false)
            {
                // In manual mode the last saved choice is restored; with no stored option the
                // default of true selects click elevation.
                radioButtonClickElevation.Checked    = MeasureTrunkAtClickElevation;
                radioButtonFixedElevation.Checked    = !MeasureTrunkAtClickElevation;
            }
            else
            {
                radioButtonFixedElevation.Checked = true;
                radioButtonClickElevation.Enabled = false;
                labelConstrait.Enabled = false;
            }

            elevationEdit.SetElevation(MeasureTrunkFixedElevation, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            // Called directly because the designer already checks the click radio, and assigning
            // Checked its current value raises no CheckedChanged, so the editor's enabled state
            // would otherwise not be synced.
            OnCheckedChanged(null, null);
            UpdateOKButton();
        }

        /// <summary>
        /// Do we measure trunk elevations at the elevation of the plot point or at fixed elevation?
        /// </summary>
        public static bool MeasureTrunkAtClickElevation
        {
            get
            {
                // Defaults to true when the option has never been saved.
                return Brimeto.DiskIO.OptionsManager.GetBool(MeasureTrunkAtClickElevationOptionName, true);
            }
        }

        /// <summary>
        /// If use click elevation is not checked, what fixed elevation we use for trunk measurements.
        /// </summary>
        public static double MeasureTrunkFixedElevation
        {
            get
            {
                // Defaults to 0.0 when the option has never been saved.
                return Brimeto.DiskIO.OptionsManager.GetDouble(MeasureTrunkFixedElevationOptionName, 0.0);
            }
        }

        #region Event

        #region Dialog

        protected override void OnClosed(EventArgs e)
        {
            // Cancel or any other close leaves both options unchanged.
            if (DialogResult == DialogResult.OK)
            {
                 // Skipped in batch mode because the radio is forced there, so a manual preference
                 // survives batch runs.
                 if (m_bBatchMode == false)
                 {
                     Brimeto.DiskIO.OptionsManager.SetValue(MeasureTrunkAtClickElevationOptionName, radioButtonClickElevation.Checked);
                 }

                 Brimeto.DiskIO.OptionsManager.SetValue(MeasureTrunkFixedElevationOptionName, elevationEdit.Elevation);
            }

            base.OnClosed(e);
        }

        #endregion

        /// <summary>
        /// Manual mode goes back to click elevation, while batch mode stays on fixed; the elevation
        /// returns to 0.0 in both.
        /// </summary>
        private void OnResetButtonClick(object sender, EventArgs e)
        {
            if (m_bBatchMode == false)
            {
                radioButtonClickElevation.Checked = true;
            }

            elevationEdit.SetElevation(0.0, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            btnOK.Enabled = !Double.IsNaN(elevationEdit.Elevation);
        }

        /// <summary>
        /// Shared by both radios, so one switch can run it twice, once for the radio that unchecks
        /// and once for the one that checks; the result depends only on the current state.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            elevationEdit.Enabled = radioButtonFixedElevation.Checked;
            if (elevationEdit.Enabled)
            {
                elevationEdit.Focus();
            }

            UpdateOKButton();
        }

        /// <summary>
        /// Also called from ValueChanged with null arguments; the event args are never used, so
        /// validation never cancels focus changes.
        /// </summary>
        private void OnElevationEditValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UpdateOKButton();

            // Adds the value-required message only when no other error is already shown for the
            // editor.
            if (String.IsNullOrEmpty(statusProvider.GetError(elevationEdit)))
            {
                if (Double.IsNaN(elevationEdit.Elevation))
                {
                    statusProvider.SetError(elevationEdit, StrongTypedStringTable.ExtractPointSettings_ValueRequired);
                }
            }
        }

        private void OnElevationEditValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            OnElevationEditValidating(null, null);
        }

        #endregion

        /// <summary>
        /// Example: with fixed chosen and the editor empty, Elevation is NaN and OK is disabled;
        /// with click chosen, the editor value is ignored.
        /// </summary>
        private void UpdateOKButton()
        {
            btnOK.Enabled = radioButtonClickElevation.Checked ||
                (radioButtonFixedElevation.Checked && !Double.IsNaN(elevationEdit.Elevation));
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components owns statusProvider, which was created with it.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractTreeSettings));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.labelConstrait = new System.Windows.Forms.Label();
            this.radioButtonClickElevation = new System.Windows.Forms.RadioButton();
            this.radioButtonFixedElevation = new System.Windows.Forms.RadioButton();
            this.elevationEdit = new Brimeto.Vce.UI.Controls.ElevationEdit();
            this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.labelElevation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.OnResetButtonClick);
            // 
            // labelConstrait
            // 
            resources.ApplyResources(this.labelConstrait, "labelConstrait");
            this.labelConstrait.Name = "labelConstrait";
            // 
            // radioButtonClickElevation
            // 
            resources.ApplyResources(this.radioButtonClickElevation, "radioButtonClickElevation");
            this.radioButtonClickElevation.Checked = true;
            this.radioButtonClickElevation.Name = "radioButtonClickElevation";
            this.radioButtonClickElevation.TabStop = true;
            this.radioButtonClickElevation.UseVisualStyleBackColor = true;
            this.radioButtonClickElevation.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // radioButtonFixedElevation
            // 
            resources.ApplyResources(this.radioButtonFixedElevation, "radioButtonFixedElevation");
            this.radioButtonFixedElevation.Name = "radioButtonFixedElevation";
            this.radioButtonFixedElevation.UseVisualStyleBackColor = true;
            this.radioButtonFixedElevation.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // elevationEdit
            // 
            resources.ApplyResources(this.elevationEdit, "elevationEdit");
            this.elevationEdit.BackColor = System.Drawing.Color.Transparent;
            this.elevationEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.ViewRotate;
            this.elevationEdit.FormatProperty.SingleRevolutionMode = 2;
            this.elevationEdit.MaxElevation = 10;
            this.elevationEdit.MinElevation = 0;
            this.elevationEdit.Name = "elevationEdit";
            this.elevationEdit.StatusProvider = this.statusProvider;
            this.elevationEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnElevationEditValueChanged);
            this.elevationEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnElevationEditValidating);
            // 
            // labelElevation
            // 
            resources.ApplyResources(this.labelElevation, "labelElevation");
            this.labelElevation.Name = "labelElevation";
            // 
            // ExtractTreeSettings
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.radioButtonFixedElevation);
            this.Controls.Add(this.elevationEdit);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.labelElevation);
            this.Controls.Add(this.radioButtonClickElevation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelConstrait);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractTreeSettings";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
