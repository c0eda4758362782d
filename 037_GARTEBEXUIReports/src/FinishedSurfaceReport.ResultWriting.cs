/*
 * Fills an Excel report for finished-surface inspection through ExcelReportWriter, addressing each
 * cell by a numeric slot index: SetSingleValue for the header and element-data labels,
 * SetReportValue for the per-setting result block. The static To…String helpers turn measured and
 * tolerance values into text by rounding them away from zero to integers and inserting them into
 * format strings from StrongTypedStringTable. outputCalculatedResults scales the Z values by 1000,
 * compares them with the setting's tolerances, writes the error text into the judgement slots and
 * raises the caller's hasError flag. The array overload of outputOriginalData draws the titles of
 * highlighted settings into a temporary PNG, hands it to SetSpecialAreaWarningString and deletes
 * the file afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.DiskIO;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;
using GARTEBEX.ViewModel.Helpers;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedSurfaceReport : ReportBase
    {
        /// <summary>
        /// 計測値の要素レポートの出力です。
        /// </summary>
        /// <param name="writer">Excemビルダー</param>
        /// <param name="setting">選択行の基準値</param>
        /// <param name="originalData">選択要素の計測値</param>
        /// <param name="pointSymbol">用紙ポイントの表示文字</param>
        /// <param name="area">要素の面積（線は０）</param>
        /// <param name="horizontalFirst">真であれば、横断線位置を縦断線位置より先に出力</param>
        private void outputOriginalData(ExcelReportWriter writer, StandardSetting setting, IGrouping<string, FinishedSurfaceCalculator.OriginalDataOfCalculation> originalData, string pointSymbol,
            double area, bool horizontalFirst)
        {
            // Starts empty so that slot 9 receives an empty string when both average tolerances
            // are NaN and none of the branches below runs.
            string specification = "";

            writer.SetSingleValue(0, StrongTypedStringTable.FinishedSurfaceReport_Title);           //タイトル
            writer.SetSingleValue(1, StrongTypedStringTable.FinishedSurfaceReport_EarthworkLabel);             //土工
            writer.SetSingleValue(2, EarthworkText);
            writer.SetSingleValue(3, StrongTypedStringTable.FinishedSurfaceReport_TypeLabel);                  // 締固め状態
            writer.SetSingleValue(4, TypeText);
            writer.SetSingleValue(5, StrongTypedStringTable.FinishedSurfaceReport_ResultLabel);               //施工管理用データ
            writer.SetSingleValue(6, pointSymbol);           //用紙ポイント
            writer.SetSingleValue(7, StrongTypedStringTable.FinishedSurfaceReport_StandardLabel);                //管理基準の区分
            writer.SetSingleValue(8, StrongTypedStringTable.FinishedSurfaceReport_AverageElevationLabel);          //平均標高

            //平均標高の管理基準
            if (double.IsNaN(setting.MaxAverageTolerance) == false && double.IsNaN(setting.MinAverageTolerance) == false &&
                Math.Abs(setting.MaxAverageTolerance) == Math.Abs(setting.MinAverageTolerance))
            {
                // Both bounds are set and have the same magnitude, for example +50 and -50, so one
                // symmetric string is built from the maximum value alone.
                specification = ToStandardEleavtionToleranceString(setting.MaxAverageTolerance);
            }
            else if (double.IsNaN(setting.MaxAverageTolerance) == false && double.IsNaN(setting.MinAverageTolerance) == false)
            {
                // Bounds of different magnitude, for example +50 and -30, are joined back to back
                // with no separator. The matching branch in outputCalculatedResults puts a line
                // break between them.
                specification = ToElevationString(setting.MaxAverageTolerance)
                                + ToElevationString(setting.MinAverageTolerance);
            }
            else if (double.IsNaN(setting.MaxAverageTolerance) == false)
            {
                specification = ToElevationString(setting.MaxAverageTolerance);
            }
            else if (double.IsNaN(setting.MinAverageTolerance) == false)
            {
                specification = ToElevationString(setting.MinAverageTolerance);
            }

            writer.SetSingleValue(9, specification);   //〔平均標高の管理基準〕

            writer.SetSingleValue(10, StrongTypedStringTable.FinishedSurfaceReport_MaximumElevationLabel);        //最大標高
            writer.SetSingleValue(11, ToElevationString(setting.MaximumTolerance));    //最大値の管理基準
            writer.SetSingleValue(12, StrongTypedStringTable.FinishedSurfaceReport_MinimumElevationLabel);         //最小標高
            writer.SetSingleValue(13, ToElevationString(setting.MinimumTolerance));    //最小値の管理基準
            writer.SetSingleValue(14, StrongTypedStringTable.FinishedSurfaceReport_AreaLabel);         //面積
            writer.SetSingleValue(15, ToAreaString(area));                  //面積数値
            writer.SetSingleValue(16, StrongTypedStringTable.FinishedSurfaceReport_RejectedDataCountLabel);       //棄却点数工ラ一

            // The allowed rejected count is computed from every item in the grouping. The ratio is
            // turned into a percentage, so a ratio of 0.01 is shown as 1.
            writer.SetSingleValue(17, ToStandardRejectableDataPercentString(setting.MaxRejectableDataRatio * 100, setting.ComputeRejectableCount(originalData.Count())));    //棄却点数工ラ一の管理基準

            writer.SetSingleValue(18, StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue);
            writer.SetSingleValue(19, toStandardMode(InspectionValueType));

            // Only the two position labels swap between slots 20 and 21. The column labels from
            // slot 22 onward are the same either way.
            if (horizontalFirst)
            {
                writer.SetSingleValue(20, StrongTypedStringTable.FinishedReport_OriginalData_HorizontalPosition);            //横断線位置
                writer.SetSingleValue(21, StrongTypedStringTable.FinishedReport_OriginalData_VerticalPosition);            //縦断線位置
            }
            else
            {
                writer.SetSingleValue(20, StrongTypedStringTable.FinishedReport_OriginalData_VerticalPosition);            //縦断線位置
                writer.SetSingleValue(21, StrongTypedStringTable.FinishedReport_OriginalData_HorizontalPosition);            //横断線位置
            }
            writer.SetSingleValue(22, StrongTypedStringTable.FinishedReport_OriginalData_DesignHeight);          //設計高
            writer.SetSingleValue(23, StrongTypedStringTable.FinishedReport_OriginalData_InspectionHeight);       //計測高
            writer.SetSingleValue(24, StrongTypedStringTable.FinishedReport_OriginalData_Difference);        //差
            writer.SetSingleValue(25, StrongTypedStringTable.FinishedReport_OriginalData_Rejected);      //棄却点
            writer.SetSingleValue(26, StrongTypedStringTable.FinishedReport_OriginalData_ToleranceRatio);    //公差比
        }

        /// <summary>
        /// NaN becomes an empty cell. Any other value is rounded away from zero and cast to int, so
        /// 12.5 gives 13 and -12.5 gives -13.
        /// </summary>
        internal static string ToElevationString(double value)
        {
            if (Double.IsNaN(value)) return String.Empty;
            return String.Format(StrongTypedStringTable.FinishedSurfaceReport_ElevationFormat, (int)Math.Round(value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Inserts the count unchanged; the format string decides how it is shown.
        /// </summary>
        internal static string ToPointNumberString(int value)
        {
            return String.Format(StrongTypedStringTable.FinishedSurfaceReport_PointNumberFormat, value);
        }
        /// <summary>
        /// Rounds the same way as ToElevationString, for example 2.5 to 3, but has no NaN branch.
        /// </summary>
        internal static string ToAreaString(double value)
        {
            return String.Format(StrongTypedStringTable.FinishedSurfaceReport_AreaFormat, (int)Math.Round(value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Used only when the maximum and minimum average tolerances have equal magnitude, so the
        /// caller passes the maximum value and the format string shows it as a symmetric range.
        /// </summary>
        internal static string ToStandardEleavtionToleranceString(double value)
        {
            return String.Format(StrongTypedStringTable.FinishedSurfaceReport_StandardEleavtionToleranceFormat, (int)Math.Round(value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// The two counts are inserted in order. outputCalculatedResults passes the configured
        /// minimum first and the area-derived count second.
        /// </summary>
        internal static string ToStandardRequiredDataCountString(int count1, int count2)
        {
            return
                String.Format(StrongTypedStringTable.FinishedSurfaceReport_StandardRequiredDataCountFormat, count1,
                    count2);
        }
        /// <summary>
        /// The percentage is passed unrounded; its precision on the sheet depends on the format
        /// string.
        /// </summary>
        internal static string ToStandardRejectableDataPercentString(double percent, int count)
        {
            return
                String.Format(StrongTypedStringTable.FinishedSurfaceReport_StandardRejectableDataPercentFormat, percent,
                    count);
        }

        /// <summary>
        /// 標高値設定モードの帳票表示名称を取得する
        /// </summary>
        /// <param name="inspectionValue">標高値設定モード</param>
        /// <returns>設定情報の帳票表示名称</returns>
        private string toStandardMode(InspectionValue inspectionValue)
        {
            // The enum names and the label keys do not pair one to one: Average maps to the
            // GridAverage text and Mode to the ModeError text.
            switch (inspectionValue)
            {
                case InspectionValue.HighestPoint:
                    return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_HighestPoint;
                case InspectionValue.LowestPoint:
                    return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_LowestPoint;
                case InspectionValue.ModePoint:
                    return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_ModePoint;
                case InspectionValue.MedianPoint:
                    return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_MedianPoint;
                case InspectionValue.Average:
                    return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_GridAverage;
                case InspectionValue.Mode:
                    return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_ModeError;
                case InspectionValue.AverageError:
                    return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_AverageError;
                case InspectionValue.IDW:
                    return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_IDW;
                case InspectionValue.NearestNeighbor:
                    return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_NearestNeighbor;
                case InspectionValue.TIN:
                    return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_TIN;
            }

            // Any value not listed in the switch produces an empty label instead of an exception.
            return String.Empty;
        }

        /// <summary>
        /// ヘッダー項目を出力します。
        /// </summary>
        /// <param name="writer">Excemビルダー</param>
        private void outputHeaderData(ExcelReportWriter writer)
        {
            // The slot indexes are not contiguous. Slots 10 and 39 are written as empty strings.
            writer.SetSingleValue(0, StrongTypedStringTable.FinishedSurfaceReport_Specification);       //管理基準
            writer.SetSingleValue(1, StrongTypedStringTable.FinishedSurfaceReport_Title);          //タイトル
            writer.SetSingleValue(4, StrongTypedStringTable.FinishedSurfaceReport_SpecificationVersion);        //管理基準参照版数
            // outputResult writes its verdict to slot 10 as well, so if both calls target the same
            // writer, the later call decides what that cell holds.
            writer.SetSingleValue(10, "");
            writer.SetSingleValue(14, StrongTypedStringTable.FinishedSurfaceReport_EarthworkLabel);       //土工名
            writer.SetSingleValue(15, StrongTypedStringTable.FinishedSurfaceReport_TypeLabel);        // 締固め方法
            writer.SetSingleValue(16, StrongTypedStringTable.FinishedSurfaceReport_StationRangeLabel);      //測点範囲
            writer.SetSingleValue(17, StrongTypedStringTable.FinishedSurfaceReport_ResultLabel);           //施工管理用データ
            writer.SetSingleValue(20, RangeText);
            writer.SetSingleValue(23, TypeText);
            writer.SetSingleValue(25, EarthworkText);
            writer.SetSingleValue(26, StrongTypedStringTable.FinishedSurfaceReport_PointLabel);            //用紙ポイント
            writer.SetSingleValue(29, StrongTypedStringTable.FinishedSurfaceReport_NoteLabel);            //備考
            writer.SetSingleValue(35, StrongTypedStringTable.FinishedSurfaceReport_MeasurementItemLabel); //測定項目
            writer.SetSingleValue(36, StrongTypedStringTable.FinishedSurfaceReport_StandardLabel);     //管理基準の区分
            writer.SetSingleValue(37, StrongTypedStringTable.FinishedSurfaceReport_JudgeLabel);           //判定
            writer.SetSingleValue(38, StrongTypedStringTable.FinishedSurfaceReport_ImageLabel);        //画像
            writer.SetSingleValue(39, "");
        }



        private void outputResult(ExcelReportWriter writer, bool result)
        {
            // A true argument means an error was found and selects the error text.
            writer.SetSingleValue(10, result ? StrongTypedStringTable.FinishedSurfaceReport_HasErrorText : StrongTypedStringTable.FinishedSurfaceReport_NoErrorText);
        }

        private void outputCalculatedResults(ExcelReportWriter report, StandardSetting setting, FinishedSurfaceCalculator.IsopachInformation information, ref bool hasError)
        {
            // Label slots come first. The value slots below are written only after the figures are
            // derived from information.
            report.SetReportValue(0, setting.Title);
            report.SetReportValue(1, StrongTypedStringTable.FinishedSurfaceReport_StandardVerticalRangeLabel);
            report.SetReportValue(15, StrongTypedStringTable.FinishedSurfaceReport_DataCountLabel);
            report.SetReportValue(14, StrongTypedStringTable.FinishedSurfaceReport_MaximumElevationLabel);
            report.SetReportValue(25, StrongTypedStringTable.FinishedSurfaceReport_MinimumElevationLabel);
            report.SetReportValue(23, StrongTypedStringTable.FinishedSurfaceReport_AreaLabel);
            report.SetReportValue(4, StrongTypedStringTable.FinishedSurfaceReport_AverageElevationLabel);
            report.SetReportValue(16, StrongTypedStringTable.FinishedSurfaceReport_RejectedDataCountLabel);

            // The allowed rejected count is based on all points, accepted vertices plus rejected
            // ones. With 95 vertices and 5 rejected it is computed from 100.
            var rejectableCount = setting.ComputeRejectableCount(information.NumberOfVertices + information.RejectedDataCount);

            //平均標高の計算
            var averageElevation = double.NaN;
            // When more points were rejected than allowed, the total is divided by every point,
            // rejected ones included. Otherwise it is divided by the accepted vertices only. With
            // 95 vertices and 5 rejected, the divisor is 100 in the first case and 95 in the
            // second.
            if (information.RejectedDataCount > rejectableCount)
            {
                averageElevation = information.TotalZ / (information.NumberOfVertices + information.RejectedDataCount) * 1000;
            }
            else if (information.NumberOfVertices > 0)
            {
                // When there are no accepted vertices and the rejected count is within the limit,
                // averageElevation stays NaN. That produces an empty cell, and the average check
                // below raises no error because NaN comparisons are false.
                averageElevation = information.TotalZ / information.NumberOfVertices * 1000;
            }

            // Scaled by 1000 like the average, and these scaled values are compared directly with
            // the tolerances below.
            var maximumElevation = information.HighestZ * 1000;
            var minimumElevation = information.LowestZ * 1000;

            // The printed point count includes the rejected points, matching the base used for the
            // rejectable count.
            var pointCount = information.NumberOfVertices + information.RejectedDataCount;
            report.SetReportValue(20, ToElevationString(averageElevation));
            report.SetReportValue(36, ToAreaString(information.Area));
            report.SetReportValue(17, ToElevationString(maximumElevation));
            report.SetReportValue(10, ToElevationString(minimumElevation));
            report.SetReportValue(35, ToPointNumberString(pointCount));
            report.SetReportValue(37, ToPointNumberString(information.RejectedDataCount));

            // The area-derived minimum count is printed in slot 39 and also used in the data-count
            // check further down.
            var isopachCount = setting.ComputeMinRequiredDataCount(information.Area);


            // This is the same four-way choice as in outputOriginalData. When both average
            // tolerances are NaN, slot 26 is not written at all.
            if (double.IsNaN(setting.MaxAverageTolerance) == false && double.IsNaN(setting.MinAverageTolerance) == false &&
                Math.Abs(setting.MaxAverageTolerance) == Math.Abs(setting.MinAverageTolerance))
            {
                report.SetReportValue(26, ToStandardEleavtionToleranceString(setting.MaxAverageTolerance));
            }
            else if (double.IsNaN(setting.MaxAverageTolerance) == false && double.IsNaN(setting.MinAverageTolerance) == false)
            {
                // Unequal bounds are stacked on two lines within the one cell.
                report.SetReportValue(26,
                    ToElevationString(setting.MaxAverageTolerance)
                        + Environment.NewLine + ToElevationString(setting.MinAverageTolerance));
            }
            else if (double.IsNaN(setting.MaxAverageTolerance) == false)
            {
                report.SetReportValue(26, ToElevationString(setting.MaxAverageTolerance));
            }
            else if (double.IsNaN(setting.MinAverageTolerance) == false)
            {
                report.SetReportValue(26, ToElevationString(setting.MinAverageTolerance));
            }

            // The maximum and minimum tolerance cells are written only when the tolerance is set;
            // otherwise the slot is left untouched.
            if (double.IsNaN(setting.MaximumTolerance) == false)
            {
                report.SetReportValue(38, ToElevationString(setting.MaximumTolerance));
            }

            if (double.IsNaN(setting.MinimumTolerance) == false)
            {
                report.SetReportValue(29, ToElevationString(setting.MinimumTolerance));
            }

            report.SetReportValue(39, ToStandardRequiredDataCountString(setting.MinRequiredDataCount, isopachCount));
            // Slots 5 and 45 are written as empty strings.
            report.SetReportValue(5, "");
            var percent = setting.MaxRejectableDataRatio * 100;

            // The rejectable count shown here is the same value that decides the rejection error
            // at the end.
            report.SetReportValue(40, ToStandardRejectableDataPercentString(percent, rejectableCount));

            // The sign of the average decides which single bound is checked. A zero or positive
            // average is compared only with the maximum and a negative one only with the minimum.
            // So with a maximum of 50 an average of 40 passes, and with a minimum of -50 an
            // average of -60 fails. A positive average is never compared with the minimum.
            if (averageElevation >= 0)
            {
                if (double.IsNaN(setting.MaxAverageTolerance) == false)
                    if (averageElevation > setting.MaxAverageTolerance)
                    {
                        report.SetReportValue(41, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                        hasError = true;
                    }
            }
            else
            {
                if (double.IsNaN(setting.MinAverageTolerance) == false)
                    if (averageElevation < setting.MinAverageTolerance)
                    {
                        report.SetReportValue(41, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                        hasError = true;
                    }
            }

            // Each check below only ever sets hasError to true and never clears it, so the caller
            // must start it at false and can pass the same flag through several settings.
            if (double.IsNaN(setting.MaximumTolerance) == false)
                if (maximumElevation > setting.MaximumTolerance)
                {
                    report.SetReportValue(42, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                    hasError = true;
                }

            // Slot 43 receives the error text when the lowest scaled Z is below the minimum
            // tolerance.
            if (double.IsNaN(setting.MinimumTolerance) == false)
                if (minimumElevation < setting.MinimumTolerance)
                {
                    report.SetReportValue(43, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                    hasError = true;
                }

            // The total point count, rejected points included, is compared with the area-derived
            // count, not with MinRequiredDataCount.
            if ((information.NumberOfVertices + information.RejectedDataCount) < isopachCount)
            {
                report.SetReportValue(44, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                hasError = true;
            }

            report.SetReportValue(45, "");

            // This is the same condition that switched the average's divisor to include the
            // rejected points.
            if (information.RejectedDataCount > rejectableCount)
            {
                report.SetReportValue(11, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                hasError = true;
            }
        }


        /// <summary>
        /// Collects the distinct, non-empty titles of settings whose HighlightBoundary is true, in
        /// array order, and renders them as an image on the sheet. The results parameter is not
        /// read here.
        /// </summary>
        private void outputOriginalData(ExcelReportWriter writer, StandardSetting[] settings, FinishedSurfaceCalculator.IsopachInformation[] results)
        {
            //設定名称を取得
            var title = string.Empty;
            var titles = new List<string>();
            var i = Array.FindAll(settings, x => x.HighlightBoundary);
            foreach (StandardSetting setting in i)
            {
                if (!string.IsNullOrEmpty(setting.Title))
                    if (!titles.Contains(setting.Title))
                        titles.Add(setting.Title);
            }
            // The separator is added only between titles, so a single title is written with no
            // separator.
            foreach (var s in titles)
            {
                if (!string.IsNullOrEmpty(title))
                    title += StrongTypedStringTable.FinishedSurfaceReport_SettingTitleSeparator;

                title += s;
            }

            // When no highlighted setting has a title, no image is drawn and the writer is left
            // unchanged.
            if (!string.IsNullOrEmpty(title))
            {

                //図を作成
                var fileName = TemporalDirectory.GetTempFileName("", "png");

                //グラフ図を取得
                if (DrawAndSaveString(title, fileName))
                {
                    // The finally block deletes the temporary file even if
                    // SetSpecialAreaWarningString throws, so that call must finish with the file
                    // before it returns.
                    try
                    {
                        SetSpecialAreaWarningString(writer, fileName);
                    }
                    finally
                    {
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                    }
                }
            }
        }
    }
}
