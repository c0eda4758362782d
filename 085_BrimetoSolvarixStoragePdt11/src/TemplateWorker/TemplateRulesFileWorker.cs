/*
 * Parses a rules text file into a RulesModel, where each line is a comma-separated record whose
 * first field picks the parser. Every parser begins with the shared root fields (code, owner,
 * error name) and then reads its own tail of fields. ReadRuleModelList skips comment lines and
 * holds option lines until the end. It sends the three limit lines to their own properties and
 * adds other parsed rules to the list. ReadRuleDataModel is the dispatch point, the comparison
 * parsers share DecodeComparison and DecodeVal, and a null from any parser means the line is
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Solvarix.StringExtension;
using Brimeto.Solvarix.Storage.Core.Model.Rules;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.TemplateWorker
{
    public class TemplateRulesFileWorker
    {
        /// <summary>
        /// Reads the whole file at once, so a missing path throws the usual File.ReadAllLines
        /// exception; lines are handled in file order and a later limit line replaces an earlier
        /// one.
        /// </summary>
        public RulesModel ReadRuleModelList(string rulesFilePath)
        {
            // The list is created up front, so a file with no rule lines still gives an empty list
            // rather than null.
            var result = new RulesModel{RuleDataModelList = new List<RuleDataModel>()};
            var allLines = System.IO.File.ReadAllLines(rulesFilePath).ToList();
            var optionCommandsList = new List<string>();
            foreach (var line in allLines)
            {
                // Only lines whose very first characters are "//" count as comments; an indented
                // comment falls through and normally parses to null.
                if (line.StartsWith("//"))
                {
                    continue;
                }

                // Option lines are only collected here and decoded after the loop, so an option
                // may appear anywhere in the file.
                if (line.StartsWith("option_", StringComparison.InvariantCultureIgnoreCase))
                {
                    optionCommandsList.Add(line);
                    continue;
                }

                // The limit checks match a prefix in any case, but ReadRuleDataModel switches on
                // the exact uppercase code: "XYZ_X,..." yields a compare model while "xyz_x,..."
                // sets the X limit to null. A code such as "XYZ_JF" matches none of the three
                // prefixes and goes to the general list.
                if (line.StartsWith("xyz_x", StringComparison.InvariantCultureIgnoreCase))
                {
                    result.RuleValidationLimitModelX = ReadRuleDataModel(line);
                    continue;
                }
                if (line.StartsWith("xyz_y", StringComparison.InvariantCultureIgnoreCase))
                {
                    result.RuleValidationLimitModelY = ReadRuleDataModel(line);
                    continue;
                }
                if (line.StartsWith("xyz_z", StringComparison.InvariantCultureIgnoreCase))
                {
                    result.RuleValidationLimitModelZ = ReadRuleDataModel(line);
                    continue;
                }

                // Blank lines, unknown codes and rows rejected by a parser come back null and are
                // left out of the list.
                var ruleDataModel = ReadRuleDataModel(line);
                if (ruleDataModel != null)
                {
                    result.RuleDataModelList.Add(ruleDataModel);
                }
            }

            // Options are decoded only once all lines are read; with no option lines the result
            // keeps a freshly constructed RuleOptionModel.
            result.RuleOptionModel = ReadRuleOptionModel(optionCommandsList);
            return result;
        }

        private RuleOptionModel ReadRuleOptionModel(List<string> optionStringList)
        {
            var ruleOptionModel = new RuleOptionModel();
            foreach (var optionString in optionStringList)
            {
                // Options are applied in file order, so when a key repeats the last line wins;
                // unknown keys are ignored.
                var csvValues = optionString.Split(',').ToList();
                if (csvValues.Count < 2)
                {
                    continue;
                }

                // Only the single letter "t" in any case means true, so "option_cl,T" sets
                // CheckLimits while "option_cl,true" leaves it false.
                var value = string.Equals(csvValues[1], "t", StringComparison.InvariantCultureIgnoreCase);
                switch (csvValues[0].ToLower())
                {
                    case "option_onc":
                        ruleOptionModel.OnlyNewChanged = value;
                        break;
                    case "option_cl":
                        ruleOptionModel.CheckLimits = value;
                        break;
                    case "option_f":
                        ruleOptionModel.Faster = value;
                        break;
                    case "option_s":
                        ruleOptionModel.Stoppable = value;
                        break;
                }
            }

            return ruleOptionModel;
        }

        private RuleDataModel ReadRuleDataModel(string rulesDefinitionString)
        {
            if (string.IsNullOrEmpty(rulesDefinitionString))
            {
                return null;
            }

            // Split keeps empty fields, so positions stay fixed when a value is left blank, e.g.
            // "GIS_NN,owner,err,,a" keeps index 3 empty.
            var csvValueList = rulesDefinitionString.Split(',').ToList();
            if (csvValueList.Count < 2)
            {
                return null;
            }

            // The code match is case sensitive, and unknown codes fall to the default and return
            // null.
            switch (csvValueList[0])
            {
                case "OGC_ST":
                case "OGC_VT":
                case "GEO_PT":
                case "GEO_LN":
                case "GEO_PG":
                case "GEO_KB":
                case "GEO_SK":
                case "GEO_OL":
                case "GEO_DL":
                case "GIS_MA":
                case "GIS_FI":
                case "SOE_OL":
                case "SOE_OS":
                case "SOE_02":
                case "SOE_07":
                case "SOE_08":
                case "SOE_09":
                case "SOE_11":
                case "SOE_12":
                case "SOE_13":
                case "SOE_14":
                case "SOE_15":
                case "SPL_02":
                case "SPL_03":
                case "SPL_10":
                case "SPL_11":
                case "SPL_12":
                case "SPL_13":
                case "SPL_14":
                case "SPL_15":
                case "XYZ_JF":
                case "SPL_16":
                case "SPL_17":
                    // These codes use only the three root fields, and anything after index 2 is
                    // ignored.
                    return ReadRootRuleDataModel<RuleDataModel>(csvValueList);
                case "XYZ_X":
                case "XYZ_Y":
                case "XYZ_Z":
                case "GEO_DV":
                case "GEO_PA":
                case "GEO_LL":
                case "SPL_01":
                case "GIS_ZO":
                    return ReadRuleCompareDataModel(csvValueList);
                case "GIS_NN":
                case "GIS_NA":
                    return ReadRuleAttributeDataModel(csvValueList);
                case "GIS_NC":
                    return ReadRuleAttributeAndBadTextDataModel(csvValueList);
                case "GIS_CV":
                    return ReadRuleAttributeAndBadTextDataModel(csvValueList);
                case "GIS_UE":
                case "GIS_NL":
                    return ReadRuleCompareAndAttributeDataModel(csvValueList);
                case "GIS_SS":
                case "GIS_NW":
                case "GIS_GU":
                    return ReadRuleAttributeDataModel(csvValueList);
                case "SOE_01":
                case "SOE_05":
                case "SOE_06":
                case "SOE_10":
                case "SPL_07":
                case "SPL_08":
                case "SPL_09":
                case "SPL_19":
                    // Every field from index 3 onward becomes a GIS name, empty ones included.
                    return ReadRuleMultiGisDataModel(csvValueList);
                case "SOE_03":
                case "SOE_04":
                case "SPL_05":
                case "SPL_06":
                case "SPL_18":
                case "SPL_20":
                    return ReadRuleMultiGisDataModel(csvValueList);
                case "SPL_04":
                    return ReadRuleGisTypeListDataModel(csvValueList);
                default:
                    return null;
            }
        }

        /// <summary>
        /// After the root fields and an unused field at index 3, the layout is count N, N source
        /// codes, count M, M comp codes, the GIS name, count K, K compare codes. Tracing
        /// "SPL_04,o,e,x,2,10,20,1,5,Roads,0" gives source [10,20], comp [5], GisName "Roads" and
        /// an empty compare list.
        /// </summary>
        private RuleGisTypeListDataModel ReadRuleGisTypeListDataModel(List<string> csvValueList)
        {
            var result = ReadRootRuleDataModel<RuleGisTypeListDataModel>(csvValueList);
            result.SourceCodeTypeList = new List<int>();
            result.CompTypeCodeList = new List<int>();
            result.CompareTypeCodeList = new List<int>();

            // Each Skip rebuilds the remaining tail, so the next count or name is always at index
            // 0.
            csvValueList = csvValueList.Skip(4).ToList();

            // A count that does not parse is treated as zero, so the field after it is read as the
            // next section's count.
            if (!int.TryParse(csvValueList[0], out var countSourceCodeTypeList))
            {
                countSourceCodeTypeList = 0;
            }
            csvValueList = csvValueList.Skip(1).ToList();

            for (int i = 0; i < countSourceCodeTypeList; i++)
            {
                // An entry that fails to parse is dropped but still consumed, because the later
                // Skip uses the declared count.
                if (int.TryParse(csvValueList[i], out var sourceCodeType))
                {
                    result.SourceCodeTypeList.Add(sourceCodeType);
                }
            }

            csvValueList = csvValueList.Skip(countSourceCodeTypeList).ToList();

            if (!int.TryParse(csvValueList[0], out var countOfCompTypeCodeList))
            {
                countOfCompTypeCodeList = 0;
            }
            csvValueList = csvValueList.Skip(1).ToList();

            for (int i = 0; i < countOfCompTypeCodeList; i++)
            {
                if (int.TryParse(csvValueList[i], out var compTypeCode))
                {
                    result.CompTypeCodeList.Add(compTypeCode);
                }
            }
            csvValueList = csvValueList.Skip(countOfCompTypeCodeList).ToList();

            // The GIS name sits between the comp codes and the compare-code count; an empty field
            // here still takes its position.
            result.GisName = csvValueList[0];

            csvValueList = csvValueList.Skip(1).ToList();

            if (!int.TryParse(csvValueList[0], out var countOfCompareTypeCodeList))
            {
                countOfCompareTypeCodeList = 0;
            }
            csvValueList = csvValueList.Skip(1).ToList();

            for (int i = 0; i < countOfCompareTypeCodeList; i++)
            {
                if (int.TryParse(csvValueList[i], out var compareTypeCode))
                {
                    result.CompareTypeCodeList.Add(compareTypeCode);
                }
            }

            return result;
        }

        private RuleAttributeAndBadTextDataModel ReadRuleAttributeAndBadTextDataModel(List<string> csvValueList)
        {
            var result = ReadRootRuleDataModel<RuleAttributeAndBadTextDataModel>(csvValueList);
            // Only the field at index 3 becomes the attribute and the one at index 4 the bad text;
            // further fields are ignored, and a missing field leaves that list at the model's
            // default.
            if (csvValueList.Count > 3)
            {
                result.AttributeList = new List<string> { csvValueList[3] };
            }

            if (csvValueList.Count > 4)
            {
                result.BadStringList = new List<string> { csvValueList[4] };
            }

            return result;
        }

        private RuleMultiGisDataModel ReadRuleMultiGisDataModel(List<string> csvValueList)
        {
            var result = ReadRootRuleDataModel<RuleMultiGisDataModel>(csvValueList);
            result.GisName = csvValueList.Skip(3).ToList();
            return result;
        }

        private RuleAttributeDataModel ReadRuleAttributeDataModel(List<string> csvValueList)
        {
            var result = ReadRootRuleDataModel<RuleAttributeDataModel>(csvValueList);
            // Unlike the multi-GIS reader, empty fields are dropped here, so "GIS_NN,o,e,a,,b"
            // gives ["a","b"].
            result.AttributeNameList = csvValueList.Skip(3).Where(s => !string.IsNullOrEmpty(s)).ToList();
            return result;
        }

        /// <summary>
        /// Layout: root, attribute, operator, value1, and for "&gt;=&lt;" also value2. An unknown
        /// operator makes the whole rule null. The count check covers the operator and value1
        /// fields, so a row that has an operator but no value field gives null.
        /// </summary>
        private RuleCompareAndAttributeDataModel ReadRuleCompareAndAttributeDataModel(List<string> csvValueList)
        {
            var result = ReadRootRuleDataModel<RuleCompareAndAttributeDataModel>(csvValueList);

            result.Attribute = csvValueList[3];

            if (csvValueList.Count < 6)
            {
                return null;
            }

            result.CompareMode = DecodeComparison(csvValueList[4]);
            if (result.CompareMode == CompareMode.None)
            {
                return null;
            }

            result.Value1 = DecodeVal(csvValueList[5]);

            if (result.CompareMode == CompareMode.Between)
            {
                result.Value2 = DecodeVal(csvValueList[6]);
            }

            return result;
        }

        /// <summary>
        /// Layout: root fields, operator at index 3, value1 at index 4, and value2 at index 5 for
        /// "&gt;=&lt;". "GEO_PA,o,e,&gt;=&lt;,1,10" gives Between with 1.0 and 10.0, while
        /// "GEO_PA,o,e,&lt;" returns null because it has fewer than five fields.
        /// </summary>
        private RuleCompareDataModel ReadRuleCompareDataModel(List<string> csvValueList)
        {
            var result = ReadRootRuleDataModel<RuleCompareDataModel>(csvValueList);

            if (csvValueList.Count < 5)
            {
                return null;
            }

            // An unrecognised operator rejects the whole rule instead of falling back to a default
            // comparison.
            result.CompareMode = DecodeComparison(csvValueList[3]);
            if (result.CompareMode == CompareMode.None)
            {
                return null;
            }

            result.Value1 = DecodeVal(csvValueList[4]);

            if (result.CompareMode == CompareMode.Between)
            {
                result.Value2 = DecodeVal(csvValueList[5]);
            }

            return result;
        }

        /// <summary>
        /// Copies the three shared leading fields into a new instance of the requested subclass,
        /// which each caller then completes with its own tail fields.
        /// </summary>
        private T ReadRootRuleDataModel<T>(List<string> csvValues) where T : RuleDataModel, new()
        {
            var result = new T
            {
                TestCode = csvValues[0],
                OwnerGisName = csvValues[1],
                ErrorName = csvValues[2],
            };
            return result;
        }

        private CompareMode DecodeComparison(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return CompareMode.None;
            }

            // Surrounding whitespace is trimmed, so " <= " still decodes; ">=<" is the between
            // operator and is the only one that makes callers read a second value.
            switch (data.Trim())
            {
                case "==":
                    return CompareMode.Equal;
                case "!=":
                    return CompareMode.NotEqual;
                case "<":
                    return CompareMode.LessThan;
                case "<=":
                    return CompareMode.LessThanOrEqual;
                case ">":
                    return CompareMode.GreaterThan;
                case ">=":
                    return CompareMode.GreaterThanOrEqual;
                case ">=<":
                    return CompareMode.Between;
                default:
                    return CompareMode.None;
            }
        }

        /// <summary>
        /// An empty value, or one ConvertToDouble cannot read such as "abc", becomes 0.0 instead of
        /// rejecting the rule.
        /// </summary>
        private double DecodeVal(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return 0.0;
            }

            return data.ConvertToDouble(out var result) ? result : 0.0;
        }
    }
}
