using System.Windows.Forms;
using GARTEBEX.UI.Reports.AccuracyVerificationTestReport;
using Brimeto.Vce.Interfaces.Reports;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    partial class ResultAccuracyVerification
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultAccuracyVerification));
            this.verificationDeviceLabel = new System.Windows.Forms.Label();
            this.deviceSerialLabel = new System.Windows.Forms.Label();
            this.deviceSerial = new System.Windows.Forms.TextBox();
            this.verificationDevice = new System.Windows.Forms.TextBox();
            this.weatherLabel = new System.Windows.Forms.Label();
            this.temperatureLabel = new System.Windows.Forms.Label();
            this.weather = new System.Windows.Forms.TextBox();
            this.weatherTemperature = new System.Windows.Forms.Label();
            this.place = new System.Windows.Forms.TextBox();
            this.placeLabel = new System.Windows.Forms.Label();
            this.temperature = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.distanceToPositionalCoordinateLabel = new System.Windows.Forms.Label();
            this.distanceToPositionalCoordinate = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.selectedPointCloud = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.selectedPointCloudLabel = new System.Windows.Forms.Label();
            this.selectSurfaceLabel = new System.Windows.Forms.Label();
            this.selectSurfaceButton = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.toleranceComboBox = new GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl.ToleranceComboBox();
            this.SuspendLayout();
            // 
            // verificationDeviceLabel
            // 
            resources.ApplyResources(this.verificationDeviceLabel, "verificationDeviceLabel");
            this.verificationDeviceLabel.BackColor = System.Drawing.Color.Transparent;
            this.verificationDeviceLabel.Name = "verificationDeviceLabel";
            // 
            // deviceSerialLabel
            // 
            resources.ApplyResources(this.deviceSerialLabel, "deviceSerialLabel");
            this.deviceSerialLabel.BackColor = System.Drawing.Color.Transparent;
            this.deviceSerialLabel.Name = "deviceSerialLabel";
            // 
            // deviceSerial
            // 
            resources.ApplyResources(this.deviceSerial, "deviceSerial");
            this.deviceSerial.Name = "deviceSerial";
            // 
            // verificationDevice
            // 
            resources.ApplyResources(this.verificationDevice, "verificationDevice");
            this.verificationDevice.Name = "verificationDevice";
            // 
            // weatherLabel
            // 
            resources.ApplyResources(this.weatherLabel, "weatherLabel");
            this.weatherLabel.BackColor = System.Drawing.Color.Transparent;
            this.weatherLabel.Name = "weatherLabel";
            // 
            // temperatureLabel
            // 
            resources.ApplyResources(this.temperatureLabel, "temperatureLabel");
            this.temperatureLabel.BackColor = System.Drawing.Color.Transparent;
            this.temperatureLabel.Name = "temperatureLabel";
            // 
            // weather
            // 
            resources.ApplyResources(this.weather, "temperatureHex");
            this.weather.Name = "temperatureHex";
            // 
            // weatherTemperature
            // 
            resources.ApplyResources(this.weatherTemperature, "weatherTemperature");
            this.weatherTemperature.BackColor = System.Drawing.Color.Transparent;
            this.weatherTemperature.Name = "weatherTemperature";
            // 
            // place
            // 
            resources.ApplyResources(this.place, "place");
            this.place.Name = "place";
            // 
            // placeLabel
            // 
            resources.ApplyResources(this.placeLabel, "placeLabel");
            this.placeLabel.BackColor = System.Drawing.Color.Transparent;
            this.placeLabel.Name = "placeLabel";
            // 
            // temperature
            // 
            this.temperature.AllowEmptyString = false;
            this.temperature.AlternateText = "";
            this.temperature.AlternateValue = double.NaN;
            resources.ApplyResources(this.temperature, "temperature");
            this.temperature.InputMethod = Brimeto.Sdk.UI.InputMethod.Normal;
            this.temperature.MaxValue = double.NaN;
            this.temperature.MinValue = double.NaN;
            this.temperature.Name = "temperature";
            this.temperature.NumberOfDecimals = 4;
            this.temperature.ShowAlternateText = false;
            this.temperature.ShowTrailingZeros = false;
            this.temperature.StatusProvider = null;
            this.temperature.StatusWarningMessage = "";
            this.temperature.UseEqualToComparision = true;
            // 
            // distanceToPositionalCoordinateLabel
            // 
            resources.ApplyResources(this.distanceToPositionalCoordinateLabel, "distanceToPositionalCoordinateLabel");
            this.distanceToPositionalCoordinateLabel.BackColor = System.Drawing.Color.Transparent;
            this.distanceToPositionalCoordinateLabel.Name = "distanceToPositionalCoordinateLabel";
            // 
            // distanceToPositionalCoordinate
            // 
            resources.ApplyResources(this.distanceToPositionalCoordinate, "distanceToPositionalCoordinate");
            this.distanceToPositionalCoordinate.BackColor = System.Drawing.Color.Transparent;
            this.distanceToPositionalCoordinate.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Horizontal;
            this.distanceToPositionalCoordinate.Name = "distanceToPositionalCoordinate";
            this.distanceToPositionalCoordinate.ShowCircleCursor = false;
            this.distanceToPositionalCoordinate.StatusProvider = null;
            this.distanceToPositionalCoordinate.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnDistanceToPositionalCoordinateValueChanged);
            // 
            // selectedPointCloud
            // 
            this.selectedPointCloud.AllowNone = false;
            resources.ApplyResources(this.selectedPointCloud, "selectedPointCloud");
            this.selectedPointCloud.BackColor = System.Drawing.Color.Transparent;
            this.selectedPointCloud.Name = "selectedPointCloud";
            this.selectedPointCloud.SelectOnAdd = true;
            this.selectedPointCloud.StatusProvider = null;
            this.selectedPointCloud.UseSelectionEngine = true;
            // 
            // selectedPointCloudLabel
            // 
            resources.ApplyResources(this.selectedPointCloudLabel, "selectedPointCloudLabel");
            this.selectedPointCloudLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectedPointCloudLabel.Name = "selectedPointCloudLabel";
            // 
            // selectSurfaceLabel
            // 
            resources.ApplyResources(this.selectSurfaceLabel, "selectSurfaceLabel");
            this.selectSurfaceLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectSurfaceLabel.Name = "selectSurfaceLabel";
            // 
            // selectSurfaceButton
            // 
            resources.ApplyResources(this.selectSurfaceButton, "selectSurfaceButton");
            this.selectSurfaceButton.BackColor = System.Drawing.Color.Transparent;
            this.selectSurfaceButton.Name = "selectSurfaceButton";
            this.selectSurfaceButton.StatusProvider = null;
            // 
            // toleranceComboBox
            // 
            resources.ApplyResources(this.toleranceComboBox, "toleranceComboBox");
            this.toleranceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toleranceComboBox.FormattingEnabled = true;
            this.toleranceComboBox.Name = "toleranceComboBox";
            // 
            // ResultAccuracyVerification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.verificationDeviceLabel);
            this.Controls.Add(this.weather);
            this.Controls.Add(this.weatherTemperature);
            this.Controls.Add(this.selectSurfaceLabel);
            this.Controls.Add(this.toleranceComboBox);
            this.Controls.Add(this.temperature);
            this.Controls.Add(this.place);
            this.Controls.Add(this.verificationDevice);
            this.Controls.Add(this.deviceSerial);
            this.Controls.Add(this.placeLabel);
            this.Controls.Add(this.weatherLabel);
            this.Controls.Add(this.temperatureLabel);
            this.Controls.Add(this.deviceSerialLabel);
            this.Controls.Add(this.distanceToPositionalCoordinateLabel);
            this.Controls.Add(this.distanceToPositionalCoordinate);
            this.Controls.Add(this.selectSurfaceButton);
            this.Controls.Add(this.selectedPointCloud);
            this.Controls.Add(this.selectedPointCloudLabel);
            this.Name = "ResultAccuracyVerification";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label verificationDeviceLabel;
        private System.Windows.Forms.Label deviceSerialLabel;
        private System.Windows.Forms.TextBox deviceSerial;
        private System.Windows.Forms.TextBox verificationDevice;
        private System.Windows.Forms.Label weatherLabel;
        private System.Windows.Forms.Label temperatureLabel;
        private System.Windows.Forms.TextBox weather;
        private System.Windows.Forms.Label weatherTemperature;
        private System.Windows.Forms.TextBox place;
        private System.Windows.Forms.Label placeLabel;
        private NumericEdit temperature;
        private Label distanceToPositionalCoordinateLabel;
        private DistanceEdit distanceToPositionalCoordinate;
        private ComboBoxEntityPicker selectedPointCloud;
        private Label selectedPointCloudLabel;
        private Label selectSurfaceLabel;
        private MemberSelection selectSurfaceButton;
        private ToleranceComboBox toleranceComboBox;
    }
}
