/*
 * Static helpers turn raw doubles into report strings, using format strings and multipliers that
 * InitializeFormat reads from a project's unit settings. InitializeFormat must therefore run
 * before Coordinate, Volume, VolumeFmt or VolumePerOneTenth. These settings are shared static
 * state, so each call replaces the values left by the previous project. The ValueOf methods take a
 * number and its display text, try up to four parse attempts until one succeeds, and return a
 * formatted result. PopulateXmlData copies XML elements into a report node tree, and the GetDom
 * helpers return unit abbreviations for labels.
 */
using System;
using System.Globalization;
using Brimeto.Sdk.Core;
using Brimeto.Vce.Core.Applications;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Report;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ModelSpace.ReportData;
using Brimeto.Vce.Surface;
using Brimeto.Vce.Units;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        /// <summary>
        /// Every input is first multiplied by the square-yard factor. For Meter the same factor is
        /// then divided out, so for example 10 becomes 11.96 and then 10 again, apart from
        /// rounding. Any other unit divides by the display-area factor instead. NaN returns the
        /// literal Earthworks.None.
        /// </summary>
        internal static string VolumePerOneTenth(Brimeto.Vce.Interfaces.Units.LinearType unit, double volume)
        {
            if (double.IsNaN(volume))
            {
                return "Earthworks.None";
            }

            volume = volume * sColUnitSquareYardMultiplier;
            if (unit == Brimeto.Vce.Interfaces.Units.LinearType.Meter)
            {
                volume = volume / sColUnitSquareYardMultiplier;
            }
            else
            {
                volume = volume / sColUnitDisplayAreaMultiplier;
            }

            return volume.ToString(sColUnitVolumeFormat, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Scales by sColUnitVolumeMultiplier, which InitializeFormat picks from the project's
        /// volume display type. The result is formatted with the volume decimals in the current
        /// culture. For example, a 0.001 multiplier and format F2 turn 2500 into "2.50".
        /// </summary>
        public static string Volume(double volume)
        {
            if (double.IsNaN(volume))
            {
                return "Earthworks.None";
            }

            double result = default(double);
            result = volume * sColUnitVolumeMultiplier;
            return result.ToString(sColUnitVolumeFormat, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Applies no scaling, only the volume format string, so it suits values already in display
        /// units. NaN returns the literal Earthworks.None.
        /// </summary>
        internal static string VolumeFmt(double volume)
        {
            if (double.IsNaN(volume))
            {
                return "Earthworks.None";
            }

            return volume.ToString(sColUnitVolumeFormat, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts with the linear factor, which InitializeFormat derives from converting 1 to
        /// Meter. The result uses the coordinate decimals rather than the linear ones.
        /// </summary>
        internal static string Coordinate(double coordinate)
        {
            if (double.IsNaN(coordinate))
            {
                return "Earthworks.None";
            }

            return (coordinate * sColUnitLinearMultiplier).ToString(sColUnitCoordinateFormat, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Fills every static format string and multiplier used by the formatters above. The ref
        /// argument is set to Meter on both branches. The project's linear display type only
        /// decides whether areas use square yards (the five foot/yard/meter types) or square
        /// meters.
        /// </summary>
        internal static void InitializeFormat(Brimeto.Vce.Core.Components.Project project, ref Brimeto.Vce.Interfaces.Units.LinearType lengthDisplayUnit)
        {
            Brimeto.Vce.Interfaces.Units.AreaType prototypeAreaUnit = default(Brimeto.Vce.Interfaces.Units.AreaType);
            Brimeto.Vce.Interfaces.Units.LinearType displayType_Length = default(Brimeto.Vce.Interfaces.Units.LinearType);
            Brimeto.Vce.Interfaces.Units.VolumeType displyType_Volume = default(Brimeto.Vce.Interfaces.Units.VolumeType);
            // Each format is a standard numeric "F" pattern built from the decimal count the
            // project sets for that unit kind. For example, 3 decimals give "F3", which prints
            // 12.5 as "12.500".
            sColUnitCoordinateFormat = GetZeroPadded(project.Units.Coordinate.NumberOfDecimals(project, Brimeto.Vce.Interfaces.Units.CoordinateOrder.NorthEast));
            sColUnitLinearFormat = GetZeroPadded(project.Units.Linear.NumberOfDecimals(project, Brimeto.Vce.Interfaces.Units.LinearType.Meter));
            sColUnitAreaFormat = GetZeroPadded(project.Units.Area.NumberOfDecimals(project, Brimeto.Vce.Interfaces.Units.AreaType.SquareMeter));
            sColUnitVolumeFormat = GetZeroPadded(project.Units.Volume.NumberOfDecimals(project, Brimeto.Vce.Interfaces.Units.VolumeType.CubicYard));
            // The land-area format takes its decimal count from the alternate area display unit,
            // looked up in the area's Units collection, not from the primary display type.
            sColUnitLandAreaFormat = GetZeroPadded(((Brimeto.Vce.Units.AreaUnit)((Brimeto.Vce.Units.Area)project.Units.Area).Units[project.Units.Area.AlternateDisplayType]).NumberOfDecimals);

            prototypeAreaUnit = Brimeto.Vce.Interfaces.Units.AreaType.SquareYard;
            displayType_Length = ((Brimeto.Vce.Interfaces.Units.IUnit<Brimeto.Vce.Interfaces.Units.LinearType, double>)project.Units.Linear).DisplayType;
            if ((displayType_Length == Brimeto.Vce.Interfaces.Units.LinearType.Foot) ||
                (displayType_Length == Brimeto.Vce.Interfaces.Units.LinearType.InternationalFoot) ||
                (displayType_Length == Brimeto.Vce.Interfaces.Units.LinearType.Meter) ||
                (displayType_Length == Brimeto.Vce.Interfaces.Units.LinearType.Yard) ||
                (displayType_Length == Brimeto.Vce.Interfaces.Units.LinearType.InternationalYard))
            {
                lengthDisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
            }
            else
            {
                lengthDisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
                prototypeAreaUnit = Brimeto.Vce.Interfaces.Units.AreaType.SquareMeter;
            }

            // The interface must be cast to the concrete Area class to reach Find, which returns
            // the unit objects used for the square-meter round trip below.
            Brimeto.Vce.Units.Area area = (Brimeto.Vce.Units.Area)project.Units.Area;

            var prototypeArea = area.Find(prototypeAreaUnit);
            var displayAreaUnit = area.Find(project.Units.Area.DisplayType);
            // The factor comes from the display area unit's size in square meters times the
            // prototype unit's count per square meter. VolumePerOneTenth divides by it for
            // non-meter units.
            sColUnitDisplayAreaMultiplier = prototypeArea.FromSquareMeters(1) * displayAreaUnit.ToSquareMeters(1);
            sColUnitSquareYardMultiplier = project.Units.Area.Convert(1, Brimeto.Vce.Interfaces.Units.AreaType.SquareYard);
            // sColUnitAreaMultiplier follows whichever prototype area unit the branch above chose.
            sColUnitAreaMultiplier = project.Units.Area.Convert(1, prototypeAreaUnit);
            displyType_Volume = ((Brimeto.Vce.Interfaces.Units.IUnit<Brimeto.Vce.Interfaces.Units.VolumeType, double>)project.Units.Volume).DisplayType;
            // The volume multiplier depends on the display type. LiterPerSquareMeter uses 1, so
            // values pass through unscaled. MilliLitrePerSquareYard uses a fixed 1/1000, so 2500
            // becomes 2.5. The other two cases ask the project's Volume units for a conversion
            // factor.
            if (displyType_Volume == Brimeto.Vce.Interfaces.Units.VolumeType.LiterPerSquareMeter)
            {
                sColUnitVolumeMultiplier = 1;
            }
            else if (displyType_Volume == Brimeto.Vce.Interfaces.Units.VolumeType.MilliLitrePerSquareMeter)
            {
                sColUnitVolumeMultiplier = project.Units.Volume.Convert(1, Brimeto.Vce.Interfaces.Units.VolumeType.MilliLitrePerSquareMeter);
            }
            else if (displyType_Volume == Brimeto.Vce.Interfaces.Units.VolumeType.MilliLitrePerSquareYard)
            {
                sColUnitVolumeMultiplier = 1 / 1000.0;
            }
            else
            {
                sColUnitVolumeMultiplier = project.Units.Volume.Convert(1, Brimeto.Vce.Interfaces.Units.VolumeType.CubicYard);
            }

            // Coordinate uses the linear factor. The layer factor uses international feet instead.
            sColUnitLinearMultiplier = project.Units.Linear.Convert(1, Brimeto.Vce.Interfaces.Units.LinearType.Meter);
            sColUnitLayerMultiplier = project.Units.Linear.Convert(1, Brimeto.Vce.Interfaces.Units.LinearType.InternationalFoot);
        }

        /// <summary>
        /// A negative decimal count is clamped to zero, so -1 yields "F0" and formatted values show
        /// no fractional digits.
        /// </summary>
        private static string GetZeroPadded(int precision)
        {
            if (precision < 0)
            {
                precision = 0;
            }

            return string.Format(CultureInfo.CurrentCulture, "F{0:d}", precision);
        }

        /// <summary>
        /// Reads an XML file and adds each element under its root as either a value on RootNode or
        /// a child node. MoveToContent places the reader on the root element, and the following
        /// Read steps to the first node inside it.
        /// </summary>
        private void PopulateXmlData(string xmlFile, IReportNode RootNode)
        {
            var reader = System.Xml.XmlReader.Create(xmlFile);
            try
            {
                reader.MoveToContent();
                bool reading = reader.Read();

                while (reading)
                {
                    string value;
                    System.Xml.Linq.XElement root;
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            value = reader.Value;
                            // XNode.ReadFrom consumes the whole element, including its
                            // descendants, and leaves the reader on the next sibling. That is why
                            // the case ends in continue: a further Read would skip a node.
                            root = System.Xml.Linq.XNode.ReadFrom(reader) as System.Xml.Linq.XElement;
                            if (value != string.Empty)
                            {
                                RootNode.Add(root.Name.LocalName, value);
                            }
                            else
                            {
                                // Each direct child element with text is copied as a name/value
                                // pair. XElement.Value joins all descendant text, so any deeper
                                // nesting is flattened into that one value.
                                var node = RootNode.CreateChildNode(root.Name.LocalName);
                                foreach (System.Xml.Linq.XElement e in root.Elements())
                                {
                                    if (e.NodeType == System.Xml.XmlNodeType.Element && e.Value != string.Empty)
                                    {
                                        AddToNode(node, e.Name.LocalName, e.Value);
                                    }
                                }
                            }
                            continue;
                        case System.Xml.XmlNodeType.EndElement:
                        case System.Xml.XmlNodeType.DocumentType:
                        case System.Xml.XmlNodeType.Comment:
                        default:
                            break;
                    }

                    reading = reader.Read();
                }
            }
            finally
            {
                // The finally block disposes the reader even when reading or a node callback
                // throws.
                if (reader != null)
                {
                    ((System.IDisposable)reader).Dispose();
                }
            }
        }

        /// <summary>
        /// Null or empty values are dropped, so a report node never receives an empty entry.
        /// </summary>
        private void AddToNode(IReportNode node, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                node.Add(name, value);
            }
        }

        /// <summary>
        /// This method has a side effect. For the five listed display types it overwrites the
        /// instance field m_linearType with Meter. For any other type the field keeps whatever
        /// value it already held, and the returned abbreviation is for that unit.
        /// </summary>
        private string GetDomLengthSuffix(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            Brimeto.Vce.Interfaces.Units.LinearType displayType_Length = ((Brimeto.Vce.Interfaces.Units.IUnit<Brimeto.Vce.Interfaces.Units.LinearType, double>)project.Units.Linear).DisplayType;
            switch (displayType_Length)
            {
                case Brimeto.Vce.Interfaces.Units.LinearType.Meter:
                case Brimeto.Vce.Interfaces.Units.LinearType.Foot:
                case Brimeto.Vce.Interfaces.Units.LinearType.InternationalFoot:
                case Brimeto.Vce.Interfaces.Units.LinearType.Yard:
                case Brimeto.Vce.Interfaces.Units.LinearType.InternationalYard:
                    m_linearType = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
                    break;
                default:
                    break;
            }

            return ((Brimeto.Vce.Units.LinearUnit)((Brimeto.Vce.Units.Linear)project.Units.Linear).Find(m_linearType)).Abbreviation;
        }

        /// <summary>
        /// The second suffix is always the square-meter unit's suffix at its current SuffixIndex.
        /// The first suffix is the square-yard abbreviation when the display type is any foot or
        /// yard area type, and the square-meter abbreviation otherwise.
        /// </summary>
        private void GetDomArea(Brimeto.Vce.Interfaces.Client.IProject project, out string domAreaSecondSuffix, out string domAreaFirstSuffix)
        {
            Brimeto.Vce.Units.AreaUnit previousForSurfaceAreaUnit = default(Brimeto.Vce.Units.AreaUnit);
            Brimeto.Vce.Interfaces.Units.AreaType displayType_Area = default(Brimeto.Vce.Interfaces.Units.AreaType);
            Brimeto.Vce.Units.Area area = (Brimeto.Vce.Units.Area)project.Units.Area;
            previousForSurfaceAreaUnit = (Brimeto.Vce.Units.AreaUnit)area.Find(Brimeto.Vce.Interfaces.Units.AreaType.SquareMeter);
            domAreaSecondSuffix = previousForSurfaceAreaUnit.GetSuffix(previousForSurfaceAreaUnit.SuffixIndex);
            displayType_Area = ((Brimeto.Vce.Interfaces.Units.IUnit<Brimeto.Vce.Interfaces.Units.AreaType, double>)project.Units.Area).DisplayType;
            if ((displayType_Area == Brimeto.Vce.Interfaces.Units.AreaType.SquareFoot) ||
                (displayType_Area == Brimeto.Vce.Interfaces.Units.AreaType.SquareInternationalFoot) ||
                (displayType_Area == Brimeto.Vce.Interfaces.Units.AreaType.SquareYard) ||
                (displayType_Area == Brimeto.Vce.Interfaces.Units.AreaType.SquareInternationalYard))
            {
                domAreaFirstSuffix = ((Brimeto.Vce.Units.AreaUnit)area.Find(Brimeto.Vce.Interfaces.Units.AreaType.SquareYard)).Abbreviation;
                return;
            }

            domAreaFirstSuffix = ((Brimeto.Vce.Units.AreaUnit)area.Find(Brimeto.Vce.Interfaces.Units.AreaType.SquareMeter)).Abbreviation;
        }

        /// <summary>
        /// Returns the cubic-yard abbreviation regardless of the project's volume display type.
        /// </summary>
        private string GetDomVolumeSuffix(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            Brimeto.Vce.Units.Volume volume = (Brimeto.Vce.Units.Volume)project.Units.Volume;
            return ((Brimeto.Vce.Units.VolumeUnit)volume.Find(Brimeto.Vce.Interfaces.Units.VolumeType.CubicYard)).Abbreviation;
        }

        /// <summary>
        /// Unlike GetDomLengthSuffix, this uses the current linear display type directly and does
        /// not change m_linearType.
        /// </summary>
        private string GetDomCoordinateSuffix(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            Brimeto.Vce.Units.Linear displayType_Distance = (Brimeto.Vce.Units.Linear)project.Units.Linear;
            return ((Brimeto.Vce.Units.LinearUnit)displayType_Distance.Find(displayType_Distance.DisplayType)).Abbreviation;
        }

        /// <summary>
        /// Empty text gives NaN and the literal Earthworks.None. A non-NaN val wins over parsing
        /// the text with Utilities.Value. If the text has no '(' it is returned unchanged, with
        /// that number still in value. Otherwise the value is reparsed from the text, overwriting
        /// val.
        /// </summary>
        internal static string ValueOfArea(Brimeto.Vce.Core.Components.Project project, double val, string original, out double value)
        {
            string[] splited = default(string[]);
            Brimeto.Vce.Units.Area area = default(Brimeto.Vce.Units.Area);
            bool retVal = default(bool);
            if (string.IsNullOrEmpty(original))
            {
                value = double.NaN;
                return "Earthworks.None";
            }

            // If provided a valid value, use it.
            if (double.IsNaN(val) == false)
            {
                value = val;
            }
            else
            {
                value = Utilities.Value(original);
            }

            if (double.IsNaN(value))
            {
                return "Earthworks.None";
            }

            char[] chars = { '(' };
            // Only the first two pieces are used to build op. For example, "120 (m2)" splits into
            // "120 " and "m2)", and any text after a second '(' is left out of op.
            splited = original.Split(chars);

            if (splited.Length < 2)
            {
                return splited[0];
            }

            string op = splited[0] + "Earthworks.Space" + splited[1];
            area = (Brimeto.Vce.Units.Area)project.Units.Area;
            // Up to four attempts run in this order: current-locale suffixes on the original text,
            // then on op, then predefined suffixes on each. The first success stops the chain and
            // supplies value.
            retVal = CustomTakeoffReport.ParseUsingCurrentLocaleSuffixes(area, original, out value);
            if (!retVal)
            {
                retVal = CustomTakeoffReport.ParseUsingCurrentLocaleSuffixes(area, op, out value);
            }

            if (!retVal)
            {
                retVal = CustomTakeoffReport.ParseUsingPredefinedUnitSuffixes(area, original, out value);
            }

            if (!retVal)
            {
                retVal = CustomTakeoffReport.ParseUsingPredefinedUnitSuffixes(area, op, out value);
            }

            // When every attempt fails, value becomes NaN and the caller gets the untouched input
            // text back instead of a formatted number.
            if (!retVal)
            {
                value = double.NaN;
                return original;
            }

            return Area(value);
        }

        /// <summary>
        /// Follows the same steps as ValueOfArea, including val taking precedence and the four
        /// ordered parse attempts, but parses against the project's Linear units. On success it
        /// returns Area(value), as ValueOfArea does.
        /// </summary>
        internal static string ValueOfLength(Brimeto.Vce.Core.Components.Project project, double val, string original, out double value)
        {
            string[] splited = default(string[]);
            Brimeto.Vce.Units.Linear length = default(Brimeto.Vce.Units.Linear);
            bool retVal = default(bool);
            if (string.IsNullOrEmpty(original))
            {
                value = double.NaN;
                return "Earthworks.None";
            }

            // If provided a valid value, use it.
            if (double.IsNaN(val) == false)
            {
                value = val;
            }
            else
            {
                value = Utilities.Value(original);
            }

            if (double.IsNaN(value))
            {
                return "Earthworks.None";
            }

            char[] chars = { '(' };
            splited = original.Split(chars);

            if (splited.Length < 2)
            {
                return splited[0];
            }

            string op = splited[0] + "Earthworks.Space" + splited[1];
            length = (Brimeto.Vce.Units.Linear)project.Units.Linear;
            retVal = CustomTakeoffReport.ParseUsingCurrentLocaleSuffixes(length, original, out value);
            if (!retVal)
            {
                retVal = CustomTakeoffReport.ParseUsingCurrentLocaleSuffixes(length, op, out value);
            }

            if (!retVal)
            {
                retVal = CustomTakeoffReport.ParseUsingPredefinedUnitSuffixes(length, original, out value);
            }

            if (!retVal)
            {
                retVal = CustomTakeoffReport.ParseUsingPredefinedUnitSuffixes(length, op, out value);
            }

            if (!retVal)
            {
                value = double.NaN;
                return original;
            }

            return Area(value);
        }

        /// <summary>
        /// Works like ValueOfArea with two differences: the text is split on both '(' and '-', and
        /// any cut/fill tag after a dash is returned through cutFill. cutFill is empty unless such
        /// a tag is found. Success returns Volume(value), so the project's volume multiplier is
        /// applied.
        /// </summary>
        internal static string ValueOfVolume(Brimeto.Vce.Core.Components.Project project, double val, string original, out double value, out string cutFill)
        {
            string[] splited = default(string[]);
            Brimeto.Vce.Units.Volume volume = default(Brimeto.Vce.Units.Volume);
            bool retVal = default(bool);
            cutFill = string.Empty;
            if (string.IsNullOrEmpty(original))
            {
                value = double.NaN;
                return "Earthworks.None";
            }

            // If provided a valid value, use it.
            if (double.IsNaN(val) == false)
            {
                value = val;
            }
            else
            {
                value = Utilities.Value(original);
            }

            if (double.IsNaN(value))
            {
                return "Earthworks.None";
            }

            char[] chars = { '(', '-' };
            splited = original.Split(chars);

            if (splited.Length < 2)
            {
                return splited[0];
            }

            // More than two pieces means a dash follows the unit part. For example, "150
            // (yd3)-Cut" splits into three pieces. The dash split then gives cutFill "Cut" and
            // reduces original to "150 (yd3)". If the part before the dash has no '(', that part
            // is returned as is.
            if (splited.Length > 2)
            {
                char[] charsCutFill = { '-' };
                string[] cutFillSplited = original.Split(charsCutFill);
                if (cutFillSplited.Length > 1)
                {
                    cutFill = cutFillSplited[1];
                    splited = cutFillSplited[0].Split(chars);
                    if (splited.Length >= 2)
                    {
                        original = cutFillSplited[0];
                    }
                    else
                    {
                        return splited[0];
                    }
                }
            }

            string op = splited[0] + "Earthworks.Space" + splited[1];
            volume = (Brimeto.Vce.Units.Volume)project.Units.Volume;
            // Parse attempts run in order: Volume.Parse on the full text, then on op, then a
            // VolumeParser on each. Each attempt reports failure through its bool result rather
            // than by throwing.
            retVal = ParseJustNumber(volume, original, out value);
            if (!retVal)
            {
                retVal = ParseJustNumber(volume, op, out value);
            }

            if (!retVal)
            {
                retVal = ParseSplitNumber(volume, original, out value);
            }

            if (!retVal)
            {
                retVal = ParseSplitNumber(volume, op, out value);
            }

            if (!retVal)
            {
                value = double.NaN;
                return original;
            }

            return Volume(value);
        }

        /// <summary>
        /// Only UnitsException is turned into a false result with NaN. Any other exception from
        /// Parse reaches the caller.
        /// </summary>
        private static bool ParseJustNumber(Brimeto.Vce.Units.Volume volume, string original, out double value)
        {
            try
            {
                value = volume.Parse(original);
            }
            catch (Brimeto.Vce.Interfaces.Units.UnitsException)
            {
                value = double.NaN;
                return false;
            }

            return true;
        }

        /// <summary>
        /// A new VolumeParser is built for each call, using the default numeric parse properties.
        /// As with ParseJustNumber, only UnitsException is caught.
        /// </summary>
        private static bool ParseSplitNumber(Brimeto.Vce.Units.Volume volume, string original, out double value)
        {
            Brimeto.Vce.Units.VolumeParser parser = new Brimeto.Vce.Units.VolumeParser(volume);
            try
            {
#pragma warning disable CS0612 // Type or member is obsolete
                value = parser.Parse(original, Brimeto.Vce.Units.NumericParseProperties.DefaultProperties);
#pragma warning restore CS0612 // Type or member is obsolete
            }
            catch (Brimeto.Vce.Interfaces.Units.UnitsException)
            {
                value = double.NaN;
                return false;
            }

            return true;
        }
    }
}
