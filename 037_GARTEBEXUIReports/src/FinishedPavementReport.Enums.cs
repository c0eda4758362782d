using System;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedPavementReport : Brimeto.Vce.ReportEngine.ReportBase
    {

        #region "成形仕上げ管理図整形諸元"

        /// <summary>
        /// 算出方法
        /// </summary>
        public enum CalculationMethodType
        {
            /// <summary>
            /// Thickness and Altitude carry explicit values 0 and 1, so casting an int to
            /// CalculationMethodType maps 0 to Thickness and 1 to Altitude no matter how the
            /// members are ordered.
            /// </summary>
            Thickness = 0,
            /// <summary>
            /// A new calculation method needs its own explicit number. Reusing 0 or 1 would make
            /// two names share one underlying value.
            /// </summary>
            Altitude = 1,
            /// <summary>Along the design surface (the calculator and the report name it).</summary>
            AlongDesign = 2,
            /// <summary>The finished-pavement panel's names: the made product (the offset box is off), and the extraction from
            /// the point cloud (it turns the height offset on, which the calculator applies along the design).</summary>
            EditProduct = Thickness,
            PCLExtraction = AlongDesign,
        }
        /// <summary>
        /// 判定
        /// </summary>
        public enum InspectionValue
        {
            /// <summary>
            /// Average, Mode and AverageError are pinned to 0, 1 and 2, so an int cast to
            /// InspectionValue keeps its meaning if the members are reordered.
            /// </summary>
            Average = 0,
            Mode = 1,
            /// <summary>
            /// AverageError is the highest defined value. Casting a larger int to InspectionValue
            /// still compiles but gives an unnamed value, so a switch over it would reach only its
            /// default branch.
            /// </summary>
            AverageError = 2,
            /// <summary>Kinds the calculator and the report name: the mode's error, the cell average, the
            /// bottom (lower layer) points, and the difference of the two layers' thickness.</summary>
            ModeError = 3,
            GridAverage = 4,
            BottomPoint = 5,
            ThicknessDifference = 6,
            /// <summary>The panel's name for the average error (it shows the average error's text for it).</summary>
            StandardDeviation = AverageError,
        }
        /// <summary>
        /// 出力テキスト項目
        /// </summary>
        private enum OutputTextTitle
        {
            /// <summary>
            /// 規格
            /// </summary>
            Specification = 0,
            /// <summary>
            /// 題目
            /// </summary>
            Title,
            /// <summary>
            /// 規格版数
            /// </summary>
            SpecificationVersion,
            /// <summary>
            /// 施工形態項目
            /// </summary>
            ConstructionTypeLabel,
            /// <summary>
            /// 施工形態
            /// </summary>
            ConstructionType,
            /// <summary>
            /// 工種項目
            /// </summary>
            TypeLabel,
            /// <summary>
            /// 工種
            /// </summary>
            Type,
            /// <summary>
            /// 範囲項目
            /// </summary>
            StationRangeLabel,
            /// <summary>
            /// 範囲
            /// </summary>
            StationRange,
            /// <summary>
            /// 丁張り間隔項目
            /// </summary>
            ResultLabel,
            /// <summary>
            /// 丁張り間隔
            /// </summary>
            Result,
            /// <summary>
            /// 測定項目
            /// </summary>
            MeasurementItemLabel,
            /// <summary>
            /// 規格
            /// </summary>
            StandardLabel,
            /// <summary>
            /// 判定 項目
            /// </summary>
            JudgeLabel,
            /// <summary>
            /// 測定点数項目
            /// </summary>
            PointLabel,
            /// <summary>
            /// 画像項目
            /// </summary>
            ImageLabel,
            /// <summary>
            /// 記事項目
            /// </summary>
            NoteLabel,
            /// <summary>
            /// 記事
            /// </summary>
            Note,
            /// <summary>
            /// 全体図
            /// </summary>
            Whole,
            /// <summary>
            /// 分布図
            /// </summary>
            DistributionTable,
            /// <summary>
            /// 凡例
            /// </summary>
            Legend,
            /// <summary>
            /// 計測面図
            /// </summary>
            GridMap,
            /// <summary>
            /// 方位
            /// </summary>
            BearingMark,
        }
        /// <summary>
        /// 出力結果項目
        /// </summary>
        private enum OutputResultTitle
        {
            /// <summary>
            /// 算出方法
            /// </summary>
            CalculationMethod = 0,
            /// <summary>
            /// 平均高さｈ
            /// </summary>
            AverageElevationLabel,
            /// <summary>
            /// 最大高さｈo
            /// </summary>
            MaximumElevationLabel,
            /// <summary>
            /// 最小高さｈs
            /// </summary>
            MinimumElevationLabel,
            /// <summary>
            /// データ数n
            /// </summary>
            DataCountLabel,
            /// <summary>
            /// 面積a
            /// </summary>
            AreaLabel,
            /// <summary>
            /// 棄却データ数ni
            /// </summary>
            RejectedDataCountLabel,
            /// <summary>
            /// 平均高さｈ
            /// </summary>
            AverageElevation,
            /// <summary>
            /// 最大高さｈo
            /// </summary>
            MaximumElevation,
            /// <summary>
            /// 最小高さｈs
            /// </summary>
            MinimumElevation,
            /// <summary>
            /// データ数n
            /// </summary>
            DataCount,
            /// <summary>
            /// 面積ａ
            /// </summary>
            Area,
            /// <summary>
            /// 棄却データ数ni
            /// </summary>
            RejectedDataCount,
            /// <summary>
            /// 平均高さｈの規格
            /// </summary>
            AverageElevationStandard,
            /// <summary>
            /// 最大高さｈoの規格
            /// </summary>
            MaximumElevationStandard,
            /// <summary>
            /// 最小高さｈsの規格
            /// </summary>
            MinimumElevationStandard,
            /// <summary>
            /// データ数nの規格
            /// </summary>
            DataCountStandard,
            /// <summary>
            /// 面積ａの規格
            /// </summary>
            AreaStandard,
            /// <summary>
            /// 棄却データ数nｉの規格
            /// </summary>
            RejectedDataCountStandard,
            /// <summary>
            /// 判定
            /// </summary>
            AverageElevationJudge,
            /// <summary>
            /// These judge members take implicit values that follow on from AverageElevationJudge.
            /// Labels run from 1 to 6, values from 7 to 12, standards from 13 to 18 and judges from
            /// 19 to 24, so matching items in neighbouring groups are always 6 apart. For example,
            /// AverageElevationLabel is 1, AverageElevation is 7, AverageElevationStandard is 13
            /// and AverageElevationJudge is 19.
            /// </summary>
            MaximumElevationJudge,
            /// <summary>
            /// The judges keep the same order as the other groups: average, maximum, minimum, data
            /// count, area, rejected count. Swapping two of them would pair a judge with the wrong
            /// measurement wherever items are matched by position.
            /// </summary>
            MinimumElevationJudge,
            DataCountJudge,
            AreaJudge,
            /// <summary>
            /// Adding or removing a member anywhere above this line shifts every later implicit
            /// value. It would also break the spacing of 6 between groups unless all four groups
            /// change together.
            /// </summary>
            RejectedDataCountJudge,
        }
        /// <summary>
        /// 文字構造体
        /// </summary>
        private struct TextStructure
        {
            /// <summary>文言</summary>
            public string text;
            /// <summary>表示文字サイズ高さ</summary>
            public int height;
            /// <summary>表示文字サイズ幅</summary>
            public int width;
        }
        //各測定値 タイトル代表結果
        private struct TitleStructure
        {
            /// <summary>タイトル</summary>
            public TextStructure title;
            /// <summary>最大値_タイトル</summary>
            public TextStructure in80PercentageTitle;
            /// <summary>最大値</summary>
            public TextStructure in80Percentage;
            /// <summary>   /// 最小値_タイトル     </summary>
            public TextStructure in50PercentageTitle;
            /// <summary>最小値</summary>
            public TextStructure in50Percentage;
            /// <summary>   /// 最大値のタイトル </summary>
            public TextStructure in80title;
            /// <summary>最大値データ数</summary>
            public TextStructure in80number;
            /// <summary>   /// 最小算値のタイトル</summary>
            public TextStructure in50title;
            /// <summary>最小算値データ</summary>
            public TextStructure in50number;
        }
        #endregion
    }
}
