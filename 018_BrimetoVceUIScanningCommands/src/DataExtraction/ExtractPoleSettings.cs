/*
 * Shows a modal dialog where the operator picks one of three ways to measure a pole's diameter,
 * and keeps that choice as one integer option under ExtractPoleMode_ID through OptionsManager.
 * When the form loads, the radio buttons are set from the stored mode; when it closes with OK, the
 * checked button is written back. The static Measure* properties read the stored option on every
 * access, so callers get the saved choice without creating the form. The title loaded from
 * resources is used as a format string and filled with an automatic or manual label.
 */
namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using Brimeto.DiskIO;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.UIManager;

    public class ExtractPoleSettings : Form
    {
        /// <summary>
        /// The values are persisted as their int casts (MaximumDiameter 0, ClickElevation 1,
        /// BottomDiameter 2), so reordering or inserting members changes the meaning of values
        /// already stored.
        /// </summary>
        enum ExtractPoleMode
        {
            MaximumDiameter,
            ClickElevation,
            BottomDiameter
        };

        /// <summary>
        /// Option key shared by the read in extractPoleMode and the write in OnClosed.
        /// </summary>
        private const string ExtractPoleMode_ID = "ExtractPointCmd.Pole.DiameterMeasurement";

        private Container components;
        private Button cancelButton;
        private Button okButton;
        private Button browseButton;
        private Label valueLabel;
        private RadioButton measureMaximumDiameterButton;
        private RadioButton measureAtClickElevationButton;

        private StatusProvider statusProvider;
        private RadioButton measureAtBottomButton;

        public ExtractPoleSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Consturctor for ExtractPoleSettings, used by Automatic ExtractPointCmd
        /// </summary>
        /// <param name="batchMode">If true the setting form oppears for a Automatic ExtractPointCmd else Manual.</param>
        public ExtractPoleSettings(bool batchMode)
        {
            InitializeComponent();
            string mode = batchMode ? StrongTypedStringTable.ExtractPointSettings_Automatic : StrongTypedStringTable.ExtractPointSettings_Manual;
            // The resource title acts as a format string, and the mode label replaces its {0}
            // placeholder.
            this.Text = string.Format(this.Text, mode);
        }
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Each case sets all three buttons, so exactly one ends up checked and the designer
            // default is overridden. A stored integer outside the enum matches no case, which
            // leaves click elevation checked as set in InitializeComponent.
            switch (extractPoleMode)
            {
                case ExtractPoleMode.ClickElevation:
                    this.measureMaximumDiameterButton.Checked = false;
                    this.measureAtClickElevationButton.Checked = true;
                    this.measureAtBottomButton.Checked = false;
                    break;
                case ExtractPoleMode.MaximumDiameter:
                    this.measureAtClickElevationButton.Checked = false;
                    this.measureMaximumDiameterButton.Checked = true;
                    this.measureAtBottomButton.Checked = false;
                    break;
                case ExtractPoleMode.BottomDiameter:
                    this.measureAtClickElevationButton.Checked = false;
                    this.measureMaximumDiameterButton.Checked = false;
                    this.measureAtBottomButton.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Reads the option again on each access with no caching. If nothing is stored it falls
        /// back to MaximumDiameter (0).
        /// </summary>
        private static ExtractPoleMode extractPoleMode
        {
            get
            {
                return (ExtractPoleMode)OptionsManager.GetInt(ExtractPoleMode_ID, (int)ExtractPoleMode.MaximumDiameter);
                
            }
        }
        /// <summary>
        /// If this property returns true the extract pole algorithm will find the maximum pole diameter
        /// </summary>
        public static bool MeasureMaximumDiameter
        {
            get
            {
                return extractPoleMode == ExtractPoleMode.MaximumDiameter;
            }
        }
        /// <summary>
        /// If this property returns true the extract pole algorithm will measure the diameter at the elevation that the operator has clicked
        /// </summary>
        public static bool MeasureAtClickElevation
        {
            get
            {
                return extractPoleMode == ExtractPoleMode.ClickElevation;
            }
        }
        /// <summary>
        /// If this property returns true the extract pole algorithm will measure the diameter at the bottom of the pole
        /// </summary>
        public static bool MeasureAtBottom
        {
            get
            {
                return extractPoleMode == ExtractPoleMode.BottomDiameter;
            }
        }
        protected override void OnClosed(System.EventArgs e)
        {
            // Only OK persists the choice. Cancel or closing the window keeps the previously
            // stored mode, and if no button is checked nothing is written.
            if (this.DialogResult == DialogResult.OK)
            {
                if (this.measureAtClickElevationButton.Checked)
                    OptionsManager.SetValue(ExtractPoleMode_ID, (int)ExtractPoleMode.ClickElevation);
                else if (this.measureMaximumDiameterButton.Checked)
                    OptionsManager.SetValue(ExtractPoleMode_ID, (int)ExtractPoleMode.MaximumDiameter);
                else if (this.measureAtBottomButton.Checked)
                    OptionsManager.SetValue(ExtractPoleMode_ID, (int)ExtractPoleMode.BottomDiameter);
            }

            base.OnClosed(e);
        }
        /// <summary>
        /// Click handler for browseButton. Checking one radio button unchecks its siblings in the
        /// same parent under the default AutoCheck behaviour. Nothing is saved until the form
        /// closes with OK.
        /// </summary>
        private void setDefaultMeasurement(object sender, System.EventArgs args)
        {
            this.measureAtClickElevationButton.Checked = true;
        }
        /// <summary>
        /// Disposing components also disposes statusProvider, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the controls and applies their text and layout from the form's resources. Click
        /// elevation starts checked here, and OnLoad then replaces that with the stored mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExtractPoleSettings));
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.browseButton = new Button();
            this.valueLabel = new Label();
            this.measureMaximumDiameterButton = new RadioButton();
            measureAtClickElevationButton = new RadioButton();
            this.statusProvider = new StatusProvider(this.components);
            this.measureAtBottomButton = new System.Windows.Forms.RadioButton();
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
            this.browseButton.Click += new System.EventHandler(this.setDefaultMeasurement);
            //
            // valueLabel
            //
            resources.ApplyResources(this.valueLabel, "valueLabel");
            this.valueLabel.Name = "valueLabel";
            //
            // measureMaximumDiameterButton
            //
            resources.ApplyResources(this.measureMaximumDiameterButton, "measureMaximumDiameterButton");
            this.measureMaximumDiameterButton.Name = "measureMaximumDiameterButton";
            this.measureMaximumDiameterButton.UseVisualStyleBackColor = true;
            //
            // measureAtClickElevationButton
            //
            resources.ApplyResources(measureAtClickElevationButton, "measureAtClickElevationButton");
            measureAtClickElevationButton.Checked = true;
            measureAtClickElevationButton.Name = "measureAtClickElevationButton";
            measureAtClickElevationButton.TabStop = true;
            measureAtClickElevationButton.UseVisualStyleBackColor = true;
            //
            // measureAtBottomButton
            //
            resources.ApplyResources(this.measureAtBottomButton, "measureAtBottomButton");
            this.measureAtBottomButton.Name = "measureAtBottomButton";
            this.measureAtBottomButton.UseVisualStyleBackColor = true;
            //
            // ExtractPoleSettings
            //
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.measureAtBottomButton);
            this.Controls.Add(this.valueLabel);
            this.Controls.Add(this.measureAtClickElevationButton);
            this.Controls.Add(this.measureMaximumDiameterButton);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.CancelButton = this.cancelButton;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractPoleSettings";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    } // END ExtractPoleSettings class
} // END Brimeto.Vce.UI.ScanningCommands.DataExtraction namespace
