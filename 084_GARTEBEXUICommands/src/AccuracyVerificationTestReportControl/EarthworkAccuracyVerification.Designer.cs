namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    partial class EarthworkAccuracyVerification
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EarthworkAccuracyVerification));
            this.EstmateCoordinate = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.MeasuredDistance = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.SelectPoint = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDeviceSerial = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbMethod = new System.Windows.Forms.ComboBox();
            this.txtVerificationDevice = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtWeather = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPlace = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.nedTemperature = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.Point1 = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.Point2 = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudVerificationDevice = new System.Windows.Forms.GroupBox();
            this.btnSetMeasurePoint = new System.Windows.Forms.Button();
            this.eraseTSPoint = new System.Windows.Forms.Button();
            this.cvInputTSPoint = new System.Windows.Forms.Button();
            this.tolerances = new GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl.ToleranceComboBox();
            this.nudVerificationDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // EstmateCoordinate
            // 
            this.EstmateCoordinate.AllowedPickerTypes = null;
            resources.ApplyResources(this.EstmateCoordinate, "EstmateCoordinate");
            this.EstmateCoordinate.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.North;
            this.EstmateCoordinate.AutoTabInGrid = false;
            this.EstmateCoordinate.BackColor = System.Drawing.Color.Transparent;
            this.EstmateCoordinate.ClientAreaText = "";
            this.EstmateCoordinate.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[0];
            this.EstmateCoordinate.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Point;
            this.EstmateCoordinate.DisplayPointID = false;
            this.EstmateCoordinate.FormatProperty.SingleRevolutionMode = 4;
            this.EstmateCoordinate.KeyboardOnlyInput = false;
            this.EstmateCoordinate.Name = "EstmateCoordinate";
            this.EstmateCoordinate.RubberBoxCursorAngle = 4.7123889803846897;
            this.EstmateCoordinate.ShowElevationIf3D = true;
            this.EstmateCoordinate.StatusProvider = null;
            this.EstmateCoordinate.TabsNeeded = 1;
            this.EstmateCoordinate.UseVisualSnaps = true;
            this.EstmateCoordinate.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.SelectPoint_ValueChanged);
            this.EstmateCoordinate.GotFocus += new System.EventHandler(this.SelectPoint_GotFocus);
            this.EstmateCoordinate.LostFocus += new System.EventHandler(this.SelectPoint_LostFocus);
            // 
            // MeasuredDistance
            // 
            resources.ApplyResources(this.MeasuredDistance, "MeasuredDistance");
            this.MeasuredDistance.BackColor = System.Drawing.Color.Transparent;
            this.MeasuredDistance.CursorStyle = Brimeto.Sdk.UI.CursorStyle.RubberBox;
            this.MeasuredDistance.Name = "MeasuredDistance";
            this.MeasuredDistance.ShowCircleCursor = false;
            this.MeasuredDistance.StatusProvider = null;
            this.MeasuredDistance.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.MeasuredDistance_ValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            // 
            // SelectPoint
            // 
            this.SelectPoint.AllowedPickerTypes = null;
            resources.ApplyResources(this.SelectPoint, "SelectPoint");
            this.SelectPoint.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.North;
            this.SelectPoint.AutoTabInGrid = false;
            this.SelectPoint.BackColor = System.Drawing.Color.Transparent;
            this.SelectPoint.ClientAreaText = "";
            this.SelectPoint.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[0];
            this.SelectPoint.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Point;
            this.SelectPoint.DisplayPointID = false;
            this.SelectPoint.FormatProperty.SingleRevolutionMode = 4;
            this.SelectPoint.KeyboardOnlyInput = false;
            this.SelectPoint.Name = "SelectPoint";
            this.SelectPoint.RubberBoxCursorAngle = 4.7123889803846897;
            this.SelectPoint.ShowElevationIf3D = true;
            this.SelectPoint.StatusProvider = null;
            this.SelectPoint.TabsNeeded = 1;
            this.SelectPoint.UseVisualSnaps = true;
            this.SelectPoint.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.SelectPoint_ValueChanged);
            this.SelectPoint.GotFocus += new System.EventHandler(this.SelectPoint_GotFocus);
            this.SelectPoint.LostFocus += new System.EventHandler(this.SelectPoint_LostFocus);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Name = "label11";
            // 
            // txtDeviceSerial
            // 
            resources.ApplyResources(this.txtDeviceSerial, "txtDeviceSerial");
            this.txtDeviceSerial.Name = "txtDeviceSerial";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Name = "label12";
            // 
            // cbMethod
            // 
            resources.ApplyResources(this.cbMethod, "cbMethod");
            this.cbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMethod.FormattingEnabled = true;
            this.cbMethod.Name = "cbMethod";
            this.cbMethod.SelectedIndexChanged += new System.EventHandler(this.IsByTape_CheckedChanged);
            // 
            // txtVerificationDevice
            // 
            resources.ApplyResources(this.txtVerificationDevice, "txtVerificationDevice");
            this.txtVerificationDevice.Name = "txtVerificationDevice";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // txtWeather
            // 
            resources.ApplyResources(this.txtWeather, "txtWeather");
            this.txtWeather.Name = "txtWeather";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Name = "label16";
            // 
            // txtPlace
            // 
            resources.ApplyResources(this.txtPlace, "txtPlace");
            this.txtPlace.Name = "txtPlace";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Name = "label21";
            // 
            // nedTemperature
            // 
            this.nedTemperature.AllowEmptyString = true;
            this.nedTemperature.AlternateText = "";
            this.nedTemperature.AlternateValue = 2.78E-14D;
            resources.ApplyResources(this.nedTemperature, "nedTemperature");
            this.nedTemperature.InputMethod = Brimeto.Sdk.UI.InputMethod.FixedFormatClient;
            this.nedTemperature.MaxValue = -1.78E-15D;
            this.nedTemperature.MinValue = -1.78E-15D;
            this.nedTemperature.Name = "nedTemperature";
            this.nedTemperature.NumberOfDecimals = 4;
            this.nedTemperature.ShowAlternateText = false;
            this.nedTemperature.ShowTrailingZeros = false;
            this.nedTemperature.StatusProvider = null;
            this.nedTemperature.StatusWarningMessage = "";
            this.nedTemperature.UseEqualToComparision = true;
            // 
            // Point1
            // 
            this.Point1.AllowedPickerTypes = null;
            resources.ApplyResources(this.Point1, "Point1");
            this.Point1.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.North;
            this.Point1.AutoTabInGrid = false;
            this.Point1.BackColor = System.Drawing.Color.Transparent;
            this.Point1.ClientAreaText = "";
            this.Point1.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[0];
            this.Point1.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Point;
            this.Point1.DisplayPointID = false;
            this.Point1.FormatProperty.SingleRevolutionMode = 4;
            this.Point1.KeyboardOnlyInput = false;
            this.Point1.Name = "Point1";
            this.Point1.RubberBoxCursorAngle = 4.7123889803846897;
            this.Point1.ShowElevationIf3D = true;
            this.Point1.StatusProvider = null;
            this.Point1.TabsNeeded = 1;
            this.Point1.UseVisualSnaps = true;
            this.Point1.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.SelectPoint_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // Point2
            // 
            this.Point2.AllowedPickerTypes = null;
            resources.ApplyResources(this.Point2, "Point2");
            this.Point2.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.North;
            this.Point2.AutoTabInGrid = false;
            this.Point2.BackColor = System.Drawing.Color.Transparent;
            this.Point2.ClientAreaText = "";
            this.Point2.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[0];
            this.Point2.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Point;
            this.Point2.DisplayPointID = false;
            this.Point2.FormatProperty.SingleRevolutionMode = 4;
            this.Point2.KeyboardOnlyInput = false;
            this.Point2.Name = "Point2";
            this.Point2.RubberBoxCursorAngle = 4.7123889803846897;
            this.Point2.ShowElevationIf3D = true;
            this.Point2.StatusProvider = null;
            this.Point2.TabsNeeded = 1;
            this.Point2.UseVisualSnaps = true;
            this.Point2.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.SelectPoint_ValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // nudVerificationDevice
            // 
            this.nudVerificationDevice.Controls.Add(this.btnSetMeasurePoint);
            this.nudVerificationDevice.Controls.Add(this.eraseTSPoint);
            this.nudVerificationDevice.Controls.Add(this.cvInputTSPoint);
            this.nudVerificationDevice.Controls.Add(this.tolerances);
            this.nudVerificationDevice.Controls.Add(this.label12);
            this.nudVerificationDevice.Controls.Add(this.label1);
            this.nudVerificationDevice.Controls.Add(this.cbMethod);
            this.nudVerificationDevice.Controls.Add(this.label8);
            this.nudVerificationDevice.Controls.Add(this.label5);
            this.nudVerificationDevice.Controls.Add(this.Point2);
            this.nudVerificationDevice.Controls.Add(this.label4);
            this.nudVerificationDevice.Controls.Add(this.Point1);
            this.nudVerificationDevice.Controls.Add(this.MeasuredDistance);
            this.nudVerificationDevice.Controls.Add(this.label9);
            this.nudVerificationDevice.Controls.Add(this.SelectPoint);
            this.nudVerificationDevice.Controls.Add(this.EstmateCoordinate);
            this.nudVerificationDevice.Controls.Add(this.label10);
            resources.ApplyResources(this.nudVerificationDevice, "nudVerificationDevice");
            this.nudVerificationDevice.Name = "nudVerificationDevice";
            this.nudVerificationDevice.TabStop = false;
            // 
            // btnSetMeasurePoint
            // 
            resources.ApplyResources(this.btnSetMeasurePoint, "btnSetMeasurePoint");
            this.btnSetMeasurePoint.Name = "btnSetMeasurePoint";
            this.btnSetMeasurePoint.UseVisualStyleBackColor = true;
            this.btnSetMeasurePoint.Click += new System.EventHandler(this.btnSetMeasurePoint_Click);
            // 
            // eraseTSPoint
            // 
            resources.ApplyResources(this.eraseTSPoint, "eraseTSPoint");
            this.eraseTSPoint.Name = "eraseTSPoint";
            this.eraseTSPoint.UseVisualStyleBackColor = true;
            this.eraseTSPoint.TabStop = false;
            this.eraseTSPoint.Click += new System.EventHandler(this.btnExtractPoint_Click);
            // 
            // cvInputTSPoint
            // 
            resources.ApplyResources(this.cvInputTSPoint, "cvInputTSPoint");
            this.cvInputTSPoint.Name = "cvInputTSPoint";
            this.cvInputTSPoint.UseVisualStyleBackColor = true;
            this.cvInputTSPoint.TabStop = false;
            this.cvInputTSPoint.Click += new System.EventHandler(this.CalculatePoint2_Click);
            // 
            // tolerances
            // 
            resources.ApplyResources(this.tolerances, "tolerances");
            this.tolerances.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tolerances.FormattingEnabled = true;
            this.tolerances.Name = "tolerances";
            // 
            // EarthworkAccuracyVerification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nudVerificationDevice);
            this.Controls.Add(this.nedTemperature);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtPlace);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtWeather);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtVerificationDevice);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtDeviceSerial);
            this.Controls.Add(this.label11);
            this.Name = "EarthworkAccuracyVerification";
            this.nudVerificationDevice.ResumeLayout(false);
            this.nudVerificationDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Brimeto.Vce.UI.Controls.CoordinateEdit EstmateCoordinate;
        private Brimeto.Vce.UI.Controls.DistanceEdit MeasuredDistance;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Brimeto.Vce.UI.Controls.CoordinateEdit SelectPoint;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtDeviceSerial;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbMethod;
        private System.Windows.Forms.TextBox txtVerificationDevice;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtWeather;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtPlace;
        private System.Windows.Forms.Label label21;
        private Brimeto.Vce.UI.Controls.NumericEdit nedTemperature;
        private Brimeto.Vce.UI.Controls.CoordinateEdit Point1;
        private System.Windows.Forms.Label label4;
        private Brimeto.Vce.UI.Controls.CoordinateEdit Point2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox nudVerificationDevice;
        private ToleranceComboBox tolerances;
        private System.Windows.Forms.Button eraseTSPoint;
        private System.Windows.Forms.Button cvInputTSPoint;
        private System.Windows.Forms.Button btnSetMeasurePoint;
    }
}
