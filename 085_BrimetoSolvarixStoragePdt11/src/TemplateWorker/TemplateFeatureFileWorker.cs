/*
 * Reads and writes a line-based feature file. Lines starting with "*" are skipped, lines starting
 * with "$" open a named group, and other lines are comma-separated feature records belonging to
 * the most recent group. Each record's first field picks its reader: "[3]" and "[2]" have their
 * own, and anything else falls back to an unmarked layout. Writing emits each group header
 * followed by its features, in the "[3]" layout or, when model10 is set, in the unmarked one.
 * UpgradeToFeatureV3 chains reading and writing, and empty symbol names in "[3]" records are
 * filled from point styles in the template data container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;
using Brimeto.Solvarix.StringExtension;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Feature;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.TemplateWorker
{
    public class TemplateFeatureFileWorker
    {
        /// <summary>
        /// Source of style models used to fill empty symbol names in "[3]" records; it may be null,
        /// and then those names stay empty.
        /// </summary>
        private readonly TemplateDataContainer _templateDataContainer;
        /// <summary>
        /// Receives one message for each feature record with too few fields; that record is then
        /// dropped.
        /// </summary>
        private readonly IDiagnostics.IDiagnostics _diagnostics;

        public TemplateFeatureFileWorker(IDiagnostics.IDiagnostics diagnostics, TemplateDataContainer templateDataContainer)
        {
            _templateDataContainer = templateDataContainer;
            _diagnostics = diagnostics;
        }

        /// <summary>
        /// Reads the whole file at once and walks it top to bottom, so each record attaches to the
        /// group header seen most recently. Records before the first "$" line are discarded without
        /// a message. An empty line after a header reaches the feature parser as a single empty
        /// field, fails the unmarked reader's field count check, and is reported and skipped.
        /// </summary>
        public List<FeatureGroupModel> ReadFeatureGroupModelList(string featureFilePath)
        {
            List<string> linesDesc = File.ReadAllLines(featureFilePath).ToList();
            List<FeatureGroupModel> featureGroupModelList = new List<FeatureGroupModel>();
            foreach (string lineData in linesDesc)
            {
                if (lineData.StartsWith("*"))
                {
                    continue;
                }

                if (lineData.StartsWith("$"))
                {
                    featureGroupModelList.Add(ReadFeatureGroupModel(lineData));
                    continue;
                }

                FeatureGroupModel latestFeatureGroupModel = featureGroupModelList.Any()
                    ? featureGroupModelList.Last()
                    : null;
                if (latestFeatureGroupModel == null)
                {
                    continue;
                }

                // A null result means the record was too short and has already been reported.
                FeatureModel featureModel = ReadFeatureModel(lineData);
                if (featureModel != null)
                {
                    latestFeatureGroupModel.FeatureModelList.Add(featureModel);
                }
            }

            return featureGroupModelList;
        }

        /// <summary>
        /// model10 selects the unmarked layout instead of "[3]"; groups and features are written in
        /// list order.
        /// </summary>
        public void WriteFeatureGroupModelList(string featureFilePath,
            List<FeatureGroupModel> featureGroupModelList, bool model10 = false)
        {
            List<string> lines = new List<string>();
            foreach (FeatureGroupModel featureGroupModel in featureGroupModelList)
            {
                lines.AddRange(WriteFeatureGroupModel(featureGroupModel, model10));
            }

            // All lines are formatted before the old file is removed, so an exception while
            // formatting leaves the existing file in place.
            if (File.Exists(featureFilePath))
            {
                File.Delete(featureFilePath);
            }

            File.WriteAllLines(featureFilePath, lines);
        }

        /// <summary>
        /// Drops only the leading "$", so "$Roads" gives the group "Roads"; the rest of the line,
        /// spaces included, becomes the name.
        /// </summary>
        private FeatureGroupModel ReadFeatureGroupModel(string featureEntry)
        {
            FeatureGroupModel featureGroupModel = new FeatureGroupModel
            {
                Name = featureEntry.Substring(1), FeatureModelList = new List<FeatureModel>()
            };
            return featureGroupModel;
        }

        private List<string> WriteFeatureGroupModel(FeatureGroupModel featureGroupModel, bool model10)
        {
            // The header comes before its features, so reading the file back attaches the
            // following records to this group.
            List<string> lines = new List<string> { "$" + featureGroupModel.Name };
            foreach (FeatureModel featureModel in featureGroupModel.FeatureModelList)
            {
                string featureData = WriteFeatureModel(featureModel, model10);
                // A feature whose formatted text is null or empty produces no line.
                if (string.IsNullOrEmpty(featureData))
                {
                    continue;
                }

                lines.Add(featureData);
            }

            return lines;
        }

        /// <summary>
        /// Splits on every comma, then trims one leading and one trailing double quote from each
        /// piece, so "\"Tree\"" becomes Tree. The first piece then picks the layout: "[3]" or "[2]"
        /// go to their readers, and anything else, including a quoted name, is read as the unmarked
        /// layout, where field 0 is the name.
        /// </summary>
        private FeatureModel ReadFeatureModel(string featureEntry)
        {
            List<string> csvValueList = featureEntry
                .Split(',')
                .Select(t => t.StartsWith("\"") ? t.Remove(0, t.IndexOf("\"", StringComparison.InvariantCulture) + 1) : t)
                .Select(t => t.EndsWith("\"") ? t.Remove(t.LastIndexOf("\"", StringComparison.InvariantCulture)) : t)
                .ToList();

            if (string.Equals(csvValueList[0], "[3]"))
            {
                return ReadFeatureModelV3(csvValueList);
            }

            if (string.Equals(csvValueList[0], "[2]"))
            {
                return ReadFeatureModelV2(csvValueList);
            }

            return ReadFeatureModelV1(csvValueList);
        }

        /// <summary>
        /// The layout written does not depend on the layout read, so any record read and written
        /// with model10 false comes out as "[3]".
        /// </summary>
        private string WriteFeatureModel(FeatureModel featureModel, bool model10)
        {
            if (model10)
            {
                return WriteFeatureModelV1(featureModel);
            }

            return WriteFeatureModelV3(featureModel);
        }

        /// <summary>
        /// Unmarked layout: name, layer, GIS name, feature number and type in fields 0 to 4, then
        /// type-specific extras. Values this layout lacks are derived: the layer gets an "@@"
        /// prefix and the style names are built from the lowercased name.
        /// </summary>
        private FeatureModel ReadFeatureModelV1(List<string> csvValueList)
        {
            if (csvValueList.Count < 5)
            {
                _diagnostics.CommonDiagnostics(nameof(ReadFeatureModelV1),
                    $"not enough values to generate the feature: {csvValueList.Count}");
                return null;
            }

            FeatureModel featureModel = new FeatureModel();

            featureModel.Name = csvValueList[0];
            // A leading "%" marks a favorite and is cut off before the name is used to build style
            // names below.
            if (featureModel.Name.StartsWith("%"))
            {
                featureModel.IsFavorite = true;
                featureModel.Name = featureModel.Name.Substring(1);
            }

            // Example: layer "Roads" becomes "@@roads".
            featureModel.LayerName = "@@" + csvValueList[1].ToLowerInvariant();
            featureModel.EscodeType = ReadEscodeType(csvValueList[4]);
            // Point-like types get the "@@p_" prefix, text gets "@@t_", and every other type,
            // including an unrecognised one, gets "@@l_"; for example, name "Tree" of type SYMBOL1
            // gives "@@p_tree".
            switch (featureModel.EscodeType)
            {
                case EscodeType.ESCODEID_POINT:
                case EscodeType.ESCODEID_SYMBOL1:
                case EscodeType.ESCODEID_SYMBOL2:
                    featureModel.StyleName = "@@p_" + featureModel.Name.ToLowerInvariant();
                    break;

                case EscodeType.ESCODEID_TEXT:
                    featureModel.StyleName = "@@t_" + featureModel.Name.ToLowerInvariant();
                    break;

                default:
                    featureModel.StyleName = "@@l_" + featureModel.Name.ToLowerInvariant();
                    break;
            }

            featureModel.GisName = csvValueList[2];
            // A value that is not a whole number, or not defined in EscodeFeature, leaves the
            // model's default feature in place.
            if (int.TryParse(csvValueList[3], out int regionValue))
            {
                if (EscodeFeature.IsDefined(typeof(EscodeFeature), regionValue))
                {
                    featureModel.EscodeFeature = (EscodeFeature)regionValue;
                }
            }

            // Only area features get an area style name, built like the style name but with
            // "@@a_".
            if (featureModel.EscodeFeature == EscodeFeature.ESCODEFEAT_AREA)
            {
                featureModel.AreaStyleName = "@@a_" + featureModel.Name.ToLowerInvariant();
            }

            // Extras are optional: each index is read only when the record is long enough, so a
            // short record keeps the model's defaults for the rest. The position of the default
            // point code depends on the type, for example field 9 for SYMBOL1 but field 5 for
            // polygon-like types.
            switch (featureModel.EscodeType)
            {
                case EscodeType.ESCODEID_POINT:
                    if (csvValueList.Count > 5)
                    {
                        featureModel.SymbolName = csvValueList[5];
                    }

                    if (csvValueList.Count > 6)
                    {
                        featureModel.DefaultPointCode = csvValueList[6];
                    }

                    break;

                case EscodeType.ESCODEID_SYMBOL1:
                    if (csvValueList.Count > 5)
                    {
                        featureModel.SymbolName = csvValueList[5];
                    }

                    if (csvValueList.Count > 6)
                    {
                        featureModel.Height = ReadDoubleFromString(csvValueList[6], 1d);
                    }

                    if (csvValueList.Count > 7)
                    {
                        featureModel.Width = ReadDoubleFromString(csvValueList[7], 1d);
                    }

                    if (csvValueList.Count > 8)
                    {
                        featureModel.RotationOrRadius = ReadDoubleFromString(csvValueList[8], 0d);
                    }

                    if (csvValueList.Count > 9)
                    {
                        featureModel.DefaultPointCode = csvValueList[9];
                    }

                    break;

                case EscodeType.ESCODEID_SYMBOL2:
                    if (csvValueList.Count > 5)
                    {
                        featureModel.SymbolName = csvValueList[5];
                    }

                    // SYMBOL2 gets a fixed size of 1 by 1 and rotation 0, whatever the record
                    // holds.
                    featureModel.Height = 1d;
                    featureModel.Width = 1d;
                    featureModel.RotationOrRadius = 0d;
                    if (csvValueList.Count > 6)
                    {
                        featureModel.DefaultPointCode = csvValueList[6];
                    }

                    break;

                // In this layout, text records carry width and rotation but no default point code.
                case EscodeType.ESCODEID_TEXT:
                    if (csvValueList.Count > 5)
                    {
                        featureModel.Width = ReadDoubleFromString(csvValueList[5], 1d);
                    }

                    if (csvValueList.Count > 6)
                    {
                        featureModel.RotationOrRadius =
                            ReadDoubleFromString(csvValueList[6], 0d);
                    }

                    break;

                case EscodeType.ESCODEID_POLYGON:
                case EscodeType.ESCODEID_CURVE:
                case EscodeType.ESCODEID_ARC:
                case EscodeType.ESCODEID_CIRCLE2:
                case EscodeType.ESCODEID_CIRCLE3:
                case EscodeType.ESCODEID_RECT3:
                    if (csvValueList.Count > 5)
                    {
                        featureModel.DefaultPointCode = csvValueList[5];
                    }

                    break;

                case EscodeType.ESCODEID_CIRCLE1:
                    if (csvValueList.Count > 5)
                    {
                        featureModel.RotationOrRadius =
                            ReadDoubleFromString(csvValueList[5], 0d);
                    }

                    if (csvValueList.Count > 6)
                    {
                        featureModel.DefaultPointCode = csvValueList[6];
                    }

                    break;

                case EscodeType.ESCODEID_RECT2:
                    if (csvValueList.Count > 5)
                    {
                        featureModel.Height = ReadDoubleFromString(csvValueList[5], 0d);
                    }

                    if (csvValueList.Count > 6)
                    {
                        featureModel.DefaultPointCode = csvValueList[6];
                    }

                    break;
            }

            return featureModel;
        }

        /// <summary>
        /// Layout "[2]": marker, name, layer, style, GIS name, feature number and type in fields 0
        /// to 6. There is no area style and there are no type-specific extras, so those model
        /// fields keep their defaults.
        /// </summary>
        private FeatureModel ReadFeatureModelV2(List<string> csvValueList)
        {
            if (csvValueList.Count < 7)
            {
                _diagnostics.CommonDiagnostics(nameof(ReadFeatureModelV2),
                    $"not enough values to generate the feature: {csvValueList.Count}");
                return null;
            }

            FeatureModel featureModel = new FeatureModel();

            featureModel.Name = csvValueList[1];
            if (featureModel.Name.StartsWith("%"))
            {
                featureModel.IsFavorite = true;
                featureModel.Name = featureModel.Name.Substring(1);
            }

            featureModel.LayerName = csvValueList[2];
            featureModel.StyleName = csvValueList[3];
            featureModel.GisName = csvValueList[4];
            if (int.TryParse(csvValueList[5], out int regionValue))
            {
                if (EscodeFeature.IsDefined(typeof(EscodeFeature), regionValue))
                {
                    featureModel.EscodeFeature = (EscodeFeature)regionValue;
                }
            }

            featureModel.EscodeType = ReadEscodeType(csvValueList[6]);
            // This layout does not tell TEXT from TEXTFIXED, so every text and SYMBOL1 feature is
            // marked post-adjusted; written back as "[3]", such a feature becomes TEXTFIXED or
            // SYMBOL1INITIAL.
            featureModel.PostAdjust = featureModel.EscodeType == EscodeType.ESCODEID_TEXT ||
                                      featureModel.EscodeType == EscodeType.ESCODEID_SYMBOL1;

            return featureModel;
        }

        /// <summary>
        /// Layout "[3]": marker, name, layer, style, area style, GIS name, feature number and type
        /// in fields 0 to 7, with field 8 holding the first extra or the point code, so at least 9
        /// fields are needed.
        /// </summary>
        private FeatureModel ReadFeatureModelV3(List<string> csvValueList)
        {
            if (csvValueList.Count < 9)
            {
                _diagnostics.CommonDiagnostics(nameof(ReadFeatureModelV3),
                    $"not enough values to generate the feature: {csvValueList.Count}");
                return null;
            }

            FeatureModel featureModel = new FeatureModel();

            featureModel.Name = csvValueList[1];
            if (featureModel.Name.StartsWith("%"))
            {
                featureModel.IsFavorite = true;
                featureModel.Name = featureModel.Name.Substring(1);
            }

            featureModel.LayerName = csvValueList[2];
            // The type and the style name must be set before the switch below, because
            // FixEmptySymbolName reads both.
            featureModel.EscodeType = ReadEscodeType(csvValueList[7]);
            featureModel.StyleName = csvValueList[3];
            featureModel.AreaStyleName = csvValueList[4];
            featureModel.GisName = csvValueList[5];
            if (int.TryParse(csvValueList[6], out int regionValue))
            {
                if (EscodeFeature.IsDefined(typeof(EscodeFeature), regionValue))
                {
                    featureModel.EscodeFeature = (EscodeFeature)regionValue;
                }
            }

            // Field 7 is read twice: the type maps TEXTFIXED to TEXT and SYMBOL1INITIAL to
            // SYMBOL1, and this flag records which variant it was.
            featureModel.PostAdjust = ReadPostAdjust(csvValueList[7]);
            switch (featureModel.EscodeType)
            {
                // SYMBOL1 has symbol, height, width and rotation in fields 8 to 11; here a missing
                // rotation defaults to 1.
                case EscodeType.ESCODEID_SYMBOL1:
                    featureModel.SymbolName = csvValueList[8];
                    FixEmptySymbolName(featureModel);
                    if (csvValueList.Count > 9)
                    {
                        featureModel.Height = ReadDoubleFromString(csvValueList[9], 1d);
                    }

                    if (csvValueList.Count > 10)
                    {
                        featureModel.Width = ReadDoubleFromString(csvValueList[10], 1d);
                    }

                    if (csvValueList.Count > 11)
                    {
                        featureModel.RotationOrRadius = ReadDoubleFromString(csvValueList[11], 1d);
                    }

                    break;

                // SYMBOL2 and POINT records carry no symbol name, so it is taken from the matching
                // point style when one is found.
                case EscodeType.ESCODEID_SYMBOL2:
                    featureModel.SymbolName = string.Empty;
                    FixEmptySymbolName(featureModel);
                    featureModel.Height = 1d;
                    featureModel.Width = 1d;
                    featureModel.RotationOrRadius = 0d;
                    break;

                case EscodeType.ESCODEID_POINT:
                    featureModel.SymbolName = string.Empty;
                    FixEmptySymbolName(featureModel);
                    break;

                // RECT2 keeps its height and CIRCLE1 its radius in field 8, which moves their
                // point code to field 9.
                case EscodeType.ESCODEID_RECT2:
                    featureModel.Height = ReadDoubleFromString(csvValueList[8], 0);
                    break;

                case EscodeType.ESCODEID_CIRCLE1:
                    featureModel.RotationOrRadius = ReadDoubleFromString(csvValueList[8], 0);
                    break;

                case EscodeType.ESCODEID_ARC:
                    break;
            }

            // This runs after the switch because the point code's position depends on the type
            // and, for text, on the record length.
            featureModel.DefaultPointCode = ReadDefinitionV3PointCode(csvValueList);
            return featureModel;
        }

        private void FixEmptySymbolName(FeatureModel featureModel)
        {
            if (_templateDataContainer != null && string.IsNullOrEmpty(featureModel.SymbolName))
            {
                string styleName = featureModel.StyleName.Replace("@@", "");
                StylePointModel stylePointModel = _templateDataContainer.GetStyleModel(styleName) as StylePointModel;
                if (stylePointModel != null)
                {
                    string symbolName = featureModel.EscodeType == EscodeType.ESCODEID_POINT
                        ? stylePointModel.PointStyle
                        : stylePointModel.SymbolName;
                    if (!string.IsNullOrEmpty(symbolName))
                    {
                        featureModel.SymbolName = symbolName;
                    }
                }
            }
        }

        /// <summary>
        /// Fields are written in the order the "[3]" reader expects: text fields are quoted, and
        /// the feature number is written as its integer value.
        /// </summary>
        private string WriteFeatureModelV3(FeatureModel featureModel)
        {
            string name = featureModel.Name;
            if (featureModel.IsFavorite)
            {
                name = $"%{name}";
            }

            string result = "[3]," +
                            $"\"{name}\"," +
                            $"\"{featureModel.LayerName}\"," +
                            $"\"{featureModel.StyleName}\"," +
                            $"\"{featureModel.AreaStyleName}\"," +
                            $"\"{featureModel.GisName}\"," +
                            $"{(int) featureModel.EscodeFeature}," +
                            $"{WriteExcodeType(featureModel)}," +
                            "";
            // Type-specific extras go between the type and the point code, which puts the point
            // code where ReadDefinitionV3PointCode looks for it; for example, CIRCLE1 writes its
            // radius, so the code lands in field 9.
            switch (featureModel.EscodeType)
            {
                case EscodeType.ESCODEID_SYMBOL1:
                    result += $"{WriteDefinitionV3Symbol(featureModel)},";
                    break;
                case EscodeType.ESCODEID_CIRCLE1:
                    result += $"{featureModel.RotationOrRadius},";
                    break;
                case EscodeType.ESCODEID_RECT2:
                    result += $"{featureModel.Height},";
                    break;
                case EscodeType.ESCODEID_TEXT:
                    // Width and rotation are each written only when not negative. With both
                    // written, a text record has 11 fields and the code is read from field 10;
                    // with one dropped it has 10 fields, and the reader finds no code.
                    if (featureModel.Width >= 0)
                    {
                        result += $"{featureModel.Width},";
                    }

                    if (featureModel.RotationOrRadius >= 0)
                    {
                        result += $"{featureModel.RotationOrRadius},";
                    }

                    break;
                case EscodeType.ESCODEID_SYMBOL2:
                case EscodeType.ESCODEID_ARC:
                    break;

                default: break;
            }

            // The point code is the last field and is quoted even when empty.
            result += $"\"{featureModel.DefaultPointCode}\"";

            return result;
        }

        /// <summary>
        /// Writes the unmarked layout: no marker and no style or area style names, which the reader
        /// rebuilds from the name. The base fields follow the order ReadFeatureModelV1 reads.
        /// </summary>
        private string WriteFeatureModelV1(FeatureModel featureModel)
        {
            string name = featureModel.Name;
            if (featureModel.IsFavorite)
            {
                name = $"%{name}";
            }

            string result = $"\"{name}\"," +
                            $"\"{featureModel.LayerName}\"," +
                            $"\"{featureModel.GisName}\"," +
                            $"{(int) featureModel.EscodeFeature}," +
                            $"{WriteExcodeType(featureModel)}," +
                            "";
            switch (featureModel.EscodeType)
            {
                case EscodeType.ESCODEID_SYMBOL1:
                    result += $"{WriteDefinitionV3Symbol(featureModel)},";
                    break;

                // POINT and SYMBOL2 write the symbol name before the point code, matching the
                // reader's fields 5 and 6.
                case EscodeType.ESCODEID_POINT:
                case EscodeType.ESCODEID_SYMBOL2:
                    result += $"\"{featureModel.SymbolName}\",";
                    break;

                case EscodeType.ESCODEID_CIRCLE1:
                    result += $"{featureModel.RotationOrRadius},";
                    break;
                case EscodeType.ESCODEID_RECT2:
                    result += $"{featureModel.Height},";
                    break;
                case EscodeType.ESCODEID_TEXT:
                    if (featureModel.Width >= 0)
                    {
                        result += $"{featureModel.Width},";
                    }

                    if (featureModel.RotationOrRadius >= 0)
                    {
                        result += $"{featureModel.RotationOrRadius},";
                    }

                    break;
                case EscodeType.ESCODEID_ARC:
                    break;

                default: break;
            }

            result += $"\"{featureModel.DefaultPointCode}\"";

            return result;
        }

        /// <summary>
        /// Matches ignoring case. TEXTFIXED and SYMBOL1INITIAL fold into their base types, and an
        /// unknown word gives default(EscodeType), the enum's zero value.
        /// </summary>
        private EscodeType ReadEscodeType(string csvValue)
        {
            switch (csvValue.ToUpper())
            {
                case "POLYGON": return EscodeType.ESCODEID_POLYGON;
                case "POINT": return EscodeType.ESCODEID_POINT;
                case "CURVE": return EscodeType.ESCODEID_CURVE;
                case "TEXT":
                case "TEXTFIXED":
                    return EscodeType.ESCODEID_TEXT;
                case "SYMBOL1":
                case "SYMBOL1INITIAL":
                    return EscodeType.ESCODEID_SYMBOL1;
                case "SYMBOL2": return EscodeType.ESCODEID_SYMBOL2;
                case "CIRCLE1": return EscodeType.ESCODEID_CIRCLE1;
                case "CIRCLE2": return EscodeType.ESCODEID_CIRCLE2;
                case "CIRCLE3": return EscodeType.ESCODEID_CIRCLE3;
                case "ARC": return EscodeType.ESCODEID_ARC;
                case "LINE": return EscodeType.ESCODEID_LINE;
                case "PERMSTN": return EscodeType.ESCODEID_PERMSTN;
                case "RECT2": return EscodeType.ESCODEID_RECT2;
                case "RECT3": return EscodeType.ESCODEID_RECT3;
                default: return default(EscodeType);
            }
        }

        /// <summary>
        /// Only the two variant spellings set the flag; every other type is read as not
        /// post-adjusted.
        /// </summary>
        private bool ReadPostAdjust(string csvValue)
        {
            switch (csvValue.ToUpper())
            {
                case "TEXTFIXED": return true;
                case "SYMBOL1INITIAL": return true;
                default: return false;
            }
        }

        /// <summary>
        /// Inverse of ReadEscodeType, using PostAdjust to restore TEXTFIXED or SYMBOL1INITIAL; a
        /// type with no case yields an empty field.
        /// </summary>
        private string WriteExcodeType(FeatureModel featureModel)
        {
            switch (featureModel.EscodeType)
            {
                case EscodeType.ESCODEID_POLYGON: return "POLYGON";
                case EscodeType.ESCODEID_POINT: return "POINT";
                case EscodeType.ESCODEID_CURVE: return "CURVE";
                case EscodeType.ESCODEID_TEXT: return featureModel.PostAdjust ? "TEXTFIXED" : "TEXT";
                case EscodeType.ESCODEID_SYMBOL1: return featureModel.PostAdjust ? "SYMBOL1INITIAL" : "SYMBOL1";
                case EscodeType.ESCODEID_SYMBOL2: return "SYMBOL2";
                case EscodeType.ESCODEID_CIRCLE1: return "CIRCLE1";
                case EscodeType.ESCODEID_CIRCLE2: return "CIRCLE2";
                case EscodeType.ESCODEID_CIRCLE3: return "CIRCLE3";
                case EscodeType.ESCODEID_ARC: return "ARC";
                case EscodeType.ESCODEID_LINE: return "LINE";
                case EscodeType.ESCODEID_PERMSTN: return "PERMSTN";
                case EscodeType.ESCODEID_RECT2: return "RECT2";
                case EscodeType.ESCODEID_RECT3: return "RECT3";
                default: return "";
            }
        }

        /// <summary>
        /// Passes the fallback value to the ConvertToDouble string extension.
        /// </summary>
        private double ReadDoubleFromString(string csvValue, double defaultValue)
        {
            return csvValue.ConvertToDouble(defaultValue);
        }

        /// <summary>
        /// Finds the default point code in a "[3]" record at the index after the type's extras: 8
        /// for types with none, 9 after one number, and 12 after SYMBOL1's four values. For text it
        /// depends on length: 9 fields give index 8, 11 give 10, and any other count gives -1. An
        /// index outside the record yields an empty code, as for a 9-field SYMBOL1 record.
        /// </summary>
        private string ReadDefinitionV3PointCode(List<string> csvValueList)
        {
            int x;
            switch (ReadEscodeType(csvValueList[7]))
            {
                case EscodeType.ESCODEID_POINT:
                case EscodeType.ESCODEID_LINE:
                case EscodeType.ESCODEID_POLYGON:
                case EscodeType.ESCODEID_CURVE:
                case EscodeType.ESCODEID_SYMBOL2:
                case EscodeType.ESCODEID_ARC:
                case EscodeType.ESCODEID_CIRCLE2:
                case EscodeType.ESCODEID_CIRCLE3:
                case EscodeType.ESCODEID_RECT3:
                    x = 8;
                    break;
                case EscodeType.ESCODEID_CIRCLE1:
                case EscodeType.ESCODEID_RECT2:
                    x = 9;
                    break;
                case EscodeType.ESCODEID_TEXT:
                    switch (csvValueList.Count)
                    {
                        case 9:
                            x = 8;
                            break;
                        case 11:
                            x = 10;
                            break;
                        default:
                            x = -1;
                            break;
                    }

                    break;
                case EscodeType.ESCODEID_SYMBOL1:
                    x = 12;
                    break;
                case EscodeType.ESCODEID_PERMSTN:
                    x = 8;
                    break;
                default:
                    x = 8;
                    break;
            }

            return x > 0 && x < csvValueList.Count ? csvValueList[x] : string.Empty;
        }

        /// <summary>
        /// Writes the symbol name quoted, then height, width and rotation with the "F2" format
        /// string; there is no trailing comma, so callers add the separator.
        /// </summary>
        private string WriteDefinitionV3Symbol(FeatureModel featureModel)
        {
            return $"" +
                   $"\"{featureModel.SymbolName}\"," +
                   $"{featureModel.Height.ConvertToString("F2")}," +
                   $"{featureModel.Width.ConvertToString("F2")}," +
                   $"{featureModel.RotationOrRadius.ConvertToString("F2")}";
        }

        /// <summary>
        /// Rewrites a feature file of any readable layout as "[3]" records; the source is fully
        /// read before the destination is deleted, so both may be the same path.
        /// </summary>
        public void UpgradeToFeatureV3(string sourcePath, string destinationPath)
        {
            List<FeatureGroupModel> featureGroupModelList = ReadFeatureGroupModelList(sourcePath);
            WriteFeatureGroupModelList(destinationPath, featureGroupModelList);
        }
    }
}
