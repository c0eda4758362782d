/*
 * Holds the save step of the report's settings dialog, the tolerance setting, the preview data and
 * the per-section result record for the pavement finished-shape report. ReportProperties.Save
 * copies each dialog control's value onto the owning report's fields before deferring to the base
 * save. PavementToleranceSetting adds a construction name and a classification name to
 * SettingBase, with a copy constructor and a value comparison. PreviewData bundles one tolerance,
 * station, calculation method and total result with a list of ReportResult items, formats their
 * values for the preview and judges each result against the tolerance. In every judge, heights
 * from ReportResult are multiplied by 100 before being compared with tolerance values.
 */
#region Using Statements


using System;
using System.Collections.Generic;
using Brimeto.Vce.ReportEngine;
using GARTEBEX.ViewModel.Helpers;


#endregion

namespace GARTEBEX.UI.Reports {

    /// <summary>
    /// 土パレ出来形管理帳票。
    /// </summary>
    public partial class FinishedPavementReport : ReportBase {

        private partial class ReportProperties : Brimeto.Vce.ReportEngine.ReportProperties {

            /// <summary>
            /// 変更結果を保存します
            /// </summary>
            /// <returns></returns>
            protected override bool Save() {

                ((FinishedPavementReport)m_Report).mCheakStation = (bool)stationLabel.Value;

                ((FinishedPavementReport)m_Report).mCheakLabelTri = (bool)triangleLabel.Value;

                ((FinishedPavementReport)m_Report).mCheakLabelNotTri = (bool)otherLabel.Value;

                ((FinishedPavementReport)m_Report).mCheakLableArea = (bool)areaLabel.Value;

                ((FinishedPavementReport)m_Report).mCheakSheetArea = (bool)areaSheet.Value;

                ((FinishedPavementReport)m_Report).mCheakLableAvgElevation = (bool)averageElevationLabel.Value;

                ((FinishedPavementReport)m_Report).mCheakLableElevation = (bool)elevationLabel.Value;

                ((FinishedPavementReport)m_Report).mContentStyle = (ReportContentStyles)contentStyle.Value;

                // The report's fields are written before the base save runs, so they keep the
                // dialog values even when base.Save returns false; each cast throws if a control's
                // Value is null or of another type.
                return base.Save();
            }
        }


        /// <summary>
        /// 土パレ出来形帳票の公差設定を表す
        /// </summary>
        public class PavementToleranceSetting : SettingBase {

            /// <summary>
            /// Backing fields for the two names; both constructors assign them, so a new instance
            /// never starts with null names.
            /// </summary>
            private string mConstructionName;
            private string mClassificationName;

            /// <summary>
            /// 初期化を行います
            /// </summary>
            public PavementToleranceSetting() {
                // A fresh setting starts with empty names rather than null, so name comparisons in
                // Equals work on empty strings.
                this.ConstructionName = string.Empty;
                this.ClassificationName = string.Empty;
            }

            /// <summary>
            /// 初期化を行います
            /// </summary>
            /// <param name="src">コピー元</param>
            public PavementToleranceSetting(PavementToleranceSetting src) : base(src) {
                // The base part is copied through base(src), then the two names are copied; src
                // must be non-null because its properties are read here.
                this.ConstructionName = src.ConstructionName;
                this.ClassificationName = src.ClassificationName;
            }

            /// <summary>
            /// 値の等価性を比較します。
            /// </summary>
            /// <param name="setting"></param>
            /// <returns></returns>
            public bool Equals(PavementToleranceSetting setting) {

                // This overload is chosen only when the argument's static type is
                // PavementToleranceSetting. All three checks must pass: the base comparison, then
                // both names by case-sensitive ordinal comparison.
                if (base.Equals(setting)) {
                    if (string.Equals(this.ClassificationName, setting.ClassificationName)) {
                        if (string.Equals(this.ConstructionName, setting.ConstructionName)) {
                            return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// 工事の名称
            /// </summary>
            public string ConstructionName {
                get { return this.mConstructionName; }
                set { this.mConstructionName = value; }
            }

            /// <summary>
            /// 工種の名称
            /// </summary>
            public string ClassificationName {
                get { return this.mClassificationName; }
                set { this.mClassificationName = value; }
            }
        }


        /// <summary>
        /// 生成された帳票のプレビューに必要なデータを表す。
        /// </summary>
        public class PreviewData {

            /// <summary>
            /// Starts empty and grows only through AddResult; Results exposes this same list, so
            /// callers can also change it.
            /// </summary>
            private List<ReportResult> mResults;
            private readonly PavementToleranceSetting mTolerance;
            private readonly string mStation;
            private readonly bool mShowDistribution;
            private readonly ReportResult mTotalResult;
            /// <summary>
            /// The constructor replaces this initial zero with one.
            /// </summary>
            private int mNumberOfSheets = 0;
            private readonly string mMethod;
            private readonly string mDistributionTitle;
            private readonly CalculationMethodType mMethodEnum;
            /// <summary>
            /// 生成された帳票のプレビューに必要なデータを表す。
            /// </summary>
            /// <param name="tolerance">公差設定</param>
            /// <param name="method">計算方法</param>
            /// <param name="station">測点</param>
            /// <param name="showDistribution">分布を表示するか</param>
            /// <param name="totalResult">総合結果</param>
            public PreviewData(PavementToleranceSetting tolerance, CalculationMethodType method, string station, bool showDistribution, ReportResult totalResult) {

                this.mResults = new List<ReportResult>();
                this.mTolerance = tolerance;
                this.mStation = station;
                this.mShowDistribution = showDistribution;
                this.mTotalResult = totalResult;
                this.mMethodEnum = method;
                // The method text and the distribution title are built once here from the method
                // passed in; the title is the method text, a line break, then the
                // distribution-table setting title.
                this.mMethod = ToCalculationMethodString(this.CalculationMethod);
                this.mDistributionTitle = ToCalculationMethodString(this.CalculationMethod)
                    + Environment.NewLine
                        + StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_SettingTitle;
                // A preview always starts with one drawing-sheet area; callers can raise it
                // through the setter.
                this.NumberOfSheets = 1;
            }

            /// <summary>
            /// 公差設定情報
            /// </summary>
            public PavementToleranceSetting Tolerance => this.mTolerance;
            /// <summary>
            /// 測点
            /// </summary>
            public string Station => this.mStation;
            /// <summary>
            /// 分布表示
            /// </summary>
            public bool ShowDistribution => this.mShowDistribution;
            /// <summary>
            /// 総合判定
            /// </summary>
            public ReportResult TotalResult => this.mTotalResult;
            /// <summary>
            /// 作図シート出力セル領域の枚数
            /// </summary>
            public int NumberOfSheets { get => this.mNumberOfSheets; set => this.mNumberOfSheets = value; }

            /// <summary>
            /// 計算結果
            /// </summary>
            public List<ReportResult> Results => this.mResults;
            /// <summary>
            /// 平均値の公差文字列
            /// </summary>
            public string AverageToleranceString {
                get {
                    // When both average bounds are set and equal, a single standard tolerance
                    // string is built from the absolute value. For example, max 5 and min 5 give
                    // one value of 5, while max 5 and min -3 give "5" and "-3" on two lines. With
                    // only one bound set, that bound alone is shown; with neither set, the result
                    // is empty.
                    if (!double.IsNaN(this.Tolerance.MaxAverageTolerance) && !double.IsNaN(this.Tolerance.MinAverageTolerance) && this.Tolerance.MaxAverageTolerance == this.Tolerance.MinAverageTolerance) {
                        return FinishedSurfaceReport.ToStandardEleavtionToleranceString(Math.Abs(this.Tolerance.MaxAverageTolerance));
                    }
                    else if (!double.IsNaN(this.Tolerance.MaxAverageTolerance) && !double.IsNaN(this.Tolerance.MinAverageTolerance)) {
                        return FinishedSurfaceReport.ToElevationString(this.Tolerance.MaxAverageTolerance) + Environment.NewLine + FinishedSurfaceReport.ToElevationString(this.Tolerance.MinAverageTolerance);
                    }
                    else if (!double.IsNaN(this.Tolerance.MaxAverageTolerance)) {
                        return FinishedSurfaceReport.ToElevationString(this.Tolerance.MaxAverageTolerance);
                    }
                    else if (!double.IsNaN(this.Tolerance.MinAverageTolerance)) {
                        return FinishedSurfaceReport.ToElevationString(this.Tolerance.MinAverageTolerance);
                    }

                    return string.Empty;
                }
            }
            /// <summary>
            /// 総合判定
            /// </summary>
            public bool Judge => this.TotalJudgeReportResult(this.TotalResult);
            /// <summary>
            /// 計算方法
            /// </summary>
            public string Method => this.mMethod;
            /// <summary>
            /// 累積確率欄の出力タイトル
            /// </summary>
            public string DistributionTitle => this.mDistributionTitle;
            /// <summary>
            /// 計算方法の種別
            /// </summary>
            public CalculationMethodType CalculationMethod => this.mMethodEnum;
            /// <summary>
            /// 規格値文言
            /// </summary>
            public string NoErrorLabel => StrongTypedStringTable.FinishedSurfaceReport_NoErrorText;
            /// <summary>
            /// 規格値文言
            /// </summary>
            public string HasErrorLabel => StrongTypedStringTable.FinishedSurfaceReport_HasErrorText;
            /// <summary>
            /// 標高較差文言
            /// </summary>
            public string MaximumDiffLabel => StrongTypedStringTable.FinishedSurfaceReport_MaximumElevationLabel;
            /// <summary>
            /// 標高較差文言
            /// </summary>
            public string MinimumDiffLabel => StrongTypedStringTable.FinishedSurfaceReport_MinimumElevationLabel;
            /// <summary>
            /// 出来形管理図の投影面積文言
            /// </summary>
            public string AreaLabel => StrongTypedStringTable.FinishedSurfaceReport_AreaLabel;
            /// <summary>
            /// 棄却点数文言
            /// </summary>
            public string RejectedPointLabel => StrongTypedStringTable.FinishedSurfaceReport_RejectedDataCountLabel;
            /// <summary>
            /// 計測点数文言
            /// </summary>
            public string NumOfPointsLabel => StrongTypedStringTable.FinishedSurfaceReport_DataCountLabel;
            /// <summary>
            /// 標高較差文言
            /// </summary>
            public string AverageLabel => StrongTypedStringTable.FinishedSurfaceReport_AverageElevationLabel;
            /// <summary>
            /// 規格値文言
            /// </summary>
            public string DistributionNumIn80Label => StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn80percentage;
            /// <summary>
            /// 規格値文言
            /// </summary>
            public string DistributionNumIn50Label => StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn50percentage;




            /// <summary>
            /// 計算結果を追加する。
            /// </summary>
            public void AddResult(ReportResult result) {
                // Results keep the order in which they are added.
                this.mResults.Add(result);
            }


            /// <summary>
            /// 標高の値から文字列を取得する。
            /// </summary>
            public string ZtoString(double z) {
                // Formats a raw height with the same formatter used for the average tolerance
                // bounds.
                return FinishedSurfaceReport.ToElevationString(z);
            }
            /// <summary>
            /// 投影面積の文字列を取得する。
            /// </summary>
            /// <param name="result">結果</param>
            public string ToArea(ReportResult result) {
                // Only the Area field of the result is used.
                return FinishedSurfaceReport.ToAreaString(result.Area);
            }
            /// <summary>
            /// 計測点数の文字列を取得する。
            /// </summary>
            /// <param name="result">結果</param>
            public string NumOfPointsString(ReportResult result) {
                // The count shown is kept points plus rejected points, so 95 kept and 5 rejected
                // display as 100.
                return FinishedSurfaceReport.ToPointNumberString(result.NumberOfPoint + result.RejectedDataCount);
            }
            /// <summary>
            /// 最小計測点数の文字列を取得する。
            /// </summary>
            /// <param name="result">結果</param>
            public string NumOfPointsToleranceString(ReportResult result) {
                // The minimum count is derived from the result's area by the tolerance, and both
                // the configured minimum and this derived value are passed to the formatter.
                var reqired = this.Tolerance.ComputeMinRequiredDataCount(result.Area);
                return FinishedSurfaceReport.ToStandardRequiredDataCountString(this.Tolerance.MinRequiredDataCount, reqired);
            }
            /// <summary>
            /// 棄却点数の文字列を取得する。
            /// </summary>
            /// <param name="result">結果</param>
            public string RejectedPointString(ReportResult result) {
                return FinishedSurfaceReport.ToPointNumberString(result.RejectedDataCount);
            }

            /// <summary>
            /// 最大棄却数の文字列を取得する。
            /// </summary>
            /// <param name="result">結果</param>
            public string RejectedPointToleranceString(ReportResult result) {
                // The ratio is turned into a percentage (0.05 becomes 5.0). The maximum rejectable
                // count is derived from the total of kept and rejected points.
                var ratio = this.Tolerance.MaxRejectableDataRatio * 100.0;
                var max = this.Tolerance.ComputeRejectableCount(result.NumberOfPoint + result.RejectedDataCount);

                return FinishedSurfaceReport.ToStandardRejectableDataPercentString(ratio, max);
            }

            /// <summary>
            /// 総合判定した結果を取得する。
            /// 最大最小判定、平均判定、点数判定、棄却点数判定をすべて考慮している。
            /// </summary>
            /// <param name="result">結果</param>
            public bool TotalJudgeReportResult(ReportResult result) {

                // The checks run in this order and stop at the first false, so later judges are
                // not evaluated once one fails.
                if (MaximumJudege(result) && MinimumJudege(result) && AverageJudege(result) && NumOfPointJudge(result) && RejectedNumJudge(result)) {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// 判定を行います
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool MaximumJudege(ReportResult result) {
                // The check passes outright only when both the tolerance and the height are NaN.
                // If just one of them is NaN, the comparison is false and the check fails. For
                // example, with tolerance 5, a highest height of 0.04 gives 4, which passes, while
                // 0.06 gives 6, which fails.
                if (double.IsNaN(Tolerance.MaximumTolerance) && double.IsNaN(result.HighestZ)) {
                    return true;
                }
                return (Tolerance.MaximumTolerance >= result.HighestZ * 100) == true;
            }

            /// <summary>
            /// 判定を行います
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool MinimumJudege(ReportResult result) {
                // Same NaN rule as the maximum check. For example, with tolerance -5, a lowest
                // height of -0.03 gives -3, which passes because -3 ≥ -5.
                if (double.IsNaN(Tolerance.MinimumTolerance) && double.IsNaN(result.LowestZ)) {
                    return true;
                }
                return (Tolerance.MinimumTolerance <= result.LowestZ * 100) == true;
            }

            /// <summary>
            /// 判定を行います
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool AverageJudege(ReportResult result) {

                // The check passes when both average bounds and the average are NaN. Otherwise a
                // non-negative average is tested only against the maximum bound and a negative one
                // only against the minimum, and a missing bound on that side passes. For example,
                // max 2 with an average of 0.015 gives 1.5, which passes.
                if (double.IsNaN(Tolerance.MaxAverageTolerance) && double.IsNaN(Tolerance.MinAverageTolerance) && double.IsNaN(result.AverageZ)) {
                    return true;

                }
                else if (result.AverageZ >= 0) {
                    if (double.IsNaN(Tolerance.MaxAverageTolerance)) {
                        return true;
                    }

                    return (Tolerance.MaxAverageTolerance >= result.AverageZ * 100) == true;
                }
                else if (result.AverageZ < 0) {
                    if (double.IsNaN(Tolerance.MinAverageTolerance)) {
                        return true;
                    }
                    return (Tolerance.MinAverageTolerance <= result.AverageZ * 100) == true;
                }
                // This line is reached only when the average is NaN while at least one average
                // bound is set; that case counts as a pass.
                return true;
            }

            /// <summary>
            /// 判定を行います
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool NumOfPointJudge(ReportResult result) {
                if (double.IsNaN(Tolerance.MinRequiredDataCount) && double.IsNaN(result.Area) && double.IsNaN(result.NumberOfPoint) && double.IsNaN(result.RejectedDataCount)) {
                    return true;
                }

                // The required count depends on the result's area.
                var required = Tolerance.ComputeMinRequiredDataCount(result.Area);

                // The total of kept and rejected points is compared with the required count. For
                // example, a requirement of 90 with 85 kept and 10 rejected gives 95, which
                // passes.
                return (required <= (result.NumberOfPoint + result.RejectedDataCount)) == true;
            }

            /// <summary>
            /// 判定を行います
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool RejectedNumJudge(ReportResult result) {
                if (double.IsNaN(Tolerance.MaxRejectableDataRatio) && double.IsNaN(result.NumberOfPoint) && double.IsNaN(result.RejectedDataCount)) {
                    return true;
                }

                // The allowance is derived from the total of kept and rejected points, the same
                // total used when the tolerance string is formatted.
                var rej = Tolerance.ComputeRejectableCount(result.NumberOfPoint + result.RejectedDataCount);

                // Only rejected points count against the allowance. If the allowance for a total
                // of 100 is 5, then 5 rejected points pass and 6 fail.
                return (result.RejectedDataCount <= rej) == true;

            }
        }
        /// <summary>
        /// 計算結果を表す。
        /// </summary>
        public class ReportResult {
            /// <summary>
            /// Public mutable fields. Area feeds the point-count requirement, the Z values feed the
            /// height judges, and the two counts feed the point and rejection judges.
            /// </summary>
            public double Area;
            public double TotalZ;
            public double AverageZ;
            public double HighestZ;
            public double LowestZ;
            public int NumberOfPoint;
            public int RejectedDataCount;
            public int NumberIn80percentage;
            public int NumberIn50percentage;
            /// <summary>
            /// Sums, counts and the average start at zero, so a result that has never been filled
            /// has an average judged as non-negative.
            /// </summary>
            public ReportResult() {
                this.Area = 0;
                this.TotalZ = 0;
                this.AverageZ = 0;
                // The extremes start as NaN rather than zero, so an unfilled result passes the
                // maximum and minimum checks only when the matching tolerance is also NaN.
                this.HighestZ = double.NaN;
                this.LowestZ = double.NaN;
                this.NumberOfPoint = 0;
                this.RejectedDataCount = 0;
                this.NumberIn80percentage = 0;
                this.NumberIn50percentage = 0;
            }
        }
    }
}
