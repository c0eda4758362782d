/*
 * Builds the preview data for a finished-surface measurement result report. CreatePreview gives
 * every boundary and its holes to a FinishedSurfaceCalculator and computes either grid or isopach
 * information. It then groups the results by standard setting into PerBoundaryData entries held by
 * one FinishedSurfaceDataForPreview, and stores that in m_CreatedPreviewData only when the run
 * ends without cancellation or error. PerBoundaryData keeps extreme and average elevations scaled
 * by 1000 and rounded, and judges each value against its StandardSetting. Static helpers turn an
 * EarthworkType into an EarthworkItem with work-type and cut/fill texts, and BoundaryData pairs a
 * boundary serial with copied hole serials and a setting name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.ViewModel.Helpers;
using Brimeto.Properties;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// 指定された出来形計測データの結果帳票を作成
    /// </summary>
    public partial class FinishedSurfaceReport : ReportBase
    {
        #region Nested type: FinishedSurfaceDataForPreview

        /// <summary>
        /// Report-level container for one preview: header texts, an overall pass flag and one
        /// PerBoundaryData per standard setting that produced results, plus the label texts the
        /// layout binds to.
        /// </summary>
        public class FinishedSurfaceDataForPreview
        {
            #region Field

            /// <summary>
            /// Overall judgement; starts true and is only ever cleared by CreatePreview when some
            /// section fails.
            /// </summary>
            private bool _result;
            /// <summary>
            /// Filled through AddBoundaryData in the order CreatePreview walks _standardSettings;
            /// the property exposes this same list, not a copy.
            /// </summary>
            private List<PerBoundaryData> _perBoundaryDatum;
            private readonly string _earthWork;
            private readonly string _type;
            private readonly string _station;
            /// <summary>
            /// Whether the 50% / 80% distribution table is shown, taken from
            /// m_ShowDistributionTable at construction.
            /// </summary>
            private readonly bool _showDistribution;

            #endregion

            #region 特性
            /// <summary>
            /// 出来形面の名前
            /// </summary>
            public string EarthWork
            {
                get { return _earthWork; }
            }

            /// <summary>
            /// 区分
            /// </summary>
            public string Type
            {
                get { return _type; }
            }
            /// <summary>
            /// 工区
            /// </summary>
            public string Station
            {
                get { return _station; }
            }

            public bool ShowDistribution
            {
                get { return _showDistribution; }
            }

            /// <summary>
            /// 判定
            /// </summary>
            public bool Result
            {
                // A report is a pass until one section fails; nothing in CreatePreview sets this
                // back to true.
                get { return _result; }
                set { _result = value; }
            }

            public List<PerBoundaryData> PerBoundaryDatum
            {
                get { return _perBoundaryDatum; }
            }
            #endregion

            #region コンストラクタ
            /// <summary>
            /// Starts with Result true and an empty section list, so a preview with no sections
            /// still reads as passing.
            /// </summary>
            public FinishedSurfaceDataForPreview(string earthwork, string type, string station, bool showDistribution)
            {
                _result = true;
                _perBoundaryDatum = new List<PerBoundaryData>();
                _earthWork = earthwork;
                _type = type;
                _station = station;
                _showDistribution = showDistribution;
            }
            #endregion

            #region メソッド 公開
            /// <summary>
            /// No null or duplicate check is made; entries stay in insertion order.
            /// </summary>
            public void AddBoundaryData(PerBoundaryData data)
            {
                _perBoundaryDatum.Add(data);
            }

            /// <summary>
            /// Each label reads the string table on every get instead of caching the text.
            /// </summary>
            public String NoErrorLabel
            { get { return StrongTypedStringTable.FinishedSurfaceReport_NoErrorText; } }

            public String HasErrorLabel
            { get { return StrongTypedStringTable.FinishedSurfaceReport_HasErrorText; } }

            public String MaximumDiffLabel
            { get { return StrongTypedStringTable.FinishedSurfaceReport_MaximumElevationLabel; } }

            public String MinimumDiffLabel
            { get { return StrongTypedStringTable.FinishedSurfaceReport_MinimumElevationLabel; } }

            public String AreaLabel
            { get { return StrongTypedStringTable.FinishedSurfaceReport_AreaLabel; } }

            public String RejectedPointLabel
            { get { return StrongTypedStringTable.FinishedSurfaceReport_RejectedDataCountLabel; } }

            public String NumOfPointsLabel
            { get { return StrongTypedStringTable.FinishedSurfaceReport_DataCountLabel; } }

            public String AverageLabel
            { get { return StrongTypedStringTable.FinishedSurfaceReport_AverageElevationLabel; } }

            public String DistributionNumIn80Label
            { get { return StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn80percentage; } }

            public String DistributionNumIn50Label
            { get { return StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn50percentage; } }
            #endregion
        }
        #endregion

        #region Nested type: PerBoundaryData

        public partial class PerBoundaryData
        {
            #region Field
            /// <summary>
            /// Stored already multiplied by 1000 and rounded; see the MaximumDiff setter.
            /// </summary>
            private double _maximumDiff;
            private double _minimumDiff;
            private bool _judge;
            private bool _isJudged;
            private readonly StandardSetting _setting;
            private int _numberIn50percentage;
            private int _numberIn80percentage;
            #endregion
            /// <summary>
            /// NaN in both extremes means no value yet; CreatePreview tests for NaN to take the
            /// first boundary's value as is.
            /// </summary>
            public PerBoundaryData(StandardSetting setting)
            {
                _maximumDiff = Double.NaN;
                _minimumDiff = Double.NaN;
                _judge = true;

                _setting = setting;
            }

            #region 特性
            public string Title
            {
                get { return Setting.Title; }
            }

            public StandardSetting Setting
            {
                get { return _setting; }
            }

            public string TitleVerticalRange
            {
                get { return Title + StrongTypedStringTable.FinishedSurfaceReport_StandardVerticalRangeLabel; }
            }

            public string TitleDistribution
            {
                get { return Title + StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_SettingTitle; }
            }

            public double MaximumDiff
            {
                get { return _maximumDiff; }
                // Scales by 1000 and rounds half away from zero, e.g. 0.0625 is stored as 63 and
                // -0.0625 as -63; reading it back gives the scaled value, not the one assigned.
                set { _maximumDiff = System.Math.Round(value * 1000, 0, MidpointRounding.AwayFromZero); }
            }

            public string MaximumDiffString
            {
                get { return ToElevationString(_maximumDiff); }
            }

            public string MaximumToleranceString
            {
                get
                {
                    // An empty cell when the setting has no upper tolerance.
                    if (double.IsNaN(Setting.MaximumTolerance))
                        return "";
                    else
                        return ToElevationString(Setting.MaximumTolerance);
                }
            }

            public bool JudgeMaximumDiff
            {
                get
                {
                    // The scaled difference is compared directly with MaximumTolerance, so the
                    // tolerance must be in the same scaled units; e.g. stored 63 against tolerance
                    // 50 fails. A NaN tolerance means no limit, and a NaN difference compares
                    // false and so passes.
                    if (!double.IsNaN(Setting.MaximumTolerance) && _maximumDiff > Setting.MaximumTolerance)
                        return false;
                    else
                        return true;
                }
            }

            public double MinimumDiff
            {
                get { return _minimumDiff; }
                set
                {
                    // Same scaling and rounding as MaximumDiff.
                    _minimumDiff = System.Math.Round(value * 1000, 0, MidpointRounding.AwayFromZero);
                }
            }

            public string MinimumDiffString
            {
                get { return ToElevationString(_minimumDiff); }
            }

            public string MinimumToleranceString
            {
                get
                {
                    if (double.IsNaN(Setting.MinimumTolerance))
                        return "";
                    else
                        return ToElevationString(Setting.MinimumTolerance);
                }
            }

            public bool JudgeMinimumDiff
            {
                get
                {
                    // Mirror of JudgeMaximumDiff: fails only when a tolerance exists and the
                    // scaled minimum is below it; NaN values pass.
                    if (!double.IsNaN(Setting.MinimumTolerance) && _minimumDiff < Setting.MinimumTolerance)
                        return false;
                    else
                        return true;
                }
            }

            public int NumberIn50percentage
            {
                get { return _numberIn50percentage; }
                set { _numberIn50percentage = value; }
            }

            public int NumberIn80percentage
            {
                get { return _numberIn80percentage; }
                set { _numberIn80percentage = value; }
            }

            public double Area { get; set; }

            public string AreaString
            {
                get { return ToAreaString(Area); }
            }

            public int RejectedPointNum { get; set; }

            public string RejectedPointString
            {
                get { return ToPointNumberString(RejectedPointNum); }
            }


            public string RejectedPointToleranceString
            {
                get
                {
                    // The allowed count is computed from all points, valid plus rejected, and
                    // shown with the ratio as a percentage, e.g. 0.05 becomes 5.
                    return ToStandardRejectableDataPercentString(Setting.MaxRejectableDataRatio * 100,
                        Setting.ComputeRejectableCount(NumOfVertices + RejectedPointNum));
                }
            }

            public bool JudgeRejectedPointNum
            {
                get
                {
                    var maximumNum = Setting.ComputeRejectableCount(NumOfVertices + RejectedPointNum);
                    // Equal to the allowed count still passes; only exceeding it fails.
                    return !(RejectedPointNum > maximumNum);
                }
            }

            public double TotalZ { get; set; }

            public int NumOfVertices { get; set; }

            public string NumOfPointsString
            {
                // The point count shown counts rejected points along with valid vertices.
                get { return ToPointNumberString(NumOfVertices + RejectedPointNum); }
            }

            public string NumOfPointsToleranceString
            {
                get
                {
                    // The required count depends on Area, which CreatePreview may replace after
                    // summing, so this must be read after CreatePreview finishes.
                    var calcurateFrequency = Setting.ComputeMinRequiredDataCount(Area);
                    return ToStandardRequiredDataCountString(Setting.MinRequiredDataCount, calcurateFrequency);
                }
            }

            public bool JudgeNumOfPoints
            {
                get
                {
                    var minimumNum = Setting.ComputeMinRequiredDataCount(Area);
                    // Passes when the total point count, rejected ones included, reaches the
                    // minimum; exactly equal passes.
                    return !(NumOfVertices + RejectedPointNum < minimumNum);
                }
            }

            public double Average
            {
                get
                {
                    // While the rejected count is within its limit, the mean divides TotalZ by
                    // valid vertices only; once over the limit it divides by valid plus rejected
                    // points. E.g. TotalZ 0.5 with 4 vertices gives 125, and with 1 rejected over
                    // the limit gives 0.5 / 5 * 1000 = 100.
                    if (JudgeRejectedPointNum)
                    {
                        //有効点が０の場合
                        if (NumOfVertices == 0)
                            return 0.0;
                        return System.Math.Round(TotalZ/NumOfVertices*1000, 0, MidpointRounding.AwayFromZero);
                    }

                    if (NumOfVertices + RejectedPointNum == 0)
                        return 0.0;
                    return System.Math.Round(TotalZ/(NumOfVertices + RejectedPointNum)*1000, 0,
                        MidpointRounding.AwayFromZero);
                }
            }

            public string AverageString
            {
                get { return ToElevationString(Average); }
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// Clears ErrorMessage and returns early on cancellation, on grid failure or when isopach
        /// yields nothing. m_CreatedPreviewData is assigned only at the end, so any early return
        /// leaves it unchanged; callers check ErrorMessage for the empty-result case.
        /// </summary>
        public void CreatePreview(IProgressBarControl progressBar)
        {
            ErrorMessage = string.Empty;
            this.progressControl = progressBar;
            this.progressControl.Title = StrongTypedStringTable.FinishedSurfaceReport_Title;
            this.progressControl.Description = StrongTypedStringTable.FinishedSurfaceReport_Computing;
            this.progressControl.SetProgress(0);
            int pointIndex = 0;
            int allBoundaryCount = _boundaryList.Count;
            var calculator = new FinishedSurfaceCalculator(Project, this, this.progressControl);
            // Every boundary, with its holes, is registered before any computation, and this
            // happens whether or not its setting name matches a standard setting.
            foreach (var item in _boundaryList)
            {
                calculator.SetTargetArea(item.Key, item.Value.HoleSerials);
            }
            this.progressControl.SetProgress(0);

            if (IsOutputAsGrid)
            {
                // A false return from grid creation stops the run, with whatever ErrorMessage that
                // method leaves.
                if (!CreateGridInformations(calculator))
                    return;
            }
            else
            {
                foreach (var _keyVal in _boundaryList)
                {
                    if (progressControl.Cancelled)
                        return;

                    int settingIndex;
                    // Settings are matched by name; a boundary whose setting is not found is not
                    // computed, but it still advances the progress count.
                    settingIndex = _standardSettings.FindIndex(x => x.Name == _keyVal.Value.SettingName);
                    if (settingIndex >= 0)
                        calculator.CreateIsopachInformations(_keyVal.Key, _keyVal.Value.HoleSerials, _standardSettings[settingIndex]);

                    // Integer arithmetic keeps this loop within 0 to 33 percent; with 3 boundaries
                    // the calls are 0, 11 and 22. With no boundaries the loop does not run, so the
                    // division never sees zero.
                    this.progressControl.SetProgress(34*pointIndex++/allBoundaryCount);
                }
                // Runs after all boundaries are created so it works on the full set against all
                // settings.
                calculator.UpdateIsopachInformations(_standardSettings);
                if (progressControl.Cancelled)
                    return;
                // An empty result sets the no-point message and exits before any preview object is
                // built.
                if (!calculator.GetIsopachInformations().Any())
                {
                    ErrorMessage = StrongTypedStringTable.FinishedSurfaceReport_NoPpointInBoundary;
                    return;
                }
            }

            FinishedSurfaceCalculator.IsopachInformation[] ips = null;
            if (IsOutputAsGrid)
                ips = calculator.GetGridInformations();
            else
                ips = calculator.GetIsopachInformations();


            progressControl.Title = StrongTypedStringTable.FinishedSurfaceReport_CreatingPreview;
            // From here on progress is shown without a percentage.
            progressControl.ShowPercentage = false;

            var resultForPreview = new FinishedSurfaceDataForPreview(EarthworkText, TypeText, RangeText, m_ShowDistributionTable);
            foreach (var setting in _standardSettings)
            {
                if (progressControl.Cancelled)
                    return;

                // All boundaries that share this setting are merged into a single section of the
                // report.
                var nodeLst = this._boundaryList.FindAll(x => x.Value.SettingName == setting.Name);
                if (nodeLst.Count > 0)
                {
                    if (progressControl.Cancelled)
                        return;

                    PerBoundaryData sectionData = null;
                    foreach (var nodes in nodeLst)
                    {
                        // Boundaries with no computed information are skipped silently.
                        int index = Array.FindIndex(ips, x => x.BoundarySerialNumber == nodes.Key);
                        if (0 <= index)
                        {
                            // Created lazily, so a setting whose boundaries produced no
                            // information adds no section and cannot affect Result.
                            if (sectionData == null) sectionData = new PerBoundaryData(setting);
                            sectionData.Area += ips[index].Area;
                            sectionData.NumOfVertices += ips[index].NumberOfVertices;
                            sectionData.TotalZ += ips[index].TotalZ;
                            // MaximumDiff is held scaled by 1000, so it is divided back before
                            // comparing with the unscaled HighestZ; the comparison therefore uses
                            // the rounded value. A NaN HighestZ never replaces an existing
                            // maximum.
                            if (double.IsNaN(sectionData.MaximumDiff))
                                sectionData.MaximumDiff = ips[index].HighestZ;
                            else if (!double.IsNaN(ips[index].HighestZ) && sectionData.MaximumDiff/1000 < ips[index].HighestZ)
                                sectionData.MaximumDiff = ips[index].HighestZ;
                            // Same pattern for the lowest value: first value taken as is, later
                            // ones only if lower and not NaN.
                            if (double.IsNaN(sectionData.MinimumDiff))
                                sectionData.MinimumDiff = ips[index].LowestZ;
                            else if (!double.IsNaN(ips[index].LowestZ) && sectionData.MinimumDiff/1000 > ips[index].LowestZ)
                                sectionData.MinimumDiff = ips[index].LowestZ;
                            // Counts are summed across boundaries, so the section judgements apply
                            // to the merged totals.
                            sectionData.RejectedPointNum += ips[index].RejectedDataCount;
                            sectionData.NumberIn80percentage += ips[index].NumberIn80percentage;
                            sectionData.NumberIn50percentage += ips[index].NumberIn50percentage;
                        }
                    }
                    if (sectionData != null)
                    {
                        // A value from _valueTable replaces the summed area when there are no
                        // check points or the inspection type is a measured type.
                        if (_valueTable.Keys.Contains(setting.Name) && (!m_CheckPointExist || MeasuredInspectionValueType.Contains(InspectionValueType)))
                        {
                            sectionData.Area = _valueTable[setting.Name];
                        }
                        else if (m_CheckPointExist && !IsOutputAsGrid && GridInspectionValueType.Contains(InspectionValueType))
                        {
                            // Otherwise, with check points, isopach output and a grid inspection
                            // type, area is total points times the thinning size squared, e.g. 100
                            // points at size 0.5 gives 25.
                            sectionData.Area = ((sectionData.NumOfVertices + sectionData.RejectedPointNum) * System.Math.Pow(ThinningOutSize, 2) );
                        }
                        // One failing section marks the whole report as failed.
                        if (!sectionData.Judge)
                        {
                            resultForPreview.Result = false;
                        }
                        resultForPreview.AddBoundaryData(sectionData);
                    }
                }
            }
            // A cancel seen here still discards the fully built preview.
            if (progressControl.Cancelled)
                return;
            m_CreatedPreviewData = resultForPreview;
        }

        #region 建設機械用特有処理

        


        /// <summary>
        /// Builds an EarthworkItem whose Name is the enum's string form from EnumConverter and
        /// whose Worktype and Type come from the two helpers; values neither helper lists get empty
        /// texts.
        /// </summary>
        public static EarthworkItem ConvertLegacyToEarthworkType(EarthworkType legacy)
        {
            var converter = new EnumConverter(typeof(EarthworkType));
            string name = (string)converter.ConvertTo(legacy, typeof(string));

            //Earthwork Type
            string workText = EarthworkWorkTypeToString(legacy); ;

            //Cut/Fill/Earth
            string typeText = EarthworkTypeToString(legacy);

            return new EarthworkItem()
            {
                Name = name,
                Worktype = workText,
                Type = typeText
            };
        }

        /// <summary>
        /// The three Road values map to the road text and the two River values to the river text;
        /// any other value returns an empty string.
        /// </summary>
        private static string EarthworkWorkTypeToString(EarthworkType a)
        {
            switch (a)
            {
                case EarthworkType.RoadCutting:
                case EarthworkType.RoadSubgradeFilling:
                case EarthworkType.RoadSubbaseFilling:
                    return StrongTypedStringTable.FinishedSurfaceReport_Earthwork_Road;
                case EarthworkType.RiverCutting:
                case EarthworkType.RiverFilling:
                    return StrongTypedStringTable.FinishedSurfaceReport_Earthwork_River;
                default:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Cutting values share one text regardless of road or river, while each filling value has
        /// its own; unlisted values return an empty string.
        /// </summary>
        private static string EarthworkTypeToString(EarthworkType a)
        {
            switch (a)
            {
                case EarthworkType.RoadCutting:
                case EarthworkType.RiverCutting:
                    return StrongTypedStringTable.FinishedSurfaceReport_CutFill_Cutting;

                case EarthworkType.RoadSubgradeFilling:
                    return StrongTypedStringTable.FinishedSurfaceReport_CutFill_SubgradeFilling;

                case EarthworkType.RoadSubbaseFilling:
                    return StrongTypedStringTable.FinishedSurfaceReport_CutFill_SubbaseFilling;

                case EarthworkType.RiverFilling: //盛土
                    return StrongTypedStringTable.FinishedSurfaceReport_CutFill_Filling;

                default:
                    return string.Empty;
            }
        }
        #endregion

        #region Nested type: ei
        /// <summary>
        /// Holds one boundary's serial, its hole serials and the name of its standard setting; the
        /// fields are public and writable after construction.
        /// </summary>
        private struct BoundaryData
        {
            public BoundaryData(uint boundarySerial, uint[] holeSerials, string settingName)
            {
                BoundarySerial = boundarySerial;
                // Cloning keeps later changes to the caller's array out of this value; a null
                // array throws here.
                HoleSerials = (uint[])holeSerials.Clone();
                SettingName = settingName;
            }

            #region Field
            public uint BoundarySerial;
            public uint[] HoleSerials;
            public string SettingName;
            #endregion
        }
        #endregion

    }
}
