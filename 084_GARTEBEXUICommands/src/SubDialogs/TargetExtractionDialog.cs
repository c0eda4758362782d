/*
 * Shows a small dialog that extracts a target coordinate from the point-cloud regions selected in
 * the project and hands it back to the caller. The user picks a target shape in the combo box and
 * presses the button whose Click runs btnExtract_Click. That handler checks the selection, runs an
 * extractor from TargetCoordinateExtractorFactory and writes the result into the coordinate edit.
 * OK validates that coordinate and passes it, with the chosen shape, to the callback given to the
 * constructor; Cancel clears the edit, calls ShowHighlight and closes. Errors appear beside the
 * point-cloud selector or the coordinate edit through one StatusProvider, and a value change in
 * either control clears its own message.
 */
using GARTEBEX.UI.Commands.TargetExtraction;
using System;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.SubDialogs
{
    /// <summary>
    /// 绘制特征点的小窗口
    /// </summary>
    public class TargetExtractionDialog : Form
    {
        /// <summary>
        /// True only while OnLoad fills the combo box; the OK and Cancel handlers return at once
        /// while it is set.
        /// </summary>
        private bool HandleEvents;
        /// <summary>
        /// Project searched for selected point-cloud regions and passed to the extractor factory
        /// and to the coordinate edit; stays null when the parameterless constructor is used.
        /// </summary>
        private Project project;

        /// <summary>
        /// Builds the controls with 3D input required, but leaves project and setCoordinate
        /// unassigned.
        /// </summary>
        public TargetExtractionDialog()
        {
            Need3DCoordinate = true;
            InitializeComponent();
        }

        /// <summary>
        /// 是否需要获取3D坐标
        /// </summary>
        public bool Need3DCoordinate { get; set; }

        /// <summary>
        /// Gets the extracted coordinate.
        /// </summary>
        /// <value>The extracted coordinate.</value>
        public Point3D ExtractedCoordinate
        {
            get
            {
                // Falls back to Point3D.Undefined when the edit control does not exist, so callers
                // can test IsUndefined instead of checking for null.
                return this.coordCoordinateEdit == null ? Point3D.Undefined : this.coordCoordinateEdit.Coordinate;
            }
        }

        /// <summary>
        /// Gets or sets the show highlight action.
        /// </summary>
        /// <value>The show highlight action.</value>
        public Action ShowHighlight { get; set; }

        /// <summary>
        /// Gets or sets the extract type.
        /// </summary>
        /// <value>The type of the default extract.</value>
        public ExtractType DefaultExtractType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetExtractionDialog" /> class.
        /// </summary>
        /// <param name="project">The project.</param>
        public TargetExtractionDialog(Project project, SetExtractedCoordiante setCoordinate)
        {
            this.Need3DCoordinate = true;
            this.InitializeComponent();

            this.setCoordinate = setCoordinate;
            this.project = project;

            // Hides the options button of the point-cloud selector; the selector is used here only
            // as the anchor for error messages.
            this.mbrPointCloud.OptionsButtonVisibility = false;
        }

        /// <summary>
        /// Called when [load].
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.DesignMode)
            {
                return;
            }

            // Guards the population below so OK and Cancel clicks are ignored until loading is
            // done.
            this.HandleEvents = true;

            // Items are added in the order Center, Square, Sphere, so their indices are 0, 1 and
            // 2, which the selection below relies on.
            this.cboExtractType.Items.Add(new ExtractTypeItem(ExtractType.Center));
            this.cboExtractType.Items.Add(new ExtractTypeItem(ExtractType.Square));
            this.cboExtractType.Items.Add(new ExtractTypeItem(ExtractType.Sphere));

            ExtractType currentSelectedType = this.DefaultExtractType;
            if (currentSelectedType == ExtractType.Square)
            {
                this.cboExtractType.SelectedIndex = 1;
            }
            else if (currentSelectedType == ExtractType.Sphere)
            {
                this.cboExtractType.SelectedIndex = 2;
            }
            else
            {
                // Any other DefaultExtractType, including None and Center, selects Center; for
                // example, the default value None gives index 0.
                this.cboExtractType.SelectedIndex = 0;
            }

            this.HandleEvents = false;
        }

        /// <summary>
        /// 活动中的行为
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnExtract_Click(object sender, EventArgs e)
        {
            // Clears an earlier point-cloud error so that only the outcome of this attempt is
            // shown.
            this.errorProvider.SetError(this.mbrPointCloud, string.Empty);

            IScanningWorkflowsAdapter scanWorkadapter;
            // Without a scanning-workflows service, or when it is disabled for this project, there
            // is no point database to read from, and the user is asked to select a point cloud.
            bool res = Server.TheServer.TryResolveService(out scanWorkadapter);
            if (!res)
            {
                this.errorProvider.SetError(this.mbrPointCloud, StrongTypedStringTable.AccuracyVerificationTestReport_SelectPointCloud);
                return;
            }

            if (!scanWorkadapter.Enabled(this.project))
            {
                this.errorProvider.SetError(this.mbrPointCloud, StrongTypedStringTable.AccuracyVerificationTestReport_SelectPointCloud);
                return;
            }

            IPointCloudDatabase pointCloudDatabase = scanWorkadapter.Provide(this.project);

            long totalNumberOfPoints = 0;

            // Sums the point counts of every selected point-cloud region, skipping regions with no
            // selected cloud (Guid.Empty) and clouds reporting zero or fewer points.
            foreach (var selectedMember in this.project.SelectedMembers().OfType<IPointCloudRegion>())
            {
                Guid cloudId = selectedMember.Integration.GetSelectedCloudId();
                if (cloudId == Guid.Empty)
                {
                    continue;
                }

                long points = pointCloudDatabase.Integration.GetPointCount(cloudId);
                if (points <= 0)
                {
                    continue;
                }

                totalNumberOfPoints += points;
            }

            // Zero means no usable points were selected, either because nothing was selected or
            // because every region was skipped above.
            if (totalNumberOfPoints == 0)
            {
                this.errorProvider.SetError(this.mbrPointCloud, StrongTypedStringTable.AccuracyVerificationTestReport_SelectPointCloud);
                return;
            }

            // More than ten points triggers a confirmation; for example, regions with 4 and 8
            // points total 12 and the user is asked, while 4 and 6 total exactly 10 and extraction
            // runs directly. Any answer other than Yes ends the handler.
            if (totalNumberOfPoints > 10)
            {
                if (VceMessageBox.ShowWarningYesNo(this, StrongTypedStringTable.TargetExtractionDialog_ConfirmContinue, this.Text, true) != DialogResult.Yes)
                {
                    return;
                }
            }

            ExtractTypeItem item = this.cboExtractType.SelectedItem as ExtractTypeItem;
            // With no selected item the factory receives ExtractType.None.
            ExtractType extractType = item == null ? ExtractType.None : item.Type;
            Point3D position = Point3D.Undefined;

            // The wait cursor is scoped to the extraction steps; AppendSelectedScanPoints must run
            // before ExtractCoordinate so the extractor has points to work on.
            using (PostWaitCursor waitCursor = new PostWaitCursor())
            {
                TargetCoordinateExtractorBase targetCoordinateExtractor = TargetCoordinateExtractorFactory.CreateExtractor(this.project, extractType);
                targetCoordinateExtractor.AppendSelectedScanPoints();
                targetCoordinateExtractor.ExtractCoordinate(out position);
            }

            // An undefined result leaves the coordinate edit unchanged and only shows the
            // extraction message next to the point-cloud selector.
            if (position.IsUndefined)
            {
                this.errorProvider.SetError(this.mbrPointCloud, StrongTypedStringTable.TransformPointCloudReportCmd_Extracted);
                return;
            }

            this.coordCoordinateEdit.SetCoordinate(position, this.project);
        }

        /// <summary>
        /// 点击确认按钮的行为
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The coordinate must be defined and, when Need3DCoordinate is true, also
            // three-dimensional; a 2D point is rejected only in that case.
            if (this.HandleEvents)
            {
                return;
            }

            if (this.coordCoordinateEdit.Coordinate.IsUndefined || (this.Need3DCoordinate == true && this.coordCoordinateEdit.Coordinate.Is3D == false))
            {
                this.errorProvider.SetError(this.coordCoordinateEdit, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                return;
            }

            // The callback receives the coordinate together with the selected shape, or
            // ExtractType.None if nothing is selected; calling it before Close lets the caller act
            // while the dialog still exists.
            this.setCoordinate(this.coordCoordinateEdit.Coordinate, (this.cboExtractType.SelectedItem as ExtractTypeItem) == null ? ExtractType.None : (this.cboExtractType.SelectedItem as ExtractTypeItem).Type);
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Runs for the Cancel button and, since that button is the form's CancelButton, also
            // for the Escape key.
            if (this.HandleEvents)
            {
                return;
            }

            if (this.coordCoordinateEdit != null)
            {
                this.coordCoordinateEdit.Clear();
            }

            // Called after clearing so the caller can refresh its highlight for the now empty
            // coordinate.
            if (this.ShowHighlight != null)
            {
                this.ShowHighlight.Invoke();
            }

            this.Close();
        }

        /// <summary>
        /// Handles the ValueChanged event of the coordCoordinateEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Brimeto.Sdk.UI.ValueChangedEventArgs" /> instance containing the event data.</param>
        private void coordCoordinateEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Any change of the coordinate, typed or set by extraction if the control raises
            // ValueChanged for it, removes the validation error and lets the caller update its
            // highlight.
            this.errorProvider.SetError(this.coordCoordinateEdit, string.Empty);
            if (this.ShowHighlight == null)
            {
                return;
            }

            this.ShowHighlight.Invoke();
        }

        /// <summary>
        /// Handles the ValueChanged event of the control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Brimeto.Sdk.UI.ValueChangedEventArgs"/> instance containing the event data.</param>
        private void Control_ErrorProvider_OK_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Shared handler that clears the error of whichever control raised the change; here
            // only the point-cloud selector uses it.
            Control control = sender as Control;
            if (control == null)
            {
                return;
            }

            this.errorProvider.SetError(control, string.Empty);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TargetExtractionDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCreateType = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblCenterStatus = new System.Windows.Forms.Label();
            this.coordCoordinateEdit = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.mbrPointCloud = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.errorProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.lblPointCloud = new System.Windows.Forms.Label();
            this.cboExtractType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            //
            // btnOK
            //
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnClear_Click);
            //
            // lblCreateType
            //
            resources.ApplyResources(this.lblCreateType, "lblCreateType");
            this.lblCreateType.Name = "lblCreateType";
            //
            // btnClear
            //
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnExtract_Click);
            //
            // lblCenterStatus
            //
            resources.ApplyResources(this.lblCenterStatus, "lblCenterStatus");
            this.lblCenterStatus.Name = "lblCenterStatus";
            //
            // coordCoordinateEdit
            //
            resources.ApplyResources(this.coordCoordinateEdit, "coordCoordinateEdit");
            this.coordCoordinateEdit.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.InDegreesMinutesSeconds;
            this.coordCoordinateEdit.AutoTabInGrid = false;
            this.coordCoordinateEdit.BackColor = System.Drawing.Color.Transparent;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.coordCoordinateEdit.FormatProperty).SingleRevolutionMode = (int)Brimeto.Vce.Interfaces.Units.AngleRevolutionMode.Positive;
            this.coordCoordinateEdit.KeyboardOnlyInput = false;
            this.coordCoordinateEdit.Name = "coordCoordinateEdit";
            this.coordCoordinateEdit.RubberBoxCursorAngle = 60F;
            this.coordCoordinateEdit.ShowElevationIf3D = true;
            this.coordCoordinateEdit.StatusProvider = null;
            this.coordCoordinateEdit.TabsNeeded = 1;
            this.coordCoordinateEdit.UseVisualSnaps = true;
            this.coordCoordinateEdit.AllowedPickerTypes = null;
            this.coordCoordinateEdit.ClientAreaText = "";
            this.coordCoordinateEdit.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.coordCoordinateEdit.DefaultPickerType = PickerType.None;
            this.coordCoordinateEdit.DisplayPointID = false;
            this.coordCoordinateEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.coordCoordinateEdit_ValueChanged);
            //
            // mbrPointCloud
            //
            this.mbrPointCloud.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.mbrPointCloud, "mbrPointCloud");
            this.mbrPointCloud.Name = "mbrPointCloud";
            this.mbrPointCloud.StatusProvider = null;
            this.mbrPointCloud.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.Control_ErrorProvider_OK_ValueChanged);
            //
            // lblPointCloud
            //
            resources.ApplyResources(this.lblPointCloud, "lblPointCloud");
            this.lblPointCloud.Name = "lblPointCloud";
            //
            // cboExtractType
            //
            this.cboExtractType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboExtractType.FormattingEnabled = true;
            resources.ApplyResources(this.cboExtractType, "cboExtractType");
            this.cboExtractType.Name = "cboExtractType";
            //
            // TargetExtractionDialog
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.cboExtractType);
            this.Controls.Add(this.lblPointCloud);
            this.Controls.Add(this.mbrPointCloud);
            this.Controls.Add(this.coordCoordinateEdit);
            this.Controls.Add(this.lblCenterStatus);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblCreateType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TargetExtractionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region Fields

        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Its Click runs btnClear_Click, and it is the form's CancelButton.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCreateType;
        /// <summary>
        /// Despite its name, its Click runs btnExtract_Click.
        /// </summary>
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblCenterStatus;
        /// <summary>
        /// Holds the coordinate that ExtractedCoordinate returns and that OK validates and passes
        /// on.
        /// </summary>
        private CoordinateEdit coordCoordinateEdit;
        private MemberSelection mbrPointCloud;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Single status provider whose message is keyed per control, either the point-cloud
        /// selector or the coordinate edit.
        /// </summary>
        private StatusProvider errorProvider;
        private System.Windows.Forms.Label lblPointCloud;

        /// <summary>
        /// Receives the coordinate and shape when OK succeeds; only the constructor taking a
        /// project assigns it.
        /// </summary>
        private SetExtractedCoordiante setCoordinate;
        private System.Windows.Forms.ComboBox cboExtractType;

        #endregion Fields

        /// <summary>
        /// Combo box entry that keeps an ExtractType and shows a localized name, since the combo
        /// box displays each item's ToString.
        /// </summary>
        private class ExtractTypeItem
        {
            private readonly ExtractType type;
            /// <summary>
            /// Stays empty for any type other than Center, Square or Sphere, so such an entry would
            /// show a blank line.
            /// </summary>
            private string display = string.Empty;

            public ExtractTypeItem(ExtractType type)
            {
                this.type = type;
                switch (type)
                {
                    case ExtractType.Center:
                        this.display = StrongTypedStringTable.TargetExtractionDialog_TargetType_Circle;
                        break;

                    case ExtractType.Square:
                        this.display = StrongTypedStringTable.TargetExtractionDialog_TargetType_Square;
                        break;

                    case ExtractType.Sphere:
                        this.display = StrongTypedStringTable.TargetExtractionDialog_TargetType_Sphere;
                        break;
                }
            }

            public ExtractType Type
            {
                get
                {
                    return this.type;
                }
            }

            /// <summary>
            /// Returns the text chosen in the constructor; the combo box calls this to draw the
            /// item.
            /// </summary>
            public override string ToString()
            {
                return this.display;
            }
        }
    }
}
