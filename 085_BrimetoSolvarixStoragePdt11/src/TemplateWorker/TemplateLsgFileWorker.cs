/*
 * Reads and writes a comma-separated template file whose records are point draw styles (PS), line
 * draw styles (LS), groups, layers and typed styles, keeping each kind in its own public list.
 * ReadAll clears the lists, sends each line to the matching list by its leading tag, then adds
 * default point and line draw styles if none were read. WriteAll serialises the lists back in a
 * fixed order. A second path upgrades older separate files: a layer file and a feature file build
 * the group, layer and style lists, point-style and line-style files append draw styles, and
 * UpgradeToLsgTemplate then writes everything in the newer format. The lists are the only state
 * the readers and writers share, so the order of calls decides what gets written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Text.RegularExpressions;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.Storage.Core.Model.Feature;
using Brimeto.Solvarix.Storage.Core.Model.Group;
using Brimeto.Solvarix.Storage.Core.Model.Layer;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.Storage.Pdt11.PdnWorker;
using Newtonsoft.Json;
using Brimeto.Solvarix.StringExtension;
using StringAlignment = Brimeto.Solvarix.Storage.Core.Types.StringAlignment;

namespace Brimeto.Solvarix.Storage.Pdt11.TemplateWorker
{
    public class TemplateLsgFileWorker
    {
        #region Ctors and Dtors

        public TemplateLsgFileWorker(IDiagnostics.IDiagnostics diagnostics)
        {
            _diagnostics = diagnostics;
        }

        /// <summary>
        /// Stored only to hand on to PdnFileWorkerStyle and TemplateFeatureFileWorker; no code in
        /// this class writes to it directly.
        /// </summary>
        private readonly IDiagnostics.IDiagnostics _diagnostics;

        #endregion Ctors and Dtors

        #region Public Properties

        /// <summary>
        /// Point draw styles from 'PS' records: each is a name plus a list of draw elements such as
        /// polylines, ellipses, bitmaps or text. The setter is public, and
        /// CreateDefaultPointAndLineStyles assigns a new list instead of filling this one, so a
        /// caller holding the old reference will not see the defaults.
        /// </summary>
        public List<StylePointDrawModel> StylePointDrawModelList { get; set; } =
            new List<StylePointDrawModel>();

        /// <summary>
        /// Line draw styles from 'LS' records: a name plus a sequence of move, draw and
        /// filled-rectangle actions with offsets.
        /// </summary>
        public List<StyleLineDrawModel> StyleLineDrawModelList { get; set; } =
            new List<StyleLineDrawModel>();

        public List<GroupModel> GroupModelList { get; set; } = new List<GroupModel>();
        public List<LayerModel> LayerModelList { get; set; } = new List<LayerModel>();
        /// <summary>
        /// May hold null entries: ReadStyleModelFromString returns null for a line starting with
        /// STY whose type is not P, T, L, G or A, and ReadAll adds the result as it is.
        /// WriteStyleModelToString maps null to null, and WriteAll leaves that out of the output.
        /// </summary>
        public List<StyleModel> StyleModelList { get; set; } = new List<StyleModel>();

        #endregion Public Properties

        #region Public Methods

        public void ReadAll(string lsgFilePath)
        {
            // The whole file is loaded before any list is touched, so if the file cannot be read,
            // the exception comes before the current lists are cleared.
            var allLines = File.ReadAllLines(lsgFilePath).ToList();

            // Clearing all five lists makes ReadAll replace the current state rather than merge
            // into it.
            StylePointDrawModelList.Clear();
            StyleLineDrawModelList.Clear();
            GroupModelList.Clear();
            LayerModelList.Clear();
            StyleModelList.Clear();

            foreach (var line in allLines)
            {
                // Fields are split on every comma, then one leading and one trailing quote are
                // removed from each field. For a field that starts with a quote, IndexOf returns
                // 0, so Remove takes only that first character. Example: the line PS,"cross",0
                // gives the fields PS, cross and 0.
                var csvList = line.Split(',')
                    .Select(t => // If the current string begins with a quote, remove all
                        // characters up to and including the closing quote mark.
                        t.StartsWith("\"")
                            ? t.Remove(0, t.IndexOf("\"", StringComparison.InvariantCulture) + 1)
                            : t).Select(t => // If the current string ends with a quote, remove
                        // all characters after and including the last quote mark.
                        t.EndsWith("\"")
                            ? t.Remove(t.LastIndexOf("\"", StringComparison.InvariantCulture))
                            : t).ToList();

                // Record types are told apart by their first three characters, upper-cased. A line
                // shorter than three characters matches no case and is ignored.
                switch (line.Length < 3 ? string.Empty : line.ToUpper().Substring(0, 3))
                {
                    // The comma in 'PS,' and 'LS,' stops longer words that begin with PS or LS
                    // from matching. GRO, LAY and STY are bare prefixes, and the group, layer and
                    // style readers check the full tag themselves.
                    case "PS,":
                        StylePointDrawModelList.Add(ReadStylePointRenderModel(csvList));
                        break;

                    case "LS,":
                        StyleLineDrawModelList.Add(ReadStyleLineRenderModel(csvList));
                        break;

                    case "GRO":
                        GroupModelList.Add(ReadGroupModelFromString(csvList));
                        break;

                    case "LAY":
                        LayerModelList.Add(ReadLayerModelFromString(csvList));
                        break;

                    case "STY":
                        StyleModelList.Add(ReadStyleModelFromString(csvList));
                        break;
                }
            }

            // Runs after parsing, so a file with no PS or LS records still leaves one usable point
            // draw style and one usable line draw style.
            CreateDefaultPointAndLineStyles();
        }

        /// <summary>
        /// create default render styles after reading them from lsg
        /// </summary>
        public void CreateDefaultPointAndLineStyles()
        {
            // Each list is checked on its own. An empty list is replaced by a new list holding its
            // single default, and a list with entries is left alone.
            if (StylePointDrawModelList.Count == 0)
            {
                StylePointDrawModelList = CreateDefaultStylePointList();
            }

            if (StyleLineDrawModelList.Count == 0)
            {
                StyleLineDrawModelList = CreateDefaultStyleLineDrawModelList();
            }
        }

        /// <summary>
        /// Records are written in a fixed order: point draw styles, line draw styles, groups,
        /// layers, then styles. A writer that returns null or an empty string drops that record
        /// from the output; this happens for the group named default and for unknown or null
        /// styles.
        /// </summary>
        public void WriteAll(string lsgPath)
        {
            var allLines = new List<string>();

            // add all point styles
            foreach (var stylePointDrawModel in StylePointDrawModelList)
            {
                var line = WriteStylePointDrawModel(stylePointDrawModel);

                if (!string.IsNullOrEmpty(line))
                {
                    allLines.Add(line);
                }
            }

            // add all line styles
            foreach (var styleLineDrawModel in StyleLineDrawModelList)
            {
                var line = WriteStyleLineDrawModel(styleLineDrawModel);

                if (!string.IsNullOrEmpty(line))
                {
                    allLines.Add(line);
                }
            }

            // add all group models
            foreach (var groupModel in GroupModelList)
            {
                var line = WriteGroupModelToString(groupModel);

                if (!string.IsNullOrEmpty(line))
                {
                    allLines.Add(line);
                }
            }

            // add all layer models
            foreach (var layerModel in LayerModelList)
            {
                var line = WriteLayerModelToString(layerModel);

                if (!string.IsNullOrEmpty(line))
                {
                    allLines.Add(line);
                }
            }

            // add all styles
            foreach (var styleModel in StyleModelList)
            {
                var line = WriteStyleModelToString(styleModel);

                if (!string.IsNullOrEmpty(line))
                {
                    allLines.Add(line);
                }
            }

            // Every line is built before the old file is deleted, so the target file is left as it
            // was if any record throws while being serialised.
            if (File.Exists(lsgPath))
            {
                File.Delete(lsgPath);
            }

            File.WriteAllLines(lsgPath, allLines);
        }

        /// <summary>
        /// Record layout: LS, name, action count, then one triple of code, x and y for each action.
        /// Field 1 already has its quotes stripped by ReadAll.
        /// </summary>
        private StyleLineDrawModel ReadStyleLineRenderModel(List<string> csvList)
        {
            return new StyleLineDrawModel
            {
                Name = csvList[1], // name
                StyleLineDrawActionModelList = ReadStyleLineDrawActionModelList(csvList)
            };
        }

        /// <summary>
        /// Mirror of ReadStyleLineRenderModel: writes LS, the quoted name, then the count and the
        /// triples. The overload of ReadStyleLineDrawActionModelList that takes a list of models
        /// does the serialising here.
        /// </summary>
        private string WriteStyleLineDrawModel(StyleLineDrawModel styleLineDrawModel)
        {
            var toWrite = new List<string>();

            toWrite.Add("LS");
            toWrite.Add(ParaphraseString(styleLineDrawModel.Name));
            toWrite.AddRange(ReadStyleLineDrawActionModelList(styleLineDrawModel
                .StyleLineDrawActionModelList));

            return string.Join(",", toWrite);
        }

        /// <summary>
        /// Example: the fields LS, dash, 2, M, 0, 0, D, 5, 0 give a move to (0,0) and a draw to
        /// (5,0). A count that is not a number gives an empty list, and a coordinate that is not a
        /// number becomes 0.
        /// </summary>
        private List<StyleLineDrawActionModel> ReadStyleLineDrawActionModelList(List<string> csvList)
        {
            var styleLineDrawActionModel_List = new List<StyleLineDrawActionModel>();

            // how many actions are there?
            if (!int.TryParse(csvList[2], out var actionCount))
            {
                return styleLineDrawActionModel_List;
            }

            // actions are triples after number of actions
            var index = 3;

            // for all actions
            for (var i = 0; i < actionCount; i++)
            {
                // read triples
                var pattern = ReadPatternElement(csvList[index++]); // index 3, 6, 9...

                if (!int.TryParse(csvList[index++], out var x))
                {
                    x = 0;
                }

                if (!int.TryParse(csvList[index++], out var y))
                {
                    y = 0;
                }

                // The index has already moved past all three fields, so an unknown code drops only
                // that action and the triples after it stay aligned. The writer emits an empty
                // code for nocode and still counts that action, so such an action is dropped again
                // on the next read without upsetting the count.
                if (pattern == PatternElement.nocode)
                {
                    continue;
                }

                styleLineDrawActionModel_List.Add(new StyleLineDrawActionModel
                {
                    X = x,
                    Y = y,
                    PatternElement = pattern
                });
            }

            return styleLineDrawActionModel_List;
        }

        private List<string> ReadStyleLineDrawActionModelList(
            List<StyleLineDrawActionModel> styleLineDrawActionModels)
        {
            var toWrite = new List<string>();

            // The count comes before the triples so the reader knows how many to consume. It
            // counts every model, including one whose code is nocode.
            toWrite.Add(styleLineDrawActionModels.Count.ToString());

            foreach (var styleLineDrawActionModel in styleLineDrawActionModels)
            {
                toWrite.Add(WritePatternElement(styleLineDrawActionModel.PatternElement));
                toWrite.Add(styleLineDrawActionModel.X.ToString(CultureInfo.InvariantCulture));
                toWrite.Add(styleLineDrawActionModel.Y.ToString(CultureInfo.InvariantCulture));
            }

            return toWrite;
        }

        private PatternElement ReadPatternElement(string value)
        {
            // Codes are matched ignoring case. Anything other than M, D or R maps to nocode, and
            // the caller skips that action.
            switch (value.ToUpper())
            {
                case "M":
                    return PatternElement.movecode;

                case "D":
                    return PatternElement.drawcode;

                case "R":
                    return PatternElement.fillrectcode;

                default:
                    return PatternElement.nocode;
            }
        }

        private string WritePatternElement(PatternElement value)
        {
            // Inverse of ReadPatternElement. Nocode and any other value give an empty string,
            // which ReadPatternElement turns back into nocode.
            switch (value)
            {
                case PatternElement.movecode:
                    return "M";

                case PatternElement.drawcode:
                    return "D";

                case PatternElement.fillrectcode:
                    return "R";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Record layout: PS, name, element count, then the elements, each starting with a type
        /// code. ReadPointStyleDrawElementModelList decides what follows each code.
        /// </summary>
        private StylePointDrawModel ReadStylePointRenderModel(List<string> csvList)
        {
            return new StylePointDrawModel
            {
                Name = csvList[1], // name
                PointStyleDrawElementModelList = ReadPointStyleDrawElementModelList(csvList)
            };
        }

        private string WriteStylePointDrawModel(StylePointDrawModel stylePointDrawModel)
        {
            var toWrite = new List<string>();

            toWrite.Add("PS");
            toWrite.Add(ParaphraseString(stylePointDrawModel.Name));
            toWrite.AddRange(WritePointStyleDrawElementModelList(stylePointDrawModel.PointStyleDrawElementModelList));

            return string.Join(",", toWrite);
        }

        /// <summary>
        /// Example: the fields PS, cross, 2, P, 2, -1, 0, 1, 0, P, 2, 0, -1, 0, 1 give two poly
        /// elements, one from (-1,0) to (1,0) and one from (0,-1) to (0,1). A bitmap element takes
        /// one more field, the source. A text element takes three: text, height and alignment.
        /// Every other type takes a point count followed by that many x,y pairs.
        /// </summary>
        private List<StylePointDrawElementModel> ReadPointStyleDrawElementModelList(List<string> csvList)
        {
            var stylePointDrawElementModel_List
                = new List<StylePointDrawElementModel>();

            // how many actions are there?
            if (!int.TryParse(csvList[2], out var actionCount))
            {
                return stylePointDrawElementModel_List;
            }

            var index = 3;
            for (var i = 0; i < actionCount; i++)
            {
                var stylePointDrawElementModel = new StylePointDrawElementModel
                {
                    PointStyleDrawType = ReadPointStyleDrawType(csvList[index++]),
                    StylePointDrawPointModelList = new List<StylePointDrawPointModel>()
                };
                // One index is shared by all elements. Each branch must consume exactly the fields
                // the writer emitted for that type, or every later element is read from the wrong
                // field.
                switch (stylePointDrawElementModel.PointStyleDrawType)
                {
                    case PointStyleDrawType.bitmap:

                        stylePointDrawElementModel.BitmapSource = csvList[index++];
                        break;

                    case PointStyleDrawType.text:
                        stylePointDrawElementModel.Text = csvList[index++];
                        // Height is parsed with invariant culture and any number style, which
                        // matches the invariant-culture write. A value that cannot be parsed
                        // becomes 5.
                        if (!double.TryParse(csvList[index++], NumberStyles.Any, CultureInfo.InvariantCulture, out var height))
                        {
                            height = 5;
                        }

                        stylePointDrawElementModel.Height = height;

                        if (!int.TryParse(csvList[index++], out var alignment))
                        {
                            alignment = 0;
                        }

                        stylePointDrawElementModel.Alignment = alignment;
                        break;

                    default:
                        // If the point count cannot be parsed, the element is not added. The loop
                        // moves on and reads the next type code from the field right after the bad
                        // count.
                        if (!int.TryParse(csvList[index++], out var pointCount))
                        {
                            continue;
                        }

                        for (var j = 0; j < pointCount; j++)
                        {
                            if (!int.TryParse(csvList[index++], out var f))
                            {
                                f = 0;
                            }

                            if (!int.TryParse(csvList[index++], out var s))
                            {
                                s = 0;
                            }

                            stylePointDrawElementModel.StylePointDrawPointModelList.Add(
                                new StylePointDrawPointModel
                                {
                                    X = f,
                                    Y = s
                                });
                        }

                        break;
                }

                stylePointDrawElementModel_List.Add(stylePointDrawElementModel);
            }

            return stylePointDrawElementModel_List;
        }

        /// <summary>
        /// Writes the field sequence ReadPointStyleDrawElementModelList consumes: the element
        /// count, then for each element its code and the fields for its type. Text height uses
        /// invariant culture to match the reader's parse. Alignment and coordinates use default
        /// integer formatting.
        /// </summary>
        private List<string> WritePointStyleDrawElementModelList(
            List<StylePointDrawElementModel> pointStyleDrawElementModelList)
        {
            var toWrite = new List<string>();

            toWrite.Add(pointStyleDrawElementModelList.Count.ToString());

            foreach (var stylePointDrawElementModel in pointStyleDrawElementModelList)
            {
                toWrite.Add(WritePointStyleDrawType(stylePointDrawElementModel.PointStyleDrawType));

                switch (stylePointDrawElementModel.PointStyleDrawType)
                {
                    case PointStyleDrawType.bitmap:

                        toWrite.Add(ParaphraseString(stylePointDrawElementModel.BitmapSource));
                        break;

                    case PointStyleDrawType.text:
                        toWrite.Add(ParaphraseString(stylePointDrawElementModel.Text));
                        toWrite.Add(stylePointDrawElementModel.Height.ToString(CultureInfo.InvariantCulture));
                        toWrite.Add(stylePointDrawElementModel.Alignment.ToString());
                        break;

                    default:
                        // point_count
                        toWrite.Add(stylePointDrawElementModel.StylePointDrawPointModelList.Count.ToString());

                        foreach (var stylePointDrawPointModel in stylePointDrawElementModel.StylePointDrawPointModelList)
                        {
                            toWrite.Add(stylePointDrawPointModel.X.ToString());
                            toWrite.Add(stylePointDrawPointModel.Y.ToString());
                        }
                        break;
                }
            }

            return toWrite;
        }

        private PointStyleDrawType ReadPointStyleDrawType(string value)
        {
            // Unlike ReadPatternElement, matching here is case-sensitive, so 'p' maps to none. A
            // code of none takes the point-list branch when read.
            switch (value)
            {
                case "P":
                    return PointStyleDrawType.poly;

                case "FP":
                    return PointStyleDrawType.filledpoly;

                case "E":
                    return PointStyleDrawType.ellipse;

                case "FE":
                    return PointStyleDrawType.filledellipse;

                case "BM":
                    return PointStyleDrawType.bitmap;

                case "TX":
                    return PointStyleDrawType.text;

                default:
                    return PointStyleDrawType.none;
            }
        }

        private string WritePointStyleDrawType(PointStyleDrawType value)
        {
            // Inverse of ReadPointStyleDrawType. None and any other value give an empty string,
            // which reads back as none.
            switch (value)
            {
                case PointStyleDrawType.poly:
                    return "P";

                case PointStyleDrawType.filledpoly:
                    return "FP";

                case PointStyleDrawType.ellipse:
                    return "E";

                case PointStyleDrawType.filledellipse:
                    return "FE";

                case PointStyleDrawType.bitmap:
                    return "BM";

                case PointStyleDrawType.text:
                    return "TX";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reads a group from a LSG file
        /// </summary>
        /// <param name="csvList">Split up csv line of the LSG file</param>
        /// <returns>LSG group object</returns>
        private GroupModel ReadGroupModelFromString(List<string> csvList)
        {
            // Returns an empty GroupModel rather than null when the first field is not GROUP, so a
            // line such as GROUPS,... still adds an entry to GroupModelList.
            var groupModel =
                new GroupModel();

            if (!csvList.Any() || !string.Equals(csvList[0].ToUpper(), "GROUP"))
            {
                return groupModel;
            }

            // Id and name are set only as a pair, so a line holding just GROUP and an id leaves
            // both unset.
            if (csvList.Count > 2)
            {
                groupModel.ExternalId = csvList[1];
                groupModel.Name = csvList[2];
            }

            // Any value starting with T or t counts as visible, such as T, True or TRUE. Any other
            // value, or a missing field, leaves Visible untouched.
            if (csvList.Count > 3 && csvList[3].StartsWith("T",
                    StringComparison.InvariantCultureIgnoreCase))
            {
                groupModel.Visible = true;
            }

            return groupModel;
        }

        /// <summary>
        /// Converts group object into a csv seperated string to be written to a LSG file.
        /// </summary>
        /// <param name="groupModel">LSg group object</param>
        /// <returns>Group as string</returns>
        private string WriteGroupModelToString(GroupModel groupModel)
        {
            // Not required in lsg file
            if (string.Equals(groupModel.Name, "default"))
            {
                // The comparison is ordinal and case-sensitive, so only a group named exactly
                // default is left out.
                return null;
            }

            // Example: id 7, name Roads and visible true give GROUP,"7","Roads",T.
            var visible = "F";
            if (groupModel.Visible)
            {
                visible = "T";
            }

            return "GROUP,\"" + groupModel.ExternalId + "\",\"" + groupModel.Name + "\"," + visible;
        }

        /// <summary>
        /// Converts a CSV string read from a LSG file into a Layer Template Model
        /// </summary>
        /// <param name="csvList">Split up csv line of the LSG file</param>
        /// <returns>Layer model</returns>
        private LayerModel ReadLayerModelFromString(List<string> csvList)
        {
            // Field layout after LAYER: id, name, visible flag, vertical scale, priority, locked
            // flag, group id, group name, colour. A field is read only if the line is long enough,
            // so a short line keeps the model's own values for the fields it lacks.
            var layerModel =
                new LayerModel();

            if (!csvList.Any() || !string.Equals(csvList[0].ToUpper(), "LAYER"))
            {
                return layerModel;
            }

            if (csvList.Count > 2)
            {
                layerModel.ExternalId = csvList[1];
                layerModel.Name = csvList[2];
            }

            if (csvList.Count > 3 && csvList[3].ToUpper().StartsWith("T"))
            {
                layerModel.Visibility = true;
            }

            if (csvList.Count > 4 && int.TryParse(csvList[4], out var vScale))
            {
                layerModel.VerticalScale = vScale;
            }

            // Priority is the only field with an explicit fallback: -1 when it is missing or not
            // an integer.
            if (csvList.Count > 5 && int.TryParse(csvList[5], out var priority))
            {
                layerModel.Priority = priority;
            }
            else
            {
                layerModel.Priority = -1;
            }

            if (csvList.Count > 6 && csvList[6].ToUpper().StartsWith("T"))
            {
                layerModel.Locked = true;
            }

            // Group id and group name are read as a pair and need both fields 7 and 8.
            if (csvList.Count > 8)
            {
                layerModel.GroupId = csvList[7];
                layerModel.GroupName = csvList[8];
            }

            if (csvList.Count > 9)
            {
                layerModel.LayerColor = DecodeColour(csvList[9]);
            }

            // Remaining csvChuncks are currently for future expansion purposes.

            return layerModel;
        }

        /// <summary>
        /// Converts Layer Model to a csv seperated string to be written to a LSG file.
        /// </summary>
        /// <param name="layerModel"></param>
        /// <returns></returns>
        private string WriteLayerModelToString(LayerModel layerModel)
        {
            var visibility = "F";
            if (layerModel.Visibility)
            {
                visibility = "T";
            }

            var locked = "F";
            if (layerModel.Locked)
            {
                locked = "T";
            }
            // Writes the same ten fields in the order ReadLayerModelFromString reads them, with
            // ids and names quoted and the flags as T or F.
            return
                $"LAYER,\"{layerModel.ExternalId}\",\"{layerModel.Name}\",{visibility},{layerModel.VerticalScale},{layerModel.Priority},{locked},\"{layerModel.GroupId}\",\"{layerModel.GroupName}\",{DecodeColour(layerModel.LayerColor)}";
        }

        /// <summary>
        /// Convert a $RRGGBB value from a LSG file to a System.Drawing.Color value.
        /// If the colour cannot be parsed it will default to System.Drawing.Color.Black.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static Color DecodeColour(string s)
        {
            // Example: $FF8000 gives red 255, green 128 and blue 0. A string shorter than seven
            // characters, or one not starting with $, gives black. Characters after the seventh
            // are ignored.
            if (s.Length < 7)
            {
                return Color.Black;
            }

            if (s[0] == '$')
            {
                // Based on string is $RRGGBB
                var r = s.Substring(1, 2);
                var g = s.Substring(3, 2);
                var b = s.Substring(5, 2);

                return Color.FromArgb(Convert.ToInt32(r, 16), Convert.ToInt32(g, 16), Convert.ToInt32(b, 16));
            }

            return Color.Black;
        }

        /// <summary>
        /// Convert a System.Drawing.Color value to a $RRGGBB value to be written to the LSG file.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private static string DecodeColour(Color color)
        {
            // BitConverter.ToString on a single byte gives two upper-case hex digits, so R=255,
            // G=128, B=0 becomes $FF8000. The alpha channel is not written.
            var rs = BitConverter.ToString(new[] { color.R });
            var gs = BitConverter.ToString(new[] { color.G });
            var bs = BitConverter.ToString(new[] { color.B });

            return $"${rs}{gs}{bs}";
        }

        /// <summary>
        /// Converts a CSV string read from a LSG file into a style model (can be style point, text, polyline, polygon or area)
        /// </summary>
        /// <param name="csvList">Split up csv line of the LSG file</param>
        /// <returns>Style model</returns>
        private StyleModel ReadStyleModelFromString(List<string> csvList)
        {
            // A line that starts with STY but not STYLE_ gives null.
            if (!csvList.Any() || !csvList[0].ToUpper().StartsWith("STYLE_"))
            {
                return null;
            }

            if (csvList.Count > 0)
            {
                // The whole upper-cased first field must match, so STYLE_p matches but STYLE_PX
                // does not. A type that does not match falls through to null.
                var styleType = csvList[0].ToUpper(); // Get the style_ type
                switch (styleType)
                {
                    case "STYLE_P":
                        return ReadStylePointModelFromString(csvList);

                    case "STYLE_T":
                        return ReadStyleTextModelFromString(csvList);

                    case "STYLE_L":
                        return ReadStylePolyLineModelFromString(csvList);

                    case "STYLE_G":
                        return ReadStylePolygonModelFromString(csvList);

                    case "STYLE_A":
                        return ReadStyleAreaModelFromString(csvList);
                }
            }

            return null;
        }

        /// <summary>
        /// Converts Style Model to a csv seperated string to be written to a LSG file.
        /// </summary>
        /// <param name="styleModel"></param>
        /// <returns></returns>
        private string WriteStyleModelToString(StyleModel styleModel)
        {
            // Type patterns pick the writer for the model's runtime subclass. A null model or any
            // other subclass gives null, which WriteAll leaves out.
            switch (styleModel)
            {
                case StylePointModel _:
                    return WriteStylePointModelToString((StylePointModel)styleModel);

                case StyleTextModel _:
                    return WriteStyleTextModelToString((StyleTextModel)styleModel);

                case StylePolyLineModel _:
                    return WriteStylePolyLineModelToString((StylePolyLineModel)styleModel);

                case StylePolygonModel _:
                    return WriteStylePolygonModelToString((StylePolygonModel)styleModel);

                case StyleAreaModel _:
                    return WriteStyleAreaModelToString((StyleAreaModel)styleModel);
            }

            return null;
        }

        /// <summary>
        /// Fields after id and name: point colour, point style, symbol colour, symbol name, width,
        /// height, rotation. Each number goes through the ConvertToDouble extension and is set only
        /// when that call returns true.
        /// </summary>
        private StylePointModel ReadStylePointModelFromString(List<string> csvList)
        {
            var styleModel =
                (StylePointModel)ReadStyleModelFromString(csvList, new StylePointModel());

            if (csvList.Count > 3)
            {
                styleModel.PointColor =
                    DecodeColour(csvList[3]);
            }

            if (csvList.Count > 4)
            {
                styleModel.PointStyle = csvList[4];
            }

            if (csvList.Count > 5)
            {
                styleModel.SymbolColor =
                    DecodeColour(csvList[5]);
            }

            if (csvList.Count > 6)
            {
                styleModel.SymbolName = csvList[6];
            }

            if (csvList.Count > 7 && csvList[7].ConvertToDouble(out double symbolWidth))
            {
                styleModel.SymbolWidth = symbolWidth;
            }

            if (csvList.Count > 8 && csvList[8].ConvertToDouble(out double symbolHeight))
            {
                styleModel.SymbolHeight = symbolHeight;
            }

            if (csvList.Count > 9 && csvList[9].ConvertToDouble(out double symbolRotation))
            {
                styleModel.SymbolRotation = symbolRotation;
            }

            return styleModel;
        }

        /// <summary>
        /// Writes the same seven fields in the order they are read. The two colours are unquoted
        /// $RRGGBB values, and the style and symbol names are quoted.
        /// </summary>
        private string WriteStylePointModelToString(StylePointModel stylePointModel)
        {
            return "STYLE_P,\""
                   + stylePointModel.ExternalId
                   + "\",\""
                   + stylePointModel.Name
                   + "\","
                   + DecodeColour(stylePointModel.PointColor)
                   + ",\""
                   + stylePointModel.PointStyle
                   + "\","
                   + DecodeColour(stylePointModel.SymbolColor)
                   + ",\""
                   + stylePointModel.SymbolName
                   + "\","
                   + stylePointModel.SymbolWidth.ConvertToString(string.Empty)
                   + ","
                   + stylePointModel.SymbolHeight.ConvertToString(string.Empty)
                   + ","
                   + stylePointModel.SymbolRotation.ConvertToString(string.Empty);
        }

        /// <summary>
        /// Fields after id and name: colour, font name, height, line alignment, alignment, then the
        /// bold, italic and underline flags. A new TextSpecification is always assigned, so it is
        /// never null on return, even for a short line.
        /// </summary>
        private StyleTextModel ReadStyleTextModelFromString(List<string> csvList)
        {
            var styleModel =
                (StyleTextModel)ReadStyleModelFromString(csvList, new StyleTextModel());

            if (csvList.Count > 3)
            {
                styleModel.TextColor = DecodeColour(csvList[3]);
            }

            styleModel.TextSpecification = new TextSpecification();

            if (csvList.Count > 4)
            {
                styleModel.TextSpecification.FontName = csvList[4];
            }

            if (csvList.Count > 5 && csvList[5].ConvertToDouble(out double height))
            {
                styleModel.TextSpecification.Height = height;
            }

            if (csvList.Count > 6 && int.TryParse(csvList[6], out int lineAlignment))
            {
                // An integer that is not a defined StringAlignment value sets line alignment to
                // Far, while horizontal alignment below falls back to the enum's default value. A
                // field that is not an integer leaves each alignment unchanged.
                if (Enum.IsDefined(typeof(StringAlignment), lineAlignment))
                {
                    styleModel.TextSpecification.LineAlignment = (StringAlignment)Enum.ToObject(
                        typeof(StringAlignment),
                        lineAlignment);
                }
                else
                {
                    styleModel.TextSpecification.LineAlignment = StringAlignment.Far;
                }
            }

            if (csvList.Count > 7 && int.TryParse(csvList[7], out int alignment))
            {
                if (Enum.IsDefined(typeof(StringAlignment), alignment))
                {
                    styleModel.TextSpecification.Alignment = (StringAlignment)Enum.ToObject(
                        typeof(StringAlignment),
                        alignment);
                }
                else
                {
                    styleModel.TextSpecification.Alignment = default(StringAlignment);
                }
            }

            // A flag is true when its field starts with T in any case, which matches the T or F
            // the writer emits.
            if (csvList.Count > 8 && csvList[8].ToUpper().StartsWith("T"))
            {
                styleModel.TextSpecification.Bold = true;
            }

            if (csvList.Count > 9 && csvList[9].ToUpper().StartsWith("T"))
            {
                styleModel.TextSpecification.Italic = true;
            }

            if (csvList.Count > 10 && csvList[10].ToUpper().StartsWith("T"))
            {
                styleModel.TextSpecification.Underline = true;
            }

            return styleModel;
        }

        /// <summary>
        /// Both alignments are written as integers so that ReadStyleTextModelFromString can check
        /// them with Enum.IsDefined. TextSpecification is dereferenced here, so it must be set; the
        /// reader always sets it.
        /// </summary>
        private string WriteStyleTextModelToString(StyleTextModel styleTextModel)
        {
            var bold = "F";
            if (styleTextModel.TextSpecification.Bold)
            {
                bold = "T";
            }

            var italic = "F";
            if (styleTextModel.TextSpecification.Italic)
            {
                italic = "T";
            }

            var underline = "F";
            if (styleTextModel.TextSpecification.Underline)
            {
                underline = "T";
            }

            return "STYLE_T,\""
                   + styleTextModel.ExternalId
                   + "\",\""
                   + styleTextModel.Name
                   + "\","
                   + DecodeColour(styleTextModel.TextColor)
                   + ","
                   + styleTextModel.TextSpecification.FontName
                   + ","
                   + $"{styleTextModel.TextSpecification.Height.ConvertToString("F3")},{(int)styleTextModel.TextSpecification.LineAlignment},{(int)styleTextModel.TextSpecification.Alignment},{bold},{italic},{underline}";
        }

        /// <summary>
        /// Fields after id and name: line colour, line style, pen length, pen width, pen thickness.
        /// </summary>
        private StylePolyLineModel ReadStylePolyLineModelFromString(List<string> csvList)
        {
            var styleModel =
                (StylePolyLineModel)ReadStyleModelFromString(csvList, new StylePolyLineModel());

            if (csvList.Count > 3)
            {
                styleModel.LineColor = DecodeColour(csvList[3]);
            }

            if (csvList.Count > 4)
            {
                styleModel.LineStyle = csvList[4];
            }

            if (csvList.Count > 5 && csvList[5].ConvertToDouble(out double penLength))
            {
                styleModel.PenLength = penLength;
            }

            if (csvList.Count > 6 && csvList[6].ConvertToDouble(out double penWidth))
            {
                styleModel.PenWidth = penWidth;
            }

            if (csvList.Count > 7 && csvList[7].ConvertToDouble(out double penThickness))
            {
                styleModel.PenThickness = penThickness;
            }

            return styleModel;
        }

        /// <summary>
        /// Writes the same five fields in read order. Of these, only the line style is quoted.
        /// </summary>
        private string WriteStylePolyLineModelToString(StylePolyLineModel stylePolyLineModel)
        {
            return "STYLE_L,\""
                   + stylePolyLineModel.ExternalId
                   + "\",\""
                   + stylePolyLineModel.Name
                   + "\","
                   + DecodeColour(stylePolyLineModel.LineColor)
                   + ",\""
                   + stylePolyLineModel.LineStyle
                   + "\","
                   + stylePolyLineModel.PenLength.ConvertToString("F3")
                   + ","
                   + stylePolyLineModel.PenWidth.ConvertToString("F3")
                   + ","
                   + stylePolyLineModel.PenThickness.ConvertToString("F3");
        }

        /// <summary>
        /// A polygon style carries only id and name; any further fields are ignored.
        /// </summary>
        private StylePolygonModel ReadStylePolygonModelFromString(List<string> csvList)
        {
            return (StylePolygonModel)ReadStyleModelFromString(csvList, new StylePolygonModel());
        }

        private string WriteStylePolygonModelToString(StylePolygonModel stylePolygonModel)
        {
            // The interpolated {0} always writes a trailing 0, which
            // ReadStylePolygonModelFromString does not read back.
            return $"STYLE_G,\"{stylePolygonModel.ExternalId}\",\"{stylePolygonModel.Name}\",{0}";
        }

        /// <summary>
        /// Fields after id and name: fill colour, fill style as an integer, bitmap leaf name,
        /// transparency. A fill style integer with no defined LayerFillStyle value becomes the enum
        /// default; in the V1 layer path, ReadFillStyleEnum casts any integer instead.
        /// </summary>
        private StyleAreaModel ReadStyleAreaModelFromString(List<string> csvList)
        {
            var styleModel =
                (StyleAreaModel)ReadStyleModelFromString(csvList, new StyleAreaModel());

            if (csvList.Count > 3)
            {
                styleModel.FillColor = DecodeColour(csvList[3]);
            }

            if (csvList.Count > 4 && int.TryParse(csvList[4], out int layerFillStyle))
            {
                if (Enum.IsDefined(typeof(LayerFillStyle), layerFillStyle))
                {
                    styleModel.LayerFillStyle = (LayerFillStyle)Enum.ToObject(
                        typeof(LayerFillStyle),
                        layerFillStyle);
                }
                else
                {
                    styleModel.LayerFillStyle = default(LayerFillStyle);
                }
            }

            if (csvList.Count > 5)
            {
                styleModel.FillBitmapLeafName = csvList[5];
            }

            if (csvList.Count > 6 && int.TryParse(csvList[6], out int fillTransparency))
            {
                styleModel.FillTransparency = fillTransparency;
            }

            return styleModel;
        }

        private string WriteStyleAreaModelToString(StyleAreaModel styleAreaModel)
        {
            return $"STYLE_A,\"{styleAreaModel.ExternalId}\",\"{styleAreaModel.Name}\",{DecodeColour(styleAreaModel.FillColor)},{(int)styleAreaModel.LayerFillStyle},\"{styleAreaModel.FillBitmapLeafName}\",{styleAreaModel.FillTransparency}";
        }

        /// <summary>
        /// Shared by the typed style readers. It fills id and name into the instance the caller
        /// passes in and returns that same instance, so the caller's cast to the concrete type
        /// succeeds.
        /// </summary>
        private StyleModel ReadStyleModelFromString(List<string> csvList, StyleModel styleModel)
        {
            if (csvList.Count > 2)
            {
                styleModel.ExternalId = csvList[1];
                styleModel.Name = csvList[2];
            }

            return styleModel;
        }

        /// <summary>
        /// Reads a V1 layer file, one layer per line, into LayerModel10 records. It then replaces
        /// GroupModelList, LayerModelList and StyleModelList with lists built from those records.
        /// Fields are trimmed before quotes are stripped, so spaces around a comma do not reach the
        /// values.
        /// </summary>
        public void ReadAllLayerV1(string filePath, string featuresPath)
        {
            var layer10ModelList = new List<LayerModel10>();

            var allFileLines = File.ReadAllLines(filePath).ToList();
            foreach (var fileLine in allFileLines)
            {
                // Header lines are matched ignoring case and do not describe a layer.
                if (fileLine.ToUpper().StartsWith("HEADER:"))
                {
                    continue;
                }

                var csvListLine = fileLine.Split(',')
                    .Select(t => t.Trim())
                    .Select(t => // If the current string begins with a quote, remove all
                        // characters up to and including the closing quote mark.
                        t.StartsWith("\"")
                            ? t.Remove(0, t.IndexOf("\"", StringComparison.InvariantCulture) + 1)
                            : t).Select(t => // If the current string ends with a quote, remove
                        // all characters after and including the last quote mark.
                        t.EndsWith("\"")
                            ? t.Remove(t.LastIndexOf("\"", StringComparison.InvariantCulture))
                            : t).ToList();

                if (csvListLine.Count <= 0)
                {
                    continue;
                }

                // A blank line splits into one empty field and is skipped here.
                if (csvListLine.Count == 1 && string.IsNullOrEmpty(csvListLine[0]))
                {
                    continue;
                }

                // Field 1 is normally a $ colour and field 2 a % line style, so a $ in field 2
                // means the layer name held a comma and was split. Example: "Road, main"
                // ,$FF0000,"%Solid" splits into Road, main, $FF0000 and %Solid, and is rejoined
                // into the three fields Road, main then $FF0000 then %Solid. Only one comma in a
                // name is repaired this way.
                if (csvListLine.Count > 2 && csvListLine[2].StartsWith("$"))
                {
                    // two colors, concatenates the two strings to one
                    csvListLine[0] += ", " + csvListLine[1];
                    csvListLine.RemoveAt(1);
                }

                // Field order: name, line colour, line style, pen length, frozen, contour, text
                // colour, an unread field 7, text style letters, pen width, pen thickness, fill
                // style, fill colour, transparency percent, fill bitmap name.
                var layerModel10 = new LayerModel10
                { Name = csvListLine[0], TextSpecification = new TextSpecification() };
                if (csvListLine.Count > 1)
                {
                    layerModel10.ColorLine = ReadColor(csvListLine[1]);
                }

                if (csvListLine.Count > 2)
                {
                    layerModel10.LineStyle = ReadLineStyle(csvListLine[2]);
                }

                if (csvListLine.Count > 3)
                {
                    // ReadDouble is given 1 as the default pen length.
                    layerModel10.PenLength = ReadDouble(csvListLine[3], 1);
                }

                if (csvListLine.Count > 4)
                {
                    layerModel10.Frozen = ReadBool(csvListLine[4]);
                }

                if (csvListLine.Count > 5)
                {
                    layerModel10.Contour = csvListLine[5];
                }

                if (csvListLine.Count > 6)
                {
                    layerModel10.ColorText = ReadColor(csvListLine[6]);
                }

                if (csvListLine.Count > 8)
                {
                    // Field 8 holds style letters. Each flag is set if its letter appears anywhere
                    // in the field, ignoring case, so BI sets bold and italic.
                    layerModel10.TextSpecification.Bold = ReadTextStyle(csvListLine[8], "B");
                    layerModel10.TextSpecification.Italic = ReadTextStyle(csvListLine[8], "I");
                    layerModel10.TextSpecification.Underline = ReadTextStyle(
                        csvListLine[8],
                        "U");
                }

                if (csvListLine.Count > 9)
                {
                    // The file stores pen width in hundredths: 25 becomes 0.25, and the default of
                    // 100 becomes 1.0. WriteAllLayerModel10 multiplies by 100 again.
                    layerModel10.PenWidth = 0.01 * ReadDouble(csvListLine[9], 100);
                }

                if (csvListLine.Count > 10)
                {
                    // A pen thickness value is passed to ReadDouble with 0.001 as its default.
                    layerModel10.PenThickness = ReadDouble(csvListLine[10], 0.001);
                }

                if (csvListLine.Count > 11)
                {
                    layerModel10.LayerFillStyle =
                        ReadFillStyleEnum(csvListLine[11]);
                }

                if (csvListLine.Count > 12)
                {
                    layerModel10.FillColor = ReadColor(csvListLine[12]);
                }

                if (csvListLine.Count > 13 && int.TryParse(csvListLine[13], out int result))
                {
                    layerModel10.FillTransparencyPercent = result;
                }

                if (csvListLine.Count > 14)
                {
                    layerModel10.FillBitmapName = csvListLine[14];
                }

                layer10ModelList.Add(layerModel10);
            }

            // The group and layer lists come from the PDN workers. Styles are built from the
            // feature file and matched to these V1 layers by name.
            var groupWorker = new PdnFileWorkerGroup();
            GroupModelList =
                groupWorker.GenerateGroupModelList();
            var layerWorker = new PdnFileWorkerLayer();
            LayerModelList =
                layerWorker.GenerateLayerModelList(layer10ModelList);
            var styleWorker = new PdnFileWorkerStyle(_diagnostics);
            StyleModelList = GenerateStyleModelListFromFeatures(layer10ModelList, featuresPath);
        }

        /// <summary>
        /// Writes V1 layer lines in the field order ReadAllLayerV1 reads. Fixed values fill some
        /// slots: TRUE in field 7, N as the text style letters, 0 as fill style and as
        /// transparency, and an empty final bitmap field left by the trailing comma. Frozen is
        /// written through bool.ToString, which bool.TryParse reads back.
        /// </summary>
        public void WriteAllLayerModel10(string layerFilePath, List<LayerModel10> layer10ModelList)
        {
            var result = new List<string>();

            foreach (var layer10Model in layer10ModelList)
            {
                result.Add(
                    $"\"{layer10Model.Name}\" ,{DecodeColour(layer10Model.ColorLine)},\"%{layer10Model.LineStyle}\",{layer10Model.PenLength},{layer10Model.Frozen},{layer10Model.Contour},{DecodeColour(layer10Model.ColorText)},TRUE,N,{layer10Model.PenWidth * 100},{layer10Model.PenThickness},0,{DecodeColour(layer10Model.FillColor)},0,");
            }

            File.WriteAllLines(layerFilePath, result);
        }

        /// <summary>
        /// Each feature from the feature file gives one or two styles. Each name is the feature
        /// name with a prefix for the kind: P_ for points and symbols, T_ for text, L_ for lines
        /// and area outlines, A_ for area fills. Colours and pen values come from the V1 layer that
        /// the feature names.
        /// </summary>
        private List<StyleModel> GenerateStyleModelListFromFeatures(
            List<LayerModel10> layerModel10List,
            string featuresFilePath)
        {
            var styleModelList =
                new List<StyleModel>();

            var featureWorker =
                new TemplateFeatureFileWorker(_diagnostics, null);
            var featureGroupModelList =
                featureWorker.ReadFeatureGroupModelList(featuresFilePath);

            var featureModelList =
                featureGroupModelList?.SelectMany(g => g.FeatureModelList)
                    .ToList();

            // When no feature list comes back, an empty list is returned without the default
            // styles added further down.
            if (featureModelList == null)
            {
                return styleModelList;
            }

            foreach (var feature in featureModelList)
            {
                // A layer name in a feature may carry @. It is removed before a case-insensitive
                // name match, and a layer named default is used when no name matches. A feature
                // with neither is skipped.
                var layerNameWithoutPrefix =
                    feature.LayerName.Replace("@", "");

                var layerModel10 = layerModel10List.FirstOrDefault(l
                    => string.Equals(l.Name,
                        layerNameWithoutPrefix,
                        StringComparison.InvariantCultureIgnoreCase))
                    ?? layerModel10List.FirstOrDefault(l
                    => string.Equals(l.Name,
                        "default",
                        StringComparison.InvariantCultureIgnoreCase));

                if (layerModel10 == null)
                {
                    continue;
                }

                switch (feature.EscodeFeature)
                {
                    //Point:
                    case EscodeFeature.ESCODEFEAT_POINT:

                        switch (feature.EscodeType)
                        {
                            case EscodeType.ESCODEID_POINT:

                                styleModelList.Add(
                                    new StylePointModel
                                    {
                                        Name = "P_" + feature.Name,

                                        PointColor = layerModel10.ColorLine,
                                        PointStyle = string.IsNullOrEmpty(feature.SymbolName) ? "default" : feature.SymbolName,

                                        SymbolColor = layerModel10.ColorLine,
                                        SymbolName = "default",

                                        SymbolWidth = 1.0,
                                        SymbolHeight = 1.0,
                                        SymbolRotation = 1.0
                                    });

                                break;

                            case EscodeType.ESCODEID_TEXT:

                                // The JSON round trip gives each text style its own copy of the
                                // layer's TextSpecification, so a later change to one style does
                                // not alter the layer or other text styles built from it.
                                var textSpecification =
                                    JsonConvert.DeserializeObject<TextSpecification>(
                                        JsonConvert.SerializeObject(layerModel10.
                                            TextSpecification));

                                styleModelList.Add(
                                    new StyleTextModel
                                    {
                                        Name = "T_" + feature.Name,
                                        TextColor = layerModel10.ColorText,
                                        TextSpecification = textSpecification
                                    });

                                break;

                            // Both symbol kinds take size and rotation from the feature, while the
                            // plain point case above uses fixed values of 1.0.
                            case EscodeType.ESCODEID_SYMBOL1:
                            case EscodeType.ESCODEID_SYMBOL2:

                                styleModelList.Add(
                                    new StylePointModel
                                    {
                                        Name = "P_" + feature.Name,

                                        PointColor = layerModel10.ColorLine,
                                        PointStyle = "default",

                                        SymbolColor = layerModel10.ColorLine,
                                        SymbolName = string.IsNullOrEmpty(feature.SymbolName) ? "default" : feature.SymbolName,
                                        SymbolWidth = feature.Width,
                                        SymbolHeight = feature.Height,
                                        SymbolRotation = feature.RotationOrRadius
                                    });

                                break;
                        }

                        break;

                    case EscodeFeature.ESCODEFEAT_LINE:

                        styleModelList.Add(
                            new StylePolyLineModel
                            {
                                Name = "L_" + feature.Name,
                                LineStyle = layerModel10.LineStyle,
                                PenLength = layerModel10.PenLength,
                                PenWidth = layerModel10.PenWidth,
                                PenThickness = layerModel10.PenThickness,
                                LineColor = layerModel10.ColorLine
                            });

                        break;

                    // An area gives two styles: an outline polyline named with the same L_ prefix
                    // as line features, and a fill style.
                    case EscodeFeature.ESCODEFEAT_AREA:

                        styleModelList.Add(
                            new StylePolyLineModel
                            {
                                Name = "L_" + feature.Name,
                                LineColor = layerModel10.ColorLine,
                                LineStyle = layerModel10.LineStyle,
                                PenLength = layerModel10.PenLength,
                                PenWidth = layerModel10.PenWidth,
                                PenThickness = layerModel10.PenThickness
                            });

                        // Only the file name part of the layer's bitmap path is kept for the fill
                        // style.
                        styleModelList.Add(
                            new StyleAreaModel
                            {
                                Name = "A_" + feature.Name,

                                FillColor = layerModel10.FillColor,
                                LayerFillStyle = layerModel10.LayerFillStyle,

                                FillBitmapLeafName = Path.GetFileName(layerModel10.FillBitmapName),

                                FillTransparency = layerModel10.FillTransparencyPercent
                            });

                        break;
                }
            }

            // When no feature produced a style, the fallback styles from GenerateDefaultStyles are
            // used instead of an empty list.
            if (styleModelList.Count < 1)
            {
                styleModelList.AddRange(GenerateDefaultStyles());
            }

            return styleModelList;
        }

        /// <summary>
        /// Wraps the value in double quotes. ReadAll's quote stripping removes them when the file
        /// is read back.
        /// </summary>
        private string ParaphraseString(string value)
        {
            return "\"" + value + "\"";
        }

        /// <summary>
        /// Any integer is cast directly, even one with no named LayerFillStyle member. A value that
        /// is not an integer gives the default.
        /// </summary>
        private LayerFillStyle ReadFillStyleEnum(string value)
        {
            if (int.TryParse(value, out int integerValue))
            {
                return (LayerFillStyle)integerValue;
            }
            return default(LayerFillStyle);
        }

        /// <summary>
        /// A case-insensitive substring test: ReadTextStyle("bU", "u") returns true.
        /// </summary>
        private bool ReadTextStyle(string value, string pattern)
        {
            pattern = pattern.ToLower();
            if (value.ToLower().Contains(pattern))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts what bool.TryParse accepts, such as True or false in any case. Anything else,
        /// including T or 1, gives false.
        /// </summary>
        private bool ReadBool(string value)
        {
            if (bool.TryParse(value, out bool b))
            {
                return b;
            }
            return false;
        }

        private double ReadDouble(string value, double defaultValue)
        {
            return value.ConvertToDouble(defaultValue);
        }

        /// <summary>
        /// Example: %Dashed gives Dashed. A value without the leading % gives an empty string.
        /// </summary>
        private string ReadLineStyle(string value)
        {
            if (value.StartsWith("%"))
            {
                return value.Substring(1);
            }
            return string.Empty;
        }

        /// <summary>
        /// A value without a leading $, or with hex digits that do not parse, gives Color.Empty
        /// rather than the black DecodeColour returns. Example: $00FF00 gives green 255 with red
        /// and blue 0.
        /// </summary>
        private Color ReadColor(string value)
        {
            if (!value.StartsWith("$"))
            {
                return Color.Empty;
            }

            if (int.TryParse(value.Substring(1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int r)
                && int.TryParse(value.Substring(3, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int g)
                && int.TryParse(value.Substring(5, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int b))
            {
                return Color.FromArgb(r, g, b);
            }
            return Color.Empty;
        }

        /// <summary>
        /// The default point style is a plus-shaped cross made of two poly elements. Each is a
        /// two-point segment from -1 to 1 through the origin.
        /// </summary>
        private List<StylePointDrawModel> CreateDefaultStylePointList()
        {
            return new List<StylePointDrawModel>
            {
                new StylePointDrawModel
                {
                    Name = "default",
                    PointStyleDrawElementModelList = new List<StylePointDrawElementModel>
                    {
                        new StylePointDrawElementModel{
                            PointStyleDrawType = PointStyleDrawType.poly,
                            StylePointDrawPointModelList = new List<StylePointDrawPointModel>
                            {
                                new StylePointDrawPointModel {
                                    X = -1,
                                    Y = 0
                                },

                                new StylePointDrawPointModel {
                                    X = 1,
                                    Y = 0
                                }
                            } },
                        new StylePointDrawElementModel{
                            PointStyleDrawType = PointStyleDrawType.poly,
                            StylePointDrawPointModelList = new List<StylePointDrawPointModel>
                            {
                                new StylePointDrawPointModel {
                                    X = 0,
                                    Y = -1
                                },

                                new StylePointDrawPointModel {
                                    X = 0,
                                    Y = 1
                                }
                            } }

                    }
                }
            };
        }

        /// <summary>
        /// Appends to StylePointDrawModelList without clearing it. An empty path or a missing file
        /// returns before anything is added, including MicroCross.
        /// </summary>
        public void ReadAllPointStylesV1(string pointStylesPath)
        {
            if (string.IsNullOrEmpty(pointStylesPath) || !File.Exists(pointStylesPath))
            {
                return;
            }

            /*
             * MicroCross
             * OPEN, M -1, 0, D 1, 0
             * CLOSE, M 0, -1, D 0, 1
             */
            StylePointDrawModelList.Add(new StylePointDrawModel
            {
                Name = "MicroCross",
                PointStyleDrawElementModelList = new List<StylePointDrawElementModel>
                    {
                        new StylePointDrawElementModel{
                            PointStyleDrawType = PointStyleDrawType.poly,
                            StylePointDrawPointModelList = new List<StylePointDrawPointModel>
                            {
                                new StylePointDrawPointModel {
                                    X = -1,
                                    Y = 0
                                },

                                new StylePointDrawPointModel {
                                    X = 1,
                                    Y = 0
                                }
                            } },
                        new StylePointDrawElementModel{
                            PointStyleDrawType = PointStyleDrawType.poly,
                            StylePointDrawPointModelList = new List<StylePointDrawPointModel>
                            {
                                new StylePointDrawPointModel {
                                    X = 0,
                                    Y = -1
                                },

                                new StylePointDrawPointModel {
                                    X = 0,
                                    Y = 1
                                }
                            } }

                    }
            });

            // Lines starting with * are comments. A block runs from POINT,name to ENDPOINT, and
            // each line between them becomes an element of the current style.
            var allLines = File.ReadAllLines(pointStylesPath).Where(s => !s.StartsWith("*") && !string.IsNullOrEmpty(s)).ToList();

            var stylePointDrawModel = new StylePointDrawModel();
            foreach (var line in allLines)
            {
                var csv = line.Split(',').ToList();
                // A style is added only at ENDPOINT, so a block without ENDPOINT is never added.
                // Repeated ENDPOINT lines add the same instance again.
                if (string.Equals(csv[0], "ENDPOINT", StringComparison.InvariantCultureIgnoreCase))
                {
                    StylePointDrawModelList.Add(stylePointDrawModel);

                    continue;
                }

                // A POINT line with no name field fails the count check and is parsed as an
                // element instead.
                if (csv.Count > 1 && string.Equals(csv[0], "POINT", StringComparison.InvariantCultureIgnoreCase))
                {
                    stylePointDrawModel = new StylePointDrawModel
                    {
                        Name = csv[1],
                        PointStyleDrawElementModelList = new List<StylePointDrawElementModel>()
                    };
                }
                else
                {
                    stylePointDrawModel.PointStyleDrawElementModelList.Add(GetStylePointDrawElementModelFromString(csv));
                }
            }

            // antique revision
            if (StylePointDrawModelList.Count == 1)
            {
                // if only MicroCross...
                StylePointDrawModelList.Add(new StylePointDrawModel
                {
                    Name = "default",
                    PointStyleDrawElementModelList = new List<StylePointDrawElementModel>
                    {
                        new StylePointDrawElementModel{
                            // The fallback default is a closed square with corners at ±5, its
                            // first point repeated to close the outline. It is added only when the
                            // list holds exactly one entry after reading; for a list that was
                            // empty on entry, that entry is MicroCross alone.
                            PointStyleDrawType = PointStyleDrawType.poly,
                            StylePointDrawPointModelList = new List<StylePointDrawPointModel>
                            {
                                new StylePointDrawPointModel {
                                    X = -5,
                                    Y = -5
                                },

                                new StylePointDrawPointModel {
                                    X = -5,
                                    Y = 5
                                },

                                new StylePointDrawPointModel {
                                    X = 5,
                                    Y = 5
                                },

                                new StylePointDrawPointModel {
                                    X = 5,
                                    Y = -5
                                },

                                new StylePointDrawPointModel {
                                    X = -5,
                                    Y = -5
                                }
                            } },
                    }
                });
            }
        }

        /// <summary>
        /// Turns one split line of the V1 point file into a draw element. BITMAP needs at least two
        /// fields and TEXT at least four. A shorter line of either kind falls through to the
        /// generic path and gets the type none.
        /// </summary>
        private StylePointDrawElementModel GetStylePointDrawElementModelFromString(List<string> value)
        {
            // BITMAP,\"B_EOWL.BMP\"
            if (string.Equals(value[0], "BITMAP", StringComparison.InvariantCultureIgnoreCase) && value.Count > 1)
            {
                return new StylePointDrawElementModel
                {
                    PointStyleDrawType = PointStyleDrawType.bitmap,
                    BitmapSource = value[1]
                };
            }

            // TEXT,FOC-TEXT,2.5,0
            if (string.Equals(value[0], "TEXT", StringComparison.InvariantCultureIgnoreCase) && value.Count > 3)
            {
                // Height here is read with a default of 0, where the LSG reader uses 5.
                var height = ReadDouble(value[2], 0);
                if (!int.TryParse(value[3], out int alignment))
                {
                    alignment = 0;
                }

                return new StylePointDrawElementModel
                {
                    PointStyleDrawType = PointStyleDrawType.text,
                    Text = value[1],
                    Height = height,
                    Alignment = alignment
                };
            }

            // no rules specified, define as NOT_SET
            var pointStyle = PointStyleDrawType.none;

            // POLY,,-1,7,-3,9
            if (string.Equals(value[0], "POLY", StringComparison.InvariantCultureIgnoreCase))
            {
                pointStyle = PointStyleDrawType.poly;
            }

            // FilledPOLY,,-1 7 -3 9
            if (string.Equals(value[0], "FILLEDPOLY", StringComparison.InvariantCultureIgnoreCase))
            {
                pointStyle = PointStyleDrawType.filledpoly;
            }

            // ELLIPSE,9999
            if (string.Equals(value[0], "ELLIPSE", StringComparison.InvariantCultureIgnoreCase))
            {
                pointStyle = PointStyleDrawType.ellipse;
            }

            // FilledELLIPSE,9999
            if (string.Equals(value[0], "FILLEDELLIPSE", StringComparison.InvariantCultureIgnoreCase))
            {
                pointStyle = PointStyleDrawType.filledellipse;
            }

            var stylePointDrawPointModelList = new List<StylePointDrawPointModel>();

            // Coordinates are read as x,y pairs starting at field 1, and a missing or bad value
            // becomes 0. Example: POLY,,-1,7,-3,9 splits into POLY, an empty field, -1, 7, -3 and
            // 9, giving the points (0,-1), (7,-3) and (9,0). ELLIPSE,9999 gives one point,
            // (9999,0).
            for (var i = 1; i < value.Count; i += 2)
            {
                if (value.Count < i)
                {
                    break;
                }

                if (!int.TryParse(value[i], out int x))
                {
                    x = 0;
                }

                if (i + 1 >= value.Count || !int.TryParse(value[i + 1], out int y))
                {
                    y = 0;
                }

                stylePointDrawPointModelList.Add(new StylePointDrawPointModel
                {
                    X = x,
                    Y = y
                });
            }

            return new StylePointDrawElementModel
            {
                PointStyleDrawType = pointStyle,
                StylePointDrawPointModelList = stylePointDrawPointModelList
            };
        }

        /// <summary>
        /// Parses a V1 line-style file: a name line, a line holding (, action lines of code, x and
        /// y separated by spaces, then a line holding ). Any other line starts a new model named by
        /// the whole untrimmed line. Each ) appends the current model to StyleLineDrawModelList,
        /// which is not cleared first.
        /// </summary>
        public void ReadAllLineStylesV1(string lineStylesPath)
        {
            if (string.IsNullOrEmpty(lineStylesPath) || !File.Exists(lineStylesPath))
            {
                return;
            }

            var allLines = File.ReadAllLines(lineStylesPath).Where(s => !s.StartsWith("*") && !string.IsNullOrWhiteSpace(s)).ToList();

            StyleLineDrawModel styleLineDrawModel = null;

            var inside = false;
            foreach (var line in allLines)
            {
                // get values trimmed down to 3 or less
                var trl = line.Trim()
                    .Split(' ')
                    .Where(s => !string.IsNullOrEmpty(s))
                    .ToList();

                // Inside parentheses, any line with three or more tokens is an action; extra
                // tokens are ignored, and an unknown code is kept as nocode. Actions that come
                // before any name line are dropped by the null check. A line inside with fewer
                // than three tokens that is not ) falls through and starts a new model.
                if (trl.Count > 2 & inside)
                {
                    var patternElement =
                        GetPatternElementFromString(trl[0]);
                    if (!int.TryParse(trl[1], out int x)) x = 0;
                    if (!int.TryParse(trl[2], out int y)) y = 0;

                    styleLineDrawModel?.StyleLineDrawActionModelList.Add(
                        new StyleLineDrawActionModel
                        {
                            PatternElement = patternElement,
                            X = x,
                            Y = y
                        });

                    continue;
                }

                // Lines made only of white space are filtered out above, so trl is never empty.
                if (string.Equals(trl[0], "("))
                {
                    inside = true;
                    continue;
                }

                // The model is added at ) even if it has no actions.
                if (string.Equals(trl[0], ")"))
                {
                    inside = false;
                    StyleLineDrawModelList.Add(styleLineDrawModel);
                    continue;
                }

                // new style line with the name of the name
                styleLineDrawModel = new StyleLineDrawModel
                {
                    Name = line,
                    StyleLineDrawActionModelList =
                        new List<StyleLineDrawActionModel>()
                };
            }
        }

        /// <summary>
        /// A single solid line style with no pattern actions.
        /// </summary>
        private List<StyleLineDrawModel> CreateDefaultStyleLineDrawModelList()
        {
            return new List<StyleLineDrawModel>
            {
                new StyleLineDrawModel
                {
                    Name = "<Solid Line>",
                    StyleLineDrawActionModelList = new List<StyleLineDrawActionModel>()
                }
            };
        }

        /// <summary>
        /// The V1 keywords MOVE, DRAW and SOLIDRECT map, ignoring case, to the codes the LSG format
        /// writes as M, D and R. Anything else gives nocode.
        /// </summary>
        private PatternElement GetPatternElementFromString(string value)
        {
            // Draw lines
            if (string.Equals(value, "MOVE", StringComparison.InvariantCultureIgnoreCase))
            {
                return PatternElement.movecode;
            }

            // Draw lines
            if (string.Equals(value, "DRAW", StringComparison.InvariantCultureIgnoreCase))
            {
                return PatternElement.drawcode;
            }

            // Draw bar and bars
            if (string.Equals(value, "SOLIDRECT", StringComparison.InvariantCultureIgnoreCase))
            {
                return PatternElement.fillrectcode;
            }

            return PatternElement.nocode;
        }

        /// <summary>
        /// Order matters: the layer read replaces the group, layer and style lists, the point and
        /// line readers then append draw styles, and WriteAll writes everything. No default draw
        /// styles are added here, so missing V1 point or line files leave those lists as they were
        /// before the call. The lookup model's Lsg path is set only after WriteAll returns.
        /// </summary>
        public void UpgradeToLsgTemplate(TemplateFileLookupModel templateFileLookupModel, string lsgFileName)
        {
            ReadAllLayerV1(templateFileLookupModel.Layer, templateFileLookupModel.Feature);
            ReadAllPointStylesV1(templateFileLookupModel.Point);
            ReadAllLineStylesV1(templateFileLookupModel.Line);

            WriteAll(lsgFileName);
            templateFileLookupModel.Lsg = lsgFileName;
        }

        #endregion Public Methods

        public List<StyleModel> GenerateDefaultStyles()
        {
            // A single blank V1 layer is passed to PdnFileWorkerStyle, which builds the fallback
            // style list from it.
            var layer10Model =
                                    new LayerModel10 { TextSpecification = new TextSpecification() };

            var styleWorker = new PdnFileWorkerStyle(_diagnostics);
            return styleWorker.GenerateStyleModelList(new List<LayerModel10> { layer10Model });
        }
    }
}
