/*
 * Defines the manhole rule sets' result fields and two manhole rule sets, which differ only in
 * key, name, photogrammetry flag and minimum confidence (0.4 against 0.5). The sign rule set sets
 * the clicked point in an eCognition rule set, runs it, and reads back the position, azimuth, axis
 * start, slant angle and a width chosen by the sign settings. Width, height, slant and azimuth are
 * stored under four value codes. Batch values sit in four parallel arrays, and their accessors
 * accept indices from 1 to BatchExtractionLength.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.eCog.API;
using Brimeto.Sde;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction;

public partial class ExtractPointCmdUI : CommandUI
{
    public abstract partial class RoadOpeningRuleSet : RuleSet, IFilterByConfidence
    {
        public partial class FxResult : BatchPoint
        {
            /// <summary>
            /// Values are explicit (Manhole = 1, CatchBasin = 2), so the default value 0 matches no
            /// member.
            /// </summary>
            public enum OpeningType
            {
                Manhole = 1,
                CatchBasin
            }

            public double Diameter { set => amm = value; get => amm; }

            public double Confidence { set => amn = value; get => amn; }

            public int ExtractedIndex { get => amo; set => amo = value; }
        }
    }

    public sealed class RoadOpeningRuleSetLidar : RoadOpeningRuleSet
    {
        private const string RuleSetKey = "Manhole - Laser Scanner";

        /// <summary>
        /// Returned as MinConfidence, so this rule set accepts results from 0.4, where the
        /// photogrammetry one needs 0.5.
        /// </summary>
        private const double MinimumConfidence = 0.4;

        public RoadOpeningRuleSetLidar(Dictionary<string, List<CloudId>> allAvailableRegions, Action<int> setConfidenceThreshold)
            : base(allAvailableRegions, setConfidenceThreshold)
        {
        }

        internal override string Key => $"{RuleSetKey}";
        public override string Name => StrongTypedStringTable.ExtractPointCmd_RuleSet_Manhole_Name_Laser_Scanner;

        public override bool IsPhotogrammetry => false;

        protected override double MinConfidence => MinimumConfidence;

        /// <summary>
        /// Returns no classification types, unlike the sign rule set.
        /// </summary>
        public override IEnumerable<ClassificationOutdoorType> ClassificationOutdoorTypes => Array.Empty<ClassificationOutdoorType>();
    }

    public sealed class RoadOpeningRuleSetPhotogrammetry : RoadOpeningRuleSet
    {
        private const string RuleSetKey = "Manhole - Photogrammetry";

        private const double MinimumConfidence = 0.5;

        public RoadOpeningRuleSetPhotogrammetry(Dictionary<string, List<CloudId>> allAvailableRegions, Action<int> setConfidenceThreshold)
            : base(allAvailableRegions, setConfidenceThreshold)
        {
        }

        internal override string Key => $"{RuleSetKey}";

        public override string Name => StrongTypedStringTable.ExtractPointCmd_RuleSet_Manhole_Name_Photogrammetry;

        public override bool IsPhotogrammetry => true;

        protected override double MinConfidence => MinimumConfidence;

        public override IEnumerable<ClassificationOutdoorType> ClassificationOutdoorTypes => Enumerable.Empty<ClassificationOutdoorType>();
    }

    public sealed partial class SignRuleSet : RuleSet
    {
        /// <summary>
        /// Parallel to batchWidths, batchSlantAngles and batchAzimuths, all indexed by batch index.
        /// Initialize sets all four to null when batch values are included.
        /// </summary>
        private double[] batchHeights;

        private double[] batchWidths;

        private double[] batchSlantAngles;

        private double[] batchAzimuths;
        public SignRuleSet(Dictionary<string, List<CloudId>> allAvailableRegions)
            : base(allAvailableRegions)
        {
            // The four value codes this rule set reports; DoExtraction and the batch accessors use
            // the same four.
            Values = new List<eCognitionValueCode> { eCognitionValueCode.VALUE_CODE_E42, eCognitionValueCode.VALUE_CODE_E72, eCognitionValueCode.VALUE_CODE_E26, eCognitionValueCode.VALUE_CODE_E75 };
        }

        public override string Name => StrongTypedStringTable.ExtractPointCmd_RuleSet_Sign_Name;

        internal override string Key => "SignItems";

        public override string PickerLabelText => StrongTypedStringTable.ExtractPointCmd_RuleSet_Sign_Picker;

        public override string ExtractButtonText => StrongTypedStringTable.ExtractPointCmd_RuleSet_Sign_Extractor;

        public override string ExtractTooltipText => StrongTypedStringTable.ExtractPointCmd_RuleSet_Sign_Tooltip;

        public override IEnumerable<ClassificationOutdoorType> ClassificationOutdoorTypes => new ClassificationOutdoorType[2]
        {
            ClassificationOutdoorType.Sign,
            ClassificationOutdoorType.Pole
        };
        /// <summary>
        /// LoadRuleSet resolves this name to a path through EcogRulesetTool.GetRuleSetPath.
        /// </summary>
        public override string RuleSetFileName => "SignItemExtraction_nxjd.dcp";

        public override bool CanDoPreprocessing => true;

        public override bool CanDoBatchExtraction => false;

        public override bool CanDoManualExtraction => false;

        /// <summary>
        /// The four values start as NaN until an extraction fills them.
        /// </summary>
        public override void Initialize(bool includeBatchValues = true)
        {
            base.Initialize(includeBatchValues);
            ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E42, double.NaN);
            ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E72, double.NaN);
            ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E26, double.NaN);
            ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E75, double.NaN);

            if (includeBatchValues)
            {
                batchHeights = (batchWidths = (batchSlantAngles = (batchAzimuths = null)));
            }
        }

        /// <summary>
        /// HasValidValues is cleared before the try, so a failed analysis leaves it false.
        /// </summary>
        public override void DoExtraction(ECognitionApi eCognitionApi, Point3D pickedPoint)
        {
            Point3D axisStart = default; double height = default; double azimuth = default; double width = default; double slantAngle = default;
            HasValidValues = false;
            eCognitionApi.SetRuleSetVariable("click_x", pickedPoint.X);
            eCognitionApi.SetRuleSetVariable("click_y", pickedPoint.Y);
            eCognitionApi.SetRuleSetVariable("click_z", pickedPoint.Z);
            try
            {
                // Only a result of exactly float.MaxValue in both x and y is zeroed. If just one
                // is float.MaxValue, both keep their values.
                AnalyzeWithProgressBar(eCognitionApi, 15000, "");
                double extractedX = eCognitionApi.GetRuleSetVariable_Double("x");
                double extractedY = eCognitionApi.GetRuleSetVariable_Double("y");
                if (extractedX == 3.4028234663852886E+38 && extractedY == 3.4028234663852886E+38)
                {
                    extractedX = (extractedY = 0.0);
                }

                double extractedZ = eCognitionApi.GetRuleSetVariable_Double("z");
                if (extractedZ == 3.4028234663852886E+38)
                {
                    extractedZ = 0.0;
                }

                ExtractedPoint = new Point3D(extractedX, extractedY, extractedZ);
                azimuth = DegreesToRadians(eCognitionApi.GetRuleSetVariable_Double("plane_azimuth"));
                axisStart = new Point3D(eCognitionApi.GetRuleSetVariable_Double("startingpoint_1st_axis_X"), eCognitionApi.GetRuleSetVariable_Double("startingpoint_1st_axis_Y"), eCognitionApi.GetRuleSetVariable_Double("startingpoint_1st_axis_Z"));
                Point3D extractedPoint = ExtractedPoint;
                // Height is the distance from the start of the first axis to the extracted point.
                height = Point3D.Distance(ref axisStart, ref extractedPoint);
                slantAngle = DegreesToRadians(eCognitionApi.GetRuleSetVariable_Double("slant_angle"));
                // The settings are checked in order: maximum diameter, click elevation, bottom.
                // With none set, width stays at float.MaxValue.
                width = 3.4028234663852886E+38;
                if (ExtractSignSettings.MeasureMaximumDiameter)
                {
                    width = eCognitionApi.GetRuleSetVariable_Double("max_width");
                }
                else if (ExtractSignSettings.MeasureAtClickElevation)
                {
                    width = eCognitionApi.GetRuleSetVariable_Double("width");
                }
                else if (ExtractSignSettings.MeasureAtBottom)
                {
                    width = eCognitionApi.GetRuleSetVariable_Double("bottom_width");
                }

                ExtractedValues.Clear();
                // A height below 0.001 makes both height and width NaN. Otherwise width is raised
                // to at least 0.001. For example, height 2.1 with width 0.0004 gives width 0.001.
                if (height < 0.001)
                {
                    height = (width = double.NaN);
                }
                else
                {
                    HasValidValues = true;
                    if (width < 0.001)
                    {
                        width = 0.001;
                    }
                }

                ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E42, width);
                ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E75, azimuth);
                ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E72, height);
                ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E26, slantAngle);
            }
            catch (ECognitionException)
            {
                // An eCognition failure leaves an undefined point and NaN values.
                ExtractedPoint = Point3D.Undefined;
                ExtractedValues.Clear();
                ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E42, double.NaN);
                ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E75, double.NaN);
                ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E72, double.NaN);
                ExtractedValues.Add(eCognitionValueCode.VALUE_CODE_E26, double.NaN);
            }
        }

        /// <summary>
        /// Takes arguments in the same order as AddPolysegs, reading the batch arrays at the given
        /// index.
        /// </summary>
        public override void AddPolysegsBatch(List<IPolyseg> polys, int index)
        {
            AddPolysegs(polys, GetBatchExtractedPosition(index), batchWidths[index], batchHeights[index], batchSlantAngles[index], batchAzimuths[index], index);
        }

        public override void AddPolysegs(List<IPolyseg> polys)
        {
            // Index -1 marks the single extraction's shapes; stored angles are in radians.
            AddPolysegs(polys, ExtractedPoint, (double)ExtractedValues[eCognitionValueCode.VALUE_CODE_E42], (double)ExtractedValues[eCognitionValueCode.VALUE_CODE_E72], (double)ExtractedValues[eCognitionValueCode.VALUE_CODE_E26], (double)ExtractedValues[eCognitionValueCode.VALUE_CODE_E75], -1);
        }

        /// <summary>
        /// The footprint is square, using the width for X and Y and the height for Z. A NaN width
        /// becomes 0.001. Indices outside 1 to BatchExtractionLength give Vector3D.Invalid.
        /// </summary>
        public override Vector3D GetBatchExtractedSize(int index)
        {
            if (index >= 1 && index <= BatchExtractionLength)
            {
                double size = ((!double.IsNaN(batchWidths[index])) ? batchWidths[index] : 0.001);
                return new Vector3D(size, size, batchHeights[index]);
            }

            return Vector3D.Invalid;
        }

        /// <summary>
        /// Indices outside the range give an empty dictionary. With convert set, slant turns from
        /// radians to degrees, and azimuth is first related to ProjectAzimuth and then turned to
        /// degrees. Otherwise the stored values are returned as they are.
        /// </summary>
        public override Dictionary<eCognitionValueCode, object> GetBatchExtractedValues(int index, bool convert = false)
        {
            Dictionary<eCognitionValueCode, object> dictionary = new Dictionary<eCognitionValueCode, object>();
            if (index >= 1 && index <= BatchExtractionLength)
            {
                dictionary.Add(eCognitionValueCode.VALUE_CODE_E72, batchHeights[index]);
                dictionary.Add(eCognitionValueCode.VALUE_CODE_E42, batchWidths[index]);
                dictionary.Add(eCognitionValueCode.VALUE_CODE_E26, convert ? RadiansToDegrees(batchSlantAngles[index]) : batchSlantAngles[index]);
                dictionary.Add(eCognitionValueCode.VALUE_CODE_E75, convert ? RadiansToDegrees(ConvertAzimuth(ProjectAzimuth, batchAzimuths[index])) : batchAzimuths[index]);
            }

            return dictionary;
        }

        /// <summary>
        /// Always converts both angles to degrees, the same way GetBatchExtractedValues does with
        /// convert set.
        /// </summary>
        public override Dictionary<eCognitionValueCode, object> GetExtractedValues()
        {
            return new Dictionary<eCognitionValueCode, object>
            {
                {
                    eCognitionValueCode.VALUE_CODE_E72,
                    ExtractedValues[eCognitionValueCode.VALUE_CODE_E72]
                },
                {
                    eCognitionValueCode.VALUE_CODE_E42,
                    ExtractedValues[eCognitionValueCode.VALUE_CODE_E42]
                },
                {
                    eCognitionValueCode.VALUE_CODE_E26,
                    RadiansToDegrees((double)ExtractedValues[eCognitionValueCode.VALUE_CODE_E26])
                },
                {
                    eCognitionValueCode.VALUE_CODE_E75,
                    RadiansToDegrees(ConvertAzimuth(ProjectAzimuth, (double)ExtractedValues[eCognitionValueCode.VALUE_CODE_E75]))
                }
            };
        }

        /// <summary>
        /// Out-of-range indices are ignored. The dictionary indexer throws when one of the four
        /// codes is missing, and each value must be a boxed double.
        /// </summary>
        public override void SetBatchExtractedValues(int index, Dictionary<eCognitionValueCode, object> values)
        {
            if (index >= 1 && index <= BatchExtractionLength)
            {
                batchHeights[index] = (double)values[eCognitionValueCode.VALUE_CODE_E72];
                batchWidths[index] = (double)values[eCognitionValueCode.VALUE_CODE_E42];
                batchSlantAngles[index] = (double)values[eCognitionValueCode.VALUE_CODE_E26];
                batchAzimuths[index] = (double)values[eCognitionValueCode.VALUE_CODE_E75];
            }
        }

        protected override Type GetSettingsType(bool batchMode)
        {
            if (!batchMode)
            {
                return typeof(ExtractSignSettings);
            }

            return typeof(ExtractSignSettingsBatch);
        }

        /// <summary>
        /// Returns VALUE_4 whatever the mode.
        /// </summary>
        public override SdePointSource GetPointSource(bool isBatchMode)
        {
            return SdePointSource.VALUE_4;
        }

        /// <summary>
        /// Splits the point into coordinates. The other arguments are width, height, slant, azimuth
        /// and batch index, in the order the callers pass them.
        /// </summary>
        private void AddPolysegs(List<IPolyseg> a, Point3D b, double c, double d, double e, double f, int g)
        {
            AddPolysegs(a, b.X, b.Y, b.Z, c, d, e, f, g);
        }
    }
}
