/*
 * Defines the finished-surface report, which registers under a fixed key, requires the Report and
 * SurfaceMeasurementCalculation features, and offers Excel output. InitializeSettings reads the
 * dialog defaults from the report definition. Each Set method writes a changed value back under
 * the same key, saves it, then updates the field, so fields and stored settings stay in step.
 * While volumetricChangeDrivenAlgebraically is false, rendering is cancelled in favour of a
 * report-manager command and ShowReport does nothing. Grid information is built per boundary
 * against its matching standard setting, and GetMappingSettings turns a setting's tolerances into
 * heatmap colour bands.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using GARTEBEX.Data.Converter;
using GARTEBEX.ViewModel;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.ViewModel.Services;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.ReportEngine.Finished_Pavement;
using static Brimeto.Vce.UI.Controls.InputSettings;

namespace GARTEBEX.UI.Reports
{		
	/// <summary>
	/// 仕上面帳票クラス
	/// </summary>
	[Report]
	[Guid("9BC4B816-8BC5-4B35-A748-91A1826C00E8")]
	public partial class FinishedSurfaceReport : ReportBase
	{				
		#region レポーティング共通
		/// <summary>
		/// 帳票実行時ダイアログ不要設定
		/// </summary>
		bool volumetricChangeDrivenAlgebraically = false;
		/// <summary>
		/// 帳票タイプ
		/// </summary>
		ReportContentStyles m_Style;
		/// <summary>分布図を出力</summary>
		bool m_ShowDistributionTable;
		/// <summary>元データを出力</summary>
		bool m_OutputTest;
		/// <summary>集計表を出力</summary>
		bool m_OutputFrequencyTable;
		/// <summary>ヒートマップエリア拡大表示</summary>
		bool m_EnlargeHeatmapArea;		
		/// <summary>ヒートマップ図上に値を表示する。</summary>
		bool m_OutputTextsInHeatmap;
		/// <summary>帳票定義情報初期化済み</summary>
		bool m_SettingsInitialized;
		/// <summary>検測結果一覧表を出力</summary>
		bool m_OutputInspectData;
		/// <summary>
        /// ProjectSettings
        /// </summary>
        PGPropertyObjectGroup _properties;

        /// <summary>
        /// Each output kind pairs a file-name prefix with the extension of its format: Excel
        /// workbooks, a JPEG heatmap, and EMF drawings for the base map, distribution table, legend
        /// and heatmap bar.
        /// </summary>
        const string ReportFilePrefix = "fsrep";
        const string OriginalDataFilePrefix = "fsrod";
        const string FrequencyTableFilePrefix = "fsrft";
        const string ExcelExtension = ".xlsx";
        const string HeatmapFilePrefix = "fsrhm";
        const string HeatmapExtension = ".jpg";
        const string BaseMapFilePrefix = "fsrbm";
        const string BaseMapExtension = ".emf";
        const string DistributionTableFilePrefix = "fsrdt";
        const string DistributionTableExtension = ".emf";
        const string LegendFilePrefix = "fsrlg";
        const string LegendExtension = ".emf";
        const string HeatmapBarFilePrefix = "fsrhb";
        const string HeatmapBarExtension = ".emf";
        const string FrequencyTableTemplateName = "FinishedFrequencyTableReport.xlsx";
        const int ImageResolution = 300;
        const int TitleFontSize = 14;
        const int SubTitleFontSize = 13;
        const int TextFontSize = 9;
        const int ValueFontSize = 9;
        const float LineWidth = 2f;
        /// <summary>
        /// Matches the initial value of ThinningOutSize, which is also 1.5.
        /// </summary>
        const double DefaultThinningOutSize = 1.5;
        const double MarginSize = 9.5;

        /// <summary>
        /// Keys under which the dialog settings are stored in the report definition.
        /// InitializeSettings reads them and the Set methods write them, so each key must stay
        /// paired with the same field in both places.
        /// </summary>
        public static string ContentStyleKey;
        public static string ShowDistributionTableKey;
        public static string OutputInspectDataKey;
        public static string OutOriginalDataKey;
        public static string OutputFrequencyTableKey;
        public static string EnlargeHeatmapAreaKey;
        public static string OutputTextsInHeatmapKey;
        public static string CheckPointExistKey;

        /// <summary>
        /// 土工区分
        /// </summary>
        public string EarthworkText { get; set; } = string.Empty;        
		/// <summary>
		/// 種類
		/// </summary>
		public string TypeText { get; set; } = string.Empty;		
		/// <summary>
		/// 測定範囲
		/// </summary>
		public string RangeText { get; set; } = string.Empty;
		/// <summary>
		/// エラー内容
		/// </summary>
		public string ErrorMessage { get; private set; } = string.Empty;		

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="project"></param>
        public FinishedSurfaceReport(Project project) : base(project)
		{
			// The display name comes from the resource table rather than a literal.
			this.m_Name = AssemblyContext.GetResourceString(
				StrongTypedStringTable.FinishedSurfaceReport_ReportName, 
				true);
			// Held false here, which makes ReportRenderingBegin cancel rendering and ShowReport
			// skip the base output.
			this.volumetricChangeDrivenAlgebraically = false;
		}

        public HeatmapColorSetting HeatmapColorsetting { get; set; }

        /// <summary>
        /// Starts as Vector3D.Invalid, so IsXYIndicator returns false until a valid direction is
        /// assigned.
        /// </summary>
        public Vector3D ViewDirection { get; set; } = Vector3D.Invalid;
        /// <summary>
        /// レポート出力形式タイプ取得
        /// </summary>
        public ReportContentStyles Style
        { 
			get { return this.m_Style; } 
		}
		/// <summary>分布図を出力</summary>
		public bool ShowDistributionTable
		{ 
			get { return m_ShowDistributionTable; } 
		}

		#region ダイアログ入力値
		/// <summary>※ダイアログでの指定</summary>
		public uint InitialSurfaceSerialNumber { get; set; }
		/// <summary>※ダイアログでの指定</summary>
		public uint FinalEntitySerialNumber { get; set; }
		/// <summary>※ダイアログでの指定</summary>
		public double ThinningOutSize { get; set; } = 1.5;
		/// <summary>※ダイアログでの指定</summary>
		public bool IsThinningOut { get; set; } = false;
		/// <summary>※ダイアログでの指定</summary>
		public bool IsOutputAsGrid { set; private get; } = false;
		/// <summary>※ダイアログでの指定</summary>
		public bool DoNotShowGrid { set; private get; } = false;
		/// <summary>※ダイアログでの指定</summary>
		public FinishedSurfaceReport.InspectionValue InspectionValueType { get; set; }
		/// <summary>※ダイアログでの指定</summary>
		public bool CheckPointExist { get { return m_CheckPointExist; } }
		/// <summary>ダイアログ参照用</summary>
		public System.Windows.Forms.Form DrawForm { private get; set; }
        /// <summary>検測面の有無</summary>
        bool m_CheckPointExist;       

        /// <summary>規格値設定リスト</summary>
        List<StandardSetting> _standardSettings = new List<StandardSetting>();
        /// <summary>バウンダリ情報リスト</summary>
        List<KeyValuePair<uint, BoundaryData>> _boundaryList = new List<KeyValuePair<uint, BoundaryData>>();
        Dictionary<string, double> _valueTable = new Dictionary<string, double>();
        #endregion

        /// <summary>プログレスバー</summary>
        IProgressBarControl progressControl;
        /// <summary>成功判定</summary>
        bool m_Success;
        /// <summary>プレビュー用のデータクラス</summary>
        FinishedSurfaceDataForPreview m_CreatedPreviewData;
        /// <summary>
        /// バウンダリ計算にて成功しているか
        /// </summary>
        public bool Successed { get { return m_Success; } }
        /// <summary>プレビュー用のデータクラスを外部参照用</summary>
        public FinishedSurfaceDataForPreview CreatedPreviewData { get { return m_CreatedPreviewData; } }

        /// <summary>
        /// 帳票定義情報初期化
        /// ※ダイアログ表示値の規定値
        /// </summary>
        public override void InitializeSettings(IReportDefinition definition)
        {
            base.InitializeSettings(definition);
            // Each read falls back to a default when the key is absent. The style is stored as its
            // integer value and defaults to Style_Wa300_7.
            this.m_Style = (ReportContentStyles)definition.GetInt(ContentStyleKey,
                                                                  (int)ReportContentStyles.Style_Wa300_7);
            this.m_ShowDistributionTable = definition.GetBool(ShowDistributionTableKey, true);
            this.m_OutputTest = definition.GetBool(OutOriginalDataKey, false);

            //ヒートマップサブレポート
            this.m_OutputInspectData = definition.GetBool(OutputInspectDataKey, true);
            this.m_OutputFrequencyTable = definition.GetBool(OutputFrequencyTableKey, false);

            this.m_EnlargeHeatmapArea = definition.GetBool(EnlargeHeatmapAreaKey, true);

            this.m_OutputTextsInHeatmap = definition.GetBool(OutputTextsInHeatmapKey, true);

            // Defaults to false, so no inspection surface is assumed until the definition says
            // otherwise.
            this.m_CheckPointExist = definition.GetBool(CheckPointExistKey, false);

            // Set only after every value has been read, so the flag marks a fully loaded set of
            // defaults.
            this.m_SettingsInitialized = true;
        }
        /// <summary>
        /// 帳票定義情報取得
        /// ※ダイアログ表示値の規定値
        /// </summary>
        public override PGObjectCollection GetProperties()
        {
            // Built on first request and reused afterwards, so every caller gets the same property
            // group bound to this report.
            if (this._properties == null)
            {
                this._properties = new PGPropertyObjectGroup(this);
            }
            return this._properties;
        }
        /// <summary>
        /// 利用できるライセンス一覧を返す
        /// </summary>
        public override Feature[] LicenseCodes
        {
            get
            {
                // A new array is built on each access, so changing the returned array does not
                // affect later calls.
                return new Feature[2]
                {
                  Feature.Report,
                  Feature.SurfaceMeasurementCalculation
                };
            }
        }
        /// <summary>
        /// 帳票出力形式一覧を返す。
        /// </summary>
        public override ReportFormat SupportedReportFormats
        {
            get { return ReportFormat.Excel; }
        }
        /// <summary>
        /// Key
        /// </summary>
        public override string Key
        {
            get { return "RE_FinishedSurfaceReport_Key"; }
        }
        /// <summary>
        /// 帳票が利用可能かを返す。
        /// </summary>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            // Nothing is checked: the report is offered whatever promptUser and filter hold.
            return true;
        }
        /// <summary>
        /// レンダリング開始時のイベント
        /// </summary>
        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            // With the flag false, normal rendering is cancelled and the report command is
            // launched instead, with null as its argument.
            if (!this.volumetricChangeDrivenAlgebraically)
            {
                e.Cancel = true;
                CommandLauncher.Launch(StrongTypedStringTable.ReportManager_ReportCommand, null);
            }
        }
        /// <summary>
        /// レポートを表示
        /// </summary>
        /// <param name="context"></param>
        public override void ShowReport(IReportRenderingContext context)
        {
            // Only when the flag is true does the base class display the report; otherwise the
            // call has no effect.
            if (this.volumetricChangeDrivenAlgebraically)
            {
                base.ShowReport(context);
            }
        }
        /// <summary>
        /// 帳票を書き込む
        /// </summary>
        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
        }
        #endregion

        /// <summary>
        /// 出力ファイル名を取得
        /// </summary>
        private bool SetOutputFileName(out string path)
        {
            // Cleared first so path has a defined value when the dialog is cancelled and false is
            // returned.
            path = string.Empty;
            string filter = StrongTypedStringTable.FinishedSurfaceReport_PdfFilter;
            // Only Style_Wa300_14 keeps the PDF filter; every other style, including the default
            // Style_Wa300_7, gets the Excel filter.
            if (this.m_Style != ReportContentStyles.Style_Wa300_14)
            {
                filter = StrongTypedStringTable.FinishedSurfaceReport_ExcelFilter;
            }
            string fileName;
            // Returns false when the save dialog yields no file name, leaving path empty.
            if (!ReportFileService.InputSaveFileName(filter, string.Empty, out fileName)) return false;

            path = fileName;
            return true;
        }

        /// <summary>
        /// グリッドデータ要素ID作成
        /// </summary>
        private bool CreateGridInformations(FinishedSurfaceCalculator calculator)
        {
            // processed counts boundaries already visited, so progress runs from 0 up to below
            // 100. For example, with 4 boundaries the values are 0, 25, 50 and 75.
            int processed = 0;
            // Grid data is created before any boundary is handled, so each CreateGridInformation
            // call has data to attach to.
            calculator.CreateGridData();
            int total = _boundaryList.Count;
            if (progressControl.Cancelled) return false;

            foreach (KeyValuePair<uint, BoundaryData> boundaryPair in _boundaryList)
            {
                // Cancellation is checked before each boundary and after the final update. It
                // returns false without setting ErrorMessage, which tells a cancel apart from an
                // empty result.
                if (progressControl.Cancelled) return false;

                // Only the first standard setting that matches the boundary is used. A boundary
                // with no match is skipped but still advances the progress count.
                int settingIndex = _standardSettings.FindIndex(setting => IsStandardSettingOf(setting, boundaryPair));
                if (settingIndex >= 0)
                {
                    calculator.CreateGridInformation(boundaryPair.Key, boundaryPair.Value.HoleSerials, _standardSettings[settingIndex]);
                }
                progressControl.SetProgress(100 * processed++ / total);
            }
            // Once every boundary is processed, the calculator refreshes its grid information
            // against the whole setting list.
            calculator.UpdateGridInformations(_standardSettings);
            if (progressControl.Cancelled) return false;

            // An empty result is reported through ErrorMessage and fails the step. This happens,
            // for example, when the boundary list is empty or no boundary matched a setting.
            if (calculator.GetGridInformations().Count() == 0)
            {
                ErrorMessage = StrongTypedStringTable.FinishedSurfaceReport_NoPpointInBoundary;
                return false;
            }
            return true;
        }

        #region ダイアログ入力値アクセスメソッド
        #region リバース処理（ReportContentStyles型がintで扱えないため記述）

        /// <summary>
        /// ReportContentStyles.Style_Wa300_7
        /// ReportContentStyles.Style_Wa300_14
        /// </summary>
        /// <param name="style"></param>
        void SetStyle(ReportContentStyles style)
        {
            // An unchanged value returns at once, so the definition is saved only on a real
            // change. The style is written as an int, the same form InitializeSettings reads back.
            if (style.Equals(this.m_Style)) return;

            base.ReportDefinition.SetValue(ContentStyleKey, (int)style);
            base.ReportDefinition.SaveSettings();
            m_Style = style;
        }

        /// <summary>
        /// Same compare, write, save, then assign order as SetStyle, so the field changes only
        /// after the definition is saved.
        /// </summary>
        void SetShowDistributionTable(bool flag)
        {
            if (flag.Equals(this.m_ShowDistributionTable)) return;

            base.ReportDefinition.SetValue(ShowDistributionTableKey, flag);
            base.ReportDefinition.SaveSettings();
            this.m_ShowDistributionTable = flag;
        }

        void SetOutputInspectData(bool flag)
        {
            if (flag.Equals(this.m_OutputInspectData)) return;

            base.ReportDefinition.SetValue(OutputInspectDataKey, flag);
            base.ReportDefinition.SaveSettings();
            this.m_OutputInspectData = flag;
        }

        /// <summary>
        /// Writes under OutOriginalDataKey and updates m_OutputTest, the pair InitializeSettings
        /// loads together.
        /// </summary>
        void SetOutputOriginalData(bool flag)
        {
            if (flag.Equals(this.m_OutputTest)) return;

            base.ReportDefinition.SetValue(OutOriginalDataKey, flag);
            base.ReportDefinition.SaveSettings();
            this.m_OutputTest = flag;
        }

        void SetOutputFrequencyTable(bool flag)
        {
            if (flag.Equals(this.m_OutputFrequencyTable)) return;

            base.ReportDefinition.SetValue(OutputFrequencyTableKey, flag);
            base.ReportDefinition.SaveSettings();
            this.m_OutputFrequencyTable = flag;
        }

        void SetEnlargeHeatmapArea(bool flag)
        {
            if (flag.Equals(this.m_EnlargeHeatmapArea)) return;

            base.ReportDefinition.SetValue(EnlargeHeatmapAreaKey, flag);
            base.ReportDefinition.SaveSettings();
            this.m_EnlargeHeatmapArea = flag;
        }

        void SetOutputTextsInHeatmap(bool flag)
        {
            if (flag.Equals(this.m_OutputTextsInHeatmap)) return;

            base.ReportDefinition.SetValue(OutputTextsInHeatmapKey, flag);
            base.ReportDefinition.SaveSettings();
            this.m_OutputTextsInHeatmap = flag;
        }

        /// <summary>
        /// 検測面の有無を値として渡して、最新の値に更新
        /// </summary>
        /// <param name="flag"></param>
        void SetCheckPointExist(bool flag)
        {
            // Saving happens only when the flag differs from the current field.
            if (flag.Equals(this.m_CheckPointExist)) return;

            base.ReportDefinition.SetValue(CheckPointExistKey, flag);
            base.ReportDefinition.SaveSettings();
            this.m_CheckPointExist = flag;
        }
        #endregion

        #endregion

        /// <summary>
        /// 座標系の原点から見た方向を調べ、XY平面図なら、true
        /// </summary>
        private bool IsXYIndicator()
        {            
            // An invalid direction, including the initial Vector3D.Invalid, is not taken as an XY
            // plan view.
            if (!ViewDirection.IsValid)
            { 
                return false; 
            }

            // True when the absolute X exceeds 1 or Y differs from 1 by more than 1. For example,
            // (0, 0.5, z) gives false, while (2, 1, z) and (0, -0.5, z) give true.
            if ((Math.Abs(ViewDirection.X) > 1 || Math.Abs(ViewDirection.Y - 1) > 1))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 規格値から帳票パラメータ用スタイルを取得
        /// </summary>
        /// <param name="item"></param>
        private ColorMappingSettings GetMappingSettings(StandardSetting item)
        {
            // The configured colours are copied into a new list before reversing, so the setting's
            // own list is left as it is. The bands then take colours from the far end of that list
            // first.
            List<Color> Colors = new List<Color>(HeatmapColorsetting.Colors);
            double MinimumTolerance = item.MinimumTolerance;
            double MaximumTolerance = item.MaximumTolerance;
            Colors.Reverse();

            List<double> lists = new List<double>();

            //最小と最大ともに入力されているかどうか。そうでなければ、NaN
            bool hasMinimumTolerance = double.IsNaN(MinimumTolerance) == false;
            bool hasMaximumTolerance = double.IsNaN(MaximumTolerance) == false;

            //片方だけ規格値の場合は、他方は絶対値の符号違いの値を取る。

            if (!double.IsNaN(MinimumTolerance))
            {
                // A single given bound is mirrored. For example, a minimum of -0.02 with no
                // maximum gives a maximum of 0.02.
                if (double.IsNaN(MaximumTolerance))
                {
                    MaximumTolerance = -MinimumTolerance;
                }
            }

            if (double.IsNaN(MinimumTolerance))
            {
                if (!double.IsNaN(MaximumTolerance))
                {
                    MinimumTolerance = -MaximumTolerance;
                }
            }

            //mm単位に変換
            if (!double.IsNaN(MinimumTolerance))
            {
                // Both bounds are multiplied by 1000, so the example above becomes -20 and 20.
                MinimumTolerance *= 1000.0;
            }

            if (!double.IsNaN(MaximumTolerance))
            {
                MaximumTolerance *= 1000.0;
            }

            if (hasMinimumTolerance)
            {
                // An extra lowest value is added only when a minimum was given: the scaled minimum
                // times a further 9000, so -20 becomes -180000.
                lists.Add(MinimumTolerance * 1000.0 * 9.0);
            }

            if (!hasMinimumTolerance)
            {
                // Without a given minimum, the extra lowest value is absent and the first reversed
                // colour is removed along with it.
                Colors.RemoveAt(0);
            }

            // Band values run from the minimum through 75, 50 and 25 percent of it to 0, then up
            // the same fractions of the maximum. With ±20 they are -20, -15, -10, -5, 0, 5, 10,
            // 15.
            lists.Add(MinimumTolerance);

            lists.Add(MinimumTolerance * 0.75);

            lists.Add(MinimumTolerance * 0.5);

            lists.Add(MinimumTolerance * 0.25);

            lists.Add(0);

            lists.Add(MaximumTolerance * 0.25);

            lists.Add(MaximumTolerance * 0.5);

            lists.Add(MaximumTolerance * 0.75);

            // The maximum itself closes the list only when it was given; otherwise the last colour
            // is removed instead.
            if (hasMaximumTolerance)
            {
                lists.Add(MaximumTolerance);
            }

            if (!hasMaximumTolerance)
            {
                Colors.RemoveAt(Colors.Count - 1);
            }

            ColorMappingSettings colorMappingSetting = new ColorMappingSettings();
            // The first argument is passed as false, and the values and colours go in as arrays in
            // the order built above.
            colorMappingSetting.SetElevationDisplayBands(false, lists.ToArray(), Colors.ToArray());

            return colorMappingSetting;
        }
    }
}
