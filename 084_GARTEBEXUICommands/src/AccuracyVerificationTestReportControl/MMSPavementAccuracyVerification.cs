/*
 * Provides a WinForms panel that gathers the inputs for a pavement accuracy verification report
 * and fills the report from them. The panel holds a measured elevation, a boundary polyline, a
 * point-cloud region, two tolerance choices, coordinates and free-text fields. LoadSettings and
 * SaveSettings move those values to and from command settings under fixed keys, and SetTolerances
 * fills both tolerance combos, building and saving a default list when none is given.
 * ValidateInput checks the inputs in a fixed order. SetDataToReport then runs CalcDiff, which
 * selects the cloud points inside the boundary in the open plan view and gathers statistics of
 * each point's height minus the measured elevation, then copies the results and field values into
 * the report. The host supplies the delegate properties for dialogs, extraction, highlighting and
 * error display, and the _initializing flag stops the change handlers from reacting while values
 * are loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using GARTEBEX.UI.Commands.TargetAssignment;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Wpf;
using GARTEBEX.UI.Reports.AccuracyVerificationTestReport;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;

namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    /// <summary>
    /// MMSPavementAccuracyVerification ユーザコントロール
    /// </summary>
    public class MMSPavementAccuracyVerification : System.Windows.Forms.UserControl, IAccuracyVerificationControl
    {
        /// <summary>
        /// True while LoadSettings or SetTolerances writes into the controls, so every ValueChanged
        /// handler returns at once instead of showing errors or moving focus for values the user
        /// did not type.
        /// </summary>
        private bool _initializing;
        /// <summary>
        /// Serves three roles: the starting minimum (1) and, negated, the starting maximum (-1) of
        /// the height differences in CalcDiff, and the boundary-area threshold above which
        /// ValidateInput asks for confirmation.
        /// </summary>
        private const double DEFAULT_MIND = 1;
        /// <summary>
        /// Matched exactly against AccuracyVerificationTestTolerance.VerificationType to route
        /// entries to the elevation combo; it is also stamped on the default vertical entries and
        /// handed to that combo as its ToleranceTypeKey.
        /// </summary>
        private const string VERTICAL_TOLERANCE_KEY = "Vertical";
        /// <summary>
        /// Counterpart key that routes entries to tolerance_ComboBox, with the same matching and
        /// stamping as the vertical key.
        /// </summary>
        private const string TOLERANCE_KEY = "Horizontal";
        /// <summary>
        /// Settings keys, one per persisted control value; LoadSettings and SaveSettings must use
        /// the same key for each control or a saved value will not be restored.
        /// </summary>
        private const string XMSPAVEMENT_TOLERANCE_INDEX = "MMSPavementAccuracyVerification_VerticalToleranceIndex";
        private const string XMSPAVEMENT_INDEX = "MMSPavementAccuracyVerification_ToleranceIndex";
        private const string XMSPAVEMENT_MAINCOMPONENT = "MMSPavementAccuracyVerification_MainComponent";
        private const string XMSPAVEMENT_ELEVATIONVERIFICATIONDEVICE = "MMSPavementAccuracyVerification_ElevationVerificationDevice";
        private const string XMSPAVEMENT_COORDINATEVERIFICATIONDEVICE = "MMSPavementAccuracyVerification_CoordinateVerificationDevice";
        private const string XMSPAVEMENT_WEATHER = "MMSPavementAccuracyVerification_Weather";
        private const string XMSPAVEMENT_TEMPERATURE = "MMSPavementAccuracyVerification_Temperature";
        private const string XMSPAVEMENT_PLACE = "MMSPavementAccuracyVerification_Place";
        private const string XMSPAVEMENT_DISTANCETOPOSITIONALCOORDINATE = "MMSPavementAccuracyVerification_DistanceToPositionalCoordinate";
        private const string XMSPAVEMENT_SELECTEDPOINTCLOUD = "MMSPavementAccuracyVerification_SelectedPointCloud";

        /// <summary>
        /// 座標値取出ダイアログ表示アクション
        /// </summary>
        public Action<CoordinateEdit> ShowExtractDialog { get; set; }

        /// <summary>
        /// 座標値による抽出アクション
        /// </summary>
        public Func<IEnumerable<Point3D>, IEnumerable<Point3D>> ExtractTargetByCoordinate { get; set; }

        /// <summary>
        /// ハイライト表示アクション
        /// </summary>
        public Action<bool> ShowHighlight { get; set; }

        /// <summary>
        /// ハイライト表示する座標リスト
        /// </summary>
        public List<Point3D> HighlightPoints { get { return new List<Point3D> { this.tls_point.Coordinate }; } }

        /// <summary>
        /// エラーメッセージ表示アクション
        /// </summary>
        public Action<System.Windows.Forms.Control, string> SetErrorMessage { get; set; }

        /// <summary>
        /// MMSPavementAccuracyVerification コンストラクタ
        /// </summary>
        public MMSPavementAccuracyVerification()
        {
            // Builds all child controls and wires their event handlers; every other member relies
            // on these fields being non-null.
            InitializeComponent();
        }

        /// <summary>
        /// MMSPavementAccuracyVerification のリソースを破棄し表示を解除します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer container; on a finalizer call
            // (disposing false) managed objects are left alone and only the base class runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 設定ファイルロード
        /// </summary>
        /// <param name="settings">読込対象の設定</param>
        public void LoadSettings(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            // 初期化中
            _initializing = true;
            // Needed by the distance editor to format the stored distance in the current project's
            // units.
            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // Defaults to index 0 when no value was ever saved.
            int MMSPavement_index = settings.GetInt32(XMSPAVEMENT_INDEX, 0);

            // Lets the picker reject point-cloud regions that the helper does not treat as a valid
            // target.
            ptcloudEntityPicker.ValidateSnapInCallback += PointCloudFeatureHelper.IsTargetPointCloudRegion;

            // Limits the picker to exposed point-cloud regions, which is what CalcDiff later casts
            // the selection to.
            ptcloudEntityPicker.SetEntityType(typeof(IExposedPointCloudRegion), true);
            // The saved index is applied only if it is within the combo's current items, so the
            // combo must already be filled through SetTolerances; on an empty combo the index is
            // ignored and the selection stays unchanged.
            if (tolerance_ComboBox.Items.Count > MMSPavement_index)
            {
                tolerance_ComboBox.SelectedIndex = MMSPavement_index;
            }
            // Same bounded restore for the elevation tolerance combo, also defaulting to index 0.
            int MMSPavementvertical_index = settings.GetInt32(XMSPAVEMENT_TOLERANCE_INDEX, 0);
            if (eleToleranceComboBox.Items.Count > MMSPavementvertical_index)
            {
                eleToleranceComboBox.SelectedIndex = MMSPavementvertical_index;
            }

            // 境界
            target.AddTypeFilter(typeof(Brimeto.Vce.Interfaces.SnapIn.IPolyseg));
            // 主要構成材料
            maincomponent_edit.Text = settings.GetString(XMSPAVEMENT_MAINCOMPONENT, string.Empty);
            // The coordinate-device and elevation-device names default to empty strings like the
            // other text fields.
            nameOfTS_TextBox.Text = settings.GetString(XMSPAVEMENT_COORDINATEVERIFICATIONDEVICE, string.Empty);
            // Stored under the elevation-device key and echoed to the report as NameOfLevel.
            nameOfLevel_TextBox.Text = settings.GetString(XMSPAVEMENT_ELEVATIONVERIFICATIONDEVICE, string.Empty);
            // 天気
            weather_edit.Text = settings.GetString(XMSPAVEMENT_WEATHER, string.Empty);
            // 場所
            place_edit.Text = settings.GetString(XMSPAVEMENT_PLACE, string.Empty);
            // 気温
            temperature_edit.Value = settings.GetDouble(XMSPAVEMENT_TEMPERATURE, 30.0);

            // Stored value defaults to 0.0; a NaN read from settings leaves the editor's current
            // distance untouched.
            double distanceToCoordinatePoint = settings.GetDouble(XMSPAVEMENT_DISTANCETOPOSITIONALCOORDINATE, 0.0);
            if (!double.IsNaN(distanceToCoordinatePoint))
            {
                // SetDistance is used rather than a plain assignment so the project supplies the
                // unit context for display.
                horizontalDistance_Edit.SetDistance(distanceToCoordinatePoint, project);
            }

            // 点群が登録されていれば
            uint MMSPavementSerialNumber = settings.GetUInt32(XMSPAVEMENT_SELECTEDPOINTCLOUD, 0);
            // A serial number of 0 means nothing was saved, so no selection is attempted.
            if (MMSPavementSerialNumber > 0)
            {
                // Reselects the previously used region by serial number; the picker's
                // ValidateSnapInCallback and entity-type filter are set up earlier in this method,
                // before this call.
                ptcloudEntityPicker.SelectBySerialNumber(MMSPavementSerialNumber);
            }

            // Re-enables the change handlers only after every control has been loaded.
            _initializing = false;
        }

        /// <summary>
        /// 設定ファイルセーブ
        /// </summary>
        /// <param name="settings">保存対象の設定</param>
        public void SaveSettings(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            // Saves the raw SelectedIndex, which is -1 when nothing is selected; on load that
            // value fails no bounds check, so the loaded value is applied as it stands.
            settings.SetInt32(XMSPAVEMENT_TOLERANCE_INDEX, eleToleranceComboBox.SelectedIndex);
            settings.SetInt32(XMSPAVEMENT_INDEX, tolerance_ComboBox.SelectedIndex);
            // Stores the picker's serial number; when it is 0, LoadSettings skips reselection.
            settings.SetUInt32(XMSPAVEMENT_SELECTEDPOINTCLOUD, ptcloudEntityPicker.SelectedSerialNumber());
            // 主要構成材料
            settings.SetString(XMSPAVEMENT_MAINCOMPONENT, maincomponent_edit.Text);
            // 天気
            settings.SetString(XMSPAVEMENT_WEATHER, weather_edit.Text);
            // 場所
            settings.SetString(XMSPAVEMENT_PLACE, place_edit.Text);
            // The device names are saved under the same keys LoadSettings reads them from, so a
            // name round-trips to the same text box.
            settings.SetString(XMSPAVEMENT_COORDINATEVERIFICATIONDEVICE, nameOfTS_TextBox.Text);

            // A NaN distance is not written, so the previously saved distance remains in the
            // settings.
            if (!double.IsNaN(horizontalDistance_Edit.Distance))
            {
                settings.SetDouble(XMSPAVEMENT_DISTANCETOPOSITIONALCOORDINATE, horizontalDistance_Edit.Distance);
            }

            // 計測機器
            settings.SetString(XMSPAVEMENT_ELEVATIONVERIFICATIONDEVICE, nameOfLevel_TextBox.Text);
            // 気温
            settings.SetDouble(XMSPAVEMENT_TEMPERATURE, temperature_edit.Value);
        }

        /// <summary>
        /// 公差リストの設定 
        /// </summary>
        /// <param name="tolerances">公差リスト</param>
        public void SetTolerances(IEnumerable<AccuracyVerificationTestTolerance> tolerances)
        {
            // Saves and restores the flag instead of clearing it, so when LoadSettings or another
            // caller already set _initializing the flag stays true after this method returns.
            bool isinit = _initializing;
            _initializing = true;
            // Each combo receives only the entries whose VerificationType equals its key; entries
            // with any other type are dropped.
            SetToleranceVertical(tolerances.Where(x => string.Equals(x.VerificationType, VERTICAL_TOLERANCE_KEY)));
            SetTolerance(tolerances.Where(x => string.Equals(x.VerificationType, TOLERANCE_KEY)));
            _initializing = isinit;
        }

        /// <summary>
        /// 標高の比較位置の公差リスト更新
        /// </summary>
        /// <param name="toleranceList">公差リスト</param>
        private void SetToleranceVertical(IEnumerable<AccuracyVerificationTestTolerance> toleranceList)
        {
            // Default value used for most of the generated entries; the rest use 8.0.
            const double ASPHALT_PAVEMENT_BOARD_TOLERANCE = 30.0;
            // SuspendLayout and ResumeLayout bracket the clear and refill so the combo lays itself
            // out once.
            eleToleranceComboBox.SuspendLayout();
            // The report type's GUID keys the tolerance settings, so every entry and the
            // serialized list belong to the MMS pavement report.
            Guid reportUserControlId = typeof(AccuracyVerificationTestReportMMSPavement).GUID;

            // First-time setup only: the combo learns its report, its key and the method to call
            // to refill itself, which is this same method.
            if (!eleToleranceComboBox.Initialized)
            {
                eleToleranceComboBox.ReportGuid = reportUserControlId;
                eleToleranceComboBox.ToleranceTypeKey = VERTICAL_TOLERANCE_KEY;
                eleToleranceComboBox.SetTolerances = SetToleranceVertical;
            }
            // Clearing drops the current selection, so any index restored earlier must be set
            // again after this call.
            eleToleranceComboBox.Items.Clear();

            // A non-empty caller list is shown as given and is not saved.
            if (toleranceList.Any())
            {
                eleToleranceComboBox.Items.AddRange(toleranceList.ToArray());
            }
            else
            {
                // When the caller list is empty, eleven vertical default entries are built, saved
                // through SerializeSettings under this report and key, and shown.
                var toleranceList2 = new List<AccuracyVerificationTestTolerance>();

                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementUpperRoadbed, ASPHALT_PAVEMENT_BOARD_TOLERANCE, VERTICAL_TOLERANCE_KEY));
                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementLowerRoadbed, ASPHALT_PAVEMENT_BOARD_TOLERANCE, VERTICAL_TOLERANCE_KEY));
                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementBaseOrMiddle, 8.0, VERTICAL_TOLERANCE_KEY));
                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementSurface, 8.0, VERTICAL_TOLERANCE_KEY));
                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementAsphaltInterlayer, 8.0, VERTICAL_TOLERANCE_KEY));
                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementLowerRoadbed, ASPHALT_PAVEMENT_BOARD_TOLERANCE, VERTICAL_TOLERANCE_KEY));

                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementRoadbed, ASPHALT_PAVEMENT_BOARD_TOLERANCE, VERTICAL_TOLERANCE_KEY));
                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementRoadbed, ASPHALT_PAVEMENT_BOARD_TOLERANCE, VERTICAL_TOLERANCE_KEY));
                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementCementStability, ASPHALT_PAVEMENT_BOARD_TOLERANCE, VERTICAL_TOLERANCE_KEY));
                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementSizeAdjustment, ASPHALT_PAVEMENT_BOARD_TOLERANCE, VERTICAL_TOLERANCE_KEY));
                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementAsphaltPavingSlab, 8.0, VERTICAL_TOLERANCE_KEY));
                // Persisting the defaults means the next call can receive this list from settings
                // instead of rebuilding it.
                AccuracyVerificationTestTolerances.SerializeSettings(
                    reportUserControlId, VERTICAL_TOLERANCE_KEY, toleranceList2);

                eleToleranceComboBox.Items.AddRange(toleranceList2.ToArray());
            }
            eleToleranceComboBox.ResumeLayout();
        }

        /// <summary>
        /// 計画断面の公差リスト更新
        /// </summary>
        /// <param name="toleranceList">公差リスト</param>
        private void SetTolerance(IEnumerable<AccuracyVerificationTestTolerance> toleranceList)
        {
            // Same structure as SetToleranceVertical but for the horizontal key, with defaults of
            // 8.0, 10.0 or this constant.
            const double ASPHALT_PAVEMENT_BOARD_TOLERANCE = 30.0;
            tolerance_ComboBox.SuspendLayout();
            Guid reportUserControlId = typeof(AccuracyVerificationTestReportMMSPavement).GUID;

            // First-time setup only; the combo will call SetTolerance again when it needs to
            // refill itself.
            if (!tolerance_ComboBox.Initialized)
            {
                tolerance_ComboBox.ReportGuid = reportUserControlId;
                tolerance_ComboBox.ToleranceTypeKey = TOLERANCE_KEY;
                tolerance_ComboBox.SetTolerances = SetTolerance;
            }
            // Clears the previous entries and selection before refilling.
            tolerance_ComboBox.Items.Clear();

            // Any non-empty list is used as is and is not persisted again.
            if (toleranceList.Any())
            {
                tolerance_ComboBox.Items.AddRange(toleranceList.ToArray());
            }
            else
            {
                // Builds eleven default horizontal entries, saves them through SerializeSettings
                // and shows them.
                var toleranceList2 = new List<AccuracyVerificationTestTolerance>();

                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementAsphaltInterlayer, 10.0, TOLERANCE_KEY));
                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementUpperRoadbed, 8.0, TOLERANCE_KEY));
                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementRoadbed, ASPHALT_PAVEMENT_BOARD_TOLERANCE, TOLERANCE_KEY));
                toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementBaseOrMiddle, 10.0, TOLERANCE_KEY));

                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementSizeAdjustment, 8.0, TOLERANCE_KEY));
                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementSurface, 10.0, TOLERANCE_KEY));
                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementAsphaltPavingSlab, 10.0, TOLERANCE_KEY));
                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementCementStability, 8.0, TOLERANCE_KEY));
                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_AsphaltPavementLowerRoadbed, 8.0, TOLERANCE_KEY));
                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementLowerRoadbed, 8.0, TOLERANCE_KEY));
                    toleranceList2.Add(new AccuracyVerificationTestTolerance(reportUserControlId, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_ConcretePavementRoadbed, ASPHALT_PAVEMENT_BOARD_TOLERANCE, TOLERANCE_KEY));
                AccuracyVerificationTestTolerances.SerializeSettings(
                    reportUserControlId, TOLERANCE_KEY, toleranceList2);

                tolerance_ComboBox.Items.AddRange(toleranceList2.ToArray());
            }
            tolerance_ComboBox.ResumeLayout();
        }

        /// <summary>
        /// 計測値のセット（MMSPavement試験成果表)
        /// </summary>
        /// <param name="report">MMSGeneralReport</param>
        public bool SetDataToReport(AccuracyVerificationTestReportBase report)
        {
            // Only the MMS pavement report type is accepted; any other report type, or null,
            // throws with the not-initialized message.
            AccuracyVerificationTestReportMMSPavement rpt = report as AccuracyVerificationTestReportMMSPavement;
            if (rpt == null)
            {
                throw new Exception(StrongTypedStringTable.AccuracyVerificationTestReport_NotInitializeError);
            }
            int numberOfTLSPoints;
            double averageVerticalDifference;
            double maxVerticalDifference;
            double minVerticalDifference;
            double verticalStandardDeviation;
            // If the statistics cannot be computed, the method returns false before writing
            // anything, leaving the report unchanged.
            if (!CalcDiff(out numberOfTLSPoints, out averageVerticalDifference, out maxVerticalDifference, out minVerticalDifference, out verticalStandardDeviation))
            {
                return false;
            }

            rpt.MainComponent = maincomponent_edit.Text;
            // Each combo's Tolerance is multiplied by 10 before it is stored, so a selected
            // tolerance of 3.0 is written as 30.0.
            rpt.VerticalTolerance = tolerance_ComboBox.Tolerance * 10;
            // Both coordinate fields are copied as they stand; only tls_point is required to be 3D
            // by ValidateInput.
            rpt.TSPoint = this.tls_startingCoordinateEdit.Coordinate;
            rpt.MinVerticalDifference = minVerticalDifference;
            rpt.DistanceToCoordinatePoint = horizontalDistance_Edit.Distance;
            rpt.NameOfTS = nameOfTS_TextBox.Text;
            // Temperature goes to the report as the editor's text, not its numeric value, so an
            // empty editor gives an empty string.
            rpt.Temperature = this.temperature_edit.Text;
            rpt.NameOfLevel = nameOfLevel_TextBox.Text;
            rpt.Weather = weather_edit.Text;
            rpt.TLSPoint1 = this.tls_point.Coordinate;
            // The elevation combo's tolerance, also scaled by 10, goes to Tolerance, while
            // tolerance_ComboBox feeds VerticalTolerance above.
            rpt.Tolerance = eleToleranceComboBox.Tolerance * 10;
            rpt.NumberOfTLSPoints = numberOfTLSPoints;
            rpt.Place = place_edit.Text;
            rpt.VerticalStandardDeviation = verticalStandardDeviation;
            // The measured elevation entered by the user is copied unchanged into
            // MeasurementVertical.
            rpt.MeasurementVertical = vmeas_elevationEdit.Elevation;
            rpt.AverageVerticalDifference = averageVerticalDifference;
            rpt.MaxVerticalDifference = maxVerticalDifference;
            return true;
        }

        /// <summary>
        /// 妥当性の検証
        /// </summary>
        /// <param name="showError">
        /// エラー発生時にメッセージ通知を行う場合はtrue、行わない場合はfalse
        /// </param>
        /// <returns>妥当でない場合はtrue、それ以外はfalse</returns>
        public bool ValidateInput(bool showError)
        {
            // Checks run in a fixed order and the first failure reports on its control and returns
            // true, meaning the input is not valid.
            if (double.IsNaN(vmeas_elevationEdit.Elevation))
            {
                if (showError && SetErrorMessage != null)
                {
                    SetErrorMessage(this.vmeas_elevationEdit, StrongTypedStringTable.AccuracyVerificationTestReport_InputElevation);
                }
                return true;
            }

            // A point-cloud region must be picked; CalcDiff needs it to find the cloud to read.
            if (this.ptcloudEntityPicker.SelectedEntity() == null)
            {
                if (showError)
                {
                    if (SetErrorMessage != null)
                    {
                        SetErrorMessage(this.ptcloudEntityPicker, StrongTypedStringTable.AccuracyVerificationTestReport_SelectPointCloud);
                    }
                }
                return true;
            }

            // The boundary polyline must be chosen before its area can be tested.
            if (this.target.Entity == null)
            {
                if (showError)
                {
                    if (SetErrorMessage != null)
                    {
                        SetErrorMessage(this.target, StrongTypedStringTable.AccuracyVerificationTestReport_SelectBoundary);
                    }
                }
                return true;
            }

            // 計画断面面積を求める
            double verticalArea = CalculateArea(this.target.Entity as IPolyseg);
            if (double.IsNaN(verticalArea))
            {
                if (showError)
                {
                    if (SetErrorMessage != null)
                    {
                        SetErrorMessage(this.target, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidBoundary);
                    }
                }
                return true;
            }

            // NaN tolerance means no usable entry is selected in the combo.
            if (double.IsNaN(tolerance_ComboBox.Tolerance))
            {
                if (showError)
                {
                    if (SetErrorMessage != null)
                    {
                        SetErrorMessage(this.tolerance_ComboBox, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidTolerance);
                    }
                }
                return true;
            }

            if (double.IsNaN(eleToleranceComboBox.Tolerance))
            {
                if (showError)
                {
                    if (SetErrorMessage != null)
                    {
                        SetErrorMessage(this.eleToleranceComboBox, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidTolerance);
                    }
                }
                return true;
            }

            // An open plan view is required because CalcDiff performs the polygon selection in
            // that view.
            HoopsPlanView targetView = SelectEntityHelper.FindView();
            if (targetView == null)
            {
                if (showError)
                {
                    if (SetErrorMessage != null)
                    {
                        SetErrorMessage(this.ptcloudEntityPicker, StrongTypedStringTable.AccuracyVerificationTestReport_OpenView);
                    }
                }
                return true;
            }

            // Only the checked point must carry a Z value; for example, an X,Y-only point has 2
            // dimensions and is rejected.
            if (this.tls_point.Coordinate.Dimensions < 3)
            {
                if (showError)
                {
                    if (SetErrorMessage != null)
                    {
                        SetErrorMessage(this.tls_point, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                    }
                }
                return true;
            }

            // A valid boundary with area above 1 triggers an OK/Cancel warning; with an area of
            // 2.5, choosing Cancel returns true (invalid) and OK returns false, while an area of
            // 0.8 returns false with no prompt.
            if (verticalArea > DEFAULT_MIND)
            {
                return VceMessageBox.ShowWarningOKCancel(StrongTypedStringTable.AccuracyVerificationTestReport_InvalidBoundaryConfirm) == System.Windows.Forms.DialogResult.Cancel;
            }
            return false;
        }

        #region calculate
        /// <summary>
        /// 計測値の計算（MMSPavement試験転出表)
        /// </summary>
        /// <param name="nump">計測数</param>
        /// <param name="average">出来形管理値平均</param>
        /// <param name="max">出来形管理値最大値</param>
        /// <param name="min">出来形管理値最小値</param>
        /// <param name="e">標準偏差</param>
        /// <returns></returns>
        private bool CalcDiff(out int nump, out double average, out double max, out double min, out double e)
        {
            // Outputs are preset so every early return leaves defined values: count 0, average and
            // deviation NaN, minimum 1 and maximum -1.
            nump = 0;
            e = average = double.NaN;
            min = DEFAULT_MIND;
            max = DEFAULT_MIND * -1;
            // The point-cloud database comes from the server's service scope; if that service
            // cannot be resolved, the method returns false.
            if (!((Brimeto.Vce.Core.IManageLifetimeScope)Brimeto.Vce.Core.Server.TheServer).TryResolveService<IScanningWorkflowsAdapter>(out IScanningWorkflowsAdapter scanningWorkflowsAdapter))
            {
                return false;
            }

            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // The boundary's vertices define the selection polygon; a non-polyline target yields
            // null and ends the method.
            PolySeg targetVerticalPolyseg = (target.Entity as Brimeto.Vce.Interfaces.SnapIn.IPolyseg)?.ComputePolySeg();
            IPointCloudRegion pointCloudRegion = ptcloudEntityPicker.SelectedEntity() as IPointCloudRegion;

            double elevation = vmeas_elevationEdit.Elevation;
            // An invalid elevation is checked again here, so this method does not depend on
            // ValidateInput having run first.
            if (targetVerticalPolyseg == null || pointCloudRegion == null || double.IsNaN(elevation))
            {
                return false;
            }

            // Z is flattened to 0 so the polygon is a plan outline; the later selection uses only
            // its footprint.
            List<Point3D> polygonPoints = new List<Point3D>();
            foreach (Point3D point in targetVerticalPolyseg.Point3Ds())
            {
                polygonPoints.Add(new Point3D(point.X, point.Y, 0.0));
            }

            // The project's view-filter container is used to check whether the chosen region is
            // visible in the target view.
            ViewFilterCollection viewFilterCollection = (ViewFilterCollection)project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.ViewFilters);

            HoopsPlanView targetView = SelectEntityHelper.FindView();
            if (targetView == null)
            {
                if (SetErrorMessage != null)
                {
                    SetErrorMessage(this.ptcloudEntityPicker, StrongTypedStringTable.AccuracyVerificationTestReport_OpenView);
                }
                return false;
            }

            ViewFilter viewFilter = viewFilterCollection?.Lookup(targetView.ViewFilter) as ViewFilter;
            // Only when a filter exists and does not report the region as visible does the method
            // abort; without a filter it proceeds.
            if (viewFilter != null && viewFilter.IsVisible(pointCloudRegion) != true)
            {
                SetErrorMessage?.Invoke(this.ptcloudEntityPicker, StrongTypedStringTable.AccuracyVerificationTestReport_ShowPointCloud);
                return false;
            }

            // The try block guarantees the global selection is cleared on every exit, including
            // the empty-cloud return and any exception.
            try
            {
                // The view's polygon-selection flag is raised only around GetPolygonSelection and
                // lowered right after it.
                targetView.PolygonSelectionStarted = true;

                //ビュー座標系へ変換
                polygonPoints = Brimeto.Vce.Geometry.Matrix4D.Inverse(targetView.ViewCache.Transform).TransformPoints(polygonPoints).ToList();

                targetView.GetPolygonSelection(polygonPoints.ToArray());
                targetView.PolygonSelectionStarted = false;
                // Notifies listeners that the view changed after the selection, before the
                // selected cloud is read.
                targetView.FireWindowViewChangedEvent();

                // The selection result is read back as a cloud id; Guid.Empty means no cloud was
                // produced and the method fails.
                Guid selectedCloudId = pointCloudRegion.Integration.GetSelectedCloudId();
                if (selectedCloudId == Guid.Empty)
                {
                    return false;
                }

                // ポイントクラウドから指定した領域の点群を取得する
                IPointCloudDatabase pointCloudDatabase = scanningWorkflowsAdapter.Provide(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

                // 計測点の標高値との差分を計算
                double sumDiff = 0.0;
                // Local accumulators start from the same values as the outputs, so the first
                // difference replaces them only when it exceeds -1 or falls below 1.
                double maxd = DEFAULT_MIND * -1;
                double mind = DEFAULT_MIND;
                int pointCount = 0;
                double sumDiffSquired = 0;
                // Called once for each point the integration reports for the selected cloud,
                // updating count, extremes, sum and sum of squares.
                Action<PointInfo> pointAction = new Action<PointInfo>(delegate (PointInfo info)
                {
                    // ポイント情報には、フィルタリングされた後有効となった点群が含まれている
                    Point3D p = new Point3D(info.Coordinates.X, info.Coordinates.Y, info.Coordinates.Z);
                    // A positive difference means the point lies above the measured elevation.
                    double diff = p.Z - elevation;
                    int count = pointCount;
                    pointCount = count + 1;
                    if (diff > maxd)
                    {
                        maxd = diff;
                    }
                    if (diff < mind)
                    {
                        mind = diff;
                    }
                    sumDiff += diff;
                    sumDiffSquired += diff * diff;
                });

                // The callback runs for each point of the selected cloud, and the totals it builds
                // are read right after this call.
                pointCloudDatabase.Integration.GetPointInfos(selectedCloudId, pointAction);

                nump = pointCount;
                // With zero points, 0.0/0 gives NaN for the average while max and min keep their
                // starting values of -1 and 1.
                average = sumDiff / nump;
                max = maxd;
                // Squared differences are summed about zero, not about the average, and divided by
                // n-1; for differences 0.01 and 0.03 this gives sqrt(0.001/1) ≈ 0.0316 while the
                // average is 0.02.
                e = Math.Sqrt(sumDiffSquired / (nump - 1));
                min = mind;

                return true;
            }
            finally
            {
                // Clears the global selection so the points chosen for measuring do not stay
                // selected after this method ends.
                Brimeto.Vce.Core.GlobalSelection.Clear();
            }
        }

        /// <summary>
        /// 多角形の面積取得
        /// </summary>
        /// <param name="poly">計画断面等の多角形</param>
        /// <returns>計画断面面積。求められない場合は、NaN</returns>
        private double CalculateArea(IPolyseg poly)
        {
            // Returns NaN for a null input, which the callers treat as an invalid boundary.
            if (poly == null)
            {
                return double.NaN;
            }
            double area;
            Point3D p;
            Side s;
            // Area also reports a point and a side, but only the area value is returned.
            poly.ComputePolySeg().Area(out area
            , out p
            , out s);
            return area;
        }
        #endregion

        #region イベント制御
        /// <summary>
        /// 標高値入力のイベント処理
        /// 自動でタブ移動を行う
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">Value 変更イベント</param>
        private void ValueChanged_Elevation(object sender, ValueChangedEventArgs e)
        {
            // Ignored while values are loaded programmatically.
            if (_initializing) return;

            // A valid elevation clears the error and moves focus to the next control; NaN shows
            // the prompt to enter an elevation.
            if (!double.IsNaN(this.vmeas_elevationEdit.Elevation))
            {
                // エラーメッセージ解除
                if (SetErrorMessage != null)
                {
                    SetErrorMessage(this.vmeas_elevationEdit, string.Empty);
                }
                ProcessTabKey(true);
            }
            else
            {
                if (SetErrorMessage != null)
                {
                    SetErrorMessage(this.vmeas_elevationEdit, StrongTypedStringTable.AccuracyVerificationTestReport_InputElevation);
                }
            }
        }

        /// <summary>
        /// 座標値入力のイベント処理
        /// 自動でタブ移動を行う
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">Value 変更イベント</param>
        private void ValueChanged_Coordinate(object sender, ValueChangedEventArgs e)
        {
            // Shared by tls_point and tls_startingCoordinateEdit; the sender decides which control
            // gets the message.
            if (_initializing) return;

            CoordinateEdit ctrl = sender as CoordinateEdit;
            if (ctrl == null) { return; }

            // Called without a null check, so the host must assign ShowHighlight before coordinate
            // edits can fire.
            ShowHighlight(true);

            // エラーメッセージ通知
            if (ctrl.Coordinate.IsUndefined || ctrl.Coordinate.Is1D)
            {
                if (SetErrorMessage != null)
                {
                    SetErrorMessage(ctrl, StrongTypedStringTable.AccuracyVerificationTestReport_InputCoordinate);
                }
            }
            else
            {
                // エラーメッセージ解除
                if (SetErrorMessage != null)
                {
                    SetErrorMessage(ctrl, string.Empty);
                }
                ProcessTabKey(true);
            }
        }

        /// <summary>
        /// 計画断面の検査のイベント処理
        /// 自動でタブ移動を行う
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">Value 変更イベント</param>
        private void ValueChanged_Target(object sender, ValueChangedEventArgs e)
        {
            // Nothing is validated during loading or when the target is cleared.
            if (_initializing)
            {
                return;
            }
            if (this.target.Entity == null)
            {
                return;
            }
            // 計画断面面積を求める
            double area = CalculateArea(this.target.Entity as Brimeto.Vce.Interfaces.SnapIn.IPolyseg);
            if (double.IsNaN(area))
            {
                if (SetErrorMessage != null)
                {
                    SetErrorMessage(this.target, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidBoundary);
                }
            }
            else
            {
                // エラーメッセージ解除
                if (SetErrorMessage != null)
                {
                    SetErrorMessage(this.target, string.Empty);
                }
                ProcessTabKey(true);
            }
        }

        /// <summary>
        /// 標計画平面位置の検査のイベント処理
        /// 自動でタブ移動を行う
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">Value 変更イベント</param>
        private void ValueChanged_Distance(object sender, ValueChangedEventArgs e)
        {
            // Skipped while loading settings.
            if (_initializing) return;

            // 横断面比較位置入力値の検査
            if (!double.IsNaN(this.horizontalDistance_Edit.Distance) &&
                this.horizontalDistance_Edit.Distance >= 0.0)
            {
                if (SetErrorMessage != null)
                {
                    SetErrorMessage(horizontalDistance_Edit, string.Empty);
                }
                ProcessTabKey(true);
            }
            else
            {
                if (SetErrorMessage != null)
                {
                    SetErrorMessage(this.horizontalDistance_Edit, StrongTypedStringTable.AccuracyVerificationTestReport_InputValidDistance);
                }
            }
        }

        /// <summary>
        /// 標計画平面位置の抽出ボタン押下のイベント処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">Click イベント</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Hands tls_point to the host's dialog, so the dialog can write the picked coordinate
            // into it; ShowExtractDialog must be assigned.
            ShowExtractDialog(this.tls_point);
        }

        /// <summary>
        /// 照査点平面位置の抽出ボタン押下のイベント処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">Click イベント</param>
        private void extractButton_Click(object sender, EventArgs e)
        {
            // Extraction needs a full 3D starting coordinate; otherwise the error is shown on that
            // field and nothing is extracted.
            if (!this.tls_startingCoordinateEdit.Coordinate.Is3D)
            {
                SetErrorMessage(this.tls_startingCoordinateEdit, StrongTypedStringTable.AccuracyVerificationTestReport_Input3DCoordiante);
                return;
            }
            // The single starting point is wrapped in a list to match the delegate's signature.
            List<Point3D> list = new List<Point3D>();
            Point3D item = this.tls_startingCoordinateEdit.Coordinate;
            list.Add(item);
            IEnumerable<Point3D> source = ExtractTargetByCoordinate(list);
            // A null delegate result ends the method silently; only the first returned point is
            // used.
            Point3D[] array = source?.ToArray();
            if (array == null)
            {
                return;
            }
            Project vceCoreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // A defined first point is written into tls_point in project units, which also raises
            // its ValueChanged handler; an undefined one shows the extraction message on
            // tls_point.
            if (!array[0].IsUndefined)
            {
                this.tls_point.SetCoordinate(array[0], vceCoreProject, null);
            }
            else
            {
                SetErrorMessage(this.tls_point, StrongTypedStringTable.TransformPointCloudReportCmd_Extracted);
            }
        }

        /// <summary>
        /// 座標値入力のイベント処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">GotFocus イベント</param>
        private void GotFocus_Highlight(object sender, EventArgs e)
        {
            // Highlighting is shown while tls_point has focus and hidden again when it loses
            // focus.
            ShowHighlight(true);
        }

        /// <summary>
        /// 座標値入力のイベント処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">LostFocus イベント</param>
        private void LostFocus_Highlight(object sender, EventArgs e)
        {
            // Turns the highlight off when tls_point loses focus; ShowHighlight must be assigned.
            ShowHighlight(false);
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// Designer container released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label eleTolerance_label;
        private System.Windows.Forms.Label maincomponent_label;
        private System.Windows.Forms.TextBox maincomponent_edit;
        private System.Windows.Forms.TextBox nameOfLevel_TextBox;
        private System.Windows.Forms.Label nameOfLevel_label;
        private System.Windows.Forms.Label weather_label;
        private System.Windows.Forms.TextBox weather_edit;
        private System.Windows.Forms.Label place_label;
        private System.Windows.Forms.TextBox place_edit;
        private System.Windows.Forms.Label temperature_label;
        private NumericEdit temperature_edit;
        private System.Windows.Forms.TextBox nameOfTS_TextBox;
        private System.Windows.Forms.Label nameOfTS_label;
        private System.Windows.Forms.GroupBox elevationGroupBox;
        /// <summary>
        /// Boundary selector, restricted to polylines in LoadSettings; its entity feeds both
        /// CalculateArea and the selection polygon in CalcDiff.
        /// </summary>
        private SelectEntity target;
        private System.Windows.Forms.Label target_label;
        /// <summary>
        /// Point-cloud region picker; its selected entity is the region whose visibility and
        /// selected cloud CalcDiff reads.
        /// </summary>
        private ComboBoxEntityPicker ptcloudEntityPicker;
        private System.Windows.Forms.Label ptcloud_label;
        private System.Windows.Forms.Label vmeas_elevation_label;
        private System.Windows.Forms.GroupBox coordinateGroupBox;
        private CoordinateEdit tls_startingCoordinateEdit;
        private System.Windows.Forms.Label tls_startingCoordinate_label;
        /// <summary>
        /// Checked point; it is the sole entry of HighlightPoints, must be 3D to pass validation
        /// and is filled by both extraction paths.
        /// </summary>
        private CoordinateEdit tls_point;
        private System.Windows.Forms.Label tls_point_label;
        /// <summary>
        /// Distance editor persisted in settings and copied to the report; the change handler
        /// accepts only values of zero or more.
        /// </summary>
        private DistanceEdit horizontalDistance_Edit;
        private System.Windows.Forms.Label horizontalDistance_label;
        private System.Windows.Forms.Label tolerance_label;
        /// <summary>
        /// Measured elevation that every cloud point's Z is compared against in CalcDiff.
        /// </summary>
        private ElevationEdit vmeas_elevationEdit;
        /// <summary>
        /// Tolerance combo filled through SetTolerance with the horizontal key; its value feeds
        /// VerticalTolerance in the report.
        /// </summary>
        private ToleranceComboBox tolerance_ComboBox;
        /// <summary>
        /// Tolerance combo filled through SetToleranceVertical with the vertical key; its value
        /// feeds Tolerance in the report.
        /// </summary>
        private ToleranceComboBox eleToleranceComboBox;
        private System.Windows.Forms.Button showExtractDialogButton;
        private System.Windows.Forms.Button extractButton;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MMSPavementAccuracyVerification));
            this.eleTolerance_label = new System.Windows.Forms.Label();
            this.maincomponent_label = new System.Windows.Forms.Label();
            this.maincomponent_edit = new System.Windows.Forms.TextBox();
            this.nameOfLevel_TextBox = new System.Windows.Forms.TextBox();
            this.nameOfLevel_label = new System.Windows.Forms.Label();
            this.weather_label = new System.Windows.Forms.Label();
            this.weather_edit = new System.Windows.Forms.TextBox();
            this.place_label = new System.Windows.Forms.Label();
            this.place_edit = new System.Windows.Forms.TextBox();
            this.temperature_label = new System.Windows.Forms.Label();
            this.temperature_edit = new NumericEdit();
            this.nameOfTS_TextBox = new System.Windows.Forms.TextBox();
            this.nameOfTS_label = new System.Windows.Forms.Label();
            this.elevationGroupBox = new System.Windows.Forms.GroupBox();
            this.tolerance_ComboBox = new ToleranceComboBox();
            this.tolerance_label = new System.Windows.Forms.Label();
            this.vmeas_elevationEdit = new ElevationEdit();
            this.vmeas_elevation_label = new System.Windows.Forms.Label();
            this.target = new SelectEntity();
            this.target_label = new System.Windows.Forms.Label();
            this.ptcloudEntityPicker = new ComboBoxEntityPicker();
            this.ptcloud_label = new System.Windows.Forms.Label();
            this.coordinateGroupBox = new System.Windows.Forms.GroupBox();
            this.extractButton = new System.Windows.Forms.Button();
            this.showExtractDialogButton = new System.Windows.Forms.Button();
            this.eleToleranceComboBox = new ToleranceComboBox();
            this.tls_point = new CoordinateEdit();
            this.tls_point_label = new System.Windows.Forms.Label();
            this.tls_startingCoordinateEdit = new CoordinateEdit();
            this.tls_startingCoordinate_label = new System.Windows.Forms.Label();
            this.horizontalDistance_Edit = new DistanceEdit();
            this.horizontalDistance_label = new System.Windows.Forms.Label();
            this.elevationGroupBox.SuspendLayout();
            this.coordinateGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // eleTolerance_label
            // 
            resources.ApplyResources(this.eleTolerance_label, "eleTolerance_label");
            this.eleTolerance_label.BackColor = System.Drawing.Color.Transparent;
            this.eleTolerance_label.Name = "eleTolerance_label";
            // 
            // maincomponent_label
            // 
            resources.ApplyResources(this.maincomponent_label, "maincomponent_label");
            this.maincomponent_label.BackColor = System.Drawing.Color.Transparent;
            this.maincomponent_label.Name = "maincomponent_label";
            // 
            // maincomponent_edit
            // 
            resources.ApplyResources(this.maincomponent_edit, "maincomponent_edit");
            this.maincomponent_edit.Name = "maincomponent_edit";
            // 
            // nameOfLevel_TextBox
            // 
            resources.ApplyResources(this.nameOfLevel_TextBox, "nameOfLevel_TextBox");
            this.nameOfLevel_TextBox.Name = "nameOfLevel_TextBox";
            // 
            // nameOfLevel_label
            // 
            resources.ApplyResources(this.nameOfLevel_label, "nameOfLevel_label");
            this.nameOfLevel_label.BackColor = System.Drawing.Color.Transparent;
            this.nameOfLevel_label.Name = "nameOfLevel_label";
            // 
            // weather_label
            // 
            resources.ApplyResources(this.weather_label, "weather_label");
            this.weather_label.BackColor = System.Drawing.Color.Transparent;
            this.weather_label.Name = "weather_label";
            // 
            // weather_edit
            // 
            resources.ApplyResources(this.weather_edit, "weather_edit");
            this.weather_edit.Name = "weather_edit";
            // 
            // place_label
            // 
            resources.ApplyResources(this.place_label, "place_label");
            this.place_label.BackColor = System.Drawing.Color.Transparent;
            this.place_label.Name = "place_label";
            // 
            // place_edit
            // 
            resources.ApplyResources(this.place_edit, "place_edit");
            this.place_edit.Name = "place_edit";
            // 
            // temperature_label
            // 
            resources.ApplyResources(this.temperature_label, "temperature_label");
            this.temperature_label.BackColor = System.Drawing.Color.Transparent;
            this.temperature_label.Name = "temperature_label";
            // 
            // temperature_edit
            // 
            this.temperature_edit.AllowEmptyString = true;
            this.temperature_edit.AlternateText = "";
            this.temperature_edit.AlternateValue = double.NaN;
            resources.ApplyResources(this.temperature_edit, "temperature_edit");
            this.temperature_edit.MaxValue = double.NaN;
            this.temperature_edit.MinValue = double.NaN;
            this.temperature_edit.Name = "temperature_edit";
            this.temperature_edit.NumberOfDecimals = 2;
            this.temperature_edit.ShowAlternateText = false;
            this.temperature_edit.ShowTrailingZeros = false;
            this.temperature_edit.StatusProvider = null;
            this.temperature_edit.StatusWarningMessage = "";
            this.temperature_edit.UseEqualToComparision = true;
            // 
            // nameOfTS_TextBox
            // 
            resources.ApplyResources(this.nameOfTS_TextBox, "nameOfTS_TextBox");
            this.nameOfTS_TextBox.Name = "nameOfTS_TextBox";
            // 
            // nameOfTS_label
            // 
            resources.ApplyResources(this.nameOfTS_label, "nameOfTS_label");
            this.nameOfTS_label.BackColor = System.Drawing.Color.Transparent;
            this.nameOfTS_label.Name = "nameOfTS_label";
            // 
            // elevationGroupBox
            // 
            resources.ApplyResources(this.elevationGroupBox, "elevationGroupBox");
            this.elevationGroupBox.Controls.Add(this.ptcloudEntityPicker);
            this.elevationGroupBox.Controls.Add(this.ptcloud_label);
            this.elevationGroupBox.Controls.Add(this.vmeas_elevation_label);
            this.elevationGroupBox.Controls.Add(this.target_label);
            this.elevationGroupBox.Controls.Add(this.target);
            this.elevationGroupBox.Controls.Add(this.vmeas_elevationEdit);
            this.elevationGroupBox.Controls.Add(this.tolerance_label);
            this.elevationGroupBox.Controls.Add(this.tolerance_ComboBox);
            this.elevationGroupBox.Name = "elevationGroupBox";
            this.elevationGroupBox.TabStop = false;
            // 
            // tolerance_ComboBox
            // 
            resources.ApplyResources(this.tolerance_ComboBox, "tolerance_ComboBox");
            this.tolerance_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tolerance_ComboBox.FormattingEnabled = true;
            this.tolerance_ComboBox.Name = "tolerance_ComboBox";
            // 
            // tolerance_label
            // 
            resources.ApplyResources(this.tolerance_label, "tolerance_label");
            this.tolerance_label.BackColor = System.Drawing.Color.Transparent;
            this.tolerance_label.Name = "tolerance_label";
            // 
            // vmeas_elevationEdit
            // 
            resources.ApplyResources(this.vmeas_elevationEdit, "vmeas_elevationEdit");
            this.vmeas_elevationEdit.BackColor = System.Drawing.Color.Transparent;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.vmeas_elevationEdit.FormatProperty).SingleRevolutionMode = 2;
            this.vmeas_elevationEdit.Name = "vmeas_elevationEdit";
            this.vmeas_elevationEdit.ValueChanged += new ValueChangedEventHandler(this.ValueChanged_Elevation);
            // 
            // vmeas_elevation_label
            // 
            resources.ApplyResources(this.vmeas_elevation_label, "vmeas_elevation_label");
            this.vmeas_elevation_label.BackColor = System.Drawing.Color.Transparent;
            this.vmeas_elevation_label.Name = "vmeas_elevation_label";
            // 
            // target
            // 
            resources.ApplyResources(this.target, "target");
            this.target.AutoSelect = false;
            this.target.AutoTabInGrid = false;
            this.target.BackColor = System.Drawing.Color.Transparent;
            this.target.BackColorTextBox = System.Drawing.SystemColors.Control;
            this.target.IncludeTypeDescription = true;
            this.target.Name = "target";
            this.target.ReadOnly = true;
            this.target.StatusProvider = null;
            this.target.TabsNeeded = 0;
            this.target.ValueChanged += new ValueChangedEventHandler(this.ValueChanged_Target);
            // 
            // target_label
            // 
            resources.ApplyResources(this.target_label, "target_label");
            this.target_label.BackColor = System.Drawing.Color.Transparent;
            this.target_label.Name = "target_label";
            // 
            // ptcloudEntityPicker
            // 
            this.ptcloudEntityPicker.AllowNone = false;
            resources.ApplyResources(this.ptcloudEntityPicker, "ptcloudEntityPicker");
            this.ptcloudEntityPicker.BackColor = System.Drawing.Color.Transparent;
            this.ptcloudEntityPicker.Name = "ptcloudEntityPicker";
            this.ptcloudEntityPicker.SelectOnAdd = true;
            this.ptcloudEntityPicker.StatusProvider = null;
            this.ptcloudEntityPicker.UseSelectionEngine = true;
            // 
            // ptcloud_label
            // 
            resources.ApplyResources(this.ptcloud_label, "ptcloud_label");
            this.ptcloud_label.BackColor = System.Drawing.Color.Transparent;
            this.ptcloud_label.Name = "ptcloud_label";
            // 
            // coordinateGroupBox
            // 
            resources.ApplyResources(this.coordinateGroupBox, "coordinateGroupBox");
            this.coordinateGroupBox.Controls.Add(this.extractButton);
            this.coordinateGroupBox.Controls.Add(this.showExtractDialogButton);
            this.coordinateGroupBox.Controls.Add(this.eleToleranceComboBox);
            this.coordinateGroupBox.Controls.Add(this.tls_point);
            this.coordinateGroupBox.Controls.Add(this.tls_point_label);
            this.coordinateGroupBox.Controls.Add(this.tls_startingCoordinateEdit);
            this.coordinateGroupBox.Controls.Add(this.tls_startingCoordinate_label);
            this.coordinateGroupBox.Controls.Add(this.eleTolerance_label);
            this.coordinateGroupBox.Name = "coordinateGroupBox";
            this.coordinateGroupBox.TabStop = false;
            // 
            // extractButton
            // 
            resources.ApplyResources(this.extractButton, "extractButton");
            this.extractButton.Name = "extractButton";
            this.extractButton.UseVisualStyleBackColor = true;
            this.extractButton.Click += new System.EventHandler(this.extractButton_Click);
            // 
            // showExtractDialogButton
            // 
            resources.ApplyResources(this.showExtractDialogButton, "showExtractDialogButton");
            this.showExtractDialogButton.Name = "showExtractDialogButton";
            this.showExtractDialogButton.UseVisualStyleBackColor = true;
            this.showExtractDialogButton.TabStop = false;
            this.showExtractDialogButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // eleToleranceComboBox
            // 
            resources.ApplyResources(this.eleToleranceComboBox, "eleToleranceComboBox");
            this.eleToleranceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eleToleranceComboBox.FormattingEnabled = true;
            this.eleToleranceComboBox.Name = "eleToleranceComboBox";
            // 
            // tls_point
            // 
            this.tls_point.AllowedPickerTypes = null;
            resources.ApplyResources(this.tls_point, "tls_point");
            this.tls_point.AutoTabInGrid = false;
            this.tls_point.BackColor = System.Drawing.Color.Transparent;
            this.tls_point.ClientAreaText = "";
            this.tls_point.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.tls_point.DisplayPointID = false;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.tls_point.FormatProperty).SingleRevolutionMode = 2;
            this.tls_point.KeyboardOnlyInput = false;
            this.tls_point.Name = "tls_point";
            this.tls_point.RubberBoxCursorAngle = 0D;
            this.tls_point.ShowElevationIf3D = true;
            this.tls_point.StatusProvider = null;
            this.tls_point.TabsNeeded = 1;
            this.tls_point.UseVisualSnaps = true;
            this.tls_point.ValueChanged += new ValueChangedEventHandler(this.ValueChanged_Coordinate);
            this.tls_point.GotFocus += new System.EventHandler(this.GotFocus_Highlight);
            this.tls_point.LostFocus += new System.EventHandler(this.LostFocus_Highlight);
            // 
            // tls_point_label
            // 
            resources.ApplyResources(this.tls_point_label, "tls_point_label");
            this.tls_point_label.BackColor = System.Drawing.Color.Transparent;
            this.tls_point_label.Name = "tls_point_label";
            // 
            // tls_startingCoordinateEdit
            // 
            this.tls_startingCoordinateEdit.AllowedPickerTypes = null;
            resources.ApplyResources(this.tls_startingCoordinateEdit, "tls_startingCoordinateEdit");
            this.tls_startingCoordinateEdit.AutoTabInGrid = false;
            this.tls_startingCoordinateEdit.BackColor = System.Drawing.Color.Transparent;
            this.tls_startingCoordinateEdit.ClientAreaText = "";
            this.tls_startingCoordinateEdit.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.tls_startingCoordinateEdit.DisplayPointID = false;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.tls_startingCoordinateEdit.FormatProperty).SingleRevolutionMode = 2;
            this.tls_startingCoordinateEdit.KeyboardOnlyInput = false;
            this.tls_startingCoordinateEdit.Name = "tls_startingCoordinateEdit";
            this.tls_startingCoordinateEdit.RubberBoxCursorAngle = 0D;
            this.tls_startingCoordinateEdit.ShowElevationIf3D = true;
            this.tls_startingCoordinateEdit.StatusProvider = null;
            this.tls_startingCoordinateEdit.TabsNeeded = 1;
            this.tls_startingCoordinateEdit.UseVisualSnaps = true;
            this.tls_startingCoordinateEdit.ValueChanged += new ValueChangedEventHandler(this.ValueChanged_Coordinate);
            // 
            // tls_startingCoordinate_label
            // 
            resources.ApplyResources(this.tls_startingCoordinate_label, "tls_startingCoordinate_label");
            this.tls_startingCoordinate_label.BackColor = System.Drawing.Color.Transparent;
            this.tls_startingCoordinate_label.Name = "tls_startingCoordinate_label";
            // 
            // horizontalDistance_Edit
            // 
            resources.ApplyResources(this.horizontalDistance_Edit, "horizontalDistance_Edit");
            this.horizontalDistance_Edit.BackColor = System.Drawing.Color.Transparent;
            this.horizontalDistance_Edit.Name = "horizontalDistance_Edit";
            this.horizontalDistance_Edit.ShowCircleCursor = false;
            this.horizontalDistance_Edit.StatusProvider = null;
            this.horizontalDistance_Edit.ValueChanged += new ValueChangedEventHandler(this.ValueChanged_Distance);
            // 
            // horizontalDistance_label
            // 
            resources.ApplyResources(this.horizontalDistance_label, "horizontalDistance_label");
            this.horizontalDistance_label.BackColor = System.Drawing.Color.Transparent;
            this.horizontalDistance_label.Name = "horizontalDistance_label";
            // 
            // MMSPavementAccuracyVerification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.horizontalDistance_Edit);
            this.Controls.Add(this.horizontalDistance_label);
            this.Controls.Add(this.coordinateGroupBox);
            this.Controls.Add(this.elevationGroupBox);
            this.Controls.Add(this.nameOfTS_TextBox);
            this.Controls.Add(this.nameOfTS_label);
            this.Controls.Add(this.temperature_edit);
            this.Controls.Add(this.temperature_label);
            this.Controls.Add(this.place_edit);
            this.Controls.Add(this.place_label);
            this.Controls.Add(this.weather_edit);
            this.Controls.Add(this.weather_label);
            this.Controls.Add(this.nameOfLevel_TextBox);
            this.Controls.Add(this.nameOfLevel_label);
            this.Controls.Add(this.maincomponent_edit);
            this.Controls.Add(this.maincomponent_label);
            this.Name = "MMSPavementAccuracyVerification";
            this.elevationGroupBox.ResumeLayout(false);
            this.elevationGroupBox.PerformLayout();
            this.coordinateGroupBox.ResumeLayout(false);
            this.coordinateGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
