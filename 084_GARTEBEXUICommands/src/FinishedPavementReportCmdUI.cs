/*
 * Declares a Windows Forms command UI derived from HighlightingCommandUI and built around an
 * ICommand, with the static members of FinishedPavementReport imported so they can be named
 * without qualification. Its constants are string keys, each prefixed with
 * FinishedPavementReportCmd_, for range, surface, inspection, grid, offset, station, preview,
 * display and construction tolerance options. The keys ending in _{0} are composite format strings
 * whose placeholder takes an index, so index 2 turns ConstructionSettingNameKeyFormat into
 * FinishedPavementReportCmd_ConstructionSettingName_2. A count key, a version key and the version
 * constant 1 sit beside those per-index keys. Instance state covers the target project, a list of
 * PavementToleranceSetting, closed and cancel flags, the controls, a partition size starting at
 * 4.0 and an empty route name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms; 

using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;

using static GARTEBEX.UI.Reports.FinishedPavementReport;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// 舗装仕上がり図作成コマンド     
    /// </summary>
    [ToolboxItem(false)]
    public partial class FinishedPavementReportCmdUI : HighlightingCommandUI
    {
        #region Fields
        /// <summary>公差の種類</summary>
        private const string ToleranceTypeSettingKey = "FinishedPavementReportCmd_ToleranceType";

        #region Default
        /// <summary>デフォルトの計算範囲</summary>
        private const string DefaultRangeSettingKey = "FinishedPavementReportCmd_DefaultRange";
        /// <summary>出来形算出に使用する設計データ(事前撮影＋出来形)</summary>
        private const string DefaultInitialSurfaceSettingKey = "FinishedPavementReportCmd_DefaultInitialSurface";
        /// <summary>出来形算出に使用する事前撮影の下地データ</summary>
        private const string DefaultUnderInitialSurfaceSettingKey = "FinishedPavementReportCmd_DefaultUnderInitialSurface";
        /// <summary>デフォルトの検測データセット</summary>
        private const string DefaultInspectionDataSettingKey = "FinishedPavementReportCmd_DefaultInspectionData";
        /// <summary>出来形算出に使用する検測設計データ</summary>
        private const string DefaultUnderInspectionDataSettingKey = "FinishedPavementReportCmd_DefaultUnderInspectionData";
        /// <summary>出来形算出に使用する検測数字データを使用するフラグ</summary>
        private const string DefaultUseUnderInspectionDataSettingKey = "FinishedPavementReportCmd_DefaultUseUnderInspectionData";
        /// <summary>直線編集セクションのデフォルト開き状態</summary>
        private const string DefaultInspectionSettingExpandedSettingKey = "FinishedPavementReportCmd_DefaultInspectionSettingExpanded";
        /// <summary>デフォルトの直線間位置補間PS間隔</summary>
        private const string DefaultGridSizeSettingKey = "FinishedPavementReportCmd_DefaultGridSize";
        /// <summary>デフォルトの計算方法</summary>
        private const string DefaultCalculationMethodSettingKey = "FinishedPavementReportCmd_DefaultCalculationMethod";
        /// <summary>デフォルトの補正値設定</summary>
        private const string DefaultInspectionValueIndexSettingKey = "FinishedPavementReportCmd_DefaultInspectionValueIndex";
        /// <summary>デフォルトの位置オフセット高さ</summary>
        private const string DefaultOffsetHeightSettingKey = "FinishedPavementReportCmd_DefaultOffsetHeight";
        /// <summary>デフォルトの検測区間路線名</summary>
        private const string DefaultDivedeDestirbutionSettingKey = "FinishedPavementReportCmd_DefaultDivedeDestirbution";
        /// <summary>デフォルトで検測区間を路線直線で使用するかのフラグ</summary>
        private const string DefaultUseAlignmentSettingKey = "FinishedPavementReportCmd_DefaultUseAlignment";
        /// <summary>デフォルトの検測区間を指定する直線ストリング通し番号</summary>
        private const string DefaultAlignmentSerialSettingKey = "FinishedPavementReportCmd_DefaultAlignmentSerial";
        /// <summary>デフォルトの検測区間を指定する開始測点</summary>
        private const string DefaultStartStationSettingKey = "FinishedPavementReportCmd_DefaultStartStation";
        /// <summary>デフォルトの検測区間を指定する終了測点</summary>
        private const string DefaultEndStationSettingKey = "FinishedPavementReportCmd_DefaultEndStation";
        /// <summary>出力除外区間の長さ設定</summary>
        private const string DefaultPartitionSizeSettingKey = "FinishedPavementReportCmd_DefaultPartitionSize";
        /// <summary>デフォルトの境界を出力対象から除外するかのフラグ</summary>
        private const string DefaultUseBoundarySettingKey = "FinishedPavementReportCmd_DefaultUseBoundary";
        /// <summary>削除する範囲を指定する</summary>
        private const string SpecifyRemoveAreaSettingKey = "FinishedPavementReportCmd_SpecifyRemoveArea";
        /// <summary>帳票、図面の出力データを事前プレビュー</summary>
        private const string DefaultReportPreviewSettingKey = "FinishedPavementReportCmd_DefaultReportPreview";
        /// <summary>図面の枠線と格子点を非表示にする</summary>
        private const string DefaultDoNotShowGridSettingKey = "FinishedPavementReportCmd_DefaultDoNotShowGrid";
        /// <summary>施工管理データ仕様値の読み込み</summary>
        private const string ConstructionSettingsKey = "FinishedPavementReportCmd_ConstructionSettingsSerialized";
        /// <summary>旧施工管理データ仕様値の読み込み</summary>
        private const string OldConstructionSettingsKey = "FinishedPavementReportCmd_ConstructionSettingsSavedSettings";
        /// <summary>施工管理データ整形数値のバージョン読み込みキー</summary>
        private const string ConstructionSettingSettingsVersionKey = "FinishedPavementReportCmd_ConstructionSettingSettingsVersion";
        /// <summary>施工管理データ整形数値の設定数読み込みキー</summary>
        private const string ConstructionSettingSettingsCountKey = "FinishedPavementReportCmd_ConstructionSettingSettingsCount";
        /// <summary>施工管理データ整形数値の名称読み込みキーフォーマット</summary>
        private const string ConstructionSettingNameKeyFormat = "FinishedPavementReportCmd_ConstructionSettingName_{0}";
        /// <summary>施工管理データ整形数値の工事名称読み込みキーフォーマット</summary>
        private const string ConstructionSettingConstructionNameKeyFormat = "FinishedPavementReportCmd_ConstructionSettingConstructionName_{0}";
        /// <summary>施工管理データ整形数値の工種区分名称読み込みキーフォーマット</summary>
        private const string ConstructionSettingClassificationNameKeyFormat = "FinishedPavementReportCmd_ConstructionSettingClassificationName_{0}";
        /// <summary>施工管理データ整形数値の平均許容差最大値読み込みキーフォーマット</summary>
        private const string ConstructionSettingMaxAverageToleranceKeyFormat = "FinishedPavementReportCmd_ConstructionSettingMaxAverageTolerance_{0}";
        /// <summary>施工管理データ整形数値の平均許容差最小値読み込みキーフォーマット</summary>
        private const string ConstructionSettingMinAverageToleranceKeyFormat = "FinishedPavementReportCmd_ConstructionSettingMinAverageTolerance_{0}";
        /// <summary>施工管理データ整形数値の個別許容差最大値読み込みキーフォーマット</summary>
        private const string ConstructionSettingMaximumToleranceKeyFormat = "FinishedPavementReportCmd_ConstructionSettingMaximumTolerance_{0}";
        /// <summary>施工管理データ整形数値の個別許容差最小値読み込みキーフォーマット</summary>
        private const string ConstructionSettingMinimumToleranceKeyFormat = "FinishedPavementReportCmd_ConstructionSettingMinimumTolerance_{0}";
        /// <summary>施工管理データ整形数値の必須個数読み込みキーフォーマット</summary>
        private const string ConstructionSettingMinRequiredDataCountKeyFormat = "FinishedPavementReportCmd_ConstructionSettingMinRequiredDataCount_{0}";
        /// <summary>施工管理データ整形数値の連続不合格最大率読み込みキーフォーマット</summary>
        private const string ConstructionSettingMaxRejectableDataRatioKeyFormat = "FinishedPavementReportCmd_ConstructionSettingMaxRejectableDataRatio_{0}";

        #endregion

        /// <summary>施工管理データ整形数値の現在のバージョン</summary>
        private const int ConstructionSettingSettingsVersion = 1;

        /// <summary>対象プロジェクト</summary>
        private Project project;

        /// <summary>許容差設定の一覧</summary>
        private List<PavementToleranceSetting> toleranceSettings;

        /// <summary>UIの閉じられた状態</summary>
        private bool closedBody = false;

        /// <summary>キャンセルを押下したかどうか</summary>
        private bool cancel = false;

        /// <summary>
        /// IContainer field of the kind Windows Forms designer code uses for components that are
        /// not controls; like every field here without an initializer it starts as null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Infragistics explorer bar, whose groups can be expanded and collapsed; the three
        /// UltraExplorerBarContainerControl fields below are the Infragistics type that carries a
        /// group's own child controls.
        /// </summary>
        private UltraExplorerBar ultraExplorerBar;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private StatusProvider statusProvider;
        private Label labelInitialSurface;
        /// <summary>
        /// Typed as the nested FinishedPavementReportCmdUI.CustomComboBoxEntityPicker rather than a
        /// library picker; that same nested type backs four pickers here (initial surface,
        /// inspection surface, alignment and member range), so a change to it reaches all four.
        /// </summary>
        private FinishedPavementReportCmdUI.CustomComboBoxEntityPicker comboInitialSurface;
        private Label labelSpecifyRemoveArea;
        private CheckBox checkBoxSpecifyRemoveArea;
        /// <summary>
        /// Toolbar button from UltraWinToolbars, a different type from the Windows Forms Button
        /// held in buttonRemoveArea further down.
        /// </summary>
        private ButtonTool buttonTool;
        private Label labelInspectionSurface;
        private FinishedPavementReportCmdUI.CustomComboBoxEntityPicker comboBoxInspectionSurface;
        /// <summary>
        /// First of two MemberSelection fields; by name this one goes with the calculation range,
        /// while memberSelectionRemoveArea goes with the remove area check box and button.
        /// </summary>
        private MemberSelection memberSelectionRange;
        private CheckBox checkBoxUseUnderInspectionData;
        private Label labelUnderInspectionData;
        private Label labelToleranceType;
        private Label labelClass;
        /// <summary>
        /// In Windows Forms, radio buttons placed in the same parent container are mutually
        /// exclusive, so checking one of these two class options clears the other as long as they
        /// share a parent.
        /// </summary>
        private RadioButton radioButtonClass1;
        private RadioButton radioButtonClass2;
        private TextBox textBoxRouteName;
        private Label labelPartitionSize;
        /// <summary>
        /// NumericEdit is used three times here, for partition size, offset height and reject
        /// ratio; the partitionSize field below is a separate double that starts at 4.0, apart from
        /// this control's own value.
        /// </summary>
        private NumericEdit numericEditPartitionSize;
        private NumericEdit numericEditOffsetHeight;
        private NumericEdit numericEditRejectRatio;
        private CheckBox checkBoxUseCenterAlignment;
        private Label labelSelectAlignment;
        private Label labelUnderInitialSurface;
        /// <summary>
        /// The only SelectEntity control in the class, declared between
        /// checkBoxUseUnderInspectionData and labelUnderInspectionData for the under-inspection
        /// data choice.
        /// </summary>
        private SelectEntity refUnderInspectionData;
        private CheckBox checkBoxUseBoundary;
        private Label labelGridSize;
        /// <summary>
        /// Standard Windows Forms ComboBox rather than one of the custom entity pickers, as is
        /// comboBoxInspectionValue below.
        /// </summary>
        private ComboBox comboBoxGridSize;
        private Label labelCalculationMethod;
        private CheckBox checkBoxInspectionPillar;
        private Label labelStartStation;
        /// <summary>
        /// Start and end stations are two independent StationEdit controls, each paired with its
        /// own label field declared just above it.
        /// </summary>
        private StationEdit stationEditStartStation;
        private Label labelEndStation;
        private StationEdit stationEditEndStation;
        private FinishedPavementReportCmdUI.CustomComboBoxEntityPicker comboBoxSelectAlignment;
        private FinishedPavementReportCmdUI.CustomComboBoxEntityPicker comboBoxSelectMemberRange;
        private Label labelInspectionValue;
        private ComboBox comboBoxInspectionValue;
        private CheckBox checkBoxDoNotShowGrid;
        private MemberSelection memberSelectionRemoveArea;
        private Button buttonRemoveArea;
        private CheckBox checkBoxReview;

        /// <summary>出力除外区間の長さ</summary>
        private double partitionSize = 4.0;

        /// <summary>検測区間路線名</summary>
        private string routeName = string.Empty;
        #endregion

        /// <summary>
        /// Passes the command to the HighlightingCommandUI base constructor, which C# runs before
        /// this body; the parameter keeps its capitalised name Command as it stands.
        /// </summary>
        public FinishedPavementReportCmdUI(ICommand Command)
            : base(Command)
        {
            // Any control field read before this call sees its default null, since reference
            // fields without an initializer start as null; partitionSize and routeName already
            // hold 4.0 and an empty string here, because C# runs field initializers before the
            // base constructor call.
            InitializeComponent();
        }
    }
}
