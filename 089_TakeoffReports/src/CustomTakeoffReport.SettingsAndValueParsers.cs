/*
 * Converts the text of takeoff report cells into a numeric value plus a display string for
 * volumes, thicknesses and slope ratios, and prepares the per-site earthwork volumes before report
 * data is compiled. Each parser first settles a number, either the supplied value or ParseUnitless
 * of the text, then tries the project's unit parsers on the full text and on its first two tokens.
 * The settings classes hold the flags and image options the report reads. The one-shot method
 * fills m_AllEarthworkVolumesAndAreas from the quantities dataset, or leaves it null when no sites
 * were found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Units;
using Brimeto.Vce.ViewModel;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport : TakeoffReport
    {


        #region Classes

        /// <summary>
        /// Image options for the report; unless they are set, the scale, title and subtitle come
        /// from the class constants.
        /// </summary>
        private class ProjectImageDefinition
        {
            public double ScaleFactor { get; set; } = ProjectImageScaleFactor;

            public string ImageFilePath { get; set; } = string.Empty;

            public string ImageTitle { get; set; } = ProjectImageDefaultTitle;

            public string ImageSubtitle { get; set; } = ProjectImageDefaultSubtitle;
        }

        private partial class CustomTakeoffReportSettings
        {
            public bool ConsiderAOIbasedControls { get; set; }

            public bool ContainsOverlappingAOI { get; set; }

            public bool ReportSummaryOfAreasAndVolumes { get; set; }

            public bool SummaryOfVolumesByMaterial { get; set; }

            public bool ReportSummaryTopsoilStrippingAndVolumes { get; set; }

            public bool ReportImageData { get; set; }

            public bool ReportOverexcavationSummary { get; set; }

            public bool ReportDemolitionSummary { get; set; }

            public bool ReportVolumesPerMaterialShowingAdjustedVolumes { get; set; }

            public bool ReportMaterialProperties { get; set; }

            public bool ReportEarthworkStatistics { get; set; }

            public bool ReportIndividualSiteRegionEarthworkSummary { get; set; }

            public bool ReportIndividualSiteRegionEarthworkVolumesAndAreas { get; set; }

            public bool ReportExistingInGroundImprovementDemolition { get; set; }

            public bool NativeLabelEnabled { get; set; }

            public bool ReportTopsoilStrippingAreasAndVolumes { get; set; }

            public bool ReportTopsoilReplacement { get; set; }

            public bool ReportTopsoilMaterialProperties { get; set; }

            public bool UseEarthenMaterialsGroup { get; set; }

            public bool IncludeStrataMaterials { get; set; }

            public bool ReportOverexcavate { get; set; }

            public bool BorrowLabelEnabled { get; set; }

            public bool IncludeRemainingCheck { get; set; }

            public bool IncludeSiteImprovementQuantitiesSection { get; set; }

            /// <summary>
            /// Reads and writes the _materialFilterTypes field, so the list assigned here is the
            /// one callers get back.
            /// </summary>
            public List<string> MaterialFilterTypes { get { return _materialFilterTypes; } set { _materialFilterTypes = value; } }

            /// <summary>
            /// Has no setter, so it can only be assigned inside a constructor of this class.
            /// </summary>
            public uint MaterialCollectionSerial { get; }

            public bool ShouldOutputExcelReport { get; set; }

            public bool ShouldOutputDocxReport { get; set; }

            public bool ShouldAccountForShrinkageAndBulkage { get; set; }

            public bool IncludeIndividualSiteRegionSections { get; set; }

            public bool IncludeEarthworkStatisticsSection { get; set; }

            public bool IncludeGridLinesStyle { get; set; }

            public bool IncludeTopsoilHandlingSection { get; set; }

            public bool IncludeFooterStyle { get; set; }

            public bool IncludeSiteImprovementDetailsSection { get; set; }

            public bool IncludeProjectImageSection { get; set; }

            public bool DisplayAsLandscapeStyle { get; set; }

            public bool ContainsStrataMaterials { get; set; }

        }

        #endregion

        #region LocalizationFormatting

        /// <summary>
        /// Returns "-" for empty text or a number that cannot be settled. Text with fewer than two
        /// tokens comes back as its first token. Otherwise the volume is re-parsed with
        /// project.Units.Volume, trying the locale parser before the range parser, and the full
        /// text before the first two tokens. A successful parse overwrites the supplied value and
        /// returns the Volume format of it; if all four attempts fail, volume becomes NaN and the
        /// text is returned as it stands.
        /// </summary>
        private static string ParseVolume(Project project, double value, string str, out double volume, out string suffix)
        {
            suffix = string.Empty;

            if (string.IsNullOrEmpty(str)) { volume = double.NaN; return "-"; }

            if (double.IsNaN(value)) { volume = ParseUnitless(str); } else { volume = value; }

            if (double.IsNaN(volume)) { return "-"; }

            string[] formats = str.Split(new char[] { ' ', '\t' });
            if (formats.Length < 2) { return formats[0]; }
            // With a tab, the part after the first tab becomes suffix and only the part before it
            // is parsed. For "12.5 yd\tx", suffix is "x", str is "12.5 yd" and name is "12.5\tyd".
            // Any parts after a second tab are dropped.
            if (formats.Length > 2)   //"4.00.000 0.00.000 Yd³ c₁"
            {
                char[] delims = new char[] { '\t' };
                string[] formatsV = str.Split(delims);
                if (formatsV.Length > 1)
                {
                    suffix = formatsV[1];
                    formats = formatsV[0].Split(new char[] { ' ', '\t' });
                    str = formatsV[0];
                    if (formats.Length < 2) { return formats[0]; }
                }
            }

            // Joins only the number and the first unit token, as a fallback for when the whole
            // string will not parse.
            string name = formats[0] + "\t" + formats[1];

            bool result;

            Volume vol = (Volume)project.Units.Volume;
            result = ParseUsingCurrentLocaleSuffixes(vol, str, out volume);

            if (!result)
            {
                result = ParseUsingCurrentLocaleSuffixes(vol, name, out volume);
            }

            if (!result)
            {
                result = ParseAllowingRangeSuffixes(vol, str, out volume);
            }
            if (!result)
            {
                result = ParseAllowingRangeSuffixes(vol, name, out volume);
            }
            if (!result)
            {
                volume = double.NaN;
                return str;
            }
            return Volume(volume);
        }

        /// <summary>
        /// Only UnitsException is turned into a false result with NaN; any other exception from
        /// Parse reaches the caller.
        /// </summary>
        internal static bool ParseUsingCurrentLocaleSuffixes(Volume unit, string expression, out double result)
        {
            try
            {
                result = unit.Parse(expression);
            }
            catch (UnitsException)
            {
                result = double.NaN;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same contract as the locale parser, but goes through VolumeParser with the default
        /// numeric properties.
        /// </summary>
        private static bool ParseAllowingRangeSuffixes(Volume unit, string expression, out double result)
        {
            var parser = new VolumeParser(unit);
            try
            {
                result = parser.Parse(expression, NumericParseProperties.DefaultProperties);
            }
            catch (UnitsException)
            {
                result = double.NaN;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Splits on spaces only, so a tab stays inside its token. It parses with
        /// project.Units.Linear, first on the full text and then on the first two tokens. If both
        /// fail, thickness is NaN and the text is returned unchanged.
        /// </summary>
        private static string ParseThickness(Project project, double value, string str, out double thickness)
        {
            if (string.IsNullOrEmpty(str)) { thickness = double.NaN; return "-"; }

            if (double.IsNaN(value)) { thickness = ParseUnitless(str); } else { thickness = value; }

            if (double.IsNaN(thickness)) { return "-"; }

            string[] formats = str.Split(new char[] { ' ' });
            if (formats.Length < 2) { return formats[0]; }

            string name = formats[0] + "\t" + formats[1];

            Linear linear = (Linear)project.Units.Linear;
            try
            {
                thickness = linear.Parse(str);
            }
            catch (UnitsException)
            {
                try
                {
                    thickness = linear.Parse(name);
                }
                catch (UnitsException)
                {
                    thickness = double.NaN;
                    return str;
                }
            }

            // Extra tokens after the first two are kept: the parsed number is formatted with
            // AreaFmt, and each of those tokens is appended after a tab. For "3 ft a b" the result
            // is AreaFmt(3 ft) followed by "\ta\tb".
            if (formats.Length > 2)   //"4.00.000 0.00.000 Yd³ c₁"
            {
                string suffix = AreaFmt(thickness);
                for (int i = 2; i < formats.Length; ++i)
                {
                    suffix += "\t" + formats[i];
                }
                return suffix;
            }

            return Thickness(thickness);
        }

        /// <summary>
        /// No unit parsing is done here; ratio is the supplied value or ParseUnitless of the text.
        /// With three or more tokens the first and third are joined by a tab and the second is
        /// skipped, so "a b c" becomes "a\tc". With fewer than three, only the first token is
        /// returned.
        /// </summary>
        private static string ParseSlopeRatio(double value, string str, out double ratio)
        {
            if (string.IsNullOrEmpty(str)) { ratio = double.NaN; return "-"; }

            if (double.IsNaN(value)) { ratio = ParseUnitless(str); } else { ratio = value; }

            if (double.IsNaN(ratio)) { return "-"; }

            string[] formats = str.Split(new char[] { ' ' });
            if (formats.Length < 3) { return formats[0]; }

            return formats[0] + "\t" + formats[2];
        }

        /// <summary>
        /// Must run before report data is compiled, because it replaces
        /// m_AllEarthworkVolumesAndAreas each time it is called.
        /// </summary>
        private void PerformOneShotOperationsBeforeReportDataIsCompiled(TakeoffReportSettings argumentSettings)
        {
            // Perform any one-shot operations before report data is compiled
            string surfaceOne = null;
            // Surface names come from the first two rows; a missing row leaves that name null.
            if (m_QDS.Surfaces.Rows.Count >= 1)
            {
                surfaceOne = ((QuantitiesDataSet.SurfacesRow)m_QDS.Surfaces.Rows[0]).Name.CleanCaption();
            }
            string surfaceTwo = null;
            if (m_QDS.Surfaces.Rows.Count >= 2)
            {
                surfaceTwo = ((QuantitiesDataSet.SurfacesRow)m_QDS.Surfaces.Rows[1]).Name.CleanCaption();
            }

            // Materials are controlled by the m_TakeoffReportSettings field, while Complete
            // receives argumentSettings.
            bool ignoreMaterials = m_TakeoffReportSettings.UseMaterials == false;
            this.m_AllEarthworkVolumesAndAreas = new AllIndividualSiteRegionEarthworkVolumesAndAreas(surfaceOne, surfaceTwo);

            // Collect site section
            using (var enumPtor = m_QDS.IndividualRegionMassEarthworks.GetEnumerator())
            {
                // Every IndividualRegionMassEarthworks row is added, each with the current linear
                // unit type.
                while (enumPtor.MoveNext() == true)
                {
                    var individualRegionMassEarthworks = enumPtor.Current;

                    this.m_AllEarthworkVolumesAndAreas.Add(individualRegionMassEarthworks, ignoreMaterials,
                                this.UnitsFactory_CurrentLinearType);
                }
            }

            // With no sites the field is set to null and Complete is skipped, so later code must
            // allow for a null collection.
            if (this.m_AllEarthworkVolumesAndAreas.Sites.Count < 1)
            {
                this.m_AllEarthworkVolumesAndAreas = null;
                return;
            }

            // Wrap up
            this.m_AllEarthworkVolumesAndAreas.Complete(this.UnitsFactory_CurrentLinearType,
                             argumentSettings);

        }

        #endregion
    }

}
