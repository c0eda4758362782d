/*
 * Formats and parses takeoff report quantities using the project's unit settings. SetFormat must
 * run first: it stores the decimal-format strings and conversion multipliers in static fields that
 * Volume, Coordinate, VolumePerOneTenth and VolumeFmt read, so every report built afterwards
 * shares them. The Convert methods turn label text into a number by reading its leading number and
 * then trying up to four unit parsers in a fixed order. The XML reader copies simple elements and
 * one level of child values into report nodes, and the abbreviation helpers supply unit suffixes
 * for column headers.
 */
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Area = Brimeto.Vce.Units.Area;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport : TakeoffReport
    {
        /// <summary>
        /// Scales by the acre multiplier, then divides by 2000, and by 10 more unless Unit is Feet.
        /// For example, volume 1000 with multiplier m gives 0.5m in feet and 0.05m otherwise; NaN
        /// input gives an empty string.
        /// </summary>
        internal static string VolumePerOneTenth(LinearType Unit, double volume)
        {
            if (double.IsNaN(volume))
            {
                return "";
            }
            volume *= sColUnitAcreMultiplier;
            volume /= 2000f;
            if (Unit != LinearType.Feet)
            {
                volume /= 10.0;
            }
            return volume.ToString(sColUnitVolumeFormat, CultureInfo.CurrentCulture);
        }

        internal static string Volume(double volume)
        {
            if (double.IsNaN(volume))
            {
                return "";
            }
            // The multiplier comes from the project's cubic-yard conversion set in SetFormat;
            // before SetFormat runs it holds whatever value the field already had.
            return (volume * sColUnitVolumeMultiplier).ToString(sColUnitVolumeFormat, CultureInfo.CurrentCulture);
        }

        internal static string VolumeFmt(double volume)
        {
            if (double.IsNaN(volume))
            {
                return "";
            }
            // Applies only the decimal format, with no unit conversion, for values that are
            // already converted.
            return volume.ToString(sColUnitVolumeFormat, CultureInfo.CurrentCulture);
        }

        internal static string Coordinate(double coord)
        {
            if (double.IsNaN(coord))
            {
                return "";
            }
            // Converts by the linear meter multiplier and uses the coordinate decimal count, not
            // the linear one.
            return (coord * sColUnitLinearMultiplier).ToString(sColUnitCoordinateFormat, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// csDisplayType is changed only for feet and metric display types; for Inches and Yards it
        /// keeps the caller's value and the area unit stays Square_Feet.
        /// </summary>
        private static void SetFormat(Project vcedo, ref LinearType csDisplayType)
        {
            sColUnitCoordinateFormat = NumOfDec(vcedo.Units.Coordinate.NumberOfDecimals(vcedo, CoordinateOrder.Easting_Northing));
            sColUnitAreaFormat = NumOfDec(vcedo.Units.Area.NumberOfDecimals(vcedo, AreaType.Acre));
            // Land-area decimals come from the unit at the area's alternate display type, not from
            // the main display type.
            sColUnitLandAreaFormat = NumOfDec(((AreaUnit)(vcedo.Units.Area as Area).Units[vcedo.Units.Area.AlternateDisplayType]).NumberOfDecimals);
            sColUnitLinearFormat = NumOfDec(vcedo.Units.Linear.NumberOfDecimals(vcedo, LinearType.Meter));
            sColUnitVolumeFormat = NumOfDec(vcedo.Units.Volume.NumberOfDecimals(vcedo, VolumeType.Cubic_Yards));
            AreaType areaAppropriateDecimals = AreaType.Square_Feet;
            LinearType displayType = vcedo.Units.Linear.DisplayType;
            switch (displayType)
            {
                // The three feet variants are all reported as plain Feet.
                case LinearType.U_S_Feet:
                case LinearType.Survey_Feet:
                case LinearType.Feet:
                    csDisplayType = LinearType.Feet;
                    break;
                case LinearType.Inches:
                case LinearType.Yards:
                    break;
                default:
                    csDisplayType = LinearType.Meter;
                    areaAppropriateDecimals = AreaType.Square_Meter;
                    break;
            }
            Area area = vcedo.Units.Area as Area;
            IAreaUnit areaUnit = area.Find(areaAppropriateDecimals);
            IAreaUnit areaUnit2 = area.Find(vcedo.Units.Area.DisplayType);
            sColUnitVolumeMultiplier = vcedo.Units.Volume.Convert(1.0, VolumeType.Cubic_Yards);
            sColUnitAcreMultiplier = vcedo.Units.Area.Convert(1.0, AreaType.Acre);
            // Gives the number of chosen area units in one display area unit. For example, with an
            // acre display and square feet chosen, 4046.86 square meters per acre times 10.7639
            // square feet per square meter gives about 43560.
            sColUnitDisplayAreaMultiplier = areaUnit.FromSquareMeters(1.0) * areaUnit2.ToSquareMeters(1.0);
            sColUnitAreaMultiplier = vcedo.Units.Area.Convert(1.0, areaAppropriateDecimals);
            sColUnitLinearMultiplier = vcedo.Units.Linear.Convert(1.0, LinearType.Meter);
            sColUnitThicknessMultiplier = vcedo.Units.Linear.Convert(1.0, LinearType.Survey_Feet);
        }

        /// <summary>
        /// Builds a standard fixed-point format string; a count of 3 gives "F3", and negative
        /// counts are clamped to "F0".
        /// </summary>
        private static string NumOfDec(int numOfDec)
        {
            if (numOfDec < 0)
            {
                numOfDec = 0;
            }
            return $"F{numOfDec}";
        }

        /// <summary>
        /// XmlReader.Create treats strXml as a URI or file path, not as XML text.
        /// </summary>
        private void GetXMLDataIntoMapbasedDataset(string strXml, IReportNode dsRootNode)
        {
            using (XmlReader reader = XmlReader.Create(strXml))
            {
                reader.MoveToContent();
                bool hasMore = reader.Read();
                while (hasMore)
                {
                    if (reader.NodeType != System.Xml.XmlNodeType.Element)
                    {
                        hasMore = reader.Read();
                        continue;
                    }
                    string value = reader.Value;
                    // ReadFrom consumes the whole element and leaves the reader on the next node,
                    // so the loop must not call Read again for this element.
                    XElement xElement = XNode.ReadFrom(reader) as XElement;
                    if (value != string.Empty)
                    {
                        dsRootNode.Add(xElement.Name.LocalName, value);
                        continue;
                    }
                    IReportNode reportNode = dsRootNode.CreateChildNode(xElement.Name.LocalName);
                    // Only direct children are copied. Each child's Value joins all its descendant
                    // text, and children whose text is empty are skipped.
                    foreach (XElement item in xElement.Elements())
                    {
                        if (item.NodeType == System.Xml.XmlNodeType.Element && !(item.Value == string.Empty))
                        {
                            AddToDataSetIfExist(reportNode, item.Name.LocalName, item.Value);
                        }
                    }
                }
            }
        }

        private void AddToDataSetIfExist(IReportNode rpDataRow, string strColName, string strValue)
        {
            if (!string.IsNullOrEmpty(strValue))
            {
                rpDataRow.Add(strColName, strValue);
            }
        }

        /// <summary>
        /// Writes to the shared UnitsFactory_CurrentLinearType field. For non-feet display types
        /// the field keeps its earlier value, so the abbreviation returned depends on that earlier
        /// state.
        /// </summary>
        private string DistanceAbbrevation(IProject prj)
        {
            LinearType displayType = prj.Units.Linear.DisplayType;
            switch (displayType)
            {
                case LinearType.U_S_Feet:
                case LinearType.Survey_Feet:
                case LinearType.Feet:
                    UnitsFactory_CurrentLinearType = LinearType.Feet;
                    break;
            }
            LinearUnit linearUnit = (prj.Units.Linear as Linear).Find(UnitsFactory_CurrentLinearType) as LinearUnit;
            return linearUnit.Abbreviation;
        }

        private void AreaAbbrevation(IProject prj, out string areaSuffix, out string conversionAreaSuffix)
        {
            Area units = prj.Units.Area as Area;
            AreaType displayType = prj.Units.Area.DisplayType;
            AreaUnit areaUnit = units.Find(AreaType.Acre) as AreaUnit;
            // areaSuffix always comes from the Acre unit, whatever the display type is.
            areaSuffix = areaUnit.GetSuffix(areaUnit.SuffixIndex);
            switch (displayType)
            {
                case AreaType.Square_Feet:
                case AreaType.Acre:
                case AreaType.Square_Yards:
                case AreaType.Square_Miles:
                    conversionAreaSuffix = (units.Find(AreaType.Square_Feet) as AreaUnit).Abbreviation;
                    break;
                default:
                    conversionAreaSuffix = (units.Find(AreaType.Square_Meter) as AreaUnit).Abbreviation;
                    break;
            }
        }

        private string VolumeAbbrevation(IProject prj)
        {
            VolumeUnit volumeUnit = (prj.Units.Volume as Volume).Find(VolumeType.Cubic_Yards) as VolumeUnit;
            return volumeUnit.Abbreviation;
        }

        private string CoordinateAbbrevation(IProject prj)
        {
            Linear linear = prj.Units.Linear as Linear;
            LinearUnit linearUnit = linear.Find(linear.DisplayType) as LinearUnit;
            return linearUnit.Abbreviation;
        }

        /// <summary>
        /// Reads the leading number before the first space or '('. For example, "12.5 (cu yd)"
        /// gives 12.5. A string that starts with a space or '(' gives NaN, and parsing uses the
        /// current culture.
        /// </summary>
        private static double GetLayerThickness(string layerVolume)
        {
            string[] parts = layerVolume.Split('(', ' ');
            if (parts.Length >= 1)
            {
                if (!string.IsNullOrEmpty(parts[0]))
                {
                    if (double.TryParse(parts[0], out var result))
                    {
                        return result;
                    }
                    return double.NaN;
                }
                return double.NaN;
            }
            return double.NaN;
        }

        /// <summary>
        /// A non-NaN volumeLabelTextInput replaces the number read from the text, but it only
        /// decides whether to go on. The final value is overwritten by whichever parser succeeds.
        /// </summary>
        private static string ConvertVolume(Project project, double volumeLabelTextInput, string volumeText, out double volumeValue)
        {
            if (string.IsNullOrEmpty(volumeText))
            {
                volumeValue = double.NaN;
                return Utilities.NA;
            }
            if (double.IsNaN(volumeLabelTextInput))
            {
                volumeValue = Utilities.Value(volumeText);
            }
            else
            {
                volumeValue = volumeLabelTextInput;
            }
            if (double.IsNaN(volumeValue))
            {
                return Utilities.NA;
            }
            // Text without '(' is returned whole, and volumeValue keeps the number found above.
            string[] parts = volumeText.Split('(');
            if (parts.Length < 2)
            {
                return parts[0];
            }
            // Builds a second candidate by joining the text before and after the first '(' with
            // Utilities.NA between them. Text after a second '(' is dropped.
            string text = parts[0] + Utilities.NA + parts[1];
            Linear units = project.Units.Linear as Linear;
            // The attempts run in order and stop at the first success: locale suffixes on the
            // original text, then on the rebuilt text, then predefined suffixes on each. If every
            // attempt fails, the original text is returned with NaN.
            if (!ParseUsingCurrentLocaleSuffixes(units, volumeText, out volumeValue) && !ParseUsingCurrentLocaleSuffixes(units, text, out volumeValue) && !ParseUsingPredefinedUnitSuffixes(units, volumeText, out volumeValue) && !ParseUsingPredefinedUnitSuffixes(units, text, out volumeValue))
            {
                volumeValue = double.NaN;
                return volumeText;
            }
            return Takeoff.Reports.CustomTakeoffReport.Area(volumeValue);
        }

        private static string ConvertArea(Project project, double areaLabelTextInput, string areaText, out double areaValue)
        {
            if (string.IsNullOrEmpty(areaText))
            {
                areaValue = double.NaN;
                return Utilities.NA;
            }
            if (double.IsNaN(areaLabelTextInput))
            {
                // Unlike ConvertVolume, the leading number here is read with GetLayerThickness.
                areaValue = GetLayerThickness(areaText);
            }
            else
            {
                areaValue = areaLabelTextInput;
            }
            if (double.IsNaN(areaValue))
            {
                return Utilities.NA;
            }
            string[] parts = areaText.Split('(');
            if (parts.Length < 2)
            {
                return parts[0];
            }
            string text = parts[0] + Utilities.NA + parts[1];
            Area units = project.Units.Area as Area;
            // Uses the same four-step parse order as ConvertVolume, but with the project's area
            // units.
            if (!ParseUsingCurrentLocaleSuffixes(units, areaText, out areaValue) && !ParseUsingCurrentLocaleSuffixes(units, text, out areaValue) && !ParseUsingPredefinedUnitSuffixes(units, areaText, out areaValue) && !ParseUsingPredefinedUnitSuffixes(units, text, out areaValue))
            {
                areaValue = double.NaN;
                return areaText;
            }
            return Takeoff.Reports.CustomTakeoffReport.Area(areaValue);
        }

        internal static bool ParseUsingCurrentLocaleSuffixes(Linear linear, string input, out double value)
        {
            try
            {
                // Only the text before the first comma is parsed; for example, "10.5 ft, approx"
                // becomes "10.5 ft". The loop always exits after one pass.
                string[] parts = input.Split(',');
                while (parts.Length > 1)
                {
                    input = parts[0];
                    break;
                }
                value = linear.Parse(input);
            }
            catch (UnitsException)
            {
                value = double.NaN;
                return false;
            }
            return true;
        }

        internal static bool ParseUsingPredefinedUnitSuffixes(Linear linear, string input, out double value)
        {
            // A fresh LinearParser with the default numeric properties handles the unit suffixes
            // it defines for this Linear.
            LinearParser linearParser = new LinearParser(linear);
            try
            {
                string[] parts = input.Split(',');
                if (parts.Length > 1)
                {
                    input = parts[0];
                }
                value = linearParser.Parse(input, NumericParseProperties.DefaultProperties);
            }
            catch (UnitsException)
            {
                value = double.NaN;
                return false;
            }
            return true;
        }

        internal static bool ParseUsingCurrentLocaleSuffixes(Area area, string input, out double value)
        {
            try
            {
                string[] parts = input.Split(',');
                while (parts.Length > 1)
                {
                    input = parts[0];
                    break;
                }
                // Area parsing follows the same comma trimming and UnitsException handling as the
                // linear version.
                value = area.Parse(input);
            }
            catch (UnitsException)
            {
                value = double.NaN;
                return false;
            }
            return true;
        }

        internal static bool ParseUsingPredefinedUnitSuffixes(Area area, string input, out double value)
        {
            // Uses AreaParser with the default numeric properties; a failure returns false with
            // NaN, as the linear overload does.
            AreaParser areaParser = new AreaParser(area);
            try
            {
                string[] parts = input.Split(',');
                if (parts.Length > 1)
                {
                    input = parts[0];
                }
                value = areaParser.Parse(input, NumericParseProperties.DefaultProperties);
            }
            catch (UnitsException)
            {
                value = double.NaN;
                return false;
            }
            return true;
        }
    }
}
