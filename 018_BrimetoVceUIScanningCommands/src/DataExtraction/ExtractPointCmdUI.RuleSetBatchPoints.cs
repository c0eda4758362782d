/*
 * Holds a rule set's extraction results and turns them into drawables, with the tree rule set as
 * one concrete kind. A single extraction is kept in ExtractedPoint and ExtractedValues. A batch is
 * kept in BatchExtractedPoints, each entry with a position and a StateType, plus per-index
 * unmapped attribute values in akx. GetPolysegs chooses between the single result and the batch
 * entries filtered by state, handing each to AddPolysegs or AddPolysegsBatch, which the subclass
 * implements. TreeRuleSet fills the single result from eCognition rule-set variables, and its
 * Initialize and DoExtraction both leave the three value keys in ExtractedValues, which its
 * AddPolysegs reads by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.eCog.API;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.Vce.Interfaces.Graphics;
using Brimeto.Vce.Interfaces.Graphics.Colors;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Symbology;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ParallelComputer;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.AttributeMapping;
using Brimeto.Vce.UI.Core;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Units;
using Brimeto.Vce.Utilities;
using Color = Brimeto.Vce.Interfaces.Graphics.Colors.Color;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;
using Vector3D = Brimeto.Vce.Geometry.Vector3D;

using TrimAlg = Brimeto.Vce.Interfaces.SnapIn.IPolyseg;
using TrimSegs = Brimeto.Vce.Geometry.PolySeg.PolySeg;
using TrimPoint = Brimeto.Vce.Geometry.Point3D;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    public partial class ExtractPointCmdUI : CommandUI
    {
        public abstract partial class RuleSet
        {
            /// <summary>
            /// One entry of a batch result: a position, which SetBatchExtractedPosition replaces,
            /// and a StateType, which GetPolysegs filters on.
            /// </summary>
            public class BatchPoint
            {
                public BatchPoint()
                {
                }

                public Point3D Point
                {
                    get { return _point; }
                    set { _point = value; }
                }
                private Point3D _point;

                public StateType State
                {
                    get { return _state; }
                    set { _state = value; }
                }
                private StateType _state;
            }

            /// <summary>
            /// Specifies the current extraction state of a point.
            /// </summary>
            public enum StateType
            {
                /// <summary>
                /// Used as a filter value in GetPolysegs, where it matches every point whatever
                /// that point's own state is.
                /// </summary>
                All,
                Ignore,
                /// <summary>
                /// Also the state GetPolysegs assumes for a single index that lies outside the
                /// batch.
                /// </summary>
                Normal,
                Marked
            }

            /// <summary>
            /// Remove all committed extraction results.
            /// </summary>
            public virtual void Initialize(Boolean includeBatchValues = true)
            {
                // Cleared even when includeBatchValues is false, so a partial reset still marks
                // the single result as not valid.
                HasValidValues = false;

                // With false, the extracted values, the extracted point, the batch and both
                // per-index maps are all kept.
                if (includeBatchValues)
                {
                    ExtractedValues.Clear();

                    ExtractedPoint = Point3D.Undefined;

                    BatchExtractedPoints = null;
                    akv.Clear();
                    akx.Clear();
                }
            }

            /// <summary>
            /// Drops only the batch points; ExtractedValues, the per-index maps and HasValidValues
            /// stay as they are.
            /// </summary>
            public virtual void ClearBatchResults()
            {
                BatchExtractedPoints = null;
            }

            #region Utility

            /// <summary>
            /// Request drawable representations of extracted measurements.
            /// </summary>
            /// <param name="batchMode">Include all drawables </param>
            /// <param name="batchIndex"></param>
            /// <param name="single"></param>
            /// <param name="state"></param>
            /// <returns></returns>
            public List<TrimAlg> GetPolysegs(Boolean batchMode, Int32 batchIndex, Boolean single, StateType state)
            {
                List<TrimAlg> result = new List<TrimAlg>();

                // Outside batch mode, batchIndex, single and state are ignored and only the single
                // result is drawn, through AddPolysegs.
                if (batchMode)
                {
                    if (single)
                    {
                        var pointState = StateType.Normal;

                        // An index outside 0 to BatchExtractionLength - 1 keeps the Normal
                        // default, so it matches a Normal or All filter.
                        if (batchIndex >= 0 && batchIndex < BatchExtractionLength)
                            pointState = BatchExtractedPoints[batchIndex].State;

                        if (state == StateType.All || state == pointState)
                            AddPolysegsBatch(result, batchIndex);
                    }
                    else // if not single, process all
                    {
                        // Draws every batch entry except batchIndex whose state matches. For
                        // example, with four points, batchIndex 2 and state Marked, indices 0, 1
                        // and 3 are drawn if they are Marked. A negative batchIndex excludes
                        // nothing.
                        for (Int32 index = 0; index < BatchExtractionLength; index++)
                        {
                            if (index != batchIndex)
                            {
                                var pointState = BatchExtractedPoints[index].State;

                                if (state == StateType.All || state == pointState)
                                    AddPolysegsBatch(result, index);
                            }
                        }
                    }
                }
                else
                {
                    AddPolysegs(result);
                }

                return result;
            }

            /// <summary>
            /// Request path representation of the dimension lines for batch mode.
            /// This method doesn't require the state information.
            /// </summary>
            /// <returns></returns>
            public virtual IPolyseg GetPathPolyseg()
            {
                if (BatchExtractionLength > 0)
                {
                    // One extra slot closes the loop back to the first point, so three batch
                    // points give the vertices P0, P1, P2, P0.
                    Point3D[] points = new Point3D[BatchExtractionLength + 1];

                    for (int index = 0; index < BatchExtractionLength; index++)
                    {
                        points[index] = BatchExtractedPoints[index].Point;
                    }

                    points[BatchExtractionLength] = BatchExtractedPoints[0].Point;

                    var pathSegment = new PolySeg();
                    pathSegment.Add(points);

                    // The index -1 is the same one the tree rule set passes for its single-result
                    // drawables, so the path belongs to no batch entry.
                    return new AlgPolySeg(pathSegment, -1);
                }

                // With no batch entries there is no path, and the caller gets null.
                return null;
            }

            public static double DegreesToRadians(double degrees)
            {
                // For example, 90 degrees gives π/2.
                return Math.PI * degrees / 180.0;
            }

            public static double RadiansToDegrees(double radians)
            {
                // For example, π radians gives 180.
                return radians * 180.0 / Math.PI;
            }

            public static double ConvertAzimuth(Azimuth azimuth, double angle)
            {
                AzimuthType displayType = azimuth.DisplayType;

                // The angle is read as a north azimuth and converted into whatever type the
                // azimuth currently displays.
                double result = azimuth.Convert(AzimuthType.NorthAzimuth, angle, displayType);

                if (displayType == AzimuthType.Bearing)
                {
                    // The direction characters are worked out from a copy of the format
                    // properties, not from azimuth.Properties itself.
                    AzimuthFormatProperties properties = ((AzimuthFormatProperties)azimuth.Properties).Copy();

                    string prefix, infix, suffix;
                    prefix = infix = suffix = String.Empty;

                    // Only the numeric result is returned; the prefix, infix and suffix texts
                    // filled here are discarded.
                    result = azimuth.Find(displayType).GetDirectionCharacters(properties, result, ref prefix, ref infix, ref suffix);
                }

                return result;
            }
            #endregion

            #region Settings

            public bool HasSettings(Boolean batchMode)
            {
                // True whenever a settings form type exists for the mode, even if
                // ShowSettingsDialog would later find no Boolean constructor on it.
                return GetSettingsType(batchMode) != null;
            }

            /// <summary>
            /// Show the currently set Dialog (modal)
            /// </summary>
            /// <param name="parentForm"></param>
            public void ShowSettingsDialog(Form parentForm, Boolean batchMode)
            {
                Type settingsType = GetSettingsType(batchMode);

                if (settingsType != null)
                {
                    // The form type needs a public constructor taking one Boolean, which receives
                    // batchMode; without one, no dialog is shown.
                    var constructor = settingsType.GetConstructor(new Type[] { typeof(Boolean) });

                    if (constructor != null)
                    {
                        Object settingsForm = constructor.Invoke(new object[]{ batchMode });

                        // The form is disposed in the finally block even when ShowDialog throws.
                        try
                        {
                            ((Form)settingsForm).ShowDialog(parentForm);
                        }
                        finally
                        {
                            if (settingsForm != null)
                            {
                                 ((Form)settingsForm).Dispose(); 
                            }
                        }
                    }
                }
            }

            #endregion

            #region File

            public override string ToString()
            {
                // The display name doubles as the rule set's string form.
                return Name;
            }

            #endregion

            #region Miscellaneous

            #region Preprocessing

            /// <summary>
            /// Does nothing by default; TreeRuleSet overrides it to run an analysis on the current
            /// project.
            /// </summary>
            public virtual void DoPreprocessing(ECognitionApi eCognitionApi)
            {
            }

            #endregion

            #region Batch Points

            /// <summary>
            /// Gets the position of a specific piece of data within the batch of results.
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            public virtual Point3D GetBatchExtractedPosition(int index)
            {
                // An out-of-range index gives Point3D.Undefined instead of throwing.
                if (index >= 0 && index < BatchExtractionLength)
                    return BatchExtractedPoints[index].Point;
                return Point3D.Undefined;
            }

            /// <summary>
            /// Sets the position of a specific piece of data within the batch of results.
            /// This method is called when the user moves the points in the client.
            /// </summary>
            /// <param name="index"></param>
            /// <param name="position"></param>
            public virtual void SetBatchExtractedPosition(int index, Point3D position)
            {
                // An out-of-range index is ignored without any error.
                if (index >= 0 && index < BatchExtractionLength)
                    BatchExtractedPoints[index].Point = position;
            }

            public virtual List<AttributeValue> GetBatchUnmappedValues(int index)
            {
                List<AttributeValue> list;
                // Returns null, not an empty list, when the index has no stored values.
                return akx.TryGetValue(index, out list) ? list : null;
            }

            public virtual void SetBatchUnmappedValues(int index, List<AttributeValue> values)
            {
                // A null or empty list removes the entry, so GetBatchUnmappedValues then returns
                // null for that index.
                if (values == null || !values.Any())
                    akx.Remove(index);
                else
                    akx[index] = values;
            }
            #endregion

            #endregion
        }

        public sealed partial class TreeRuleSet : RuleSet
        {
            /// <summary>
            /// Per-entry measurements kept parallel to the batch points: index i goes with
            /// BatchExtractedPoints[i]. Initialize sets all three to null.
            /// </summary>
            private double[] _batchElevations, _batchRadii, _batchHeights;

            public TreeRuleSet(Dictionary<String, List<Sde.CloudId>> allAvailableRegions) : base(allAvailableRegions)
            {
                // The three value codes this rule set produces, which DoExtraction fills with
                // elevation, the diameter reading and the height reading, in that order.
                Values = new List<eCognitionValueCode>()
                {
                    eCognitionValueCode.VCE_ODDB_OUTDB_ELEV,
                    eCognitionValueCode.VCE_ODDB_OUTDB_SLX,
                    eCognitionValueCode.VCE_ODDB_OUTDB_SLY
                };
            }

            #region Title Strings

            public override String Name
            {
                get
                {
                    return StrongTypedStringTable.ExtractPointCmd_RuleSet_Tree_Name;
                }
            }

            internal override String Key
            {
                get
                {
                    // A fixed identifier for this rule set kind, separate from the localised Name.
                    return "FE70430B-13DE-4B32-9510-E5D9F5A76208";
                }
            }

            public override String PickerLabelText
            {
                get
                {
                    return StrongTypedStringTable.ExtractPointCmd_RuleSet_Tree_Picker;
                }
            }

            public override String ExtractButtonText
            {
                get
                {
                    return StrongTypedStringTable.ExtractPointCmd_RuleSet_Tree_Extractor;
                }
            }

            public override String ExtractTooltipText
            {
                get
                {
                    return StrongTypedStringTable.ExtractPointCmd_RuleSet_Tree_Tooltip;
                }
            }
            #endregion

            public override IEnumerable<ClassificationOutdoorType> ClassificationOutdoorTypes
            {
                get
                {
                    // Lists the type's default value alongside Tree.
                    return new[] { default(ClassificationOutdoorType), ClassificationOutdoorType.Tree };
                }
            }

            public override String RuleSetFileName
            {
                get
                {
                    return "extractionTree.dcp";
                }
            }

            /// <summary>
            /// Remove all committed extraction results.
            /// </summary>
            public override void Initialize(Boolean includeBatchValues = true)
            {
                base.Initialize(includeBatchValues);

                if (includeBatchValues)
                {
                    // Re-added after the base clears the dictionary, so AddPolysegs finds all
                    // three keys even before any extraction has run.
                    ExtractedValues.Add(eCognitionValueCode.VCE_ODDB_OUTDB_ELEV, double.NaN);
                    ExtractedValues.Add(eCognitionValueCode.VCE_ODDB_OUTDB_SLX, double.NaN);
                    ExtractedValues.Add(eCognitionValueCode.VCE_ODDB_OUTDB_SLY, double.NaN);

                    // The chained assignment sets all three batch arrays to null.
                    _batchElevations = _batchRadii = _batchHeights = null;
                }
            }

            public override bool CanDoPreprocessing
            {
                get { return true; }
            }

            public override bool CanDoBatchExtraction
            {
                get { return true; }
            }

            public override bool CanDoManualExtraction
            {
                get { return true; }
            }

            /// <summary>
            /// Performs the actual extraction of diameter and height values from the data.
            /// </summary>
            /// <param name="eCognitionApi"></param>
            /// <param name="pickedPoint"></param>
            public override void DoExtraction(ECognitionApi eCognitionApi, Point3D pickedPoint)
            {
                // Stays false unless the acceptance check below passes; an ECognitionException
                // also leaves it false.
                HasValidValues = false;

                // The picked point is handed to the rule set as its X, Y and Z variables before
                // the analysis runs.
                eCognitionApi.SetRuleSetVariable("X", pickedPoint.X);
                eCognitionApi.SetRuleSetVariable("Y", pickedPoint.Y);
                eCognitionApi.SetRuleSetVariable("Z", pickedPoint.Z);

                Double x, y;

                // execute rule that isolates tree
                try
                {
                    eCognitionApi.SetRuleSetVariable("VCE_IC_EXTRACTION_ISFIXEDELEVATION", ExtractTreeSettings.MeasureTrunkFixedElevation);
                    // The Boolean setting is converted with ToECogBool and then passed as a
                    // double.
                    eCognitionApi.SetRuleSetVariable("VCE_IC_EXTRACTION_IS_TREE", (double)ToECogBool(ExtractTreeSettings.MeasureTrunkAtClickElevation));

                    AnalyzeWithProgressBar(eCognitionApi, 100, "");

                    x = eCognitionApi.GetRuleSetVariable_Double("VCE_EXTRACTION_CENTERX");
                    y = eCognitionApi.GetRuleSetVariable_Double("VCE_EXTRACTION_CENTERY");

                    // x and y become NaN only when both are missing; if only one is missing, both
                    // keep the values read, including eCogMissingOutputValue.
                    if (x == eCogMissingOutputValue && y == eCogMissingOutputValue)
                        x = y = Double.NaN;

                    var z = eCognitionApi.GetRuleSetVariable_Double("VCE_EXTRACTION_CENTERZ");

                    // z is checked on its own, so a missing elevation gives NaN even when x and y
                    // are present.
                    if (z == eCogMissingOutputValue)
                        z = Double.NaN;
 
                    ExtractedPoint = new Point3D(x, y, z);

                    // get the bonus measurements
                    var buffer = eCognitionApi.GetRuleSetVariable_Double("VCE_EXTRACTION_DIAMETER");
                    // VCE_EXTRACTION_DIAMETER ends up under SLX and VCE_EXTRACTION_STEPS under
                    // SLY.
                    var elevation = eCognitionApi.GetRuleSetVariable_Double("VCE_EXTRACTION_ELEVATION");
                    var height = eCognitionApi.GetRuleSetVariable_Double("VCE_EXTRACTION_STEPS");

                    // Emptied so the three keys can be added afresh below.
                    ExtractedValues.Clear();

                    // acceptance requirement
                    if (height < 0.0 || elevation < 0.0)
                    {
                        // A negative height or elevation rejects the whole result: all three
                        // values become NaN and HasValidValues stays false.
                        buffer = elevation = height = Double.NaN;
                    }
                    else
                    {
                        HasValidValues = true;

                        // A negative diameter alone does not reject the result; it is clamped
                        // instead. For example, height 5, elevation 2 and diameter -1 give valid
                        // values with a diameter of 0.
                        if (buffer < 0.0)
                            buffer = 0.0;
                    }

                    // Add measurements to list

                    ExtractedValues.Add(eCognitionValueCode.VCE_ODDB_OUTDB_ELEV, elevation);
                    ExtractedValues.Add(eCognitionValueCode.VCE_ODDB_OUTDB_SLX, buffer);
                    ExtractedValues.Add(eCognitionValueCode.VCE_ODDB_OUTDB_SLY, height);
                }
                catch (ECognitionException)
                {
                    // On an eCognition failure the point is undefined and all three values are
                    // NaN, the same state Initialize leaves.
                    ExtractedPoint = Point3D.Undefined;

                    // clear settings
                    ExtractedValues.Clear();
                    ExtractedValues.Add(eCognitionValueCode.VCE_ODDB_OUTDB_ELEV, Double.NaN);
                    ExtractedValues.Add(eCognitionValueCode.VCE_ODDB_OUTDB_SLX, Double.NaN);
                    ExtractedValues.Add(eCognitionValueCode.VCE_ODDB_OUTDB_SLY, Double.NaN);
                }
            }

            #region Drawables


            public override void AddPolysegsBatch(List<TrimAlg> polys, Int32 index)
            {
                // Reads the three parallel arrays at the same index and passes that index through,
                // so each drawable stays tied to its batch entry.
                AddPolysegs(polys, GetBatchExtractedPosition(index), _batchElevations[index],
                     _batchRadii[index], _batchHeights[index], index);
            }

            public override void AddPolysegs(List<TrimAlg> polys)
            {
                // Uses the single result with index -1; the casts rely on the three keys holding
                // doubles, as Initialize and DoExtraction store them.
                AddPolysegs(polys, ExtractedPoint, (double)ExtractedValues[eCognitionValueCode.VCE_ODDB_OUTDB_ELEV],
                    (double)ExtractedValues[eCognitionValueCode.VCE_ODDB_OUTDB_SLX],
                    (double)ExtractedValues[eCognitionValueCode.VCE_ODDB_OUTDB_SLY], -1);
            }

            #endregion

            #region Preprocessing

            public override void DoPreprocessing(ECognitionApi eCognitionApi)
            {
                // Analyses the whole current core project with an empty string and false; no
                // picked point is involved.
                Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

                eCognitionApi.Analyze(project, String.Empty, false);
            }
            #endregion

            /// <summary>
            /// Gets the size of a specific piece of data within the batch of results.
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            public override Vector3D GetBatchExtractedSize(int index)
            {
                if (index >= 0 && index < BatchExtractionLength)
                {
                    // A NaN radius becomes 0, while the height is passed through unchanged, NaN
                    // included. The radius fills both X and Y of the size.
                    double radius = Double.IsNaN(_batchRadii[index]) ? 0.0 : _batchRadii[index];
                    return new Vector3D(radius, radius, _batchHeights[index]);
                }
                // Any index outside the batch gives Vector3D.Invalid.
                return Vector3D.Invalid;
            }
        }
    }
}
