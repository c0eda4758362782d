using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using GARTEBEX.ViewModel.Helpers;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// The report's inspection kinds, boundary highlight, default heat-map bands, frequency bins and the small classes its
    /// lookups match with. The values that are a choice (the highlight colour and weight, the default heat-map bands) say so.
    /// </summary>
    public partial class FinishedSurfaceReport
    {
        /// <summary>Inspection kinds that take a measured point of each cell (the report and its dialog list them).</summary>
        public static readonly InspectionValue[] MeasuredInspectionValueType =
        {
            InspectionValue.HighestPoint, InspectionValue.LowestPoint, InspectionValue.ModePoint, InspectionValue.MedianPoint
        };

        /// <summary>Inspection kinds that compute a value for each grid cell.</summary>
        public static readonly InspectionValue[] GridInspectionValueType =
        {
            InspectionValue.Average, InspectionValue.Mode, InspectionValue.AverageError, InspectionValue.IDW,
            InspectionValue.NearestNeighbor, InspectionValue.TIN
        };

        /// <summary>The colour target boundaries are highlighted in (a choice: red).</summary>
        private Color m_boundaryColor = Color.Red;

        /// <summary>Whether text entities show in the captured plan (nothing sets it: they stay hidden).</summary>
        private bool m_showAllProfiles;

        /// <summary>Whether the finished report file is opened (nothing sets it).</summary>
        private bool m_OpenOutputFile;

        /// <summary>Whether the inspected points are exported as LAS beside the report (nothing sets it).</summary>
        private bool m_ExportProfileLas;

        /// <summary>The line weight highlighted boundaries are drawn with (a choice).</summary>
        private int GetLevelUID() => 2;

        /// <summary>Whether the boundary was entered for the standard setting.</summary>
        private static bool IsStandardSettingOf(StandardSetting setting, KeyValuePair<uint, BoundaryData> boundary)
            => setting.Name == boundary.Value.SettingName;

        /// <summary>
        /// A working copy of the view filter, with its member type and layer settings, kept in the project's view filters
        /// while the view is captured: the caller changes the copy and removes it afterwards.
        /// </summary>
        private IViewFilter CreateCopyOfViewFilter(IViewFilter filter)
        {
            var filters = (ViewFilterCollection)base.Project.GetMemberContainer(MandatoryContainers.ViewFilters);
            var copy = filters.Add<ViewFilter>();
            foreach (ITypeBasedRendering type in filter.ImitationTypeOverrides)
            {
                copy.ImitationTypeOverrides.Add(type.ImitationTypeSerial);
                copy.ImitationTypeOverrides[type.ImitationTypeSerial].Visible = type.Visible;
            }
            foreach (ILayerBasedRendering layer in filter.LayerOverrides)
            {
                copy.LayerOverrides.Add(layer.LayerSerial);
                copy.LayerOverrides[layer.LayerSerial].Visible = layer.Visible;
            }
            return copy;
        }

        /// <summary>The heat map's default bands (a choice: ten bands of a tenth each from -0.5 to 0.5, blue to red).</summary>
        private static void GetDefaultElevationColors(out bool smooth, out double[] bands, out Color[] colors)
        {
            smooth = false;
            bands = Enumerable.Range(0, 11).Select(i => -0.5 + i * 0.1).ToArray();
            colors = Enumerable.Range(0, 10).Select(i => Color.FromArgb(255 * i / 9, 0, 255 - 255 * i / 9)).ToArray();
        }

        /// <summary>The counting bins of the frequency table (the lifted predicates of the table's writer): each counts the
        /// points whose tolerance ratio lies between two of the report's hidden bin edges.</summary>
        private static bool InFrequencyBin1(FinishedSurfaceCalculator.OriginalDataOfCalculation x) => InBin(x, 18);
        private static bool InFrequencyBin2(FinishedSurfaceCalculator.OriginalDataOfCalculation x) => InBin(x, 19);
        private static bool InFrequencyBin3(FinishedSurfaceCalculator.OriginalDataOfCalculation x) => InBin(x, 20);
        private static bool InFrequencyBin4(FinishedSurfaceCalculator.OriginalDataOfCalculation x) => InBin(x, 21);
        private static bool InFrequencyBin5(FinishedSurfaceCalculator.OriginalDataOfCalculation x) => InBin(x, 22);
        private static bool InFrequencyBin6(FinishedSurfaceCalculator.OriginalDataOfCalculation x) => InBin(x, 23);
        private static bool InFrequencyBin7(FinishedSurfaceCalculator.OriginalDataOfCalculation x) => InBin(x, 24);
        private static bool InFrequencyBin8(FinishedSurfaceCalculator.OriginalDataOfCalculation x) => InBin(x, 25);
        private static bool InFrequencyBin9(FinishedSurfaceCalculator.OriginalDataOfCalculation x) => x.ToleranceRatio <= global::a.d(25);

        private static bool InBin(FinishedSurfaceCalculator.OriginalDataOfCalculation x, int lowerEdge)
            => global::a.d(lowerEdge) < x.ToleranceRatio && x.ToleranceRatio <= global::a.d(lowerEdge - 1);

        /// <summary>Finds the standard setting a distribution-table row is for, and the boundaries entered for it.</summary>
        private sealed class SettingMatch
        {
            public StandardSetting targetSetting;
            public bool MatchesSetting(StandardSetting setting) => setting.Name == targetSetting.Name;
            public bool MatchesBoundary(KeyValuePair<uint, BoundaryData> boundary) => boundary.Value.SettingName == targetSetting.Name;
        }

        /// <summary>Finds a boundary's isopach information by the boundary's serial number.</summary>
        private sealed class BoundarySerialMatch
        {
            public uint serialNumber;
            public bool MatchesBoundarySerial(FinishedSurfaceCalculator.IsopachInformation information) => information.BoundarySerialNumber == serialNumber;
        }

        public partial class PerBoundaryData
        {
            /// <summary>Averages from here up are judged against the maximum, below it against the minimum.</summary>
            private const double NearZero = 0.0;
        }
    }
}
