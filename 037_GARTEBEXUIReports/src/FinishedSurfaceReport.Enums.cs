/*
 * Declares the types nested in the report class: public kinds for earthwork and for how an
 * inspection value is worked out, private name sets for the report's cells and for its standard
 * table, and small label records grouped for a distribution table. None of them hold logic; they
 * only give names and shapes.
 */
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// 竣工路基检查报表
    /// </summary>
    public partial class FinishedSurfaceReport : ReportBase
    {
        /// <summary>
        /// 路面種類
        /// </summary>
        public enum EarthworkType
        {
            /// <summary>
            /// 道路切取
            /// </summary>
            RoadCutting,
            /// <summary>
            /// 道路路床盛土
            /// </summary>
            RoadSubgradeFilling,
            /// <summary>
            /// 道路路体盛土
            /// </summary>
            RoadSubbaseFilling,
            /// <summary>
            /// 河川切取
            /// </summary>
            RiverCutting,
            /// <summary>
            /// 河川盛土
            /// </summary>
            RiverFilling
        }

        /// <summary>
        /// Several names come as a label followed by its value, such as EarthworkLabel then
        /// Earthwork, StationRangeLabel then StationRange and NoteLabel then Note.
        /// </summary>
        private enum ReportCellName
        {
            Specification,
            Title,
            SpecificationVersion,
            EarthworkLabel,
            Earthwork,
            TypeLabel,
            Type,
            StationRangeLabel,
            StationRange,
            ResultLabel,
            Result,
            MeasurementItemLabel,
            StandardLabel,
            JudgeLabel,
            PointLabel,
            ImageLabel,
            NoteLabel,
            Note,
            HighlightBoundary,
            DistributionTable,
            Legend,
            Heatmap,
            BearingMark,
        }

        /// <summary>
        /// After the two header names, members come in four blocks of six over the same quantities
        /// in one order: labels, measured values, standards, then judgements. Underlying values
        /// follow declaration order, so for each quantity the value is its label plus 6, the
        /// standard plus 12 and the judgement plus 18; for example, AverageElevationLabel is 2,
        /// AverageElevation 8, AverageElevationStandard 14 and AverageElevationJudge 20.
        /// </summary>
        private enum StandardCellName
        {
            StandardNameLabel,
            StandardVerticalRangeLabel,
            AverageElevationLabel,
            MaximumElevationLabel,
            MinimumElevationLabel,
            DataCountLabel,
            AreaLabel,
            RejectedDataCountLabel,
            AverageElevation,
            MaximumElevation,
            MinimumElevation,
            DataCount,
            Area,
            RejectedDataCount,
            AverageElevationStandard,
            MaximumElevationStandard,
            MinimumElevationStandard,
            DataCountStandard,
            AreaStandard,
            RejectedDataCountStandard,
            AverageElevationJudge,
            MaximumElevationJudge,
            MinimumElevationJudge,
            DataCountJudge,
            AreaJudge,
            RejectedDataCountJudge
        }
        /// <summary>
        /// 検査位置算出方法
        /// </summary>
        public enum InspectionValue
        {
            /// <summary>
            /// Values are explicit, so each stored integer keeps its meaning even if members are
            /// reordered. NotExtract is 0, which is also what default(InspectionValue) gives.
            /// </summary>
            NotExtract = 0,
            HighestPoint = 1,
            LowestPoint = 2,
            ModePoint = 3,
            MedianPoint = 4,
            Average = 5,
            Mode = 6,
            AverageError = 7,
            IDW = 8,
            NearestNeighbor = 9,
            TIN = 10,
            /// <summary>The thickness between the final surface and the initial one (the finished-surface panel offers it for grids on a surface).</summary>
            Thickness = 1400,
        }

        /// <summary>
        /// Being a struct, it is copied on assignment, and a default one has null text and zero
        /// height and width.
        /// </summary>
        private struct LabelCell
        {
            public string text;
            public int height;
            public int width;
        }
        /// <summary>
        /// Holds nine label cells: a title, then for each of the 80 and 50 levels a percentage
        /// title with its value and a count title with its number.
        /// </summary>
        private struct DistributionLabelSet
        {
            public LabelCell title;
            public LabelCell in80PercentageTitle;
            public LabelCell in80Percentage;
            public LabelCell in50PercentageTitle;
            public LabelCell in50Percentage;
            public LabelCell in80title;
            public LabelCell in80number;
            public LabelCell in50title;
            public LabelCell in50number;
        }
    }
}
