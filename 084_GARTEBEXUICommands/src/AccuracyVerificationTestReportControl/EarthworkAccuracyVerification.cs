/*
 * Collects the inputs for an earthwork accuracy-verification report and writes them into an
 * AccuracyVerificationTestReportEarthWork. The host wires in four delegates: ShowExtractDialog,
 * ExtractTargetByCoordinate, ShowHighlight and SetErrorMessage. The control calls them to pick or
 * extract points, highlight them and show errors. LoadSettings must run first, because it fills
 * cbMethod, and SetControlEnable, ValidateInput and SetDataToReport all read the selected method
 * item. _suppressEvenHandlers keeps the value-changed handlers quiet while code, not the user,
 * fills the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Graphics;
using GARTEBEX.UI.Reports.AccuracyVerificationTestReport;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    public partial class EarthworkAccuracyVerification : UserControl, IAccuracyVerificationControl
    {
        #region Member variables

        /// <summary>
        /// Tolerance type key. SetTolerances gives it to the combo box and stores it on every
        /// default tolerance it creates.
        /// </summary>
        const string keyHorizontalAndVertical = "Horizontal";

        /// <summary>
        /// While true, the cbMethod, MeasuredDistance and coordinate ValueChanged handlers return
        /// at once. The focus and click handlers ignore it.
        /// </summary>
        private bool _suppressEvenHandlers;

        #endregion

        #region Value Save key

        /// <summary>
        /// Each key is stored with CommandSettingsPersist.KeyPrefix in front of it, so the same
        /// names must be used in LoadSettings and SaveSettings.
        /// </summary>
        private const string keyToleranceIndex = "EarthworkAccuracyVerification_ToleranceIndex";
        private const string keyDeviceSerial = "EarthworkAccuracyVerification_DeviceSerial";
        private const string keyVerificationDevice = "EarthworkAccuracyVerification_VerificationDevice";
        private const string keyWeather = "EarthworkAccuracyVerification_Weather";
        private const string keyTemperature = "EarthworkAccuracyVerification_Temperature";
        private const string keyPlace = "EarthworkAccuracyVerification_Place";
        private const string keySelectedMethod = "EarthworkAccuracyVerification_SelectedMethod";

        #endregion

        public EarthworkAccuracyVerification()
        {
            InitializeComponent();
        }

        #region IAccuracyVerificationControl 멤버

        /// <summary>
        /// Supplied by the host. The two extract buttons call it with the coordinate box that
        /// should receive a picked point.
        /// </summary>
        public Action<CoordinateEdit> ShowExtractDialog
        {
            get;
            set;
        }

        /// <summary>
        /// Supplied by the host. It takes the two TS points and returns matching target points; the
        /// click handler reads the first two results by index.
        /// </summary>
        public Func<IEnumerable<Point3D>, IEnumerable<Point3D>> ExtractTargetByCoordinate
        {
            get;
            set;
        }

        public Action<bool> ShowHighlight
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a new two-element list on each call, in the order EstmateCoordinate then
        /// SelectPoint.
        /// </summary>
        public List<Point3D> HighlightPoints
        {
            get
            {
                return new List<Point3D>() { EstmateCoordinate.Coordinate, SelectPoint.Coordinate };
            }
        }

        /// <summary>
        /// Shows a message next to a control; the handlers pass an empty string to clear it.
        /// </summary>
        public Action<Control, string> SetErrorMessage { get; set; }

        /// <summary>
        /// Restores the saved field values with the handlers suppressed. Only after the flag is
        /// cleared does it call SetControlEnable once, so the enabled state matches the restored
        /// method.
        /// </summary>
        public void LoadSettings(ICommandSettings settings)
        {
            _suppressEvenHandlers = true;
            try
            {
                // Adds the two method items and selects index 0. This gives cbMethod a valid
                // selection even when the saved index is out of range.
                InitializeMeasurementMethods();

                // A saved index is applied only if it is below the current item count. For
                // example, a saved 2 with three tolerances is applied, but with two tolerances the
                // current selection stays.
                int toleranceIndex = settings.GetInt32(CommandSettingsPersist.KeyPrefix + keyToleranceIndex, 0);

                if (tolerances.Items.Count > toleranceIndex)
                {
                    tolerances.SelectedIndex = toleranceIndex;
                }

                txtDeviceSerial.Text = settings.GetString(CommandSettingsPersist.KeyPrefix + keyDeviceSerial, "");

                txtVerificationDevice.Text = settings.GetString(CommandSettingsPersist.KeyPrefix + keyVerificationDevice, "");

                txtWeather.Text = settings.GetString(CommandSettingsPersist.KeyPrefix + keyWeather, "");

                // double.MinValue is the default when no temperature has been saved.
                nedTemperature.Value = settings.GetDouble(CommandSettingsPersist.KeyPrefix + keyTemperature, double.MinValue);

                txtPlace.Text = settings.GetString(CommandSettingsPersist.KeyPrefix + keyPlace, "");

                int methodIndex = settings.GetInt32(CommandSettingsPersist.KeyPrefix + keySelectedMethod, 0);

                if (cbMethod.Items.Count > methodIndex)
                {
                    cbMethod.SelectedIndex = methodIndex;
                }
            }
            finally
            {
                _suppressEvenHandlers = false;
            }

            SetControlEnable();
        }

        /// <summary>
        /// Saves the selected indexes rather than the items, so LoadSettings can only restore them
        /// if the list order is the same.
        /// </summary>
        public void SaveSettings(ICommandSettings settings)
        {
            settings.SetInt32(CommandSettingsPersist.KeyPrefix + keyToleranceIndex, tolerances.SelectedIndex);
            settings.SetString(CommandSettingsPersist.KeyPrefix + keyDeviceSerial, txtDeviceSerial.Text);
            settings.SetString(CommandSettingsPersist.KeyPrefix + keyPlace, txtPlace.Text);
            settings.SetDouble(CommandSettingsPersist.KeyPrefix + keyTemperature, nedTemperature.Value);
            settings.SetString(CommandSettingsPersist.KeyPrefix + keyWeather, txtWeather.Text);
            settings.SetString(CommandSettingsPersist.KeyPrefix + keyVerificationDevice, txtVerificationDevice.Text);
            settings.SetInt32(CommandSettingsPersist.KeyPrefix + keySelectedMethod, cbMethod.SelectedIndex);
        }

        /// <summary>
        /// Copies every input into the report. It throws if the report is not the earthwork type
        /// and always returns true, so call ValidateInput first.
        /// </summary>
        public bool SetDataToReport(AccuracyVerificationTestReportBase report)
        {
            AccuracyVerificationTestReportCmdUI.MeasurementMethodItem measureMethodItem;

            AccuracyVerificationTestReportEarthWork earthWorkReport = report as AccuracyVerificationTestReportEarthWork;

            if (earthWorkReport == null)
            {
                throw new Exception("Can't find EarthWork Accuracy Verification Report!");
            }

            earthWorkReport.DeviceSerial = txtDeviceSerial.Text;

            measureMethodItem = cbMethod.SelectedItem as AccuracyVerificationTestReportCmdUI.MeasurementMethodItem;

            // The tape flag decides which measurement is copied: only the distance for tape, only
            // the two TS points otherwise.
            bool byTape = (measureMethodItem.Method == AccuracyVerificationTestReportCmdUI.MeasurementMethod.ByTape);

            earthWorkReport.VerificationByTape = byTape;

            earthWorkReport.VerificationDevice = txtVerificationDevice.Text;

            earthWorkReport.Weather = txtWeather.Text;

            // The temperature is stored as the control's display text, not its numeric Value.
            earthWorkReport.Temperature = nedTemperature.Text;

            earthWorkReport.Place = txtPlace.Text;

            earthWorkReport.VerificationMethod = measureMethodItem.Caption;

            if (byTape)
            {
                earthWorkReport.MeasuredDistance = MeasuredDistance.Distance;
            }
            else
            {
                // Point2 goes to TSPoint1 and Point1 to TSPoint2. This is the same order
                // btnSetMeasurePoint_Click uses when it sends them for extraction.
                earthWorkReport.TSPoint1 = Point2.Coordinate;
                earthWorkReport.TSPoint2 = Point1.Coordinate;
            }

            // Scales the combo's tolerance by 1000 before storing it; for example, 0.005 becomes
            // 5.0 in the report.
            earthWorkReport.Tolerance = tolerances.Tolerance * 1000.0;

            earthWorkReport.TLSPoint1 = EstmateCoordinate.Coordinate;
            earthWorkReport.TLSPoint2 = SelectPoint.Coordinate;

            return true;
        }

        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first failure. With showError false
        /// it only reports the result, which suits silent checks.
        /// </summary>
        public bool ValidateInput(bool showError)
        {
            if (double.IsNaN(tolerances.Tolerance))
            {
                if (showError)
                {
                    SetErrorMessage(tolerances, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidTolerance);
                }
                return false;
            }

            // For TS, both points must be 3D, and Point2 is checked before Point1. For tape, only
            // a NaN distance is rejected here; negative distances are flagged in
            // MeasuredDistance_ValueChanged.
            if ((cbMethod.SelectedItem as AccuracyVerificationTestReportCmdUI.MeasurementMethodItem).Method == AccuracyVerificationTestReportCmdUI.MeasurementMethod.TS)
            {
                if (!Point2.Coordinate.Is3D)
                {
                    if (showError)
                    {
                        SetErrorMessage(Point2, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                    }

                    return false;
                }
                if (!Point1.Coordinate.Is3D)
                {
                    if (showError)
                    {
                        SetErrorMessage(Point1, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                    }

                    return false;
                }
            }
            else
            {
                if (double.IsNaN(MeasuredDistance.Distance))
                {
                    if (showError)
                    {
                        SetErrorMessage(MeasuredDistance, StrongTypedStringTable.AccuracyVerificationTestReport_InputDistance);
                    }

                    return false;
                }
            }

            // The two points checked below are required whichever method is selected.
            if (!EstmateCoordinate.Coordinate.Is3D)
            {
                if (showError)
                {
                    SetErrorMessage(EstmateCoordinate, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                }

                return false;
            }
            if (!SelectPoint.Coordinate.Is3D)
            {
                if (showError)
                    SetErrorMessage(SelectPoint, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Enables only the inputs that belong to the selected method: the distance for tape, and
        /// the two TS points plus their extract button for TS.
        /// </summary>
        private void SetControlEnable()
        {
            bool byTape = (cbMethod.SelectedItem as AccuracyVerificationTestReportCmdUI.MeasurementMethodItem).Method == AccuracyVerificationTestReportCmdUI.MeasurementMethod.ByTape;

            MeasuredDistance.Enabled = byTape;

            Point1.Enabled = !byTape;

            Point2.Enabled = !byTape;

            btnSetMeasurePoint.Enabled = !byTape;
        }

        /// <summary>
        /// Adds the items without clearing cbMethod first. Index 0 is tape and index 1 is TS, and
        /// the saved method index refers to this order.
        /// </summary>
        private void InitializeMeasurementMethods()
        {
            AccuracyVerificationTestReportCmdUI.MeasurementMethodItem byTapeItem = new AccuracyVerificationTestReportCmdUI.MeasurementMethodItem(AccuracyVerificationTestReportCmdUI.MeasurementMethod.ByTape, StrongTypedStringTable.AccuracyVerificationTestReport_ByTape);

            AccuracyVerificationTestReportCmdUI.MeasurementMethodItem byTSItem = new AccuracyVerificationTestReportCmdUI.MeasurementMethodItem(AccuracyVerificationTestReportCmdUI.MeasurementMethod.TS, StrongTypedStringTable.AccuracyVerificationTestReport_byTS);

            cbMethod.Items.AddRange(new object[] { byTapeItem, byTSItem });

            cbMethod.SelectedIndex = 0;
        }
        #endregion
        #region IAccuracyVerificationControl 멤버


        /// <summary>
        /// Refills the tolerance combo. It saves and restores the suppression flag instead of
        /// clearing it, so a call made while the flag is already set leaves it set.
        /// </summary>
        public void SetTolerances(IEnumerable<AccuracyVerificationTestTolerance> tolerances)
        {
            bool bakSuppressEvenHandlers;
            Guid reportGuid;

            bakSuppressEvenHandlers = _suppressEvenHandlers;
            _suppressEvenHandlers = true;
            try
            {
                // The report type's GUID identifies which saved tolerance set belongs to this
                // report.
                reportGuid = typeof(GARTEBEX.UI.Reports.AccuracyVerificationTestReport.AccuracyVerificationTestReportEarthWork).GUID;

                this.tolerances.SuspendLayout();

                // On first use the combo is given the report GUID, the type key, and this method
                // as its refresh callback, so it can call back to reload its items.
                if (!this.tolerances.Initialized)
                {
                    this.tolerances.ReportGuid = reportGuid;
                    this.tolerances.ToleranceTypeKey = keyHorizontalAndVertical;
                    this.tolerances.SetTolerances = SetTolerances;
                }

                this.tolerances.Items.Clear();

                // An empty input produces three default tolerances (5.0, 3.0 and 3.0). These are
                // serialized under the same GUID and key before being shown, so the next load
                // finds them saved.
                if (tolerances.Any())
                {
                    this.tolerances.Items.AddRange(tolerances.ToArray());
                }
                else
                {
                    List<AccuracyVerificationTestTolerance> newTolerance = new List<AccuracyVerificationTestTolerance>();

                    newTolerance.Add(new AccuracyVerificationTestTolerance(reportGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_Default, 5.0, keyHorizontalAndVertical));
                    newTolerance.Add(new AccuracyVerificationTestTolerance(reportGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_BeginConstruction, 3.0, keyHorizontalAndVertical));
                    newTolerance.Add(new AccuracyVerificationTestTolerance(reportGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_RockLine, 3.0, keyHorizontalAndVertical));

                    AccuracyVerificationTestTolerances.SerializeSettings(reportGuid, keyHorizontalAndVertical, newTolerance);

                    this.tolerances.Items.AddRange(newTolerance.ToArray());
                }
            }
            finally
            {
                this.tolerances.ResumeLayout();

                _suppressEvenHandlers = bakSuppressEvenHandlers;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Attached to cbMethod.SelectedIndexChanged; it updates which inputs are enabled after
        /// each user change of method.
        /// </summary>
        private void IsByTape_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvenHandlers)
            {
                return;
            }

            SetControlEnable();
        }

        private void MeasuredDistance_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (_suppressEvenHandlers)
            {
                return;
            }

            // Rejects NaN and negative distances. A valid value clears the message and moves focus
            // to the next control with ProcessTabKey.
            if (double.IsNaN(MeasuredDistance.Distance) ||
                MeasuredDistance.Distance < 0)
            {
                SetErrorMessage?.Invoke(MeasuredDistance, StrongTypedStringTable.AccuracyVerificationTestReport_InputValidDistance);
            }
            else
            {
                SetErrorMessage?.Invoke(MeasuredDistance, "");

                ProcessTabKey(true);
            }
        }

        /// <summary>
        /// Attached to the cvInputTSPoint button; the host dialog fills EstmateCoordinate.
        /// </summary>
        private void CalculatePoint2_Click(object sender, EventArgs e)
        {
            ShowExtractDialog(EstmateCoordinate);
        }

        /// <summary>
        /// Attached to the eraseTSPoint button; the host dialog fills SelectPoint.
        /// </summary>
        private void btnExtractPoint_Click(object sender, EventArgs e)
        {
            ShowExtractDialog(SelectPoint);
        }

        /// <summary>
        /// Requires both TS points to be 3D, then asks the host for matching targets. If the host
        /// returns null, the method returns without setting anything or showing a message.
        /// </summary>
        private void btnSetMeasurePoint_Click(object sender, EventArgs e)
        {
            if (!Point2.Coordinate.Is3D)
            {
                SetErrorMessage(Point2, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);

                return;
            }
            if (!Point1.Coordinate.Is3D)
            {
                SetErrorMessage(Point1, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);

                return;
            }

            List<Point3D> points = new List<Point3D>();

            points.Add(Point2.Coordinate);
            points.Add(Point1.Coordinate);

            IEnumerable<Point3D> measuredPoints = ExtractTargetByCoordinate(points);

            Point3D[] targetPoints = (measuredPoints == null) ? null : measuredPoints.ToArray();

            if (targetPoints == null)
            {
                return;
            }

            // The project is passed to SetCoordinate along with each extracted point.
            Brimeto.Vce.Core.Components.Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            // Result 0 comes from Point2 and fills EstmateCoordinate; result 1 comes from Point1
            // and fills SelectPoint. An undefined result leaves its box unchanged and shows a
            // message instead.
            if (!targetPoints[0].IsUndefined)
            {
                EstmateCoordinate.SetCoordinate(targetPoints[0], project);
            }
            else
            {
                SetErrorMessage(EstmateCoordinate, StrongTypedStringTable.TransformPointCloudReportCmd_Extracted);
            }

            if (!targetPoints[1].IsUndefined)
            {
                SelectPoint.SetCoordinate(targetPoints[1], project);
            }
            else
            {
                SetErrorMessage(SelectPoint, StrongTypedStringTable.TransformPointCloudReportCmd_Extracted);
            }
        }

        /// <summary>
        /// Attached only to EstmateCoordinate and SelectPoint, the two points that HighlightPoints
        /// returns.
        /// </summary>
        private void SelectPoint_GotFocus(object sender, EventArgs e)
        {
            ShowHighlight(true);
        }

        private void SelectPoint_LostFocus(object sender, EventArgs e)
        {
            ShowHighlight(false);
        }

        /// <summary>
        /// Attached to all four coordinate boxes. It turns the highlight on, shows an error if the
        /// value is not 3D, and otherwise clears the error and moves focus to the next control.
        /// </summary>
        private void SelectPoint_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (_suppressEvenHandlers)
            {
                return;
            }

            CoordinateEdit coordinateEdit = sender as CoordinateEdit;

            if (coordinateEdit == null)
            {
                return;
            }

            ShowHighlight(true);

            Point3D coordinateEditPoint = coordinateEdit.Coordinate;

            if (!coordinateEditPoint.Is3D)
            {
                SetErrorMessage?.Invoke(coordinateEdit, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
            }
            else
            {
                SetErrorMessage?.Invoke(coordinateEdit, "");

                ProcessTabKey(true);
            }
        }
        #endregion
    }
}
