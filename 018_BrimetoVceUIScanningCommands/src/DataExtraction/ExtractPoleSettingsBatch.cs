/*
 * Shows a modal dialog for automatic pole extraction with a single elevation field, whose value is
 * saved under MaxSignHeightID when the form closes with OK. Four static properties expose double
 * options read from OptionsManager, each with a constant default; the dialog writes only
 * MaxSignHeightID. The OK button is enabled only while the field holds a number rather than NaN.
 * The field's Validating and ValueChanged events both go through one check, which also posts a
 * "value required" status error when the field is empty.
 */
namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using Brimeto.DiskIO;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.UIManager;

    public class ExtractPoleSettingsBatch : Form
    {
        /// <summary>
        /// Defaults returned by the static properties when an option has not been stored, and also
        /// used for the field's range in OnLoad.
        /// </summary>
        private const double MinPoleHeightDefault = 0.0;
        private const double MaxPoleHeightDefault = 10.0;
        private const double MinPoleDiameterDefault = 0.0;
        private const double MaxPoleDiameterDefault = 100.0;
        private const double PoleAndSignHeightDetectionRangeMin = 0.0;
        private const double PoleAndSignHeightDetectionRangeMax = 10.0;
        private const double PoleDiameterMin = 1.0;
        private const double PoleDiameterMax = 100.0;

        // Common options
        private const string SignMinPoleDiameterID = "ExtractPointCmd.Sign.MinPoleDiameter";
        private const string SignMaxPoleDiameterID = "ExtractPointCmd.Sign.MaxPoleDiameter";
        private const string MinPoleHeightID = "ExtractPointCmd.Pole.MinPoleHeight";
        private const string MaxSignHeightID = "ExtractPointCmd.Pole.MaxSignHeight";
        
        private Container components;
        private Button cancelButton;
        private Button okButton;
        private Button browseButton;
        private Label valueLabel;
        private ElevationEdit poleMaxHeightElevationEdit;
        private StatusProvider statusProvider;
        private Label maximumPoleHeightLabel;

        public ExtractPoleSettingsBatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for ExtractPoleSettingsBatch, used by Automatic ExtractPointCmd
        /// </summary>
        /// <param name="batchMode">Not used; the setting form always appears for an Automatic ExtractPointCmd.</param>
        public ExtractPoleSettingsBatch(bool batchMode)
        {
            InitializeComponent();
            // The batchMode argument is ignored, and the title's {0} placeholder is always filled
            // with the automatic label.
            this.Text = string.Format(this.Text, StrongTypedStringTable.ExtractPointSettings_Automatic); 
        }
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // These limits replace the designer range of 0 to 36 with 0 to 10, taken from
            // MinPoleDiameterDefault and MaxPoleHeightDefault. The initial value is read from
            // MinPoleHeightID and set together with the current project.
            this.poleMaxHeightElevationEdit.MaxElevation = MaxPoleHeightDefault;
            this.poleMaxHeightElevationEdit.MinElevation = MinPoleDiameterDefault;
            this.poleMaxHeightElevationEdit.SetElevation(MinimumPoleHeight, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            // Brings OK in line with the value just loaded, because the field may be NaN from the
            // start.
            setOKButtonEnabled();
        }
        /// <summary>
        /// Returns the maximum pole height for batch mode
        /// </summary>
        public static double MaximumPoleHeight
        {
            get
            {
                // This key is the one OnClosed writes, so this property returns whatever the
                // dialog last saved, or 10.0 if nothing was saved.
                return OptionsManager.GetDouble(MaxSignHeightID, MaxPoleHeightDefault);
            }
        }
        /// <summary>
        /// Returns the minimum pole height for batch mode
        /// </summary>
        public static double MinimumPoleHeight
        {
            get
            {
                return OptionsManager.GetDouble(MinPoleHeightID, MinPoleHeightDefault);
            }
        }
        /// <summary>
        /// Returns the maximum diameter for post detections in batch mode
        /// </summary>
        public static double MaximumPoleDiameter
        {
            get
            {
                return OptionsManager.GetDouble(SignMaxPoleDiameterID, MaxPoleDiameterDefault);
            }
        }
        /// <summary>
        /// Returns the minimum diameter for post detections in batch mode
        /// </summary>
        public static double MinimumPoleDiameter
        {
            get
            {
                return OptionsManager.GetDouble(SignMinPoleDiameterID, MinPoleDiameterDefault);
            }
        }

        protected override void OnClosed(System.EventArgs e)
        {
            // Only OK writes the option, and Cancel leaves the stored value unchanged. OK is
            // disabled while Elevation is NaN, so clicking it always saves a number.
            if (this.DialogResult == DialogResult.OK)
            {
                OptionsManager.SetValue(MaxSignHeightID, this.poleMaxHeightElevationEdit.Elevation);
            }
            
            base.OnClosed(e);
        }

        private void poleMaxHeightElevationEdit_ValueChanged(object sender, ValueChangedEventArgs args)
        {
            // Reuses the validation logic on every value change. The null arguments are acceptable
            // because that handler never reads its parameters.
            poleMaxHeightElevationEdit_Validating(null, null);
        }

        private void setOKButtonEnabled()
        {
            // A NaN Elevation counts as no value and disables OK; any number enables it.
            this.okButton.Enabled = !double.IsNaN(this.poleMaxHeightElevationEdit.Elevation);
        }

        private void poleMaxHeightElevationEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            setOKButtonEnabled();

            // The required-value error is set only when the field has no error already, so an
            // error the field reported through its own StatusProvider is not overwritten. This
            // method does not clear errors.
            if (string.IsNullOrEmpty(this.statusProvider.GetError(this.poleMaxHeightElevationEdit)))
            {
                if (double.IsNaN(this.poleMaxHeightElevationEdit.Elevation))
                {
                    this.statusProvider.SetError(this.poleMaxHeightElevationEdit, StrongTypedStringTable.ExtractPointSettings_ValueRequired);
                }
            }
        }
        /// <summary>
        /// Sets the pole height to its default value
        /// </summary>
        private void setDefaultPoleMaxHeight(object sender, System.EventArgs e)
        {
            // Resets the field to MinPoleHeightDefault (0.0), passing the current project as
            // OnLoad does. It then re-evaluates OK explicitly instead of relying on a ValueChanged
            // event.
            this.poleMaxHeightElevationEdit.SetElevation(MinPoleHeightDefault, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            setOKButtonEnabled();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer setup. The elevation field's range set here is replaced in OnLoad, and its
        /// ValueChanged and Validating events are wired to the shared check.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExtractPoleSettingsBatch));
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.browseButton = new Button();
            this.valueLabel = new Label();
            this.poleMaxHeightElevationEdit = new Brimeto.Vce.UI.Controls.ElevationEdit();
            statusProvider = new StatusProvider(this.components);
            maximumPoleHeightLabel = new Label();

            this.SuspendLayout();
            //
            // cancelButton
            //
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            //
            // okButton
            //
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // browseButton
            // 
            resources.ApplyResources(this.browseButton, "browseButton");
            this.browseButton.Name = "browseButton";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.setDefaultPoleMaxHeight);
            // 
            // valueLabel
            //
            resources.ApplyResources(this.valueLabel, "valueLabel");
            this.valueLabel.Name = "valueLabel";
            //
            // poleMaxHeightElevationEdit
            //
            resources.ApplyResources(this.poleMaxHeightElevationEdit, "poleMaxHeightElevationEdit");
            this.poleMaxHeightElevationEdit.BackColor = System.Drawing.Color.Transparent;
            this.poleMaxHeightElevationEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Arrow;
            this.poleMaxHeightElevationEdit.FormatProperty.SingleRevolutionMode = (int)Brimeto.Vce.Units.SingleRevolutionMode.Positive;
            this.poleMaxHeightElevationEdit.MaxElevation = 36;
            this.poleMaxHeightElevationEdit.MinElevation = 0;
            this.poleMaxHeightElevationEdit.Name = "poleMaxHeightElevationEdit";
            this.poleMaxHeightElevationEdit.StatusProvider = this.statusProvider;
            this.poleMaxHeightElevationEdit.ValueChanged += new ValueChangedEventHandler(this.poleMaxHeightElevationEdit_ValueChanged);
            this.poleMaxHeightElevationEdit.Validating += new System.ComponentModel.CancelEventHandler(this.poleMaxHeightElevationEdit_Validating);
            //
            // maximumPoleHeightLabel
            //
            resources.ApplyResources(this.maximumPoleHeightLabel, "maximumPoleHeightLabel");
            this.maximumPoleHeightLabel.Name = "maximumPoleHeightLabel";
            //
            // ExtractPoleSettingsBatch
            //
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.valueLabel);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.CancelButton = this.cancelButton;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractPoleSettings";
            this.ShowIcon = false;
            this.Controls.Add(maximumPoleHeightLabel);
            this.Controls.Add(poleMaxHeightElevationEdit);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    } // END ExtractPoleSettingsBatch class
} // END Brimeto.Vce.UI.ScanningCommands.DataExtraction namespace
