/*
 * Serializes the survey's static settings as four length-prefixed blocks, holding doubles, ints,
 * strings and bools, in that same order on read and on write. Doubles, ints and bools map to
 * properties by position: extra entries are ignored and missing ones leave defaults. The string
 * block holds file names followed by tagged entries of the form tag|value, such as unit settings,
 * raster, vector and WMS layer configs, average project height and area height reduction type.
 * IsKnownBarred tells tagged entries from file names, and the reader parses each tagged entry by
 * its prefix. The reader also accepts shorter string blocks by checking their length in tiers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Wms;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public class PdnFileWorkerSurveyStatics
    {
        private readonly IDiagnostics.IDiagnostics _diagnostics;

        /// <summary>
        /// First '|'-separated segments that mark an entry as tagged; IsKnownBarred lowercases the
        /// segment before comparing, so these must stay lowercase.
        /// </summary>
        private readonly List<string> _knownBarred = new List<string>()
        {
            "ini", "avgprojectheight", "areaheightreductiontype", "raster", "vector", "wms", "cfg"
        };

        public PdnFileWorkerSurveyStatics(IDiagnostics.IDiagnostics diagnostics)
        {
            _diagnostics = diagnostics;
        }

        /// <summary>
        ///   Read a SurveyStaticPropertyModel from stream
        /// </summary>
        public SurveyStaticPropertyModel ReadSurveyStatics(PdnBinaryReader readStream, bool justSymbols)
        {
            var surveyStaticProperty = new SurveyStaticPropertyModel();

            // All four blocks are read before the justSymbols check, so the stream is positioned
            // after this section even when the values are discarded.
            var doubleData = readStream.ReadDataWithStartingLengthAndTypeDouble();
            var intData = readStream.ReadDataWithStartingLengthAndTypeInt();
            var stringList = readStream.ReadDataWithStartingLengthAndTypeString();
            var boolList = readStream.ReadDataWithStartingLengthAndTypeBool();

            if (justSymbols)
                return surveyStaticProperty;

            // Position decides the property: index 0 is Theoht through index 4 Mapscale, the order
            // in which WriteSurveyStatics builds its list; indices past 4 are skipped.
            for (int i = 0; i < doubleData.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        surveyStaticProperty.Theoht = doubleData[i];
                        break;
                    case 1:
                        surveyStaticProperty.Staffht = doubleData[i];
                        break;
                    case 2:
                        surveyStaticProperty.Lroffset = doubleData[i];
                        break;
                    case 3:
                        surveyStaticProperty.Fboffset = doubleData[i];
                        break;
                    case 4:
                        surveyStaticProperty.Mapscale = doubleData[i];
                        break;
                }
            }

            // Indices 0 to 2 map to the three TotalStation index properties, and any later entries
            // are ignored.
            for (int i = 0; i < intData.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        surveyStaticProperty.TotalStationDisplayIndex = intData[i];
                        break;
                    case 1:
                        surveyStaticProperty.TotalStationTypeIndex = intData[i];
                        break;
                    case 2:
                        surveyStaticProperty.TotalStationOptionIndex = intData[i];
                        break;
                }
            }

            // Seven flags in writer order; a shorter list leaves the remaining flags at their
            // defaults.
            for (int i = 0; i < boolList.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        surveyStaticProperty.TotalStationRemoteTrigger = boolList[i];
                        break;
                    case 1:
                        surveyStaticProperty.TotalStationLock = boolList[i];
                        break;
                    case 2:
                        surveyStaticProperty.TotalStationHoldOffsets = boolList[i];
                        break;
                    case 3:
                        surveyStaticProperty.TotalStationKeepOnTop = boolList[i];
                        break;
                    case 4:
                        surveyStaticProperty.TotalStationIgnoreHor = boolList[i];
                        break;
                    case 5:
                        surveyStaticProperty.TotalStationIgnoreVert = boolList[i];
                        break;
                    case 6:
                        surveyStaticProperty.TotalStationExpand = boolList[i];
                        break;
                }
            }

            // Shorter string blocks are accepted in tiers: fewer than 6 entries set no file names,
            // exactly 7 take entry 6 as the language, 8 or 9 stop after the first six names, and
            // 10 or more use the full layout, with point and line style names at 6 and 7 and the
            // language at 8.
            if (stringList.Count < 6) 
                return surveyStaticProperty;

            surveyStaticProperty.FileNameLayer = stringList[0];
            surveyStaticProperty.FileNameSymbol = stringList[1];
            surveyStaticProperty.FileNameSchema = stringList[2];
            surveyStaticProperty.FileNameCodes = stringList[3];
            surveyStaticProperty.FileNameSofCodes = stringList[4];
            surveyStaticProperty.FileNameTemplate = stringList[5];

            if (stringList.Count < 7)
                return surveyStaticProperty;

            if (stringList.Count == 7)
            {
                surveyStaticProperty.LocalLanguage = stringList[6];
                return surveyStaticProperty;
            }

            if (stringList.Count < 10)
            {
                return surveyStaticProperty;
            }

            surveyStaticProperty.FileNamePointStyles = stringList[6];
            surveyStaticProperty.FileNameLineStyles = stringList[7];
            surveyStaticProperty.LocalLanguage = stringList[8];
            var startIndex = 9;
            // Entry 9 is the GIS display file unless it is a tagged entry; in that case the tagged
            // section starts at 9 instead of 10.
            if (!IsKnownBarred(stringList[9]))
            {
                surveyStaticProperty.FileNameGisDisplay = stringList[9];
                startIndex = 10;
            }

            if (stringList.Count < 12)
                return surveyStaticProperty;

            // Entry 11 is taken as the Lsgpl name here, but it may be replaced below by the second
            // untagged entry from startIndex on.
            surveyStaticProperty.FilenameLsgpl = stringList[11];


            // Traced on the writer's 20 entries with an untagged entry 9: startIndex is 10, so
            // entries 10 to 19 are split. The untagged ones are valid tests, Lsgpl and GIS search,
            // in that order, plus any empty strings from absent layer configs, which come later
            // and go unused. The tagged ones are the two unit entries, the three layer configs,
            // the height and the reduction type.
            var barredList = stringList.GetRange(startIndex, stringList.Count - startIndex).ToList();
            var notBarredList = barredList.Where(p => !IsKnownBarred(p)).ToList();
            if (notBarredList.Count > 0)
                surveyStaticProperty.FileNameValidTests = notBarredList[0];

            if (notBarredList.Count > 1)
                surveyStaticProperty.FilenameLsgpl = notBarredList[1];

            if (notBarredList.Count > 2)
                surveyStaticProperty.FilenameGisSearch = notBarredList[2];

            // Tagged entries are handled by prefix; a known tag without a branch below, such as
            // cfg or an ini entry other than the two unit settings, is ignored.
            var knownBarredList = barredList.Where(IsKnownBarred).ToList();
            foreach (var barred in knownBarredList)
            {
                if (barred.StartsWith("ini|HorizontalUnits", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The value is the text after the last '='; for ini|HorizontalUnits=METRES
                    // this is METRES.
                    var parts = barred.Split('=');
                    surveyStaticProperty.HorizontalUnits = ReadDistanceUnitType(parts[parts.Length - 1]);
                }
                else if (barred.StartsWith("ini|VerticalUnits", StringComparison.InvariantCultureIgnoreCase))
                {
                    var parts = barred.Split('=');
                    surveyStaticProperty.VerticalUnits = ReadDistanceUnitType(parts[parts.Length - 1]);
                }                                   
                else if (barred.StartsWith("avg", StringComparison.InvariantCultureIgnoreCase)) //"AvgProjectHeight"
                {
                    // GetBarredValue cannot return null here, because every tagged entry has at
                    // least one '|'. Commas become dots before parsing with the en-GB culture, so
                    // both 12,5 and 12.500 read as 12.5; a failed parse leaves the property
                    // unchanged.
                    var value = GetBarredValue(barred).Replace(",", ".");
                    if (double.TryParse(value, 
                        NumberStyles.Any, 
                        CultureInfo.GetCultureInfo("en-GB"), out var avg))
                    {
                        surveyStaticProperty.AvgProjectionHeight = avg;
                    }
                }
                else if (barred.StartsWith("are", StringComparison.InvariantCultureIgnoreCase)) //"AreaHeightReductionType"
                {
                    var value = GetBarredValue(barred);
                    // The writer stores the enum's int value; here "1" maps to ProjectHeight, "2"
                    // to AreaHeight and any other text to None.
                    switch (value)
                    {
                        case "1":
                            surveyStaticProperty.AreaHeightReductionType = AreaHeightReductionType.ProjectHeight;
                            break;
                        case "2":
                            surveyStaticProperty.AreaHeightReductionType = AreaHeightReductionType.AreaHeight;
                            break;
                        default:
                            surveyStaticProperty.AreaHeightReductionType = AreaHeightReductionType.None;
                            break;
                    }
                }
                else if (barred.StartsWith("Raster", StringComparison.InvariantCultureIgnoreCase) ||
                        barred.StartsWith("vec", StringComparison.InvariantCultureIgnoreCase) ||
                        barred.StartsWith("wms", StringComparison.InvariantCultureIgnoreCase))
                {
                    // ReadTocConfig returns null for an entry it cannot parse, which leaves the
                    // config property untouched. IsKnownBarred already limits the first segment to
                    // raster, vector or wms, so the shorter vec test above and the Vector test
                    // below select the same entries.
                    var tocConfig = ReadTocConfig(barred);
                    if (tocConfig != null)
                    {
                        if (barred.StartsWith("Raster", StringComparison.InvariantCultureIgnoreCase))
                            surveyStaticProperty.RasterConfig = tocConfig;

                        if (barred.StartsWith("Vector", StringComparison.InvariantCultureIgnoreCase))
                            surveyStaticProperty.VectorConfig = tocConfig;

                        if (barred.StartsWith("WMS", StringComparison.InvariantCultureIgnoreCase))
                            surveyStaticProperty.WmsConfig = tocConfig;
                    }
                }
            }

            return surveyStaticProperty;
        }

        /// <summary>
        /// Enum.TryParse without an ignore-case flag is case-sensitive, so the text must match a
        /// DistUnitType name as the writer produced it; anything else is logged and falls back to
        /// METRES.
        /// </summary>
        private DistUnitType ReadDistanceUnitType(string value)
        {
            if (Enum.TryParse(value, out DistUnitType result))
                return result;

            _diagnostics.CommonDiagnostics("Cannot parse from " + value + " to enum of DistUnitType", DiagnosticsLevel.Information);

            return DistUnitType.METRES;
        }

        /// <summary>
        /// Parses Type|Name|Visible|TransparentColor|Opacity, with the later fields optional. For
        /// Raster|Ortho|True||1.00 the type is Raster, the name Ortho and Visible true; the blank
        /// colour field turns UseTransparentColor off and leaves TransparentColor at 0, and opacity
        /// is 1.0. The type must match a TocType name case-sensitively, or the entry yields null.
        /// </summary>
        private TocConfig ReadTocConfig(string value)
        {

            var parts = value.Split('|').ToList();
            if (parts.Count < 2) 
                return null;

            if (!Enum.TryParse(parts[0], out TocType tocType)) 
                return null;
            var tocConfig = new TocConfig
            {
                TOCType = tocType,
                TOCItemName = parts[1].Trim(),
            };

            if (parts.Count < 3) 
                return tocConfig;

            // An unreadable Visible field counts as true, but the value is assigned only once a
            // fourth field exists; with exactly three fields the config keeps its default
            // visibility.
            if (!bool.TryParse(parts[2], out var visible))
                visible = true;

            if (parts.Count < 4) 
                return tocConfig;

            tocConfig.Visible = visible;

            if (string.IsNullOrEmpty(parts[3].Trim()))
                tocConfig.UseTransparentColor = false;
            else
                tocConfig.UseTransparentColor = true;

            // The writer prefixes the colour with 0x, which uint.TryParse with HexNumber does not
            // accept, so the prefix is stripped first.
            if (parts[3].StartsWith("0x", StringComparison.InvariantCultureIgnoreCase)) 
                parts[3] = parts[3].Substring(2);

            // A blank or non-hex field leaves the colour at 0 and turns transparency off.
            if (!uint.TryParse(parts[3], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var result))
            {
                result = 0x00000000;
                tocConfig.UseTransparentColor = false;
            }
            tocConfig.TransparentColor = result;

            if (parts.Count < 5) 
                return tocConfig;

            // Opacity is parsed in the invariant culture, defaults to 1.0 when unreadable and is
            // clamped to 0..1, so 1.7 becomes 1.0 and -0.2 becomes 0.0.
            if (!double.TryParse(parts[4], NumberStyles.Any, CultureInfo.InvariantCulture, out var opacity))
                opacity = 1.0;

            if (opacity < 0) opacity = 0.0;
            if (opacity > 1) opacity = 1.0;

            tocConfig.Opacity = opacity;
            return tocConfig;
        }

        /// <summary>
        /// Produces the form ReadTocConfig parses; a null config or an unhandled type yields an
        /// empty string, which the reader treats as an untagged entry.
        /// </summary>
        private string WriteTocConfig(TocConfig tocConfig)
        {
            var result = string.Empty;
            if (tocConfig == null)
                return result;

            switch (tocConfig.TOCType)
            {
                case TocType.Raster:
                    result += "Raster|";
                    break;
                case TocType.Vector:
                    result += "Vector|";
                    break;
                case TocType.WMS:
                    result += "WMS|";
                    break;
                default:
                    return string.Empty;
            }

            result += tocConfig.TOCItemName + "|";
            // bool.ToString gives True or False, and bool.TryParse on the reader side accepts
            // both.
            result += tocConfig.Visible + "|";

            // Without transparency the colour field is left empty, giving
            // Type|Name|Visible||Opacity; otherwise it is 0x followed by eight upper-case hex
            // digits.
            result += !tocConfig.UseTransparentColor ? "|" : $"0x{tocConfig.TransparentColor:X8}" + "|";
            // Two decimals in the invariant culture, so an opacity of 0.5 is stored as 0.50 and
            // finer values lose precision.
            result += tocConfig.Opacity.ToString("F2", CultureInfo.InvariantCulture);

            return result;
        }

        /// <summary>
        ///   Write a SurveyStaticPropertyModel to stream
        /// </summary>
        public void WriteSurveyStatics(PdnBinaryWriter writeStream, SurveyStaticPropertyModel surveyStaticProperty, WmsModel wmsModel)
        {
            if (surveyStaticProperty == null)
                surveyStaticProperty = new SurveyStaticPropertyModel();

            var doubleDate = new List<double>
            {
                surveyStaticProperty.Theoht,
                surveyStaticProperty.Staffht,
                surveyStaticProperty.Lroffset,
                surveyStaticProperty.Fboffset,
                surveyStaticProperty.Mapscale
            };

            // The four blocks are written in the order ReadSurveyStatics reads them: doubles,
            // ints, strings, bools.
            writeStream.Write(doubleDate, true, true);

            var intData = new List<int>()
            {
                surveyStaticProperty.TotalStationDisplayIndex,
                surveyStaticProperty.TotalStationTypeIndex,
                surveyStaticProperty.TotalStationOptionIndex
            };

            writeStream.Write(intData, true);

            // The 13 file and language names go first, in the positions the reader's tiered checks
            // expect, and the tagged entries are appended after them.
            var stringList = new List<string>
            {
                surveyStaticProperty.FileNameLayer,
                surveyStaticProperty.FileNameSymbol,
                surveyStaticProperty.FileNameSchema,
                surveyStaticProperty.FileNameCodes,
                surveyStaticProperty.FileNameSofCodes,
                surveyStaticProperty.FileNameTemplate,
                surveyStaticProperty.FileNamePointStyles,
                surveyStaticProperty.FileNameLineStyles,
                surveyStaticProperty.LocalLanguage,
                surveyStaticProperty.FileNameGisDisplay,
                surveyStaticProperty.FileNameValidTests,
                surveyStaticProperty.FilenameLsgpl,
                surveyStaticProperty.FilenameGisSearch
            };

            // A WMS source replaces any WmsConfig on the passed model with one that holds only
            // type and name, so other WMS settings are lost and the caller's model is changed.
            if (wmsModel != null && !string.IsNullOrEmpty(wmsModel.Source))
                surveyStaticProperty.WmsConfig = new TocConfig
                {
                    TOCType = TocType.WMS, 
                    TOCItemName = wmsModel.Source
                };

            stringList.Add("ini|HorizontalUnits=" + surveyStaticProperty.HorizontalUnits);
            stringList.Add("ini|VerticalUnits=" + surveyStaticProperty.VerticalUnits);
            
            stringList.Add(WriteTocConfig(surveyStaticProperty.RasterConfig));
            stringList.Add(WriteTocConfig(surveyStaticProperty.VectorConfig));
            stringList.Add(WriteTocConfig(surveyStaticProperty.WmsConfig));

            // Stored with three decimals in the invariant culture, so 12.5 is written as
            // AvgProjectHeight|12.500.
            stringList.Add("AvgProjectHeight|" + 
                           surveyStaticProperty.AvgProjectionHeight.ToString("F3", CultureInfo.InvariantCulture));

            // The enum's int value is written; on read only 1 and 2 map to a non-None value.
            stringList.Add("AreaHeightReductionType|" + 
                           ((int) surveyStaticProperty.AreaHeightReductionType).ToString());


            writeStream.Write(stringList, true);

            var boolList = new List<bool>
            {
                surveyStaticProperty.TotalStationRemoteTrigger,
                surveyStaticProperty.TotalStationLock,
                surveyStaticProperty.TotalStationHoldOffsets,
                surveyStaticProperty.TotalStationKeepOnTop,
                surveyStaticProperty.TotalStationIgnoreHor,
                surveyStaticProperty.TotalStationIgnoreVert,
                surveyStaticProperty.TotalStationExpand

            };

            writeStream.Write(boolList, true);
        }

        /// <summary>
        /// An entry is tagged when it contains '|' and its text before the first '|', lowercased,
        /// is in _knownBarred; a plain path or a null or empty string is untagged.
        /// </summary>
        private bool IsKnownBarred(string someString)
        {
            if (string.IsNullOrEmpty(someString))
                return false;
            var splitted = someString.Split('|');
            if (splitted.Length < 2)
                return false;
            if (!(_knownBarred.Select(s => s)).Any(k => string.Equals(splitted[0].ToLower(), k)))
                return false;

            return true;
        }

        /// <summary>
        /// Returns the text between the first and second '|', or null when there is no '|'; for
        /// AvgProjectHeight|12.500 it returns 12.500.
        /// </summary>
        private string GetBarredValue(string someString)
        {
            if (string.IsNullOrEmpty(someString))
                return null;

            var splitted = someString.Split('|');
            if (splitted.Length < 2)
                return null;

            return splitted[1];
        }
    }
}
