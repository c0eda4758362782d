/*
 * Report plug-in for finished pavement analysis, registered with the report engine through the
 * Report and Guid attributes. InitializeSettings loads the output options from the report
 * definition, and each private Set method writes a changed option back and saves it. Callers fill
 * in the inputs through the public properties: serial numbers, grid and partition sizes, height
 * offset, boundaries, removed areas, alignment, view direction and colour settings. Rendering is
 * gated by m_isSeparateScale, which the constructor sets to false. While it is false,
 * ReportRenderingBegin cancels rendering and launches a licensing command, and ShowReport does
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Services;
using Brimeto.Vce.UI.Controls;
using static Brimeto.Vce.UI.Controls.InputSettings;
using Brimeto.Vce.UI.Wrapper;

using GARTEBEX.ViewModel;
using GARTEBEX.Data.Converter;

namespace GARTEBEX.UI.Reports
{
    [Report]
    [Guid("7F855235-746C-4F38-A2B7-3D310A552A26")]
    public partial class FinishedPavementReport : ReportBase
    {
        /// <summary>
        /// Rendering gate. While false, ReportRenderingBegin cancels the render and launches the
        /// licensing command, and ShowReport skips base.ShowReport. Only a true value lets the base
        /// rendering path run.
        /// </summary>
        private bool m_isSeparateScale;

        /// <summary>
        /// Output style cached from ContentStyleKey (default Excel). GetOutputFilePath uses it to
        /// pick the PDF or Excel save-dialog filter.
        /// </summary>
        private ReportContentStyles content_style;

        /// <summary>
        /// This flag and the other output flags below it cache values held in the report
        /// definition. InitializeSettings loads them directly, and the matching Set method is the
        /// only shown way to change one after loading.
        /// </summary>
        private bool show_distribution_table;

        private bool output_inspect_data;

        private bool output_original_data;

        private bool output_frequency_table;

        private bool enlarge_heatmap_area;

        private bool output_texts_in_heatmap;

        private bool compute_per_sheet;

        private bool check_point_exist;

        /// <summary>
        /// Not persisted: InitializeSettings sets it to true on every load, whatever was stored
        /// before.
        /// </summary>
        private bool m_isGenerateHeatmap;

        /// <summary>
        /// Created on first call to GetProperties and reused afterwards, so every caller gets the
        /// same property collection.
        /// </summary>
        private ReportProperties properties;

        private CalculationMethodType calculation_method;

        private InspectionValue inspection_value;

        /// <summary>
        /// The message strings start as empty rather than null, so readers can use them without a
        /// null check before any output has run.
        /// </summary>
        private string range_text = string.Empty;

        private string error_message = string.Empty;

        private string output_status_message = string.Empty;

        /// <summary>
        /// The SHEETNAME constants hold short name stems. Despite their suffix, the FILENAME
        /// constants hold only file extensions: .xlsx for the frequency table, .bmp for the
        /// heatmap, and .emf for the BM, DT, LG and HB outputs.
        /// </summary>
        private const string REPORT_FILENAME = "fprep";
        private const string PRODUCT_FILENAME = "fprod";
        private const string FT_SHEETNAME = "fprft";
        private const string FT_FILENAME = ".xlsx";
        private const string HM_SHEETNAME = "fprhm";
        private const string HM_FILENAME = ".bmp";
        private const string BM_SHEETNAME = "fprbm";
        private const string BM_FILENAME = ".emf";
        private const string DT_SHEETNAME = "fprdt";
        private const string DT_FILENAME = ".emf";
        private const string LG_SHEETNAME = "fprlg";
        private const string LG_FILENAME = ".emf";
        private const string HB_SHEETNAME = "fprhb";
        private const string HB_FILENAME = ".emf";
        /// <summary>
        /// Template workbook file name, which, unlike the FILENAME constants above, is a complete
        /// name including its extension.
        /// </summary>
        private const string FT_TEMPLATE_FILENAME = "FinishedFrequencyTableReport.xlsx";

        private const int FT_START_ROWINDEX = 300;
        private const int FT_DATA_COLUMN_COUNT = 14;

        private const int DT_SUMMALY_COLUMN_COUNT = 13;
        private const int DT_SUMMARY_BLOCK_COLUMN_COUNT = 9;

        private const double ROW_HEIGHT = 1.5;
        private const double DT_SUMMARY_COLUMN_WIDTH = 9.5;

        /// <summary>
        /// The four serial numbers stay 0 until a caller assigns them through the matching
        /// properties.
        /// </summary>
        private uint initial_surface_serial_number;

        private uint under_initial_surface_serial_number;

        private uint inspection_entity_serial_number;

        private uint under_inspection_entity_serial_number;

        /// <summary>
        /// Grid size, height offset and partition size default to 0.0. Only HeightOffset filters
        /// its input, replacing NaN with the default offset.
        /// </summary>
        private double gridsize = 0.0;

        private double height_offset = 0.0;

        private double partition_size = 0.0;

        /// <summary>
        /// Starts as Vector3D.Invalid. IsViewDirectionChanged treats an invalid direction as "not
        /// changed", so a report made without a view direction behaves as a straight-down view.
        /// </summary>
        private Brimeto.Vce.Geometry.Vector3D view_direction = Brimeto.Vce.Geometry.Vector3D.Invalid;

        /// <summary>
        /// Created once and never replaced. Boundaries exposes this same list with no setter, so
        /// callers add or remove entries in place.
        /// </summary>
        private List<IRepresentGraphically> graphics_list = new List<IRepresentGraphically>();

        /// <summary>
        /// Null until RemoveArea is assigned. There is no default empty list.
        /// </summary>
        private List<PolySeg> remove_areas;

        /// <summary>
        /// Built by the SepareteAlignment setter from a ProfileView, with stationing already
        /// computed, or null when the view is null.
        /// </summary>
        private PolySeg create_target;

        private double under_height = 0.0;

        private double under_station = 0.0;

        /// <summary>
        /// Only writable through DrawForm. There is no getter.
        /// </summary>
        private Form form;

        private IProgressBarControl progress;

        /// <summary>
        /// False until set elsewhere in the class, so Successed reports false for a report that has
        /// not run.
        /// </summary>
        private bool report_successed;

        private PreviewData preview;

        private double station_max = 0.0;

        private bool donot_show_grid;

        private HeatmapColorSetting heatmap_colorsetting;

        /// <summary>
        /// Storage keys in the report definition. InitializeSettings and the matching Set method
        /// must use the same key, so changing a key string makes previously saved values
        /// unreachable and the defaults apply again.
        /// </summary>
        public static string ContentStyleKey = "FinishedPavertReportContentStyleKey";
        public static string ShowDistributionTableKey = "FinishedPavertReportShowDistributionTableKey";
        public static string OutputInspectDataKey = "FinishedPavertReportOutputInspectDataKey";
        public static string OutOriginalDataKey = "FinishedPavertReportOutOriginalDataKey";
        public static string OutputFrequencyTableKey = "FinishedPavertReportOutputFrequencyTableKey";
        public static string EnlargeHeatmapAreaKey = "FinishedPavertReportEnlargeHeatmapAreaKey";
        public static string OutputTextsInHeatmapKey = "FinishedPavertReportOutputTextsInHeatmapKey";
        public static string ComputePerSheetKey = "FinishedPavertReportComputePerSheetKey";
        public static string CheckPointExistKey = "FinishedPavertReportCheckPointExistKey";

        /// <summary>
        /// The base constructor receives the project. The display name comes from the resource
        /// table, and the gate is closed, so rendering is cancelled until m_isSeparateScale becomes
        /// true.
        /// </summary>
        public FinishedPavementReport(Project project) : base(project)
        {
            m_Name = AssemblyContext.GetResourceString("StrongTypedStringTable.Report_FinishedPavementanalysis", true);
            m_isSeparateScale = false;
        }

        /// <summary>
        /// 出力すべくスタイル
        /// </summary>
        public ReportContentStyles Style
        {
            // Read-only from outside. The style changes only through SetContentStyle, which also
            // persists it.
            get { return this.content_style; }
        }

        /// <summary>
        /// 度数分布表示するか否か
        /// </summary>
        public bool ShowDistributionTable
        {
            get { return this.show_distribution_table; }
        }

        /// <summary>
        /// 算出方法
        /// </summary>
        public CalculationMethodType CalculationMethod
        {
            get { return this.calculation_method; }
            set { this.calculation_method = value; }
        }

        /// <summary>
        /// 検査値
        /// </summary>
        public InspectionValue InspectionValueType
        {
            get { return this.inspection_value; }
            set { this.inspection_value = value; }
        }

        /// <summary>
        /// 範囲
        /// </summary>
        public string RangeText
        {
            get { return this.range_text; }
            set { this.range_text = value; }
        }

        /// <summary>
        /// グリット間隔
        /// </summary>
        public double GridSize
        {
            get { return this.gridsize; }
            set { gridsize = value; }
        }

        /// <summary>
        /// 高さ補正
        /// </summary>
        public double HeightOffset
        {
            get { return this.height_offset; }
            // A NaN offset is replaced with Parameters.DEFAULT_HEIGHT_OFFSET, so the field never
            // holds NaN. Any other value, including infinity, is stored as given.
            set { this.height_offset = double.IsNaN(value) ? Parameters.DEFAULT_HEIGHT_OFFSET : value; }
        }

        /// <summary>
        /// 数値基準間隔
        /// </summary>
        public double PartitionSize
        {
            get { return this.partition_size; }
            set { this.partition_size = value; }
        }

        /// <summary>
        /// 計算対象の境界情報
        /// </summary>
        public List<IRepresentGraphically> Boundaries
        {
            // Returns the live list, not a copy, so changes made by the caller are seen by the
            // report.
            get { return this.graphics_list; }
        }

        /// <summary>
        /// 計算対象から除外する領域
        /// </summary>
        public List<PolySeg> RemoveArea
        {
            get { return this.remove_areas; }
            set { this.remove_areas = value; }
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMEssage
        {
            get { return this.error_message; }
        }

        /// <summary>
        /// 出力処理結果メッセージ
        /// </summary>
        public string OutputStatusMessage
        {
            get { return this.output_status_message; }
        }

        /// <summary>
        /// 計測結果のシリアル番号
        /// </summary>
        public uint InitialSurfaceSerialNumber
        {
            get { return this.initial_surface_serial_number; }
            set { this.initial_surface_serial_number = value; }
        }

        /// <summary>
        /// アンダー測点のシリアル番号
        /// </summary>
        public uint UnderInitialSurfaceSerialNumber
        {
            get { return this.under_initial_surface_serial_number; }
            set { this.under_initial_surface_serial_number = value; }
        }

        /// <summary>
        /// 設計値のシリアル番号
        /// </summary>
        public uint InspectionEntitySerialNumber
        {
            get { return this.inspection_entity_serial_number; }
            set { this.inspection_entity_serial_number = value; }
        }

        public uint UnderInspectionEntitySerialNumber
        {
            get { return this.under_inspection_entity_serial_number; }
            set { this.under_inspection_entity_serial_number = value; }
        }

        /// <summary>
        /// 線形情報
        /// </summary>
        public ProfileView SepareteAlignment
        {
            set
            {
                // Assigning null clears any previous target. Assigning a view replaces the target
                // with a polyline computed from that view.
                this.create_target = (value != null) ? value.ComputePolySeg() : null;

                if (this.create_target != null)
                {
                    // Stationing is computed right away, so later readers of create_target can use
                    // stations without preparing the polyline first.
                    this.create_target.ComputeStationing();
                }
            }
        }

        /// <summary>
        /// レポートのマーキング対象表示領域
        /// </summary>
        public Form DrawForm
        {
            // Write-only: the form is stored for drawing, and the report cannot read it back
            // through a property.
            set { this.form = value; }
        }

        /// <summary>
        /// 出力成功可否
        /// </summary>
        public bool Successed
        {
            get { return this.report_successed; }
        }

        /// <summary>
        /// プレビューデータ
        /// </summary>
        public PreviewData CreatedPreviewData
        {
            get { return this.preview; }
        }

        /// <summary>
        /// 出力スタイルの設定
        /// </summary>
        /// <param name="value">出力スタイル</param>
        private void SetContentStyle(ReportContentStyles value) {
            // Writes only on a real change. Setting Pdf while the style is already Pdf writes and
            // saves nothing. The enum is stored as an int because InitializeSettings reads it back
            // with GetInt and casts it.
            if (!value.Equals(this.content_style)) {
                this.ReportDefinition.SetValue(ContentStyleKey, (int)value);
                this.ReportDefinition.SaveSettings();

                // The cached field changes only after SetValue and SaveSettings have been called.
                // If either throws, the field keeps its old value.
                this.content_style = value;
            }
        }

        /// <summary>
        /// 度数分布表の表示切替
        /// </summary>
        /// <param name="value">表示/非表示設定</param>
        private void SetShowDistributionTable(bool value) {
            // Same pattern as SetContentStyle: compare, store the bool under its key, save the
            // whole definition, then update the cache. An unchanged value causes no save.
            if (!value.Equals(this.show_distribution_table))
            {
                this.ReportDefinition.SetValue(ShowDistributionTableKey, value);
                this.ReportDefinition.SaveSettings();

                this.show_distribution_table = value;
            }
        }

        /// <summary>
        /// 出力項目 施工管理データの出力可否
        /// </summary>
        /// <param name="value">設定値</param>
        private void SetOutputInspectData(bool value) {
            if (!value.Equals(this.output_inspect_data))
            {
                this.ReportDefinition.SetValue(OutputInspectDataKey, value);
                this.ReportDefinition.SaveSettings();

                this.output_inspect_data = value;
            }
        }

        /// <summary>
        /// 出力項目 基準面のデータの出力可否
        /// </summary>
        /// <param name="value">設定値</param>
        private void SetOutputOriginalData(bool value) {
            if (!value.Equals(this.output_original_data))
            {
                this.ReportDefinition.SetValue(OutOriginalDataKey, value);
                this.ReportDefinition.SaveSettings();

                this.output_original_data = value;
            }
        }

        /// <summary>
        /// 出力項目 度数分布表の出力可否
        /// </summary>
        /// <param name="value">設定値</param>
        private void SetOutputFrequencyTable(bool value) {
            // Each Set call saves the definition separately, so changing several options in a row
            // saves once per changed option.
            if (!value.Equals(this.output_frequency_table))
            {
                this.ReportDefinition.SetValue(OutputFrequencyTableKey, value);
                this.ReportDefinition.SaveSettings();

                this.output_frequency_table = value;
            }
        }

        /// <summary>
        /// ヒートマップ領域の拡大可否
        /// </summary>
        /// <param name="value">設定値</param>
        private void SetEnlargeHeatmapArea(bool value) {
            if (!value.Equals(this.enlarge_heatmap_area))
            {
                this.ReportDefinition.SetValue(EnlargeHeatmapAreaKey, value);
                this.ReportDefinition.SaveSettings();

                this.enlarge_heatmap_area = value;
            }
        }

        /// <summary>
        /// ヒートマップへの文字出力可否
        /// </summary>
        /// <param name="value">設定値</param>
        private void SetOutputTextsInHeatmap(bool value) {
            if (!value.Equals(this.output_texts_in_heatmap))
            {
                this.ReportDefinition.SetValue(OutputTextsInHeatmapKey, value);
                this.ReportDefinition.SaveSettings();

                this.output_texts_in_heatmap = value;
            }
        }

        /// <summary>
        /// シート毎に計算
        /// </summary>
        /// <param name="value">設定値</param>
        private void SetComputePerSheet(bool value) {
            if (!value.Equals(this.compute_per_sheet))
            {
                this.ReportDefinition.SetValue(ComputePerSheetKey, value);
                this.ReportDefinition.SaveSettings();

                this.compute_per_sheet = value;
            }
        }

        /// <summary>
        /// 設計ポイントの存在確認
        /// </summary>
        /// <param name="value">設定値</param>
        private void SetCheckPointExist(bool value) {
            // The saved value is what InitializeSettings reads back as check_point_exist on the
            // next load, with false as the default.
            if (!value.Equals(this.check_point_exist))
            {
                this.ReportDefinition.SetValue(CheckPointExistKey, value);
                this.ReportDefinition.SaveSettings();

                this.check_point_exist = value;
            }
        }

        /// <summary>
        /// 設計ポイントの存在確認
        /// </summary>
        public bool CheckPointExist
        {
            // Exposes only the cached value. It changes through SetCheckPointExist or a reload.
            get { return this.check_point_exist; }
        }

        /// <summary>
        /// 頂点チェックの基準値
        /// </summary>
        internal PavementToleranceSetting Tolerance { get { return this.tolerance_setting; } }
        /// <summary>
        /// Backing field for Tolerance. It is null until assigned.
        /// </summary>
        PavementToleranceSetting tolerance_setting;

        /// <summary>
        /// ヒートマップカラー設定
        /// </summary>
        public HeatmapColorSetting HeatmapColorsetting
        {
            get { return this.heatmap_colorsetting; }
            set { this.heatmap_colorsetting = value; }
        }

        /// <summary>
        /// ビューアーで見ている方向
        /// </summary>
        public Brimeto.Vce.Geometry.Vector3D ViewDirection
        {
            get { return this.view_direction; }
            set { this.view_direction = value; }
        }

        /// <summary>
        /// グリットを表示しない
        /// </summary>
        public bool DoNotShowGrid
        {
            get { return this.donot_show_grid; }
            set { this.donot_show_grid = value; }
        }

        /// <summary>
        /// Gets the product features that are required to enable this report
        /// from the project explorer.
        /// </summary>
        public override Feature[] LicenseCodes {
            get {
                // A new one-element array is built on every get, so callers may change the
                // returned array without affecting later calls.
                Feature[] codes = new Feature[1];

                // Finished Pavement Analysis 
                codes[0] = Brimeto.Vce.License.Feature.IDR7;

                return codes;
            }

        }

        /// <summary>
        /// Gets the unique key.
        /// </summary>
        public override string Key {
            // Fixed key string that identifies this report. Changing it makes the report a
            // different report to the engine.
            get { return "VCE.Report.FinishedPavementAnalysis"; }
        }

        /// <summary>
        /// Gets the reports supported formats depicting what kind of file
        /// this report generates.
        /// </summary>
        public override ReportFormat SupportedReportFormats {
            // Only Excel is declared as a supported format.
            get { return ReportFormat.Excel; }
        }

        /// <summary>
        /// Override this to make custom checks before the report is shown
        /// in the list if you need to make additional limitations.
        /// </summary>
        /// <param name="promptUser">
        /// Specifies whether a dialog should be shown or not.
        /// </param>
        /// <returns>
        /// Returns true if this report is available in current state from
        /// the project explorer, else returns false.
        /// </returns>
        public override bool IsAvailable(bool promptUser,
                                         IReportDataFilter filter) {
            // The report is offered in every state. Neither promptUser nor filter is examined, and
            // no dialog is shown.
            return true;
        }

        /// <summary>
        /// Initialize the report's settings when the report script has been
        /// loaded.
        /// グローバル変数を設定画面で表示されるように登録
        /// またプロジェクトに登録され、プロジェクト毎の設定情報になる
        /// </summary>
        public override void InitializeSettings(Brimeto.Vce.Interfaces.Report.IReportDefinition definition)
        {
            // The base definition handling runs first. Each option is then read with its own
            // default: Excel style, distribution table on, inspect data on, original data off,
            // frequency table off, enlarged heatmap on, heatmap texts on, per-sheet computation
            // off, checkpoint check off.
            base.InitializeSettings(definition);

            // The fields are assigned directly instead of through the Set methods, so loading
            // never writes the values back or saves the definition.
            this.content_style = (ReportContentStyles)definition.GetInt(ContentStyleKey, (int)ReportContentStyles.Excel);
            this.show_distribution_table = definition.GetBool(ShowDistributionTableKey, true);
            this.output_inspect_data = definition.GetBool(OutputInspectDataKey, true);
            this.output_original_data = definition.GetBool(OutOriginalDataKey, false);
            this.output_frequency_table = definition.GetBool(OutputFrequencyTableKey, false);
            this.enlarge_heatmap_area = definition.GetBool(EnlargeHeatmapAreaKey, true);
            this.output_texts_in_heatmap = definition.GetBool(OutputTextsInHeatmapKey, true);
            this.compute_per_sheet = definition.GetBool(ComputePerSheetKey, false);
            this.check_point_exist = definition.GetBool(CheckPointExistKey, false);
            this.m_isGenerateHeatmap = true;
        }

        /// <summary>
        /// レポートの設定画面共通クラスを設定
        /// </summary>
        public override PGObjectCollection GetProperties() {
            // Lazy creation: the first call builds ReportProperties around this report, and later
            // calls return that same instance.
            if (this.properties == null)
            {
                this.properties = new ReportProperties(this);
            }
            return this.properties;
        }

        /// <summary>
        /// Applies custom rules if some values are to be changed when the
        /// report render event has begun.
        /// </summary>
        /// <param name="e">
        /// Specifies the report rendering begin arguments.
        /// </param>
        public override void ReportRenderingBegin(ReportRenderingBeginArgs e) {
            // Runs at the start of each render. With the gate closed, cancelling stops the
            // engine's render, and the licensing plugin command is launched with no argument
            // instead. With the gate open, the arguments are left as they are.
            if(!this.m_isSeparateScale)
            {
                // set e.cancel to true.
                e.Cancel = true;

                CommandLauncher.Launch("POGitem.BrimetoVCE.Licensing.Plugin", null);
            }
        }

        /// <summary>
        /// 出力実行
        /// </summary>
        /// <param name="context"></param>
        public override void ShowReport(IReportRenderingContext context)
        {
            // The base rendering runs only when the gate is open. Otherwise the call returns
            // without doing anything and without any message.
            if (this.m_isSeparateScale)
            {
                base.ShowReport(context);
            }
        }

        /// <summary>
        /// Writes the report contents when the user has chosen to render
        /// a report.
        /// </summary>
        /// <param name="stream">
        /// Specifies the output stream where the data should be written.
        /// </param>
        /// <param name="context">
        /// Specifies the context in which the rendering is being done.
        /// </param>
        public override void Write(IReportStream stream, IReportRenderingContext context) {

        }

        /// <summary>
        /// 出力先のファイルパスをダイアログで取得する
        /// </summary>
        /// <param name="file_path">選択されたファイルパスの格納バッファ</param>
        /// <returns>取得の成否</returns>
        private bool GetOutputFilePath(out string file_path)
        {
            // Cleared first so the out parameter is always empty when the method returns false.
            file_path = string.Empty;

            // Only ReportContentStyles.Pdf gives the PDF filter. Excel and any other style value
            // give the Excel filter.
            string filter = (ReportContentStyles.Pdf == this.content_style)
                ? StrongTypedStringTable.FinishedSurfaceReport_PdfFilter
                : StrongTypedStringTable.FinishedSurfaceReport_ExcelFilter;

            string selected_path;
            // When the save-file service returns false, the method returns false and file_path
            // stays empty.
            if (!ReportFileService.InputSaveFileName(filter, string.Empty, out selected_path))
            {
                return false;
            }

            // The path is returned exactly as the service supplied it, with no extension added or
            // checked.
            file_path = selected_path;
            return true;
        }

        /// <summary>
        /// ビュー方向が真上以外か判定
        /// </summary>
        /// <returns>真上以外ならtrue</returns>
        private bool IsViewDirectionChanged() {
            // An invalid direction skips the test and counts as straight down.
            if(this.view_direction.IsValid)
            {
                // The tolerance is 0.01 per component, and X is not checked. For example, (0, 0,
                // 1) gives false, (0, 0.5, 0.87) gives true because |Y| = 0.5, and (0.5, 0, 1)
                // gives false because X is ignored. The vector is not normalized first, so (0, 0,
                // 2) counts as changed.
                if(Math.Abs(this.view_direction.Y) > 0.01 || Math.Abs(this.view_direction.Z - 1) > 0.01)
                {
                    return (true);
                }
            }
            return (false);
        }
    }
}
