/*
 * Collects the inputs for a pavement accuracy verification test report and hands them to the
 * report object. LoadSettings restores the saved field values, fills the method lists and sets
 * which inputs are enabled, while SaveSettings writes the same keys back. SetTolerances fills both
 * tolerance lists, and when none are stored it builds and saves default lists. ValidateInput
 * checks every input in a fixed order. SetDataToReport then copies the values into the report and
 * computes the TLS vertical value as the mean Z of the cloud points selected inside the chosen
 * boundary. A shared m_lastReading flag stops the change handlers from showing errors or moving
 * focus while values are being loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using GARTEBEX.UI.Commands.TargetAssignment;
using System.Windows.Forms;

namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    /// <summary>
    /// The host wires in the dialog, extraction, highlight and error-message behaviour through the
    /// four delegate properties; this control only raises them.
    /// </summary>
    public class PavementAccuracyVerification : UserControl, IAccuracyVerificationControl
    {
        #region Fields

        /// <summary>
        /// While true, every change handler returns early. This lets LoadSettings and SetTolerances
        /// set values without error messages or focus jumps.
        /// </summary>
        bool m_lastReading;

        const double c_target2Plinth = 1;
        const double c_2Tolerance = 0.02;
        const string c_testMeasureType_vertical = "Vertical";
        const string c_testMeasureType_horizontal = "Horizontal";
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public PavementAccuracyVerification()
        {
            // Only builds and wires the child controls. The method and tolerance lists stay empty
            // until LoadSettings and SetTolerances run.
            InitializeComponent();           
            
        }

        /// <summary>
        /// Disposes the container of child components only on an explicit dispose, then lets the
        /// base class release the window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Receives the target coordinate edit (controlCoordinateB or controlCoordinateA) whose
        /// extract button was clicked, so the host can fill that edit.
        /// </summary>
        public Action<Brimeto.Vce.UI.Controls.CoordinateEdit> ShowExtractDialog { get; set; }

        /// <summary>
        /// Receives the two manual coordinates, From then To. coordinateButton_Click reads result
        /// index 0 into controlCoordinateB and index 1 into controlCoordinateA, so it expects at
        /// least two points back or null.
        /// </summary>
        public Func<IEnumerable<Brimeto.Vce.Geometry.Point3D>, IEnumerable<Brimeto.Vce.Geometry.Point3D>> ExtractTargetByCoordinate { get; set; }

        /// <summary>
        /// Invoked with true when a coordinate edit changes or a target edit gains focus, and with
        /// false when controlCoordinateA or controlCoordinateB loses focus.
        /// </summary>
        public Action<bool> ShowHighlight { get; set; }

        /// <summary>
        /// Builds a new list on each read, with controlCoordinateB first and controlCoordinateA
        /// second, so callers can change it without affecting the edits.
        /// </summary>
        public List<Brimeto.Vce.Geometry.Point3D> HighlightPoints
        {
            get
            {
                return new List<Brimeto.Vce.Geometry.Point3D>(new[] {
                    controlCoordinateB.Coordinate,
                    controlCoordinateA.Coordinate
                });
            }
        }

        /// <summary>
        /// Shows a message against a control. The handlers pass an empty string to clear that
        /// control's message once its value is accepted.
        /// </summary>
        public Action<Control, string> SetErrorMessage { get; set; }



        #region Command Settings
        /// <summary>
        /// Keys in the command settings store. c_verticalMethod holds the comboBoxCoordinates index
        /// and c_horizontalMethod holds the comboBoxMethod index, so renaming a key loses its saved
        /// value.
        /// </summary>
        private const string c_verticalToleranceAlignment = "PavementAccuracyVerification_VerticalToleranceIndex";
        private const string c_horizotnalToleranceAlignment = "PavementAccuracyVerification_HorizotnalToleranceIndex";
        private const string c_deviceSerial = "PavementAccuracyVerification_DeviceSerial";
        private const string c_weather = "PavementAccuracyVerification_Weather";
        private const string c_temperature = "PavementAccuracyVerification_Temperature";
        private const string c_place = "PavementAccuracyVerification_Place";
        private const string c_classification = "PavementAccuracyVerification_Classification";
        private const string c_distanceToPositionalCoordinate = "PavementAccuracyVerification_DistanceToPositionalCoordinate";
        private const string c_verticalMethod = "PavementAccuracyVerification_VerticalMethod";
        private const string c_horizontalMethod = "PavementAccuracyVerification_HorizontalMethod";
        private const string c_targetPointCloud = "PavementAccuracyVerification_TargetPointCloud";

        /// <summary>
        /// Restores the saved values into the controls with the change handlers muted. Each saved
        /// combo index is applied only when it is below the item count, so an index that is out of
        /// range leaves the current selection in place.
        /// </summary>
        public void LoadSettings(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            // Set first, because the assignments below raise ValueChanged and SelectedIndexChanged
            // events whose handlers would otherwise show errors and advance focus.
            m_lastReading = true;

            int selectedIndexAlignment = settings.GetInt32(c_verticalToleranceAlignment, 0);
            var currentProject = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            comboBoxEntityPickerPointCloud.ValidateSnapInCallback += Brimeto.Vce.UI.ConstructionCommands.Tunnel.PointCloudFeatureHelper.IsTargetPointCloudRegion;
            selectControl.AddTypeFilter(typeof(Brimeto.Vce.Interfaces.SnapIn.IPolyseg));
            // Must run before the comboBoxCoordinates and comboBoxMethod restores below, which
            // only apply an index when the list already holds more items than that index.
            FillMeasurementMethods();
            comboBoxEntityPickerPointCloud.SetEntityType(typeof(Brimeto.Vce.Interfaces.PointCloud.IExposedPointCloudRegion), true);
            // The tolerance lists are filled by SetTolerances, not here. If it has not run yet,
            // Count is 0 and a saved index such as 3 is dropped, leaving the list unselected.
            if (comboBoxVerticalTolerance.Items.Count > selectedIndexAlignment)
                comboBoxVerticalTolerance.SelectedIndex = selectedIndexAlignment;
            int selectedIndexLength = settings.GetInt32(c_horizotnalToleranceAlignment, 0);
            if (comboBoxHoizontalTolerance.Items.Count > selectedIndexLength)
                comboBoxHoizontalTolerance.SelectedIndex = selectedIndexLength;
            textBoxDeviceSerial.Text = settings.GetString(c_deviceSerial, "");
            textBoxWeather.Text = settings.GetString(c_weather, "");
            textBoxPlace.Text = settings.GetString(c_place, "");
            // Defaults to 0 when nothing is saved. SaveSettings never writes NaN, so a stored
            // value is always a number.
            double dist = settings.GetDouble(c_distanceToPositionalCoordinate, 0);
            distanceTLS.SetDistance(dist, currentProject);
            int selectedIndexVerticalMethod = settings.GetInt32(c_verticalMethod, 0);
            if (comboBoxCoordinates.Items.Count > selectedIndexVerticalMethod)
                comboBoxCoordinates.SelectedIndex = selectedIndexVerticalMethod;
            
            // With no saved temperature the field starts at 7.
            numericEditTemperature.Value = settings.GetDouble(c_temperature, 7);
            textBoxClassificationName.Text = settings.GetString(c_classification, "");

            int selectedIndexHorizontalMethod = settings.GetInt32(c_horizontalMethod, 0);
            if (comboBoxMethod.Items.Count > selectedIndexHorizontalMethod)
                comboBoxMethod.SelectedIndex = selectedIndexHorizontalMethod;

            // A serial of 0 means no point cloud was saved, so no selection is attempted.
            uint serial = settings.GetUInt32(c_targetPointCloud, 0);
            if (serial > 0)
                comboBoxEntityPickerPointCloud.SelectBySerialNumber(serial);
            // Called directly because MeasuredMethod_TextChanged ignores the method restore above
            // while m_lastReading is still true.
            SetTLSMeasureMethod();
            m_lastReading = false;
        }

        /// <summary>
        /// Writes each control value under the key LoadSettings reads. Combo indices are written as
        /// they are, so an unselected list stores -1, which LoadSettings then skips on restore.
        /// </summary>
        public void SaveSettings(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            settings.SetInt32(c_verticalToleranceAlignment, comboBoxVerticalTolerance.SelectedIndex);

            settings.SetInt32(c_horizotnalToleranceAlignment, comboBoxHoizontalTolerance.SelectedIndex);

            settings.SetString(c_deviceSerial, textBoxDeviceSerial.Text);
            settings.SetString(c_weather, textBoxWeather.Text);
            settings.SetDouble(c_temperature, numericEditTemperature.Value);
            settings.SetString(c_place, textBoxPlace.Text);            
            settings.SetString(c_classification, textBoxClassificationName.Text);

            // A NaN distance is not written, so the previously stored distance stays in the
            // settings.
            if (!Double.IsNaN(distanceTLS.Distance))
                settings.SetDouble(c_distanceToPositionalCoordinate, distanceTLS.Distance);

            settings.SetInt32(c_verticalMethod, comboBoxCoordinates.SelectedIndex);

            settings.SetInt32(c_horizontalMethod, comboBoxMethod.SelectedIndex);

            settings.SetUInt32(c_targetPointCloud, comboBoxEntityPickerPointCloud.SelectedSerialNumber());
        }

        /// <summary>
        /// Checks that both manual coordinates are 3D, then asks the host to extract targets near
        /// them. The first result fills controlCoordinateB and the second fills controlCoordinateA.
        /// An undefined result shows a message on its edit instead.
        /// </summary>
        private void coordinateButton_Click(object sender, EventArgs e)
        {
            if (!controlCoordinateManualFrom.Coordinate.Is3D)
            {
                SetErrorMessage(controlCoordinateManualFrom, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                return;
            }
            if (!controlCoordinateManualTo.Coordinate.Is3D)
            {
                SetErrorMessage(controlCoordinateManualTo, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                return;
            }
            List<Brimeto.Vce.Geometry.Point3D> points = new List<Brimeto.Vce.Geometry.Point3D>();
            points.Add(controlCoordinateManualFrom.Coordinate);
            points.Add(controlCoordinateManualTo.Coordinate);

            var rtn =  this.ExtractTargetByCoordinate(points);
            // The delegate may return null. In that case nothing is filled and no message is
            // shown.
            var targets = rtn == null ?  null : rtn.ToArray();
            if(targets == null)
                return;

            Brimeto.Vce.Core.Components.Project project = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            if (targets[0].IsUndefined == false)
                controlCoordinateB.SetCoordinate(targets[0], project, null);
            else
                SetErrorMessage(controlCoordinateB, StrongTypedStringTable.TransformPointCloudReportCmd_Extracted);
            if (targets[1].IsUndefined==false)
                controlCoordinateA.SetCoordinate(targets[1], project, null);
            else
                SetErrorMessage(controlCoordinateA, StrongTypedStringTable.TransformPointCloudReportCmd_Extracted);
        }
        #endregion
        #region IAccuracyVerificationControl
       
        /// <summary>
        /// Returns false, leaving the report partly filled, when the report is not the pavement
        /// type or the TLS vertical value cannot be computed. Tolerances are multiplied by 0.001,
        /// so a list value of 7 is stored as 0.007.
        /// </summary>
        public bool SetDataToReport(GARTEBEX.UI.Reports.AccuracyVerificationTestReport.AccuracyVerificationTestReportBase report)
        {
            GARTEBEX.UI.Commands.AccuracyVerificationTestReportCmdUI.MeasurementMethodItem item = null;
            var surfaceReport = report as GARTEBEX.UI.Reports.AccuracyVerificationTestReport.AccuracyVerificationTestReportPavement;
            if (surfaceReport == null)
                return false;
            surfaceReport.DeviceSerial = textBoxDeviceSerial.Text;
            // The temperature is passed as the displayed text, not as the numeric Value that
            // SaveSettings stores.
            surfaceReport.Temperature = numericEditTemperature.Text;
            surfaceReport.MeasureDistance = distanceTLS.Distance;
            surfaceReport.Weather = textBoxWeather.Text;
            item = comboBoxCoordinates.SelectedItem as GARTEBEX.UI.Commands.AccuracyVerificationTestReportCmdUI.MeasurementMethodItem;
            surfaceReport.TestMethodVertical = item.Caption;
            surfaceReport.VerticalTolerance = comboBoxVerticalTolerance.Tolerance * 0.001;
            surfaceReport.Place = textBoxPlace.Text;

            // Runs a polygon selection in the open view and may show its own error message. The
            // fields assigned above are already set if this returns NaN.
            double vertical = GetTLSVertical();
            if (double.IsNaN(vertical))
                return false;
            surfaceReport.ClassificationName = textBoxClassificationName.Text;
            surfaceReport.MeasurementVertical = elevationEditWithDef.Elevation;
            surfaceReport.TLSVertical = vertical;
            item = comboBoxMethod.SelectedItem as GARTEBEX.UI.Commands.AccuracyVerificationTestReportCmdUI.MeasurementMethodItem;
            // The horizontal method decides which input reaches the report: ByTape passes the
            // measured distance, and any other method passes the two manual coordinates.
            bool isMeasured = (item.Method == AccuracyVerificationTestReportCmdUI.MeasurementMethod.ByTape);
            surfaceReport.VerificationByTape = isMeasured;
            surfaceReport.Tolerance = comboBoxHoizontalTolerance.Tolerance * 0.001;
            surfaceReport.VerificationMethod = item.Caption;

            if (isMeasured)
                surfaceReport.MeasuredDistance = controllerDistance.Distance;
            else
            {
                surfaceReport.TSPoint1 = controlCoordinateManualFrom.Coordinate;
                surfaceReport.TSPoint2 = controlCoordinateManualTo.Coordinate;
            }
            // The two target coordinates are copied whichever horizontal method is chosen.
            surfaceReport.TLSPoint1 = controlCoordinateB.Coordinate;
            surfaceReport.TLSPoint2 = controlCoordinateA.Coordinate;
            return true;
        }

        /// <summary>
        /// Returns true when the report must not be produced: some input is invalid, or the user
        /// cancelled the boundary-size warning. It returns false only when all checks pass. The
        /// first failing check ends the method, so at most one message is shown. With showError
        /// false, or with no SetErrorMessage assigned, it still returns true but shows nothing.
        /// </summary>
        public bool ValidateInput(bool showError)
        {

            if (Double.IsNaN(elevationEditWithDef.Elevation))
            {
                if (showError)
                {
                    var setError = SetErrorMessage;
                    if (setError == null)
                        return true;
                    setError(elevationEditWithDef, StrongTypedStringTable.AccuracyVerificationTestReport_InputElevation);
                }
                return true;
            }
            if (comboBoxEntityPickerPointCloud.SelectedEntity() == null)
            {
                if (showError)
                {
                    var setError = SetErrorMessage;
                    if (setError == null)
                        return true;
                    setError(comboBoxEntityPickerPointCloud, StrongTypedStringTable.AccuracyVerificationTestReport_SelectPointCloud);
                }
                return true;
            }
            if (selectControl.Entity == null)
            {
                if (showError)
                {
                    var setError = SetErrorMessage;
                    if (setError == null)
                        return true;
                    setError(selectControl, StrongTypedStringTable.AccuracyVerificationTestReport_SelectBoundary);
                }
                return true;
            }
            // The boundary area in plan comes from the polyseg entity. NaN here means the selected
            // entity gave no usable area.
            double areaS = GetSurceAreaInPlan((selectControl.Entity as Brimeto.Vce.Interfaces.SnapIn.IPolyseg));
            if (Double.IsNaN(areaS))
            {
                if (showError)
                {
                    var setError = SetErrorMessage;
                    if (setError == null)
                        return true;
                    setError(selectControl, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidBoundary);
                }
                return true;
            }
            if (Double.IsNaN(comboBoxVerticalTolerance.Tolerance))
            {
                if (showError)
                {
                    var setError = SetErrorMessage;
                    if (setError == null)
                        return true;
                    setError(comboBoxVerticalTolerance, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidTolerance);
                }
                return true;
            }
            if (Double.IsNaN(comboBoxHoizontalTolerance.Tolerance))
            {
                if (showError)
                {
                    var setError = SetErrorMessage;
                    if (setError == null)
                        return true;
                    setError(comboBoxHoizontalTolerance, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidTolerance);
                }
                return true;
            }

            // The manual coordinates are checked only for a non-tape method, and the tape distance
            // only for ByTape, matching the inputs SetTLSMeasureMethod enables.
            if (((comboBoxMethod.SelectedItem as AccuracyVerificationTestReportCmdUI.MeasurementMethodItem).Method != AccuracyVerificationTestReportCmdUI.MeasurementMethod.ByTape))
            {
                if (!controlCoordinateManualFrom.Coordinate.Is3D)
                {
                    if (showError)
                    {
                        var setError = SetErrorMessage;
                        if (setError == null)
                            return true;
                        setError(controlCoordinateManualFrom, StrongTypedStringTable.
                            AccuracyVerificationTestReport_Input3DCoordiante);
                    }
                    return true;
                }
                if (!controlCoordinateManualTo.Coordinate.Is3D)
                {
                    if (showError)
                    {
                        var setError = SetErrorMessage;
                        if (setError == null)
                            return true;
                        setError(controlCoordinateManualTo, StrongTypedStringTable.
                            AccuracyVerificationTestReport_Input3DCoordiante);
                    }
                    return true;
                }
            }
            else
            {
                if (Double.IsNaN(controllerDistance.Distance))
                {
                    if (showError)
                    {
                        var setError = SetErrorMessage;
                        if (setError == null)
                            return true;
                        setError(controllerDistance, StrongTypedStringTable.AccuracyVerificationTestReport_InputDistance);
                    }
                    return true;
                }
                
            }
            if (!controlCoordinateB.Coordinate.Is3D)
            {
                if (showError)
                {
                    var setError = SetErrorMessage;
                    if (setError == null)
                        return true;
                    setError(controlCoordinateB, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                }
                return true;
            }
            if (!controlCoordinateA.Coordinate.Is3D)
            {
                if (showError)
                {
                    var setError = SetErrorMessage;
                    if (setError == null)
                        return true;
                    setError(controlCoordinateA, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                }
                return true;
            }
            // A boundary larger than 3 in area is allowed only with confirmation. For an area of 5
            // the warning appears: Cancel returns true and blocks, OK returns false and continues.
            if (areaS > 3)
                return Brimeto.Vce.UI.Controls.VceMessageBox.ShowWarningOKCancel(
                       StrongTypedStringTable.AccuracyVerificationTestReport_InvalidBoundaryConfirm)
                       == DialogResult.Cancel;
            return false;
        }
        #endregion
        #region Handle Events

        /// <summary>
        /// Wired to SelectedIndexChanged of comboBoxMethod, not to a text change. It switches which
        /// horizontal inputs are enabled.
        /// </summary>
        private void MeasuredMethod_TextChanged(object sender, EventArgs e)
        {
            if (m_lastReading)
                return;
            SetTLSMeasureMethod();

        }
        /// <summary>
        /// Shared by all four coordinate edits. It turns on the highlight, reports a coordinate
        /// that is not 3D, and otherwise clears that edit's message and moves focus to the next
        /// control.
        /// </summary>
        private void edit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_lastReading)
                return;
            Brimeto.Vce.UI.Controls.CoordinateEdit edit = sender as Brimeto.Vce.UI.Controls.CoordinateEdit;
            if (edit == null)
                return;
            Brimeto.Vce.Geometry.Point3D pos = edit.Coordinate;
            ShowHighlight(true);
            if (!pos.Is3D)
            {
                var setError = SetErrorMessage;
                if (setError == null)
                    return;
                setError(edit, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
            }
            else
            {
                var setError = SetErrorMessage;
                if (setError != null)
                    setError(edit, "");
                ProcessTabKey(true);
            }
        }

        /// <summary>
        /// A NaN or negative tape distance shows the invalid-distance message. Zero is accepted,
        /// clears the message and advances focus.
        /// </summary>
        private void distance_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_lastReading)
                return;
            if (!Double.IsNaN(controllerDistance.Distance))
            {
                if (controllerDistance.Distance >= 0)
                {
                    var setError1 = SetErrorMessage;
                    if (setError1 != null)
                        setError1(controllerDistance, "");
                    ProcessTabKey(true);
                }
                else
                {
                    var setError2 = SetErrorMessage;
                    if (setError2 == null)
                        return;
                    setError2(controllerDistance, StrongTypedStringTable.AccuracyVerificationTestReport_InputValidDistance);
                }
            }
            else
            {
                var setError2 = SetErrorMessage;
                if (setError2 == null)
                    return;
                setError2(controllerDistance, StrongTypedStringTable.AccuracyVerificationTestReport_InputValidDistance);
            }
        }

        /// <summary>
        /// Applies the same rule as the tape distance to the TLS distance: NaN or below 0 is
        /// rejected, and 0 or more is accepted.
        /// </summary>
        private void distanceTLS_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_lastReading)
                return;
            if (!Double.IsNaN(distanceTLS.Distance))
            {
                if (distanceTLS.Distance >= 0)
                {
                    var setError1 = SetErrorMessage;
                    if (setError1 != null)
                        setError1(distanceTLS, "");
                    ProcessTabKey(true);
                }
                else
                {
                    var setError2 = SetErrorMessage;
                    if (setError2 == null)
                        return;
                    setError2(distanceTLS, StrongTypedStringTable.AccuracyVerificationTestReport_InputValidDistance);
                }
            }
            else
            {
                var setError2 = SetErrorMessage;
                if (setError2 == null)
                    return;
                setError2(distanceTLS, StrongTypedStringTable.AccuracyVerificationTestReport_InputValidDistance);
            }
        }

        /// <summary>
        /// Only a NaN elevation is rejected. Any number clears the message and advances focus.
        /// </summary>
        private void elevationEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_lastReading)
                return;
            Brimeto.Vce.UI.Controls.ElevationEdit elevationEdit = sender as Brimeto.Vce.UI.Controls.ElevationEdit;
            if (elevationEdit == null)
                return;
            if (Double.IsNaN(elevationEdit.Elevation))
            {
                var setError1 = SetErrorMessage;
                if (setError1 == null)
                    return;
                setError1(elevationEdit, StrongTypedStringTable.AccuracyVerificationTestReport_InputElevation);
            }
            else
            {
                var setError2 = SetErrorMessage;
                if (setError2 != null)
                    setError2(elevationEdit, "");
                ProcessTabKey(true);
            }
        }

        /// <summary>
        /// Focus advances only when the value change has the Data cause and settings are not being
        /// loaded. No error is set or cleared here.
        /// </summary>
        private void comboBoxEntityPickerPointCloud_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if ((e.Cause == Brimeto.Sdk.UI.ValueChangedCause.Data) && !m_lastReading)
            {
                ProcessTabKey(true);
            }
        }
        /// <summary>
        /// Clearing the boundary returns without touching its message. A boundary that gives a NaN
        /// area shows the invalid-boundary message.
        /// </summary>
        void selectControl_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if(m_lastReading || selectControl.Entity==null)
                return;
            if (Double.IsNaN(GetSurceAreaInPlan((selectControl.Entity as Brimeto.Vce.Interfaces.SnapIn.IPolyseg))))
            {
                var setError1 = SetErrorMessage;
                if (setError1 == null)
                    return;
                setError1(selectControl, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidBoundary);
            }
            else
            {
                var setError2 = SetErrorMessage;
                if (setError2 != null)
                    setError2(selectControl, "");
                ProcessTabKey(true);
            }
        }
        /// <summary>
        /// Hands controlCoordinateB to the host so its extract dialog can fill that edit.
        /// </summary>
        private void extractButtonControlCoordinateB_Click(object sender, EventArgs e)
        {
            ShowExtractDialog(controlCoordinateB);
        }

        /// <summary>
        /// Hands controlCoordinateA to the host so its extract dialog can fill that edit.
        /// </summary>
        private void extractButtonControlCoordinateA_Click(object sender, EventArgs e)
        {
            ShowExtractDialog(controlCoordinateA);
        }

        /// <summary>
        /// Wired to GotFocus of controlCoordinateA and controlCoordinateB only. The manual edits
        /// turn the highlight on through edit_ValueChanged instead.
        /// </summary>
        private void controlCoordinateAManualCoordinateA_GotFocus(object sender, EventArgs e)
        {
            ShowHighlight(true);
        }

        /// <summary>
        /// Wired to LostFocus of controlCoordinateA and controlCoordinateB, so the highlight is
        /// turned off when either target edit loses focus.
        /// </summary>
        private void controlCoordinateAB_LostFocus(object sender, EventArgs e)
        {
            ShowHighlight(false);
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Adds two items to each method list and selects the first, so ByTape and Center are the
        /// defaults before any saved index is applied. The item order must match the indices stored
        /// by SaveSettings.
        /// </summary>
        private void FillMeasurementMethods()
        {
            AccuracyVerificationTestReportCmdUI.MeasurementMethodItem item1, item2;
            item1 = new AccuracyVerificationTestReportCmdUI.MeasurementMethodItem(AccuracyVerificationTestReportCmdUI.MeasurementMethod.ByTape, StrongTypedStringTable.AccuracyVerificationTestReport_ByTape);
            item2 = new AccuracyVerificationTestReportCmdUI.MeasurementMethodItem(AccuracyVerificationTestReportCmdUI.MeasurementMethod.ByTS, StrongTypedStringTable.AccuracyVerificationTestReport_byTS);

            comboBoxMethod.Items.AddRange(new AccuracyVerificationTestReportCmdUI.MeasurementMethodItem[] { item1, item2 });
            comboBoxMethod.SelectedIndex = 0;

            AccuracyVerificationTestReportCmdUI.MeasurementMethodItem item4, item5;

            item4 = new AccuracyVerificationTestReportCmdUI.MeasurementMethodItem(AccuracyVerificationTestReportCmdUI.MeasurementMethod.Center, StrongTypedStringTable.AccuracyVerificationTestReport_CenterOfTestSurface);
            item5 = new AccuracyVerificationTestReportCmdUI.MeasurementMethodItem(AccuracyVerificationTestReportCmdUI.MeasurementMethod.Corner, StrongTypedStringTable.AccuracyVerificationTestReport_CornerOfTestSurface);
            comboBoxCoordinates.Items.AddRange(new AccuracyVerificationTestReportCmdUI.MeasurementMethodItem[] { item4, item5 });
            comboBoxCoordinates.SelectedIndex = 0;
        }




        /// <summary>
        /// Set Tolerance to combo box.
        /// </summary>
        public void SetTolerances(IEnumerable<GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance> tolerances)
        {
            // The previous flag value is restored rather than set to false, so a call made during
            // LoadSettings keeps the handlers muted until LoadSettings finishes.
            bool nowLastReading = m_lastReading;
            m_lastReading = true;

            // Entries are split by an exact, case-sensitive match on VerificationType. An entry
            // with any other type reaches neither list.
            SetHorizontalToleranceItems(tolerances.Where(x => string.Equals(x.VerificationType, c_testMeasureType_horizontal)));
            SetVerticalToleranceItems(tolerances.Where(x => string.Equals(x.VerificationType, c_testMeasureType_vertical)));
            m_lastReading = nowLastReading;
        }


        /// <summary>
        /// The first call sets the combo's report GUID and type key, and gives it this method as
        /// its refill callback. Every call replaces the items. An empty input is replaced by eleven
        /// default entries, which are also saved so that later reads find them.
        /// </summary>
        private void SetHorizontalToleranceItems(IEnumerable<GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance> tolerances)
        {
            comboBoxHoizontalTolerance.SuspendLayout();
            var rptGuid = typeof(GARTEBEX.UI.Reports.AccuracyVerificationTestReport.AccuracyVerificationTestReportPavement).GUID;
            if (!comboBoxHoizontalTolerance.Initialized)
            {
                comboBoxHoizontalTolerance.ReportGuid = rptGuid;
                comboBoxHoizontalTolerance.ToleranceTypeKey = c_testMeasureType_horizontal;
                comboBoxHoizontalTolerance.SetTolerances = SetHorizontalToleranceItems;
            }
            comboBoxHoizontalTolerance.Items.Clear();

            // The sequence is enumerated here and again by ToArray, so a lazily filtered input is
            // evaluated twice.
            if (tolerances.Any())
            {
                comboBoxHoizontalTolerance.Items.AddRange(tolerances.ToArray());
            }
            else
            {
                List<GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance> defaults = new List<AccuracyVerificationTestTolerance>();
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementRoadbed, 7, c_testMeasureType_horizontal));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementLowerRoadbed, 7, c_testMeasureType_horizontal));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementUpperRoadbed, 7, c_testMeasureType_horizontal));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementBaseOrMiddle, 8, c_testMeasureType_horizontal));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementSurface, 8, c_testMeasureType_horizontal));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementRoadbed, 7, c_testMeasureType_horizontal));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementLowerRoadbed, 7, c_testMeasureType_horizontal));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementSizeAdjustment, 7, c_testMeasureType_horizontal));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementCementStability, 7, c_testMeasureType_horizontal));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementAsphaltInterlayer, 8, c_testMeasureType_horizontal));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementAsphaltPavingSlab, 8, c_testMeasureType_horizontal));

                // Saved under the pavement report GUID and the horizontal key before being shown,
                // so the next SetTolerances call receives these entries instead of an empty set.
                AccuracyVerificationTestTolerances.SerializeSettings(rptGuid, c_testMeasureType_horizontal, defaults);
                this.comboBoxHoizontalTolerance.Items.AddRange(defaults.ToArray());
            }

            comboBoxHoizontalTolerance.ResumeLayout();
        }


        /// <summary>
        /// Set Tolerance to combo box.
        /// </summary>
        private void SetVerticalToleranceItems(IEnumerable<GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance> tolerances)
        {
            // Same flow as the horizontal list, but under the vertical key and with its own
            // default values. It is also registered as the vertical combo's refill callback on the
            // first call.
            comboBoxVerticalTolerance.SuspendLayout();

            var rptGuid = typeof(GARTEBEX.UI.Reports.AccuracyVerificationTestReport.AccuracyVerificationTestReportPavement).GUID;
            if (!comboBoxVerticalTolerance.Initialized)
            {
                comboBoxVerticalTolerance.ReportGuid = rptGuid;
                comboBoxVerticalTolerance.ToleranceTypeKey = c_testMeasureType_vertical;
                comboBoxVerticalTolerance.SetTolerances = SetVerticalToleranceItems;
            }

            comboBoxVerticalTolerance.Items.Clear();

            if (tolerances.Any())
            {
                comboBoxVerticalTolerance.Items.AddRange(tolerances.ToArray());
            }
            else
            {
                List<GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance> defaults = new List<AccuracyVerificationTestTolerance>();
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementRoadbed, 7, c_testMeasureType_vertical));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementLowerRoadbed, 8, c_testMeasureType_vertical));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementUpperRoadbed, 8, c_testMeasureType_vertical));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementBaseOrMiddle, 10, c_testMeasureType_vertical));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementSurface, 10, c_testMeasureType_vertical));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementRoadbed, 7, c_testMeasureType_vertical));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementLowerRoadbed, 8, c_testMeasureType_vertical));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementSizeAdjustment, 8, c_testMeasureType_vertical));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementCementStability, 8, c_testMeasureType_vertical));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementAsphaltInterlayer, 10, c_testMeasureType_vertical));
                defaults.Add(new GARTEBEX.UI.Commands.AccuracyVerificationTestTolerance(rptGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementAsphaltPavingSlab, 10, c_testMeasureType_vertical));

                // Saves the vertical defaults under their own key, separate from the horizontal
                // defaults.
                AccuracyVerificationTestTolerances.SerializeSettings(rptGuid, c_testMeasureType_vertical, defaults);
                comboBoxVerticalTolerance.Items.AddRange(defaults.ToArray());
            }

            comboBoxVerticalTolerance.ResumeLayout();
        }
        /// <summary>
        /// Change enabled of manual coordinates, coordinate button and controllerDistance.
        /// </summary>
        private void SetTLSMeasureMethod()
        {
            // ByTape enables only the tape distance. Any other method enables the two manual
            // coordinates and the extract-by-coordinate button instead. The selected item must be
            // a MeasurementMethodItem, which FillMeasurementMethods ensures.
            bool isMeasured = (comboBoxMethod.SelectedItem as AccuracyVerificationTestReportCmdUI.MeasurementMethodItem).Method == AccuracyVerificationTestReportCmdUI.MeasurementMethod.ByTape;
            controlCoordinateManualTo.Enabled = !isMeasured;
            coordinateButton.Enabled = !isMeasured;
            controllerDistance.Enabled = isMeasured;
            controlCoordinateManualFrom.Enabled = !isMeasured;
        }
        /// <summary>
        /// Get surface in plan.
        /// </summary>
        /// <param name="polyseg"></param>
        /// <returns></returns>
        private double GetSurceAreaInPlan(Brimeto.Vce.Interfaces.SnapIn.IPolyseg polyseg)
        {
            // A null polyseg, including an entity that is not a polyseg after the cast by callers,
            // gives NaN.
            if (polyseg == null)
                return double.NaN;
            double surface;
            Brimeto.Vce.Geometry.Point3D datum;
            Brimeto.Vce.Geometry.Side side;
            // Only the area output is used. The datum point and side outputs are discarded.
            polyseg.ComputePolySeg().Area(out surface, out datum, out side);
            return surface;
        }

        /// <summary>
        /// Computes the mean Z of the cloud points inside the boundary. It selects them with a
        /// polygon in the open view, then averages the Z values of the selected cloud. NaN is
        /// returned if the service is unavailable, the cloud or boundary is missing, no view is
        /// open, the view filter hides the cloud, or the selection is empty or has fewer than 30
        /// points.
        /// </summary>
        private double GetTLSVertical()
        {
            Brimeto.Vce.Interfaces.PointCloud.IScanningWorkflowsAdapter call;
            Brimeto.Vce.Interfaces.PointCloud.IPointCloudDatabase database;
            if (!Brimeto.Vce.Core.Server.TheServer.TryResolveService<Brimeto.Vce.Interfaces.PointCloud.IScanningWorkflowsAdapter>(out call))
                return double.NaN;
            Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion selectedEntity = comboBoxEntityPickerPointCloud.SelectedEntity() as Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion;
            Brimeto.Vce.Interfaces.SnapIn.IPolyseg entity = selectControl.Entity as Brimeto.Vce.Interfaces.SnapIn.IPolyseg;
            Brimeto.Vce.Geometry.PolySeg.PolySeg polyseg = entity == null ? null : entity.ComputePolySeg();
            if (selectedEntity == null || polyseg == null)
                return double.NaN;

            List<Brimeto.Vce.Geometry.Point3D> list = new List<Brimeto.Vce.Geometry.Point3D>();
            foreach (Brimeto.Vce.Geometry.Point3D pt in polyseg.Point3Ds())
                list.Add(new Brimeto.Vce.Geometry.Point3D(pt.X, pt.Y, 0));

            var viewFilter = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.
                GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.ViewFilterContainer) as Brimeto.Vce.Core.Components.ViewFilterCollection;
            var view = SelectEntityHelper.FindView();
            if (view == null)
            {
                var setError = SetErrorMessage;
                if (setError != null)
                    setError(comboBoxEntityPickerPointCloud, StrongTypedStringTable.AccuracyVerificationTestReport_OpenView);
                return double.NaN;
            }

            // If the project has no view filter container or the lookup fails, the visibility
            // check below is skipped and the selection is attempted anyway.
            var viewFilterObject = viewFilter == null ? null : viewFilter.Lookup(view.ViewFilter) as Brimeto.Vce.Core.Components.ViewFilter;

            if (viewFilterObject != null && !viewFilterObject.IsVisible(selectedEntity))
            {
                var setError = SetErrorMessage;
                if (setError != null)
                    setError(comboBoxEntityPickerPointCloud, StrongTypedStringTable.AccuracyVerificationTestReport_ShowPointCloud);
                return double.NaN;
            }


            try
            {
                // The selection flag is raised around the polygon call and lowered after it. The
                // view-changed event is then fired so the view picks up the new selection.
                view.PolygonSelectionStarted = true;
                // The inverse view transform maps the flattened world points into the view's
                // coordinate space before they are used as the selection polygon.
                list = Brimeto.Vce.Geometry.Matrix4D.Inverse(view.ViewCache.Transform).TransformPoints(list).ToList();
                view.GetPolygonSelection(list.ToArray());
                view.PolygonSelectionStarted = false;
                view.FireWindowViewChangedEvent();

                database = call.Provide(Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
                Guid cloudId = selectedEntity.Integration.GetSelectedCloudId();
                long count = database.Integration.GetPointCount(cloudId);
                // Checked after the selection. An empty cloud id, or a count such as 29, shows the
                // invalid-point-cloud message and returns NaN.
                if (cloudId == Guid.Empty || count < 30)
                {
                    var setError = SetErrorMessage;
                    if (setError != null)
                        setError(comboBoxEntityPickerPointCloud, StrongTypedStringTable.AccuracyVerificationTestReport_SelectValidPointCloud);
                    return double.NaN;
                }
                double total = 0;
                // Each point's Z is added to total through the callback, then divided by the count
                // read above. For example, 30 points whose Z values sum to 300 give 10.
                database.Integration.GetPointInfos(cloudId, (point) => total += point.Coordinates.Z);
                return total / count;
            }
            finally
            {
                // Runs on every exit from the try block, including the early NaN return, so the
                // polygon selection never stays active after this method.
                Brimeto.Vce.Core.GlobalSelection.Clear();
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Holds child components that need disposal. Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Brimeto.Vce.UI.Controls.ElevationEdit elevationEditWithDef;
        private System.Windows.Forms.TextBox textBoxDeviceSerial;
        private System.Windows.Forms.Label labelDeviceSerial;
        private Brimeto.Vce.UI.Controls.NumericEdit numericEditTemperature;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.TextBox textBoxPlace;
        private System.Windows.Forms.Label labelPlace;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelClassification;
        private System.Windows.Forms.TextBox textBoxClassificationName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Brimeto.Vce.UI.Controls.CoordinateEdit controlCoordinateA;
        private System.Windows.Forms.Label label7;
        private Brimeto.Vce.UI.Controls.CoordinateEdit controlCoordinateB;
        private System.Windows.Forms.Label label8;
        private Brimeto.Vce.UI.Controls.CoordinateEdit controlCoordinateManualTo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Brimeto.Vce.UI.Controls.CoordinateEdit controlCoordinateManualFrom;
        private Brimeto.Vce.UI.Controls.DistanceEdit controllerDistance;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxWeather;
        private System.Windows.Forms.Label labelWeather;
        private System.Windows.Forms.Label label12;
        private Brimeto.Vce.UI.Controls.ComboBoxEntityPicker comboBoxEntityPickerPointCloud;
        private System.Windows.Forms.Label label13;
        private Brimeto.Vce.UI.Controls.SelectEntity selectControl;
        private Brimeto.Vce.UI.Controls.DistanceEdit distanceTLS;
        private System.Windows.Forms.GroupBox groupBoxVertical;
        private System.Windows.Forms.GroupBox groupBoxHorizontal;
        private ToleranceComboBox comboBoxVerticalTolerance;
        private System.Windows.Forms.ComboBox comboBoxCoordinates;
        private ToleranceComboBox comboBoxHoizontalTolerance;
        private System.Windows.Forms.ComboBox comboBoxMethod;
        private System.Windows.Forms.Button buttonExtractControlCoordinateB;
        private System.Windows.Forms.Button buttonExtractControlCoordinateA;
        private System.Windows.Forms.Button coordinateButton;

        /// <summary>
        /// Creates the child controls, applies their localized resources and layout, and wires the
        /// event handlers. The four coordinate edits share edit_ValueChanged, and only the two
        /// target edits get the focus handlers. Neither tolerance combo nor comboBoxCoordinates has
        /// a handler attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PavementAccuracyVerification));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.elevationEditWithDef = new Brimeto.Vce.UI.Controls.ElevationEdit();
            this.textBoxDeviceSerial = new System.Windows.Forms.TextBox();
            this.labelDeviceSerial = new System.Windows.Forms.Label();
            this.numericEditTemperature = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.textBoxPlace = new System.Windows.Forms.TextBox();
            this.labelPlace = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelClassification = new System.Windows.Forms.Label();
            this.textBoxClassificationName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.controlCoordinateA = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.controlCoordinateB = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.controlCoordinateManualTo = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.controlCoordinateManualFrom = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.controllerDistance = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxWeather = new System.Windows.Forms.TextBox();
            this.labelWeather = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxEntityPickerPointCloud = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.label13 = new System.Windows.Forms.Label();
            this.selectControl = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.distanceTLS = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.groupBoxVertical = new System.Windows.Forms.GroupBox();
            this.comboBoxVerticalTolerance = new ToleranceComboBox();
            this.comboBoxCoordinates = new System.Windows.Forms.ComboBox();
            this.groupBoxHorizontal = new System.Windows.Forms.GroupBox();
            this.buttonExtractControlCoordinateA = new System.Windows.Forms.Button();
            this.buttonExtractControlCoordinateB = new System.Windows.Forms.Button();
            this.comboBoxHoizontalTolerance = new ToleranceComboBox();
            this.comboBoxMethod = new System.Windows.Forms.ComboBox();
            this.coordinateButton = new System.Windows.Forms.Button();
            this.groupBoxVertical.SuspendLayout();
            this.groupBoxHorizontal.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // elevationEditWithDef
            // 
            resources.ApplyResources(this.elevationEditWithDef, "elevationEditWithDef");
            this.elevationEditWithDef.BackColor = System.Drawing.Color.Transparent;
            this.elevationEditWithDef.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.elevationEditWithDef.FormatProperty).SingleRevolutionMode = 2;
            this.elevationEditWithDef.Name = "elevationEditWithDef";
            this.elevationEditWithDef.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.elevationEdit_ValueChanged);
            // 
            // textBoxDeviceSerial
            // 
            resources.ApplyResources(this.textBoxDeviceSerial, "textBoxDeviceSerial");
            this.textBoxDeviceSerial.Name = "textBoxDeviceSerial";
            // 
            // labelDeviceSerial
            // 
            resources.ApplyResources(this.labelDeviceSerial, "labelDeviceSerial");
            this.labelDeviceSerial.BackColor = System.Drawing.Color.Transparent;
            this.labelDeviceSerial.Name = "labelDeviceSerial";
            // 
            // numericEditTemperature
            // 
            this.numericEditTemperature.AllowEmptyString = true;
            this.numericEditTemperature.AlternateText = "";
            this.numericEditTemperature.AlternateValue = double.NaN;
            resources.ApplyResources(this.numericEditTemperature, "numericEditTemperature");
            this.numericEditTemperature.InputMethod = Brimeto.Sdk.UI.InputMethod.Number;
            this.numericEditTemperature.MaxValue = double.NaN;
            this.numericEditTemperature.MinValue = double.NaN;
            this.numericEditTemperature.Name = "numericEditTemperature";
            this.numericEditTemperature.NumberOfDecimals = 2;
            this.numericEditTemperature.ShowAlternateText = false;
            this.numericEditTemperature.ShowTrailingZeros = false;
            this.numericEditTemperature.StatusProvider = null;
            this.numericEditTemperature.StatusWarningMessage = "";
            this.numericEditTemperature.UseEqualToComparision = true;
            // 
            // labelTemperature
            // 
            resources.ApplyResources(this.labelTemperature, "labelTemperature");
            this.labelTemperature.BackColor = System.Drawing.Color.Transparent;
            this.labelTemperature.Name = "labelTemperature";
            // 
            // textBoxPlace
            // 
            resources.ApplyResources(this.textBoxPlace, "textBoxPlace");
            this.textBoxPlace.Name = "textBoxPlace";
            // 
            // labelPlace
            // 
            resources.ApplyResources(this.labelPlace, "labelPlace");
            this.labelPlace.BackColor = System.Drawing.Color.Transparent;
            this.labelPlace.Name = "labelPlace";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // labelClassification
            // 
            resources.ApplyResources(this.labelClassification, "labelClassification");
            this.labelClassification.BackColor = System.Drawing.Color.Transparent;
            this.labelClassification.Name = "labelClassification";
            // 
            // textBoxClassificationName
            // 
            resources.ApplyResources(this.textBoxClassificationName, "textBoxClassificationName");
            this.textBoxClassificationName.Name = "textBoxClassificationName";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // controlCoordinateA
            // 
            this.controlCoordinateA.AllowedPickerTypes = null;
            resources.ApplyResources(this.controlCoordinateA, "controlCoordinateA");
            this.controlCoordinateA.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Line;
            this.controlCoordinateA.AutoTabInGrid = false;
            this.controlCoordinateA.BackColor = System.Drawing.Color.Transparent;
            this.controlCoordinateA.ClientAreaText = "";
            this.controlCoordinateA.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.controlCoordinateA.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.None;
            this.controlCoordinateA.DisplayPointID = false;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.controlCoordinateA.FormatProperty).SingleRevolutionMode = 2;
            this.controlCoordinateA.KeyboardOnlyInput = false;
            this.controlCoordinateA.Name = "controlCoordinateA";
            this.controlCoordinateA.RubberBoxCursorAngle = 0;
            this.controlCoordinateA.ShowElevationIf3D = true;
            this.controlCoordinateA.StatusProvider = null;
            this.controlCoordinateA.TabsNeeded = 1;
            this.controlCoordinateA.UseVisualSnaps = true;
            this.controlCoordinateA.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.edit_ValueChanged);
            this.controlCoordinateA.GotFocus += new System.EventHandler(this.controlCoordinateAManualCoordinateA_GotFocus);
            this.controlCoordinateA.LostFocus += new System.EventHandler(this.controlCoordinateAB_LostFocus);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // controlCoordinateB
            // 
            this.controlCoordinateB.AllowedPickerTypes = null;
            resources.ApplyResources(this.controlCoordinateB, "controlCoordinateB");
            this.controlCoordinateB.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Line;
            this.controlCoordinateB.AutoTabInGrid = false;
            this.controlCoordinateB.BackColor = System.Drawing.Color.Transparent;
            this.controlCoordinateB.ClientAreaText = "";
            this.controlCoordinateB.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.controlCoordinateB.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.None;
            this.controlCoordinateB.DisplayPointID = false;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.controlCoordinateB.FormatProperty).SingleRevolutionMode = 2;
            this.controlCoordinateB.KeyboardOnlyInput = false;
            this.controlCoordinateB.Name = "controlCoordinateB";
            this.controlCoordinateB.RubberBoxCursorAngle = 0;
            this.controlCoordinateB.ShowElevationIf3D = true;
            this.controlCoordinateB.StatusProvider = null;
            this.controlCoordinateB.TabsNeeded = 1;
            this.controlCoordinateB.UseVisualSnaps = true;
            this.controlCoordinateB.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.edit_ValueChanged);
            this.controlCoordinateB.GotFocus += new System.EventHandler(this.controlCoordinateAManualCoordinateA_GotFocus);
            this.controlCoordinateB.LostFocus += new System.EventHandler(this.controlCoordinateAB_LostFocus);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // controlCoordinateManualTo
            // 
            this.controlCoordinateManualTo.AllowedPickerTypes = null;
            resources.ApplyResources(this.controlCoordinateManualTo, "controlCoordinateManualTo");
            this.controlCoordinateManualTo.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Line;
            this.controlCoordinateManualTo.AutoTabInGrid = false;
            this.controlCoordinateManualTo.BackColor = System.Drawing.Color.Transparent;
            this.controlCoordinateManualTo.ClientAreaText = "";
            this.controlCoordinateManualTo.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.controlCoordinateManualTo.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.None;
            this.controlCoordinateManualTo.DisplayPointID = false;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.controlCoordinateManualTo.FormatProperty).SingleRevolutionMode = 2;
            this.controlCoordinateManualTo.KeyboardOnlyInput = false;
            this.controlCoordinateManualTo.Name = "controlCoordinateManualTo";
            this.controlCoordinateManualTo.RubberBoxCursorAngle = 0;
            this.controlCoordinateManualTo.ShowElevationIf3D = true;
            this.controlCoordinateManualTo.StatusProvider = null;
            this.controlCoordinateManualTo.TabsNeeded = 1;
            this.controlCoordinateManualTo.UseVisualSnaps = true;
            this.controlCoordinateManualTo.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.edit_ValueChanged);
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
            // controlCoordinateManualFrom
            // 
            this.controlCoordinateManualFrom.AllowedPickerTypes = null;
            resources.ApplyResources(this.controlCoordinateManualFrom, "controlCoordinateManualFrom");
            this.controlCoordinateManualFrom.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Line;
            this.controlCoordinateManualFrom.AutoTabInGrid = false;
            this.controlCoordinateManualFrom.BackColor = System.Drawing.Color.Transparent;
            this.controlCoordinateManualFrom.ClientAreaText = "";
            this.controlCoordinateManualFrom.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.controlCoordinateManualFrom.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.None;
            this.controlCoordinateManualFrom.DisplayPointID = false;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.controlCoordinateManualFrom.FormatProperty).SingleRevolutionMode = 2;
            this.controlCoordinateManualFrom.KeyboardOnlyInput = false;
            this.controlCoordinateManualFrom.Name = "controlCoordinateManualFrom";
            this.controlCoordinateManualFrom.RubberBoxCursorAngle = 0;
            this.controlCoordinateManualFrom.ShowElevationIf3D = true;
            this.controlCoordinateManualFrom.StatusProvider = null;
            this.controlCoordinateManualFrom.TabsNeeded = 1;
            this.controlCoordinateManualFrom.UseVisualSnaps = true;
            this.controlCoordinateManualFrom.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.edit_ValueChanged);
            // 
            // controllerDistance
            // 
            resources.ApplyResources(this.controllerDistance, "controllerDistance");
            this.controllerDistance.BackColor = System.Drawing.Color.Transparent;
            this.controllerDistance.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.controllerDistance.Name = "controllerDistance";
            this.controllerDistance.ShowCircleCursor = false;
            this.controllerDistance.StatusProvider = null;
            this.controllerDistance.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.distance_ValueChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Name = "label11";
            // 
            // textBoxWeather
            // 
            resources.ApplyResources(this.textBoxWeather, "textBoxWeather");
            this.textBoxWeather.Name = "textBoxWeather";
            // 
            // labelWeather
            // 
            resources.ApplyResources(this.labelWeather, "labelWeather");
            this.labelWeather.BackColor = System.Drawing.Color.Transparent;
            this.labelWeather.Name = "labelWeather";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Name = "label12";
            // 
            // comboBoxEntityPickerPointCloud
            // 
            this.comboBoxEntityPickerPointCloud.AllowNone = false;
            resources.ApplyResources(this.comboBoxEntityPickerPointCloud, "comboBoxEntityPickerPointCloud");
            this.comboBoxEntityPickerPointCloud.BackColor = System.Drawing.Color.Transparent;
            this.comboBoxEntityPickerPointCloud.Name = "comboBoxEntityPickerPointCloud";
            this.comboBoxEntityPickerPointCloud.SelectOnAdd = true;
            this.comboBoxEntityPickerPointCloud.StatusProvider = null;
            this.comboBoxEntityPickerPointCloud.UseSelectionEngine = true;
            this.comboBoxEntityPickerPointCloud.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.comboBoxEntityPickerPointCloud_ValueChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // selectControl
            // 
            resources.ApplyResources(this.selectControl, "selectControl");
            this.selectControl.AutoSelect = false;
            this.selectControl.AutoTabInGrid = false;
            this.selectControl.BackColor = System.Drawing.Color.Transparent;
            this.selectControl.BackColorTextBox = System.Drawing.SystemColors.Control;
            this.selectControl.CursorStyle = Brimeto.Sdk.UI.CursorStyle.SelectEntity;
            this.selectControl.IncludeTypeDescription = true;
            this.selectControl.Name = "selectControl";
            this.selectControl.ReadOnly = true;
            this.selectControl.StatusProvider = null;
            this.selectControl.TabsNeeded = 0;
            this.selectControl.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.selectControl_ValueChanged);
            // 
            // distanceTLS
            // 
            resources.ApplyResources(this.distanceTLS, "distanceTLS");
            this.distanceTLS.BackColor = System.Drawing.Color.Transparent;
            this.distanceTLS.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.distanceTLS.Name = "distanceTLS";
            this.distanceTLS.ShowCircleCursor = false;
            this.distanceTLS.StatusProvider = null;
            this.distanceTLS.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.distanceTLS_ValueChanged);
            // 
            // groupBoxVertical
            // 
            resources.ApplyResources(this.groupBoxVertical, "groupBoxVertical");
            this.groupBoxVertical.Controls.Add(this.comboBoxVerticalTolerance);
            this.groupBoxVertical.Controls.Add(this.label3);
            this.groupBoxVertical.Controls.Add(this.comboBoxCoordinates);
            this.groupBoxVertical.Controls.Add(this.selectControl);
            this.groupBoxVertical.Controls.Add(this.label1);
            this.groupBoxVertical.Controls.Add(this.label13);
            this.groupBoxVertical.Controls.Add(this.comboBoxEntityPickerPointCloud);
            this.groupBoxVertical.Controls.Add(this.label2);
            this.groupBoxVertical.Controls.Add(this.elevationEditWithDef);
            this.groupBoxVertical.Controls.Add(this.label12);
            this.groupBoxVertical.Name = "groupBoxVertical";
            this.groupBoxVertical.TabStop = false;
            // 
            // comboBoxVerticalTolerance
            // 
            resources.ApplyResources(this.comboBoxVerticalTolerance, "comboBoxVerticalTolerance");
            this.comboBoxVerticalTolerance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerticalTolerance.FormattingEnabled = true;
            this.comboBoxVerticalTolerance.Name = "comboBoxVerticalTolerance";
            // 
            // comboBoxCoordinates
            // 
            resources.ApplyResources(this.comboBoxCoordinates, "comboBoxCoordinates");
            this.comboBoxCoordinates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCoordinates.FormattingEnabled = true;
            this.comboBoxCoordinates.Name = "comboBoxCoordinates";
            // 
            // groupBoxHorizontal
            // 
            resources.ApplyResources(this.groupBoxHorizontal, "groupBoxHorizontal");
            this.groupBoxHorizontal.Controls.Add(this.coordinateButton);
            this.groupBoxHorizontal.Controls.Add(this.buttonExtractControlCoordinateA);
            this.groupBoxHorizontal.Controls.Add(this.buttonExtractControlCoordinateB);
            this.groupBoxHorizontal.Controls.Add(this.comboBoxHoizontalTolerance);
            this.groupBoxHorizontal.Controls.Add(this.label5);
            this.groupBoxHorizontal.Controls.Add(this.comboBoxMethod);
            this.groupBoxHorizontal.Controls.Add(this.label11);
            this.groupBoxHorizontal.Controls.Add(this.label10);
            this.groupBoxHorizontal.Controls.Add(this.controlCoordinateA);
            this.groupBoxHorizontal.Controls.Add(this.label6);
            this.groupBoxHorizontal.Controls.Add(this.label7);
            this.groupBoxHorizontal.Controls.Add(this.controlCoordinateManualFrom);
            this.groupBoxHorizontal.Controls.Add(this.controlCoordinateB);
            this.groupBoxHorizontal.Controls.Add(this.label9);
            this.groupBoxHorizontal.Controls.Add(this.label8);
            this.groupBoxHorizontal.Controls.Add(this.controlCoordinateManualTo);
            this.groupBoxHorizontal.Controls.Add(this.controllerDistance);
            this.groupBoxHorizontal.Name = "groupBoxHorizontal";
            this.groupBoxHorizontal.TabStop = false;
            // 
            // buttonExtractControlCoordinateA
            // 
            resources.ApplyResources(this.buttonExtractControlCoordinateA, "buttonExtractControlCoordinateA");
            this.buttonExtractControlCoordinateA.Name = "buttonExtractControlCoordinateA";
            this.buttonExtractControlCoordinateA.UseVisualStyleBackColor = true;
            this.buttonExtractControlCoordinateA.TabStop = false;
            this.buttonExtractControlCoordinateA.Click += new System.EventHandler(this.extractButtonControlCoordinateA_Click);
            // 
            // buttonExtractControlCoordinateB
            // 
            resources.ApplyResources(this.buttonExtractControlCoordinateB, "buttonExtractControlCoordinateB");
            this.buttonExtractControlCoordinateB.Name = "buttonExtractControlCoordinateB";
            this.buttonExtractControlCoordinateB.UseVisualStyleBackColor = true;
            this.buttonExtractControlCoordinateB.TabStop = false;
            this.buttonExtractControlCoordinateB.Click += new System.EventHandler(this.extractButtonControlCoordinateB_Click);
            // 
            // comboBoxHoizontalTolerance
            // 
            resources.ApplyResources(this.comboBoxHoizontalTolerance, "comboBoxHoizontalTolerance");
            this.comboBoxHoizontalTolerance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHoizontalTolerance.FormattingEnabled = true;
            this.comboBoxHoizontalTolerance.Name = "comboBoxHoizontalTolerance";
            // 
            // comboBoxMethod
            // 
            resources.ApplyResources(this.comboBoxMethod, "comboBoxMethod");
            this.comboBoxMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMethod.FormattingEnabled = true;
            this.comboBoxMethod.Name = "comboBoxMethod";
            this.comboBoxMethod.SelectedIndexChanged += new System.EventHandler(this.MeasuredMethod_TextChanged);
            // 
            // coordinateButton
            // 
            resources.ApplyResources(this.coordinateButton, "coordinateButton");
            this.coordinateButton.Name = "coordinateButton";
            this.coordinateButton.UseVisualStyleBackColor = true;
            this.coordinateButton.Click += new System.EventHandler(this.coordinateButton_Click);
            // 
            // PavementAccuracyVerification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxHorizontal);
            this.Controls.Add(this.groupBoxVertical);
            this.Controls.Add(this.distanceTLS);
            this.Controls.Add(this.textBoxWeather);
            this.Controls.Add(this.labelWeather);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxClassificationName);
            this.Controls.Add(this.labelClassification);
            this.Controls.Add(this.numericEditTemperature);
            this.Controls.Add(this.labelTemperature);
            this.Controls.Add(this.textBoxPlace);
            this.Controls.Add(this.labelPlace);
            this.Controls.Add(this.textBoxDeviceSerial);
            this.Controls.Add(this.labelDeviceSerial);
            this.Name = "PavementAccuracyVerification";
            this.groupBoxVertical.ResumeLayout(false);
            this.groupBoxVertical.PerformLayout();
            this.groupBoxHorizontal.ResumeLayout(false);
            this.groupBoxHorizontal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}
