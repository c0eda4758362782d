/*
 * Collects the inputs for an MMS earthwork accuracy verification report: header text fields,
 * temperature, a tolerance choice, a distance, and a grid of measured rows built from a device
 * coordinate, an elevation offset and a reference coordinate. The host wires in four delegates
 * (extract dialog, target extraction, error display, highlight), then calls SetTolerances and
 * LoadSettings, and later ValidateInput, SetDataToReport and SaveSettings. Rows live in a
 * BindingList bound to the grid, so adding or removing them updates the grid directly. The shared
 * flag m_IsEventHandling silences the ValueChanged handlers while the code itself changes editor
 * values. The project's coordinate order sets a static flag on VerificationData that decides how
 * every row formats its coordinates.
 */
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Util;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Wpf;
using GARTEBEX.UI.Commands.TargetExtraction;
using GARTEBEX.UI.Commands.Tolerance;
using GARTEBEX.UI.Reports;
using GARTEBEX.UI.Reports.AccuracyVerificationTestReport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Globalization = GARTEBEX.UI.Commands;
using VerificationData = GARTEBEX.UI.Reports.AccuracyVerificationTestReport.AccuracyVerificationTestReportMMSEarthwork.VerificationData;

namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    public partial class MMSEarthworkAccuracyVerification
        : UserControl, IAccuracyVerificationControl
    {
        #region 필드 및 프로퍼티

        /// <summary>
        /// 측정값
        /// </summary>
        private readonly BindingList<VerificationData> m_VerificationData = new BindingList<VerificationData>();

        #region IAccuracyVerificationControl 인터페이스 구현

        /// <summary>
        /// 입력되는 이벤트를 위한 핸들러인지 직접 입력하는 핸들러인지 판단합니다.
        /// </summary>
        private bool m_IsEventHandling = false;

        /// <summary>
        /// 팝업창을 띄웁니다.
        /// </summary>
        public Action<CoordinateEdit> ShowExtractDialog { get; set; }

        /// <summary>
        /// 추출 대상에 설계데이터가 필요하다면, 해당 델리게이트로 추출을 요청합니다.
        /// 설계데이터가 없으면 예외처리합니다.
        /// </summary>
        public Func<IEnumerable<Point3D>, IEnumerable<Point3D>> ExtractTargetByCoordinate { get; set; }

        /// <summary>
        /// 에러를 발생시킵니다.
        /// </summary>
        public Action<Control, string> SetErrorMessage { get; set; }

        /// <summary>
        /// 하이라이트를 보여줍니다.
        /// </summary>
        public Action<bool> ShowHighlight { get; set; }

        /// <summary>
        /// 하이라이트할 좌표들을 리턴합니다.
        /// </summary>
        public List<Point3D> HighlightPoints
        {
            // Builds a new one-element list from the reference coordinate editor on every call, so
            // callers get their own list. The device coordinate is never part of it.
            get
            {
                return new List<Point3D>() { ece_VerificationDataCoordinate.Coordinate };
            }
        }

        #endregion

        private const string ChainagePointSeparator = "Coordinate";

        private const string ToleranceIndexSettingKey = "MMSEarthworkAccuracyVerification_ToleranceIndex";
        private const string MainComponentSettingKey = "MMSEarthworkAccuracyVerification_MainComponent";
        private const string ElevationVerificationDeviceSettingKey = "MMSEarthworkAccuracyVerification_ElevationVerificationDevice";
        private const string CoordinateVerificationDeviceSettingKey = "MMSEarthworkAccuracyVerification_CoordinateVerificationDevice";
        private const string WeatherSettingKey = "MMSEarthworkAccuracyVerification_Weather";
        private const string TemperatureSettingKey = "MMSEarthworkAccuracyVerification_Temperature";
        private const string PlaceSettingKey = "MMSEarthworkAccuracyVerification_Place";
        private const string DistanceToPositionalCoordinateSettingKey = "MSEarthworkAccuracyVerification_DistanceToPositionalCoordinate";

        #endregion // 필드 및 프로퍼티

        #region 구조

        /// <summary>
        /// 기본생성자입니다.
        /// </summary>
        public MMSEarthworkAccuracyVerification()
        {
            InitializeComponent();
            // InitializeComponent must run first because it creates the grid. With auto-generation
            // off, binding the VerificationData list shows only the four designer columns, matched
            // through their DataPropertyName, instead of one column per public property.
            dgvVerificationData.AutoGenerateColumns = false;

            // 북동을 설정
            if(!this.DesignMode)
                AccuracyVerificationTestReportMMSEarthwork.VerificationData.IsNorthingXAxis = IsProjectNorthingXAxist();
        }

        #region Event Handling

        /// <summary>
        /// The subscription is made here, once the control loads, and is paired with
        /// UnsubscribeUnitManager, which the designer partial calls from Dispose.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SubscribeUnitManager();
        }

        private void SubscribeUnitManager()
        {
            // Each step of the chain may be null; with no current office, project or core project,
            // nothing is subscribed and unit changes are not tracked.
            var currentProject = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            if (currentProject != null)
            {
                currentProject.Units.Coordinate.UnitChangeEvent += CoordinateUnitOnChange;
            }
        }

        private void UnsubscribeUnitManager()
        {
            var currentProject = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            if (currentProject != null)
            {
                currentProject.Units.Coordinate.UnitChangeEvent -= CoordinateUnitOnChange;
            }
        }

        /// <summary>
        /// 프로젝트의 북동/동북 파악
        /// </summary>
        /// <returns></returns>
        private bool IsProjectNorthingXAxist()
        {
            // Easting-first orders (EastingNorthing, XY and their Z forms) give true;
            // northing-first orders (NorthingEasting, YX and their Z forms) give false. For
            // example, a project displaying NorthingEastingZ yields false.
            var currentProject = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            if (currentProject != null)
            {
                var coordType = currentProject.Units.Coordinate.DisplayType;
                switch (coordType)
                {
                    case CoordinateOrder.EastingNorthing:
                    case CoordinateOrder.EastingNorthingZ:
                    case CoordinateOrder.XY:
                    case CoordinateOrder.XYZ:
                        return true;

                    case CoordinateOrder.NorthingEasting:
                    case CoordinateOrder.NorthingEastingZ:
                    case CoordinateOrder.YX:
                    case CoordinateOrder.YXZ:
                        return false;
                }
            }
            // Reached when there is no current project or the order matches none of the listed
            // cases, so easting-first is the default.
            return true;
        }
        /// <summary>
        /// The flag is static, so one change affects how every VerificationData row formats.
        /// Refresh repaints the grid so the existing rows show the new order at once.
        /// </summary>
        private void CoordinateUnitOnChange(object sender)
        {
            VerificationData.IsNorthingXAxis = IsProjectNorthingXAxist();
            dgvVerificationData.Refresh();
        }

        #endregion

        #endregion // 구조

        #region IAccuracyVerificationControl 인터페이스 구현

        /// <summary>
        /// 툴바에 반영된 정보를 설정합니다.
        /// </summary>
        /// <param name="settings">툴바 설정 정보</param>
        public void LoadSettings(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            // Set for the whole load so that assigning the distance and elevation editors does not
            // run their ValueChanged handlers, which would show errors and move focus with
            // ProcessTabKey.
            m_IsEventHandling = true;

            // The grid is bound here rather than in the constructor. The list itself persists
            // across calls, and measured rows are never restored from settings.
            dgvVerificationData.DataSource = m_VerificationData;

            // Unlike the unit subscription helpers, this lookup has no null checks, so a current
            // project with a core project is required.
            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            // The saved index is applied only if it is below the item count, so SetTolerances has
            // to fill the combo first. A saved 3 with four items selects the fourth; with two
            // items it is ignored. A saved -1 (nothing selected) passes the check and clears the
            // selection.
            var beginIndex = settings.GetInt32("Env", 0);
            if (tolerance_.Items.Count > beginIndex)
            {
                tolerance_.SelectedIndex = beginIndex;
            }

            tb_MainComponent.Text = settings.GetString("MainComponent", "");
            tb_VerificationDeviceHorizontal.Text = settings.GetString("VerificationDeviceHorizontal", "");
            tb_VerificationDeviceVertical.Text = settings.GetString("VerificationDeviceVertical", "");
            tb_Weather.Text = settings.GetString("Weather", "");
            tb_Location.Text = settings.GetString("Place", "");
            ne_Temperature.Value = settings.GetDouble("Temperature", 0);
            // The distance is restored from settings, but the elevation offset below is always
            // reset to 0 on each load.
            var toleranceValue = settings.GetDouble("DistanceToPositionalCoordinate", 0);
            de_DistanceToCoordinatePoint.SetDistance(toleranceValue, project);
            ele_VerificationDevice.SetElevation(0, project);

            // Reset to false rather than to its earlier value, unlike SetTolerances, which
            // restores the previous state.
            m_IsEventHandling = false;
        }

        /// <summary>
        /// 설정파일에 정보를 저장합니다.
        /// </summary>
        /// <param name="settings">툴바 설정 정보</param>
        public void SaveSettings(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            // SelectedIndex is -1 when no tolerance is selected, and it is stored as-is;
            // LoadSettings then clears the selection again.
            settings.SetInt32("Env", tolerance_.SelectedIndex);

            settings.SetString("MainComponent", tb_MainComponent.Text);
            settings.SetString("VerificationDeviceHorizontal", tb_VerificationDeviceHorizontal.Text);
            settings.SetString("VerificationDeviceVertical", tb_VerificationDeviceVertical.Text);

            settings.SetString("Weather", tb_Weather.Text);
            settings.SetDouble("Temperature", ne_Temperature.Value);
            settings.SetString("Place", tb_Location.Text);
            // An undefined (NaN) distance is not written, so the last valid saved distance stays
            // in the settings.
            if(!(double.IsNaN(de_DistanceToCoordinatePoint.Distance)))
                settings.SetDouble("DistanceToPositionalCoordinate", de_DistanceToCoordinatePoint.Distance);

        }

        /// <summary>
        /// 오차한계를 설정합니다.
        /// </summary>
        /// <param name="tolerances">오차한계컬렉션 객체</param>
        public void SetTolerances(IEnumerable<AccuracyVerificationTestTolerance> tolerances)
        {
            // The previous flag state is kept and restored at the end, so a call made while
            // LoadSettings or another flagged step is running does not clear the flag too early.
            var prevEventState = m_IsEventHandling;
            const string TOLERANCE_KEY = "MMSEarthworkTest";
            var reportGuid = typeof(GARTEBEX.UI.Reports.AccuracyVerificationTestReport.AccuracyVerificationTestReportMMSEarthwork).GUID;

            tolerance_.SuspendLayout();

            m_IsEventHandling = true;

            // One-time setup of the combo: it gets the report type's GUID, the tolerance key, and
            // this method as a callback.
            if (!tolerance_.Initialized)
            {
                tolerance_.ReportGuid = reportGuid;
                tolerance_.ToleranceTypeKey = TOLERANCE_KEY;
                tolerance_.SetTolerances = SetTolerances;
            }

            // Clearing the items also drops the current selection; LoadSettings restores it from
            // the saved index.
            tolerance_.Items.Clear();
            if(tolerances.Any())
            {
                tolerance_.Items.AddRange(tolerances.ToArray());
            }
            else
            {
                // With no stored tolerances, four default entries are created and serialized under
                // the same GUID and key, so later calls receive a non-empty list. The values are
                // in the unit that SetDataToReport scales by 1000; for example 0.025 becomes 25.
                var defaultItem = new List<AccuracyVerificationTestTolerance>();
                defaultItem.Add(new AccuracyVerificationTestTolerance(reportGuid, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_BeginConstruction, 0.005, TOLERANCE_KEY));
                defaultItem.Add(new AccuracyVerificationTestTolerance(reportGuid, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_RockLine, 0.005, TOLERANCE_KEY));
                defaultItem.Add(new AccuracyVerificationTestTolerance(reportGuid, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_FinishedPartMeasurement, 0.093, TOLERANCE_KEY));
                defaultItem.Add(new AccuracyVerificationTestTolerance(reportGuid, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_FinishedMeasurement, 0.025, TOLERANCE_KEY));
                AccuracyVerificationTestTolerances.SerializeSettings(reportGuid, TOLERANCE_KEY, defaultItem);
                tolerance_.Items.AddRange(defaultItem.ToArray());
            }
            tolerance_.ResumeLayout();
            m_IsEventHandling = prevEventState;
        }


        /// <summary>
        /// 리포트에 필요한 정보를 모아 리턴합니다
        /// </summary>
        /// <param name="report"></param>
        public bool SetDataToReport(AccuracyVerificationTestReportBase report)
        {
            // Only the MMS earthwork report type is accepted; any other report, or null, throws.
            // Otherwise the method returns true.
            var miReport = report as AccuracyVerificationTestReportMMSEarthwork;
            if (miReport == null) throw new Exception("Invalid report object.");

            miReport.MainComponent = tb_MainComponent.Text;

            miReport.Temperature = ne_Temperature.Text;
            miReport.Place = tb_Location.Text;
            // Scaled by 1000 before it is handed over; for example, selecting the 0.093 entry
            // stores 93. ValidateInput rejects a NaN tolerance before this is normally reached.
            miReport.Tolerance = tolerance_.Tolerance * 1000.0;
            miReport.VerificationDeviceHorizontal = tb_VerificationDeviceVertical.Text;
            // Copied as-is, which may be NaN if the distance editor holds no valid value.
            miReport.DistanceToCoordinatePoint = de_DistanceToCoordinatePoint.Distance;
            miReport.Weather = tb_Weather.Text;
            miReport.VerificationDeviceVertical = tb_VerificationDeviceHorizontal.Text;

            // 바인딩 시스템에서 측정값을 다시 가져옵니다.
            foreach (var data in m_VerificationData)
            {
                // Rows are handed over in list order, which is also the grid order. They are the
                // same objects the grid shows.
                miReport.AddVerificationData(data);
            }

            return true;
        }  

        /// <summary>
        /// 입력을 검증합니다.
        /// </summary>
        /// <param name="showError">에러출력여부</param>
        /// <returns>입력유효성여부</returns>
        public bool ValidateInput(bool showError)
        {
            // Checks stop at the first failure, so at most one error is shown: the tolerance comes
            // first, then the requirement of at least one measured row.
            if (double.IsNaN(tolerance_.Tolerance))
            {
                if (showError) SetErrorMessage(tolerance_, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_InvalidTolerance);
                return false;
            }

            if(!m_VerificationData.Any())
            {
                if (showError)
                {
                    SetErrorMessage?.Invoke(dgvVerificationData, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_AddVerification);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 입력좌표 유효여부를 확인합니다.
        /// </summary>
        /// <returns></returns>
        private bool ValidateVerificationData()
        {
            // Runs before a row is added and checks, in order, that the device coordinate is 3D,
            // that the elevation offset is defined, and that the reference coordinate is 3D. The
            // first failure marks its editor and stops.
            if (!coe_CoordinateVerificationDevice.Coordinate.Is3D)
            {
                SetErrorMessage?.Invoke(coe_CoordinateVerificationDevice, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                return false;
            }

            if (double.IsNaN(ele_VerificationDevice.Elevation))
            {
                SetErrorMessage?.Invoke(ele_VerificationDevice, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_InputElevationOffset);
                return false;
            }

            if (!ece_VerificationDataCoordinate.Coordinate.Is3D)
            {
                SetErrorMessage?.Invoke(ece_VerificationDataCoordinate, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 삭제 컬럼을 클릭하면 해당 행을 삭제합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVerificationData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) are ignored. The clicked column index is compared with
            // the delete column's display position; the two match while the designer column order
            // is kept. Removing the row from the BindingList removes it from the grid as well.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == clmn_Delete.DisplayIndex && e.RowIndex < m_VerificationData.Count)
                {
                    m_VerificationData.RemoveAt(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// 행 헤더에 행 번호를 그립니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVerificationData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Handles only row header cells (ColumnIndex -1) of data rows. It paints everything
            // except the content, then draws the 1-based row number right-aligned inside a 2-pixel
            // inset; row index 0 shows "1". Handled stops the default painting.
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                var bounds = e.CellBounds;
                bounds.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, bounds, e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 좌표 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddButton_Clicked(object sender, EventArgs e)
        {
            // The flag covers the add and the two Clear calls. Without it, clearing the editors
            // would fire their ValueChanged handlers, which would report the emptied fields as not
            // 3D and tab away.
            if (!ValidateVerificationData()) return;

            m_IsEventHandling = true;

            // The second argument is the device height plus the offset: a device Z of 100.00 with
            // an offset of 1.50 gives 101.50.
            m_VerificationData.Add(new VerificationData(coe_CoordinateVerificationDevice.Coordinate, coe_CoordinateVerificationDevice.Coordinate.Z + ele_VerificationDevice.Elevation, ece_VerificationDataCoordinate.Coordinate));

            // An empty message clears the "add verification" error that ValidateInput may have put
            // on the grid.
            SetErrorMessage?.Invoke(dgvVerificationData, "");
            // 입력좌표를 초기화합니다.
            coe_CoordinateVerificationDevice.Clear();
            ece_VerificationDataCoordinate.Clear();

            // Focus goes back to the device coordinate so the next row can be entered at once.
            coe_CoordinateVerificationDevice.Focus();

            m_IsEventHandling = false;
        }

        private void OnCoordinateDistance_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_IsEventHandling) return;

            // The distance must be defined and not negative; 0 is accepted. On success the error
            // is cleared and ProcessTabKey(true) moves focus forward to the next control.
            if (double.IsNaN(de_DistanceToCoordinatePoint.Distance) || de_DistanceToCoordinatePoint.Distance < 0)
            {
                SetErrorMessage?.Invoke(de_DistanceToCoordinatePoint, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_InputValidDistance);
                return;
            }

            SetErrorMessage?.Invoke(de_DistanceToCoordinatePoint, "");
            ProcessTabKey(true);
        }

        private void OnVerificationDataCoordinate_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_IsEventHandling) return;

            // The highlight is switched on before validation, so it also shows for a coordinate
            // that is not 3D.
            ShowHighlight(true);

            if (!ece_VerificationDataCoordinate.Coordinate.Is3D)
            {
                SetErrorMessage?.Invoke(ece_VerificationDataCoordinate, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                return;
            }

            SetErrorMessage?.Invoke(ece_VerificationDataCoordinate, "");

            ProcessTabKey(true);
        }

        /// <summary>
        /// 표고 값 변화 시 호출되는 이벤트 핸들러입니다.
        /// </summary>
        /// 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnVerificationDevice_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_IsEventHandling) return;

            // Same pattern for the elevation offset: NaN marks the editor, and a defined value
            // clears the error and tabs forward.
            if (double.IsNaN(ele_VerificationDevice.Elevation))
            {
                SetErrorMessage?.Invoke(ele_VerificationDevice, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_InputElevationOffset);
                return;
            }

            SetErrorMessage?.Invoke(ele_VerificationDevice, "");

            ProcessTabKey(true);
        }

        /// <summary>
        /// 측정 데이터의 좌표 값 변화 시 호출되는 이벤트 핸들러입니다.
        /// </summary>
        /// 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnVerificationDeviceCoordinate_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_IsEventHandling) return;

            // Same pattern for the device coordinate: it must be 3D before the error is cleared
            // and focus moves on.
            if (!coe_CoordinateVerificationDevice.Coordinate.Is3D)
            {
                SetErrorMessage?.Invoke(coe_CoordinateVerificationDevice, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                return;
            }

            SetErrorMessage?.Invoke(coe_CoordinateVerificationDevice, "");

            ProcessTabKey(true);
        }


        /// <summary>
        /// 측정 데이터 좌표 추출 팝업을 호출합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExtractButton_Clicked(object sender, EventArgs e)
        {
            // The host delegate receives the reference editor itself, so any dialog it shows can
            // fill that editor directly.
            ShowExtractDialog(ece_VerificationDataCoordinate);
        }

        /// <summary>
        /// 측정 데이터 좌표의 좌표추출 버튼을 클릭 시 호출되는 이벤트 핸들러입니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnVerificationDeviceExtractButton_Clicked(object sender, EventArgs e)
        {
            // Extraction needs a 3D device coordinate. The elevation offset is added to Z only
            // when it is defined, so unlike adding a row, a NaN offset does not block extraction.
            if (!coe_CoordinateVerificationDevice.Coordinate.Is3D)
            {
                SetErrorMessage(coe_CoordinateVerificationDevice, Globalization.StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
            }
            else
            {
                var inputPoints = new List<Point3D>();
                var inputPoint = coe_CoordinateVerificationDevice.Coordinate;

                if (!double.IsNaN(ele_VerificationDevice.Elevation))
                {
                    inputPoint.Z += ele_VerificationDevice.Elevation;
                }
                inputPoints.Add(inputPoint);

                // A null result from the host ends the action silently. Otherwise only the first
                // returned point is used; if it is undefined, an error is shown on the reference
                // editor.
                var extractedPoints = ExtractTargetByCoordinate(inputPoints);

                if (extractedPoints == null) return;

                var extractedResultPoints = extractedPoints.ToArray();

                var coordProject = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                if (!extractedResultPoints[0].IsUndefined)
                {
                    // The flag is not set here, so any ValueChanged event this raises is handled
                    // like user input: highlight, validation and a tab forward.
                    ece_VerificationDataCoordinate.SetCoordinate(extractedResultPoints[0], coordProject, null);
                }
                else
                {
                    SetErrorMessage(ece_VerificationDataCoordinate, Globalization.StrongTypedStringTable.TransformPointCloudReportCmd_Extracted);
                }
            }
        }

        /// <summary>
        /// The highlight follows focus on the reference editor: on when it gains focus, off again
        /// when it loses it.
        /// </summary>
        private void OnVerificationDataCoordinate_GotFocus(object sender, EventArgs e)
        {
            ShowHighlight(true);
        }

        private void OnVerificationDataCoordinate_LostFocus(object sender, EventArgs e)
        {
            ShowHighlight(false);
        }

        #endregion
    }
}
