using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using GARTEBEX.UI.Commands.Controls;
using GARTEBEX.UI.Commands.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.Controls;
using ControlBoolean = Brimeto.Vce.Units.ControlBoolean;

namespace GARTEBEX.UI.Commands
{
    partial class TLSLocationReportCmdUI
    {
        private IContainer components;
        private UltraExplorerBar ultraExplorerBar;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private StatusProvider StatusProvider;
        private Button btnCreate;
        private TextBox txtSiteName;
        private Label lblSiteName;
        private TextBox txtChecker;
        private Label lblChecker;
        private TextBox txtWorkerCompany;
        private Label lblWorkerCompany;
        private TextBox txtDeviceNumber;
        private Label lblDeviceNumber;
        private NullableDateTimePicker dtpMeasuredDate;
        private Label lblMeasuredDate;
        private TextBox txtWorker;
        private Label lblWorker;
        private TextBox txtOrderer;
        private Label lblOrderer;
        private TextBox txtScanner;
        private Label lblScanner;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private TabControl tabTarget;
        private TabPage tpgControlPoint;
        private Button btnClearControlPoint;
        private Button btnAddControlPoint;
        private MemberSelection smControlPoint;
        private TabPage tpgBenchmark;
        private TabPage tpgDetail;
        private DataGridView dgvControlPoint;
        private DataGridView dgvBenchmark;
        private Button btnBenchmarkClearPoint;
        private Button btnBenchmarkPoint;
        private MemberSelection smBenchmark;
        private Button btnScannerBatch;
        private DistanceEdit deRadialMeasuredInterval;
        private Label lblRadialMeasuredInterval;
        private DistanceEdit deTangentMeasuredInterval;
        private Label lblTangentMeasuredInterval;
        private VerticalAngleEdit vaVerticalAngle;
        private Label lblVerticalMeasuredArea;
        private AngularEdit aeSD;
        private Label lblHorizontalMeasuredArea;
        private NumericEdit nipNumberOfIrradiation;
        private Label lblNumberOfIrradiation;
        private ElevationEdit edScannerHegiht;
        private Label lblScannerHegiht;
        private DataGridView dgvScanner;
        private Button btnScannerClearPoint;
        private Button btnScannerPoint;
        private MemberSelection smScanner;
        private DataGridViewTextBoxColumn colControlPointID;
        private DataGridViewImageColumn colControlPointDeleteImage;
        private DataGridViewTextBoxColumn colBenchmarkID;
        private DataGridViewImageColumn colBenchmarkDeleteImage;
        private DataGridViewTextBoxColumn colScannerID;
        private DataGridViewImageColumn colScannerDeleteImage;
        private CheckBox chkIsRelation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                RemoveModelEvents();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TLSLocationReportCmdUI));
            UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
            this.ultraExplorerBarContainerControl1 = new UltraExplorerBarContainerControl();
            this.txtChecker = new TextBox();
            this.lblChecker = new Label();
            this.txtWorkerCompany = new TextBox();
            this.lblWorkerCompany = new Label();
            this.txtDeviceNumber = new TextBox();
            this.lblDeviceNumber = new Label();
            this.dtpMeasuredDate = new NullableDateTimePicker();
            this.lblMeasuredDate = new Label();
            this.txtWorker = new TextBox();
            this.lblWorker = new Label();
            this.txtOrderer = new TextBox();
            this.lblOrderer = new Label();
            this.txtScanner = new TextBox();
            this.lblScanner = new Label();
            this.txtSiteName = new TextBox();
            this.lblSiteName = new Label();
            this.ultraExplorerBarContainerControl2 = new UltraExplorerBarContainerControl();
            this.tabTarget = new TabControl();
            this.tpgControlPoint = new TabPage();
            this.dgvControlPoint = new DataGridView();
            this.colControlPointID = new DataGridViewTextBoxColumn();
            this.colControlPointDeleteImage = new DataGridViewImageColumn();
            this.btnClearControlPoint = new Button();
            this.btnAddControlPoint = new Button();
            this.smControlPoint = new MemberSelection();
            this.tpgBenchmark = new TabPage();
            this.dgvBenchmark = new DataGridView();
            this.colBenchmarkID = new DataGridViewTextBoxColumn();
            this.colBenchmarkDeleteImage = new DataGridViewImageColumn();
            this.btnBenchmarkClearPoint = new Button();
            this.btnBenchmarkPoint = new Button();
            this.smBenchmark = new MemberSelection();
            this.tpgDetail = new TabPage();
            this.btnScannerBatch = new Button();
            this.deRadialMeasuredInterval = new DistanceEdit();
            this.lblRadialMeasuredInterval = new Label();
            this.deTangentMeasuredInterval = new DistanceEdit();
            this.lblTangentMeasuredInterval = new Label();
            this.vaVerticalAngle = new VerticalAngleEdit();
            this.lblVerticalMeasuredArea = new Label();
            this.aeSD = new AngularEdit();
            this.lblHorizontalMeasuredArea = new Label();
            this.nipNumberOfIrradiation = new NumericEdit();
            this.lblNumberOfIrradiation = new Label();
            this.edScannerHegiht = new ElevationEdit();
            this.lblScannerHegiht = new Label();
            this.dgvScanner = new DataGridView();
            this.colScannerID = new DataGridViewTextBoxColumn();
            this.colScannerDeleteImage = new DataGridViewImageColumn();
            this.btnScannerClearPoint = new Button();
            this.btnScannerPoint = new Button();
            this.smScanner = new MemberSelection();
            this.btnCreate = new Button();
            this.StatusProvider = new StatusProvider(this.components);
            this.ultraExplorerBar = new UltraExplorerBar();
            this.chkIsRelation = new CheckBox();
            this.ButtonPanel.SuspendLayout();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            this.tabTarget.SuspendLayout();
            this.tpgControlPoint.SuspendLayout();
            ((ISupportInitialize)(this.dgvControlPoint)).BeginInit();
            this.tpgBenchmark.SuspendLayout();
            ((ISupportInitialize)(this.dgvBenchmark)).BeginInit();
            this.tpgDetail.SuspendLayout();
            ((ISupportInitialize)(this.dgvScanner)).BeginInit();
            ((ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
            this.ultraExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnCreate);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnCreate, 0);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.txtChecker);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblChecker);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.txtWorkerCompany);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblWorkerCompany);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.txtDeviceNumber);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblDeviceNumber);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.dtpMeasuredDate);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblMeasuredDate);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.txtWorker);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblWorker);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.txtOrderer);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblOrderer);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.txtScanner);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblScanner);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.txtSiteName);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblSiteName);
            resources.ApplyResources(this.ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            // 
            // txtChecker
            // 
            resources.ApplyResources(this.txtChecker, "txtChecker");
            this.txtChecker.Name = "txtChecker";
            // 
            // lblChecker
            // 
            resources.ApplyResources(this.lblChecker, "lblChecker");
            this.lblChecker.BackColor = Color.Transparent;
            this.lblChecker.Name = "lblChecker";
            // 
            // txtWorkerCompany
            // 
            resources.ApplyResources(this.txtWorkerCompany, "txtWorkerCompany");
            this.txtWorkerCompany.Name = "txtWorkerCompany";
            // 
            // lblWorkerCompany
            // 
            resources.ApplyResources(this.lblWorkerCompany, "lblWorkerCompany");
            this.lblWorkerCompany.BackColor = Color.Transparent;
            this.lblWorkerCompany.Name = "lblWorkerCompany";
            // 
            // txtDeviceNumber
            // 
            resources.ApplyResources(this.txtDeviceNumber, "txtDeviceNumber");
            this.txtDeviceNumber.Name = "txtDeviceNumber";
            // 
            // lblDeviceNumber
            // 
            resources.ApplyResources(this.lblDeviceNumber, "lblDeviceNumber");
            this.lblDeviceNumber.BackColor = Color.Transparent;
            this.lblDeviceNumber.Name = "lblDeviceNumber";
            // 
            // dtpMeasuredDate
            // 
            resources.ApplyResources(this.dtpMeasuredDate, "dtpMeasuredDate");
            this.dtpMeasuredDate.Format = DateTimePickerFormat.Short;
            this.dtpMeasuredDate.Name = "dtpMeasuredDate";
            // 
            // lblMeasuredDate
            // 
            resources.ApplyResources(this.lblMeasuredDate, "lblMeasuredDate");
            this.lblMeasuredDate.BackColor = Color.Transparent;
            this.lblMeasuredDate.Name = "lblMeasuredDate";
            // 
            // txtWorker
            // 
            resources.ApplyResources(this.txtWorker, "txtWorker");
            this.txtWorker.Name = "txtWorker";
            // 
            // lblWorker
            // 
            resources.ApplyResources(this.lblWorker, "lblWorker");
            this.lblWorker.BackColor = Color.Transparent;
            this.lblWorker.Name = "lblWorker";
            // 
            // txtOrderer
            // 
            resources.ApplyResources(this.txtOrderer, "txtOrderer");
            this.txtOrderer.Name = "txtOrderer";
            // 
            // lblOrderer
            // 
            resources.ApplyResources(this.lblOrderer, "lblOrderer");
            this.lblOrderer.BackColor = Color.Transparent;
            this.lblOrderer.Name = "lblOrderer";
            // 
            // txtScanner
            // 
            resources.ApplyResources(this.txtScanner, "txtScanner");
            this.txtScanner.Name = "txtScanner";
            // 
            // lblScanner
            // 
            resources.ApplyResources(this.lblScanner, "lblScanner");
            this.lblScanner.BackColor = Color.Transparent;
            this.lblScanner.Name = "lblScanner";
            // 
            // txtSiteName
            // 
            resources.ApplyResources(this.txtSiteName, "txtSiteName");
            this.txtSiteName.Name = "txtSiteName";
            // 
            // lblSiteName
            // 
            resources.ApplyResources(this.lblSiteName, "lblSiteName");
            this.lblSiteName.BackColor = Color.Transparent;
            this.lblSiteName.Name = "lblSiteName";
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.chkIsRelation);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.tabTarget);
            resources.ApplyResources(this.ultraExplorerBarContainerControl2, "ultraExplorerBarContainerControl2");
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            // 
            // tabTarget
            // 
            resources.ApplyResources(this.tabTarget, "tabTarget");
            this.tabTarget.Controls.Add(this.tpgControlPoint);
            this.tabTarget.Controls.Add(this.tpgBenchmark);
            this.tabTarget.Controls.Add(this.tpgDetail);
            this.tabTarget.Name = "tabTarget";
            this.tabTarget.SelectedIndex = 0;
            // 
            // tpgControlPoint
            // 
            this.tpgControlPoint.Controls.Add(this.dgvControlPoint);
            this.tpgControlPoint.Controls.Add(this.btnClearControlPoint);
            this.tpgControlPoint.Controls.Add(this.btnAddControlPoint);
            this.tpgControlPoint.Controls.Add(this.smControlPoint);
            resources.ApplyResources(this.tpgControlPoint, "tpgControlPoint");
            this.tpgControlPoint.Name = "tpgControlPoint";
            this.tpgControlPoint.UseVisualStyleBackColor = true;
            // 
            // dgvControlPoint
            // 
            this.dgvControlPoint.AllowUserToAddRows = false;
            this.dgvControlPoint.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvControlPoint, "dgvControlPoint");
            this.dgvControlPoint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvControlPoint.Columns.AddRange(new DataGridViewColumn[] {
            this.colControlPointID,
            this.colControlPointDeleteImage});
            this.dgvControlPoint.Name = "dgvControlPoint";
            this.dgvControlPoint.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvControlPoint.RowTemplate.Height = 21;
            this.dgvControlPoint.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvControlPoint.CellClick += new DataGridViewCellEventHandler(this.dgvControlPoint_CellClick);
            this.dgvControlPoint.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvPoint_CellPainting);
            // 
            // colControlPointID
            // 
            this.colControlPointID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colControlPointID.DataPropertyName = "PointID";
            resources.ApplyResources(this.colControlPointID, "colControlPointID");
            this.colControlPointID.Name = "colControlPointID";
            this.colControlPointID.ReadOnly = true;
            // 
            // colControlPointDeleteImage
            // 
            this.colControlPointDeleteImage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colControlPointDeleteImage, "colControlPointDeleteImage");
            this.colControlPointDeleteImage.Image = Resources.Delete;
            this.colControlPointDeleteImage.Name = "colControlPointDeleteImage";
            this.colControlPointDeleteImage.ReadOnly = true;
            // 
            // btnClearControlPoint
            // 
            resources.ApplyResources(this.btnClearControlPoint, "btnClearControlPoint");
            this.btnClearControlPoint.Name = "btnClearControlPoint";
            this.btnClearControlPoint.UseVisualStyleBackColor = true;
            this.btnClearControlPoint.Click += new System.EventHandler(this.btnClearControlPoint_Click);
            // 
            // btnAddControlPoint
            // 
            resources.ApplyResources(this.btnAddControlPoint, "btnAddControlPoint");
            this.btnAddControlPoint.Name = "btnAddControlPoint";
            this.btnAddControlPoint.UseVisualStyleBackColor = true;
            this.btnAddControlPoint.Click += new System.EventHandler(this.btnAddControlPoint_Click);
            // 
            // smControlPoint
            // 
            resources.ApplyResources(this.smControlPoint, "smControlPoint");
            this.smControlPoint.BackColor = Color.Transparent;
            this.smControlPoint.Name = "smControlPoint";
            this.smControlPoint.StatusProvider = null;
            this.smControlPoint.ValueChanged += new ValueChangedEventHandler(this.BaseValueChange);
            // 
            // tpgBenchmark
            // 
            this.tpgBenchmark.Controls.Add(this.dgvBenchmark);
            this.tpgBenchmark.Controls.Add(this.btnBenchmarkClearPoint);
            this.tpgBenchmark.Controls.Add(this.btnBenchmarkPoint);
            this.tpgBenchmark.Controls.Add(this.smBenchmark);
            resources.ApplyResources(this.tpgBenchmark, "tpgBenchmark");
            this.tpgBenchmark.Name = "tpgBenchmark";
            this.tpgBenchmark.UseVisualStyleBackColor = true;
            // 
            // dgvBenchmark
            // 
            this.dgvBenchmark.AllowUserToAddRows = false;
            this.dgvBenchmark.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvBenchmark, "dgvBenchmark");
            this.dgvBenchmark.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBenchmark.Columns.AddRange(new DataGridViewColumn[] {
            this.colBenchmarkID,
            this.colBenchmarkDeleteImage});
            this.dgvBenchmark.Name = "dgvBenchmark";
            this.dgvBenchmark.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBenchmark.RowTemplate.Height = 21;
            this.dgvBenchmark.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBenchmark.CellClick += new DataGridViewCellEventHandler(this.dgvBenchmark_CellClick);
            this.dgvBenchmark.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvPoint_CellPainting);
            // 
            // colBenchmarkID
            // 
            this.colBenchmarkID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colBenchmarkID.DataPropertyName = "PointID";
            resources.ApplyResources(this.colBenchmarkID, "colBenchmarkID");
            this.colBenchmarkID.Name = "colBenchmarkID";
            this.colBenchmarkID.ReadOnly = true;
            // 
            // colBenchmarkDeleteImage
            // 
            this.colBenchmarkDeleteImage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colBenchmarkDeleteImage, "colBenchmarkDeleteImage");
            this.colBenchmarkDeleteImage.Image = Resources.Delete;
            this.colBenchmarkDeleteImage.Name = "colBenchmarkDeleteImage";
            this.colBenchmarkDeleteImage.ReadOnly = true;
            // 
            // btnBenchmarkClearPoint
            // 
            resources.ApplyResources(this.btnBenchmarkClearPoint, "btnBenchmarkClearPoint");
            this.btnBenchmarkClearPoint.Name = "btnBenchmarkClearPoint";
            this.btnBenchmarkClearPoint.UseVisualStyleBackColor = true;
            this.btnBenchmarkClearPoint.Click += new System.EventHandler(this.btnBenchmarkClearPoint_Click);
            // 
            // btnBenchmarkPoint
            // 
            resources.ApplyResources(this.btnBenchmarkPoint, "btnBenchmarkPoint");
            this.btnBenchmarkPoint.Name = "btnBenchmarkPoint";
            this.btnBenchmarkPoint.UseVisualStyleBackColor = true;
            this.btnBenchmarkPoint.Click += new System.EventHandler(this.btnBenchmarkPoint_Click);
            // 
            // smBenchmark
            // 
            resources.ApplyResources(this.smBenchmark, "smBenchmark");
            this.smBenchmark.BackColor = Color.Transparent;
            this.smBenchmark.Name = "smBenchmark";
            this.smBenchmark.StatusProvider = null;
            this.smBenchmark.ValueChanged += new ValueChangedEventHandler(this.BaseValueChange);
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.btnScannerBatch);
            this.tpgDetail.Controls.Add(this.deRadialMeasuredInterval);
            this.tpgDetail.Controls.Add(this.lblRadialMeasuredInterval);
            this.tpgDetail.Controls.Add(this.deTangentMeasuredInterval);
            this.tpgDetail.Controls.Add(this.lblTangentMeasuredInterval);
            this.tpgDetail.Controls.Add(this.vaVerticalAngle);
            this.tpgDetail.Controls.Add(this.lblVerticalMeasuredArea);
            this.tpgDetail.Controls.Add(this.aeSD);
            this.tpgDetail.Controls.Add(this.lblHorizontalMeasuredArea);
            this.tpgDetail.Controls.Add(this.nipNumberOfIrradiation);
            this.tpgDetail.Controls.Add(this.lblNumberOfIrradiation);
            this.tpgDetail.Controls.Add(this.edScannerHegiht);
            this.tpgDetail.Controls.Add(this.lblScannerHegiht);
            this.tpgDetail.Controls.Add(this.dgvScanner);
            this.tpgDetail.Controls.Add(this.btnScannerClearPoint);
            this.tpgDetail.Controls.Add(this.btnScannerPoint);
            this.tpgDetail.Controls.Add(this.smScanner);
            resources.ApplyResources(this.tpgDetail, "tpgDetail");
            this.tpgDetail.Name = "tpgDetail";
            this.tpgDetail.UseVisualStyleBackColor = true;
            // 
            // btnScannerBatch
            // 
            resources.ApplyResources(this.btnScannerBatch, "btnScannerBatch");
            this.btnScannerBatch.Name = "btnScannerBatch";
            this.btnScannerBatch.UseVisualStyleBackColor = true;
            this.btnScannerBatch.Click += new System.EventHandler(this.btnScannerBatch_Click);
            // 
            // deRadialMeasuredInterval
            // 
            resources.ApplyResources(this.deRadialMeasuredInterval, "deRadialMeasuredInterval");
            this.deRadialMeasuredInterval.BackColor = Color.Transparent;
            this.deRadialMeasuredInterval.CursorStyle = CursorStyle.Crosshair;
            this.deRadialMeasuredInterval.DisplayUnit = LinearType.Meter;
            this.deRadialMeasuredInterval.Name = "deRadialMeasuredInterval";
            this.deRadialMeasuredInterval.ShowCircleCursor = false;
            this.deRadialMeasuredInterval.StatusProvider = null;
            // 
            // lblRadialMeasuredInterval
            // 
            resources.ApplyResources(this.lblRadialMeasuredInterval, "lblRadialMeasuredInterval");
            this.lblRadialMeasuredInterval.Name = "lblRadialMeasuredInterval";
            // 
            // deTangentMeasuredInterval
            // 
            resources.ApplyResources(this.deTangentMeasuredInterval, "deTangentMeasuredInterval");
            this.deTangentMeasuredInterval.BackColor = Color.Transparent;
            this.deTangentMeasuredInterval.CursorStyle = CursorStyle.Crosshair;
            this.deTangentMeasuredInterval.DisplayUnit = LinearType.Meter;
            this.deTangentMeasuredInterval.Name = "deTangentMeasuredInterval";
            this.deTangentMeasuredInterval.ShowCircleCursor = false;
            this.deTangentMeasuredInterval.StatusProvider = null;
            // 
            // lblTangentMeasuredInterval
            // 
            resources.ApplyResources(this.lblTangentMeasuredInterval, "lblTangentMeasuredInterval");
            this.lblTangentMeasuredInterval.Name = "lblTangentMeasuredInterval";
            // 
            // vaVerticalAngle
            // 
            resources.ApplyResources(this.vaVerticalAngle, "vaVerticalAngle");
            this.vaVerticalAngle.BackColor = Color.Transparent;
            this.vaVerticalAngle.DisplayUnit = VerticalAngleType.Zenith;
            this.vaVerticalAngle.Name = "vaVerticalAngle";
            this.vaVerticalAngle.AnchorPointChanged += new System.EventHandler(this.LinearEditAnchorPointChanged);
            this.vaVerticalAngle.ShowGdiCursor += new ShowGdiCursorHandler(this.VerticalAngleEditShowGdiCursor);
            this.vaVerticalAngle.GotFocus += new System.EventHandler(this.VerticalAngleEditGotFocus);
            this.vaVerticalAngle.LostFocus += new System.EventHandler(this.VerticalAngleEditLostFocus);
            // 
            // lblVerticalMeasuredArea
            // 
            resources.ApplyResources(this.lblVerticalMeasuredArea, "lblVerticalMeasuredArea");
            this.lblVerticalMeasuredArea.Name = "lblVerticalMeasuredArea";
            // 
            // aeSD
            // 
            resources.ApplyResources(this.aeSD, "aeSD");
            this.aeSD.BackColor = Color.Transparent;
            this.aeSD.FormatProperty.SingleRevolution = ControlBoolean.False;
            this.aeSD.InvertSurveyPolarity = false;
            this.aeSD.Name = "aeSD";
            // 
            // lblHorizontalMeasuredArea
            // 
            resources.ApplyResources(this.lblHorizontalMeasuredArea, "lblHorizontalMeasuredArea");
            this.lblHorizontalMeasuredArea.Name = "lblHorizontalMeasuredArea";
            // 
            // nipNumberOfIrradiation
            // 
            this.nipNumberOfIrradiation.AllowEmptyString = true;
            this.nipNumberOfIrradiation.AlternateText = "";
            this.nipNumberOfIrradiation.AlternateValue = double.NaN;
            resources.ApplyResources(this.nipNumberOfIrradiation, "nipNumberOfIrradiation");
            this.nipNumberOfIrradiation.AppendUnits = false;
            this.nipNumberOfIrradiation.InputMethod = InputMethod.Integer;
            this.nipNumberOfIrradiation.MaxValue = double.NaN;
            this.nipNumberOfIrradiation.MinValue = 0D;
            this.nipNumberOfIrradiation.Name = "nipNumberOfIrradiation";
            this.nipNumberOfIrradiation.NumberOfDecimals = 0;
            this.nipNumberOfIrradiation.ShowAlternateText = false;
            this.nipNumberOfIrradiation.ShowTrailingZeros = false;
            this.nipNumberOfIrradiation.StatusProvider = null;
            this.nipNumberOfIrradiation.StatusWarningMessage = "";
            this.nipNumberOfIrradiation.UseEqualToComparision = true;
            // 
            // lblNumberOfIrradiation
            // 
            resources.ApplyResources(this.lblNumberOfIrradiation, "lblNumberOfIrradiation");
            this.lblNumberOfIrradiation.Name = "lblNumberOfIrradiation";
            // 
            // edScannerHegiht
            // 
            resources.ApplyResources(this.edScannerHegiht, "edScannerHegiht");
            this.edScannerHegiht.BackColor = Color.Transparent;
            this.edScannerHegiht.CursorStyle = CursorStyle.Crosshair;
            ((AngularDesignerProperties)this.edScannerHegiht.FormatProperty).SingleRevolutionMode = 2;
            this.edScannerHegiht.Name = "edScannerHegiht";
            // 
            // lblScannerHegiht
            // 
            resources.ApplyResources(this.lblScannerHegiht, "lblScannerHegiht");
            this.lblScannerHegiht.Name = "lblScannerHegiht";
            // 
            // dgvScanner
            // 
            this.dgvScanner.AllowUserToAddRows = false;
            this.dgvScanner.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvScanner, "dgvScanner");
            this.dgvScanner.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScanner.Columns.AddRange(new DataGridViewColumn[] {
            this.colScannerID,
            this.colScannerDeleteImage});
            this.dgvScanner.Name = "dgvScanner";
            this.dgvScanner.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvScanner.RowTemplate.Height = 21;
            this.dgvScanner.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvScanner.CellClick += new DataGridViewCellEventHandler(this.dgvScanner_CellClick);
            this.dgvScanner.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvPoint_CellPainting);
            this.dgvScanner.SelectionChanged += new System.EventHandler(this.dgvScanner_SelectionChanged);
            // 
            // colScannerID
            // 
            this.colScannerID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colScannerID.DataPropertyName = "PointID";
            resources.ApplyResources(this.colScannerID, "colScannerID");
            this.colScannerID.Name = "colScannerID";
            this.colScannerID.ReadOnly = true;
            // 
            // colScannerDeleteImage
            // 
            this.colScannerDeleteImage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colScannerDeleteImage, "colScannerDeleteImage");
            this.colScannerDeleteImage.Image = Resources.Delete;
            this.colScannerDeleteImage.Name = "colScannerDeleteImage";
            this.colScannerDeleteImage.ReadOnly = true;
            // 
            // btnScannerClearPoint
            // 
            resources.ApplyResources(this.btnScannerClearPoint, "btnScannerClearPoint");
            this.btnScannerClearPoint.Name = "btnScannerClearPoint";
            this.btnScannerClearPoint.UseVisualStyleBackColor = true;
            this.btnScannerClearPoint.Click += new System.EventHandler(this.btnScannerClearPoint_Click);
            // 
            // btnScannerPoint
            // 
            resources.ApplyResources(this.btnScannerPoint, "btnScannerPoint");
            this.btnScannerPoint.Name = "btnScannerPoint";
            this.btnScannerPoint.UseVisualStyleBackColor = true;
            this.btnScannerPoint.Click += new System.EventHandler(this.btnScannerPoint_Click);
            // 
            // smScanner
            // 
            resources.ApplyResources(this.smScanner, "smScanner");
            this.smScanner.BackColor = Color.Transparent;
            this.smScanner.Name = "smScanner";
            this.smScanner.StatusProvider = null;
            this.smScanner.ValueChanged += new ValueChangedEventHandler(this.BaseValueChange);
            // 
            // btnCreate
            // 
            resources.ApplyResources(this.btnCreate, "btnCreate");
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreateClick);
            // 
            // ultraExplorerBar
            // 
            this.ultraExplorerBar.AcceptsFocus = DefaultableBoolean.False;
            this.ultraExplorerBar.AnimationEnabled = false;
            this.ultraExplorerBar.BorderStyle = UIElementBorderStyle.None;
            this.ultraExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl2);
            resources.ApplyResources(this.ultraExplorerBar, "ultraExplorerBar");
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 236;
            ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = DefaultableBoolean.True;
            ultraExplorerBarGroup1.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 376;
            ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = DefaultableBoolean.True;
            ultraExplorerBarGroup2.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ultraExplorerBarGroup2.ForceApplyResources = "";
            this.ultraExplorerBar.Groups.AddRange(new UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.ultraExplorerBar.GroupSpacing = 10;
            this.ultraExplorerBar.Margins.Bottom = 10;
            this.ultraExplorerBar.Margins.Left = 10;
            this.ultraExplorerBar.Margins.Right = 10;
            this.ultraExplorerBar.Margins.Top = 10;
            this.ultraExplorerBar.Name = "ultraExplorerBar";
            this.ultraExplorerBar.SettingsKey = "TLSLocationReportCmdUI.ultraExplorerBar";
            this.ultraExplorerBar.ShowDefaultContextMenu = false;
            this.ultraExplorerBar.TabStop = false;
            this.ultraExplorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
            this.ultraExplorerBar.GroupCollapsing += new GroupCollapsingEventHandler(this.UltraExplorerBarGroupCollapsing);
            // 
            // chkIsRelation
            // 
            resources.ApplyResources(this.chkIsRelation, "chkIsRelation");
            this.chkIsRelation.BackColor = Color.Transparent;
            this.chkIsRelation.Name = "chkIsRelation";
            this.chkIsRelation.UseVisualStyleBackColor = false;
            // 
            // TLSLocationReportCmdUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.ultraExplorerBar);
            this.Name = "TLSLocationReportCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.ultraExplorerBar, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraExplorerBar)).EndInit();
            this.ultraExplorerBar.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.PerformLayout();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.PerformLayout();
            this.tabTarget.ResumeLayout(false);
            this.tpgControlPoint.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvControlPoint)).EndInit();
            this.tpgBenchmark.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvBenchmark)).EndInit();
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            ((ISupportInitialize)(this.dgvScanner)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
