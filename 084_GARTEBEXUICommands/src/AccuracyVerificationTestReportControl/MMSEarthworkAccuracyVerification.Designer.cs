namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    partial class MMSEarthworkAccuracyVerification
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnsubscribeUnitManager();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        void InitializeComponent()
        {
            const string R_46 = "";
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MMSEarthworkAccuracyVerification));
      lbl_FinishedData = new System.Windows.Forms.Label();
      lbl_VerificationData = new System.Windows.Forms.Label();
      ece_VerificationDataCoordinate = new Brimeto.Vce.UI.Controls.CoordinateEdit();
      lbl_MainComponent = new System.Windows.Forms.Label();
      tb_MainComponent = new System.Windows.Forms.TextBox();
      tb_VerificationDeviceHorizontal = new System.Windows.Forms.TextBox();
      lbl_CoordinateVerificationDeviceCode = new System.Windows.Forms.Label();
      lbl_Weather = new System.Windows.Forms.Label();
      tb_Weather = new System.Windows.Forms.TextBox();
      lbl_Place = new System.Windows.Forms.Label();
      tb_Location = new System.Windows.Forms.TextBox();
      lbl_Temperature = new System.Windows.Forms.Label();
      ne_Temperature = new Brimeto.Vce.UI.Controls.NumericEdit();
      coe_CoordinateVerificationDevice = new Brimeto.Vce.UI.Controls.CoordinateEdit();
      lb_VerificationDeviceCentral = new System.Windows.Forms.Label();
      lbl_VerificationDeviceVertical = new System.Windows.Forms.Label();
      ele_VerificationDevice = new Brimeto.Vce.UI.Controls.ElevationEdit();
      dataGroupBox = new System.Windows.Forms.GroupBox();
      btExtract = new System.Windows.Forms.Button();
      dgvVerificationData = new System.Windows.Forms.DataGridView();
      dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      clmn_CoordinateVerificationDeviceCode_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
      clmn_VerificationDeviceVerticalCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
      clmn_Delete = new System.Windows.Forms.DataGridViewImageColumn();
      tb_VerificationDeviceVertical = new System.Windows.Forms.TextBox();
      lb_VerificationDeviceHorizontal = new System.Windows.Forms.Label();
      lb_Tolerance = new System.Windows.Forms.Label();
      de_DistanceToCoordinatePoint = new Brimeto.Vce.UI.Controls.DistanceEdit();
      tolerance_ = new GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl.ToleranceComboBox();
      btnAdd = new System.Windows.Forms.Button();
      btVerificationDeviceExtract = new System.Windows.Forms.Button();
      dataGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dgvVerificationData).BeginInit();
      this.SuspendLayout();
      // 
      // lbl_FinishedData
      // 
      resources.ApplyResources(this.lbl_FinishedData, @"lbl_FinishedData");
      this.lbl_FinishedData.BackColor = global::System.Drawing.Color.Transparent;
      this.lbl_FinishedData.Name = @"lbl_FinishedData";
      // 
      // lbl_VerificationData
      // 
      resources.ApplyResources(this.lbl_VerificationData, @"lbl_VerificationData");
      this.lbl_VerificationData.BackColor = global::System.Drawing.Color.Transparent;
      this.lbl_VerificationData.Name = @"lbl_VerificationData";
      // 
      // ece_VerificationDataCoordinate
      // 
      this.ece_VerificationDataCoordinate.AllowedPickerTypes = null;
      resources.ApplyResources(this.ece_VerificationDataCoordinate, @"ece_VerificationDataCoordinate");
      this.ece_VerificationDataCoordinate.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.PlanCutFlat;
      this.ece_VerificationDataCoordinate.AutoTabInGrid = false;
      this.ece_VerificationDataCoordinate.BackColor = global::System.Drawing.Color.Transparent;
      this.ece_VerificationDataCoordinate.ClientAreaText = R_46;
      this.ece_VerificationDataCoordinate.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
      this.ece_VerificationDataCoordinate.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Point;
      this.ece_VerificationDataCoordinate.DisplayPointID = false;
      this.ece_VerificationDataCoordinate.FormatProperty.SingleRevolutionMode = Brimeto.Sdk.Interfaces.UI.SingleRevolutionModeType.Normalized;
      this.ece_VerificationDataCoordinate.KeyboardOnlyInput = false;
      this.ece_VerificationDataCoordinate.Name = @"ece_VerificationDataCoordinate";
      this.ece_VerificationDataCoordinate.RubberBoxCursorAngle = 0D;
      this.ece_VerificationDataCoordinate.ShowElevationIf3D = true;
      this.ece_VerificationDataCoordinate.StatusProvider = null;
      this.ece_VerificationDataCoordinate.TabsNeeded = 1;
      this.ece_VerificationDataCoordinate.UseVisualSnaps = true;
      this.ece_VerificationDataCoordinate.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnVerificationDataCoordinate_ValueChanged);
      this.ece_VerificationDataCoordinate.GotFocus += new System.EventHandler(this.OnVerificationDataCoordinate_GotFocus);
      this.ece_VerificationDataCoordinate.LostFocus += new System.EventHandler(this.OnVerificationDataCoordinate_LostFocus);
      // 
      // lbl_MainComponent
      // 
      resources.ApplyResources(this.lbl_MainComponent, @"lbl_MainComponent");
      this.lbl_MainComponent.BackColor = global::System.Drawing.Color.Transparent;
      this.lbl_MainComponent.Name = @"lbl_MainComponent";
      // 
      // tb_MainComponent
      // 
      resources.ApplyResources(this.tb_MainComponent, @"tb_MainComponent");
      this.tb_MainComponent.Name = @"tb_MainComponent";
      // 
      // tb_VerificationDeviceHorizontal
      // 
      resources.ApplyResources(this.tb_VerificationDeviceHorizontal, @"tb_VerificationDeviceHorizontal");
      this.tb_VerificationDeviceHorizontal.Name = @"tb_VerificationDeviceHorizontal";
      // 
      // lbl_CoordinateVerificationDeviceCode
      // 
      resources.ApplyResources(this.lbl_CoordinateVerificationDeviceCode, @"lbl_CoordinateVerificationDeviceCode");
      this.lbl_CoordinateVerificationDeviceCode.BackColor = global::System.Drawing.Color.Transparent;
      this.lbl_CoordinateVerificationDeviceCode.Name = @"lbl_CoordinateVerificationDeviceCode";
      // 
      // lbl_Weather
      // 
      resources.ApplyResources(this.lbl_Weather, @"lbl_Weather");
      this.lbl_Weather.BackColor = global::System.Drawing.Color.Transparent;
      this.lbl_Weather.Name = @"lbl_Weather";
      // 
      // tb_Weather
      // 
      resources.ApplyResources(this.tb_Weather, @"tb_Weather");
      this.tb_Weather.Name = @"tb_Weather";
      // 
      // lbl_Place
      // 
      resources.ApplyResources(this.lbl_Place, @"lbl_Place");
      this.lbl_Place.BackColor = global::System.Drawing.Color.Transparent;
      this.lbl_Place.Name = @"lbl_Place";
      // 
      // tb_Location
      // 
      resources.ApplyResources(this.tb_Location, @"tb_Location");
      this.tb_Location.Name = @"tb_Location";
      // 
      // lbl_Temperature
      // 
      resources.ApplyResources(this.lbl_Temperature, @"lbl_Temperature");
      this.lbl_Temperature.BackColor = global::System.Drawing.Color.Transparent;
      this.lbl_Temperature.Name = @"lbl_Temperature";
      // 
      // ne_Temperature
      // 
      this.ne_Temperature.AllowEmptyString = true;
      this.ne_Temperature.AlternateText = @"";
      this.ne_Temperature.AlternateValue = 65535D;
      resources.ApplyResources(this.ne_Temperature, @"ne_Temperature");
      this.ne_Temperature.InputMethod = Brimeto.Sdk.UI.InputMethod.AllowAll;
      this.ne_Temperature.MaxValue = 65535D;
      this.ne_Temperature.MinValue = 65535D;
      this.ne_Temperature.Name = @"ne_Temperature";
      this.ne_Temperature.NumberOfDecimals = 2;
      this.ne_Temperature.ShowAlternateText = false;
      this.ne_Temperature.ShowTrailingZeros = false;
      this.ne_Temperature.StatusProvider = null;
      this.ne_Temperature.StatusWarningMessage = R_46;
      this.ne_Temperature.UseEqualToComparision = true;
      // 
      // coe_CoordinateVerificationDevice
      // 
      this.coe_CoordinateVerificationDevice.AllowedPickerTypes = null;
      resources.ApplyResources(this.coe_CoordinateVerificationDevice, @"coe_CoordinateVerificationDevice");
      this.coe_CoordinateVerificationDevice.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.PlanCutFlat;
      this.coe_CoordinateVerificationDevice.AutoTabInGrid = false;
      this.coe_CoordinateVerificationDevice.BackColor = global::System.Drawing.Color.Transparent;
      this.coe_CoordinateVerificationDevice.ClientAreaText = R_46;
      this.coe_CoordinateVerificationDevice.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
      this.coe_CoordinateVerificationDevice.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Point;
      this.coe_CoordinateVerificationDevice.DisplayPointID = false;
      this.coe_CoordinateVerificationDevice.FormatProperty.SingleRevolutionMode = Brimeto.Sdk.Interfaces.UI.SingleRevolutionModeType.Normalized;
      this.coe_CoordinateVerificationDevice.KeyboardOnlyInput = false;
      this.coe_CoordinateVerificationDevice.Name = @"coe_CoordinateVerificationDevice";
      this.coe_CoordinateVerificationDevice.RubberBoxCursorAngle = 0D;
      this.coe_CoordinateVerificationDevice.ShowElevationIf3D = true;
      this.coe_CoordinateVerificationDevice.StatusProvider = null;
      this.coe_CoordinateVerificationDevice.TabsNeeded = 1;
      this.coe_CoordinateVerificationDevice.UseVisualSnaps = true;
      this.coe_CoordinateVerificationDevice.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnVerificationDeviceCoordinate_ValueChanged);
      // 
      // lb_VerificationDeviceCentral
      // 
      resources.ApplyResources(this.lb_VerificationDeviceCentral, @"lb_VerificationDeviceCentral");
      this.lb_VerificationDeviceCentral.BackColor = global::System.Drawing.Color.Transparent;
      this.lb_VerificationDeviceCentral.Name = @"lb_VerificationDeviceCentral";
      // 
      // lbl_VerificationDeviceVertical
      // 
      resources.ApplyResources(this.lbl_VerificationDeviceVertical, @"lbl_VerificationDeviceVertical");
      this.lbl_VerificationDeviceVertical.BackColor = global::System.Drawing.Color.Transparent;
      this.lbl_VerificationDeviceVertical.Name = @"lbl_VerificationDeviceVertical";
      // 
      // ele_VerificationDevice
      // 
      resources.ApplyResources(this.ele_VerificationDevice, @"ele_VerificationDevice");
      this.ele_VerificationDevice.BackColor = global::System.Drawing.Color.Transparent;
      this.ele_VerificationDevice.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Digital;
      this.ele_VerificationDevice.FormatProperty.SingleRevolutionMode = Brimeto.Sdk.Interfaces.UI.SingleRevolutionModeType.Normalized;
      this.ele_VerificationDevice.Name = @"ele_VerificationDevice";
      this.ele_VerificationDevice.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnVerificationDevice_ValueChanged);
      // 
      // dataGroupBox
      // 
      resources.ApplyResources(this.dataGroupBox, @"dataGroupBox");
      this.dataGroupBox.Controls.Add(this.btVerificationDeviceExtract);
      this.dataGroupBox.Controls.Add(this.btExtract);
      this.dataGroupBox.Controls.Add(this.dgvVerificationData);
      this.dataGroupBox.Controls.Add(this.btnAdd);
      this.dataGroupBox.Controls.Add(this.lb_VerificationDeviceCentral);
      this.dataGroupBox.Controls.Add(this.ele_VerificationDevice);
      this.dataGroupBox.Controls.Add(this.coe_CoordinateVerificationDevice);
      this.dataGroupBox.Controls.Add(this.lbl_VerificationDeviceVertical);
      this.dataGroupBox.Controls.Add(this.lbl_VerificationData);
      this.dataGroupBox.Controls.Add(this.ece_VerificationDataCoordinate);
      this.dataGroupBox.Name = @"dataGroupBox";
      this.dataGroupBox.TabStop = false;
      // 
      // btExtract
      // 
      resources.ApplyResources(this.btExtract, @"btExtract");
      this.btExtract.Name = @"btExtract";
      this.btExtract.UseVisualStyleBackColor = true;
      this.btExtract.TabStop = false;
      this.btExtract.Click += new System.EventHandler(this.OnExtractButton_Clicked);
      // 
      // dgvVerificationData
      // 
      this.dgvVerificationData.AllowUserToAddRows = false;
      this.dgvVerificationData.AllowUserToDeleteRows = false;
      resources.ApplyResources(this.dgvVerificationData, @"dgvVerificationData");
      this.dgvVerificationData.BackgroundColor = global::System.Drawing.Color.White;
      this.dgvVerificationData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dgvVerificationData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.clmn_CoordinateVerificationDeviceCode_,
            this.clmn_VerificationDeviceVerticalCode,
            this.clmn_Delete});
      this.dgvVerificationData.GridColor = global::System.Drawing.Color.White;
      this.dgvVerificationData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
      this.dgvVerificationData.Name = @"dgvVerificationData";
      this.dgvVerificationData.RowTemplate.Height = 10;
      this.dgvVerificationData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVerificationData_CellClick);
      this.dgvVerificationData.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvVerificationData_CellPainting);
      // 
      // dataGridViewTextBoxColumn1
      // 
      resources.ApplyResources(this.dataGridViewTextBoxColumn1, @"CoordinateVerificationDeviceCode");
      this.dataGridViewTextBoxColumn1.DataPropertyName = @"CoordinateVerificationDeviceCode";
      this.dataGridViewTextBoxColumn1.FillWeight = 200F;
      this.dataGridViewTextBoxColumn1.Name = @"CoordinateVerificationDeviceCode";
      this.dataGridViewTextBoxColumn1.ReadOnly = true;
      this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      // 
      // clmn_CoordinateVerificationDeviceCode_
      // 
      this.clmn_CoordinateVerificationDeviceCode_.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.clmn_CoordinateVerificationDeviceCode_.DataPropertyName = @"ElevationVerificationDeviceValue";
      this.clmn_CoordinateVerificationDeviceCode_.FillWeight = 200F;
      resources.ApplyResources(this.clmn_CoordinateVerificationDeviceCode_, @"clmn_CoordinateVerificationDeviceCode_");
      this.clmn_CoordinateVerificationDeviceCode_.Name = @"clmn_CoordinateVerificationDeviceCode_";
      this.clmn_CoordinateVerificationDeviceCode_.ReadOnly = true;
      // 
      // clmn_VerificationDeviceVerticalCode
      // 
      this.clmn_VerificationDeviceVerticalCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.clmn_VerificationDeviceVerticalCode.DataPropertyName = @"FinishedData";
      this.clmn_VerificationDeviceVerticalCode.FillWeight = 200F;
      resources.ApplyResources(this.clmn_VerificationDeviceVerticalCode, @"FinishedData");
      this.clmn_VerificationDeviceVerticalCode.Name = @"FinishedData";
      this.clmn_VerificationDeviceVerticalCode.ReadOnly = true;
      // 
      // clmn_Delete
      // 
      this.clmn_Delete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      resources.ApplyResources(this.clmn_Delete, @"clmn_Delete");
      this.clmn_Delete.Image = global::GARTEBEX.UI.Commands.Properties.Resources.Delete;
      this.clmn_Delete.Name = @"clmn_Delete";
      this.clmn_Delete.ReadOnly = true;
      // 
      // tb_VerificationDeviceVertical
      // 
      resources.ApplyResources(this.tb_VerificationDeviceVertical, @"tb_VerificationDeviceVertical");
      this.tb_VerificationDeviceVertical.Name = @"tb_VerificationDeviceVertical";
      // 
      // lb_VerificationDeviceHorizontal
      // 
      resources.ApplyResources(this.lb_VerificationDeviceHorizontal, @"lb_VerificationDeviceHorizontal");
      this.lb_VerificationDeviceHorizontal.BackColor = global::System.Drawing.Color.Transparent;
      this.lb_VerificationDeviceHorizontal.Name = @"lb_VerificationDeviceHorizontal";
      // 
      // lb_Tolerance
      // 
      resources.ApplyResources(this.lb_Tolerance, @"lb_Tolerance");
      this.lb_Tolerance.BackColor = global::System.Drawing.Color.Transparent;
      this.lb_Tolerance.Name = @"lb_Tolerance";
      // 
      // de_DistanceToCoordinatePoint
      // 
      resources.ApplyResources(this.de_DistanceToCoordinatePoint, @"de_DistanceToCoordinatePoint");
      this.de_DistanceToCoordinatePoint.BackColor = global::System.Drawing.Color.Transparent;
      this.de_DistanceToCoordinatePoint.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Digital;
      this.de_DistanceToCoordinatePoint.Name = @"de_DistanceToCoordinatePoint";
      this.de_DistanceToCoordinatePoint.ShowCircleCursor = false;
      this.de_DistanceToCoordinatePoint.StatusProvider = null;
      this.de_DistanceToCoordinatePoint.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnCoordinateDistance_ValueChanged);
      // 
      // tolerance_
      // 
      resources.ApplyResources(this.tolerance_, @"tolerance_");
      this.tolerance_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tolerance_.FormattingEnabled = true;
      this.tolerance_.Name = @"tolerance_";
      // 
      // btnAdd
      // 
      resources.ApplyResources(this.btnAdd, @"btnAdd");
      this.btnAdd.Name = @"btnAdd";
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Click += new System.EventHandler(this.OnAddButton_Clicked);
      // 
      // btVerificationDeviceExtract
      // 
      resources.ApplyResources(this.btVerificationDeviceExtract, @"btVerificationDeviceExtract");
      this.btVerificationDeviceExtract.Name = @"btVerificationDeviceExtract";
      this.btVerificationDeviceExtract.UseVisualStyleBackColor = true;
      this.btVerificationDeviceExtract.Click += new System.EventHandler(this.OnVerificationDeviceExtractButton_Clicked);
      // 
      // MMSEarthworkAccuracyVerification
      // 
      resources.ApplyResources(this, @"$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tolerance_);
      this.Controls.Add(this.de_DistanceToCoordinatePoint);
      this.Controls.Add(this.lb_Tolerance);
      this.Controls.Add(this.tb_VerificationDeviceVertical);
      this.Controls.Add(this.lb_VerificationDeviceHorizontal);
      this.Controls.Add(this.dataGroupBox);
      this.Controls.Add(this.ne_Temperature);
      this.Controls.Add(this.lbl_Temperature);
      this.Controls.Add(this.tb_Location);
      this.Controls.Add(this.lbl_Place);
      this.Controls.Add(this.tb_Weather);
      this.Controls.Add(this.lbl_Weather);
      this.Controls.Add(this.tb_VerificationDeviceHorizontal);
      this.Controls.Add(this.lbl_CoordinateVerificationDeviceCode);
      this.Controls.Add(this.tb_MainComponent);
      this.Controls.Add(this.lbl_MainComponent);
      this.Controls.Add(this.lbl_FinishedData);
      this.Name = @"MMSEarthworkAccuracyVerification";
      this.dataGroupBox.ResumeLayout(false);
      this.dataGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.dgvVerificationData).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_FinishedData;
        private System.Windows.Forms.Label lbl_VerificationData;
        private Brimeto.Vce.UI.Controls.CoordinateEdit ece_VerificationDataCoordinate;
        private System.Windows.Forms.Label lbl_MainComponent;
        private System.Windows.Forms.Label lbl_CoordinateVerificationDeviceCode;
        private System.Windows.Forms.TextBox tb_MainComponent;
        private System.Windows.Forms.TextBox tb_VerificationDeviceHorizontal;
        private System.Windows.Forms.Label lbl_Weather;
        private System.Windows.Forms.TextBox tb_Weather;
        private System.Windows.Forms.Label lbl_Place;
        private System.Windows.Forms.TextBox tb_Location;
        private System.Windows.Forms.Label lbl_Temperature;
        private Brimeto.Vce.UI.Controls.NumericEdit ne_Temperature;
        private Brimeto.Vce.UI.Controls.CoordinateEdit coe_CoordinateVerificationDevice;
        private System.Windows.Forms.Label lb_VerificationDeviceCentral;
        private System.Windows.Forms.Label lbl_VerificationDeviceVertical;
        private Brimeto.Vce.UI.Controls.ElevationEdit ele_VerificationDevice;
        private System.Windows.Forms.GroupBox dataGroupBox;
        private System.Windows.Forms.Button btExtract;
        private System.Windows.Forms.DataGridView dgvVerificationData;
        private System.Windows.Forms.TextBox tb_VerificationDeviceVertical;
        private System.Windows.Forms.Label lb_VerificationDeviceHorizontal;
        private System.Windows.Forms.Label lb_Tolerance;
        private Brimeto.Vce.UI.Controls.DistanceEdit de_DistanceToCoordinatePoint;
        private ToleranceComboBox tolerance_;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmn_CoordinateVerificationDeviceCode_;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmn_VerificationDeviceVerticalCode;
        private System.Windows.Forms.DataGridViewImageColumn clmn_Delete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btVerificationDeviceExtract;
    }
}
