/*
 * Runs an eCognition rule set around a picked point to find a road opening, and converts the
 * detections into values and drawable outlines. DoExtraction passes the point in as a one-point
 * vector layer, analyses, then reads the "Manhole" layer through ParseManholeResults and keeps the
 * first detection in ExtractedPoint and ExtractedValues. Batch accessors go through GetRealIndex
 * to reach the detection's position in that layer via ExtractedIndex. AddPolysegs and
 * AddPolysegsBatch route through AddPolyseg, which drops results below the threshold held in amd;
 * FilterByConfidence is the only shown writer of amd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls.AttributeMapping;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Settings;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.ScanningCommands.DataExtraction.Settings;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.UI.ScanningCommands.Resources;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.eCog.API;
using Brimeto.Sde;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    public partial class ExtractPointCmdUI : CommandUI
    {
        public abstract partial class RoadOpeningRuleSet : RuleSet, IFilterByConfidence
        {
            public partial class FxResult : BatchPoint
            {
                /// <summary>
                /// The category picks both the outline AddPolyseg draws and the size
                /// GetBatchExtractedSize reports.
                /// </summary>
                private OpeningType _category;
                private double _diameter;
                private double _confidence;
                private int _index;

                public OpeningType Category { get => _category; set => _category = value; }
            }

            public override void DoExtraction(ECognitionApi eCognitionApi, Point3D pickedPoint)
            {
                FxResult fxResult;
                // Cleared first so that any exit through the catch below leaves the values marked
                // invalid.
                HasValidValues = false;

                // The picked point goes to the rule set as a one-point vector layer rather than as
                // plain variables.
                var pickedVectorLayer = eCognitionApi.CreateVectorLayer("Vector", ECognitionApi.VectorType.POINT, null);

                var vector = new ECognitionApi.ECogPoint[1];

                vector[0] = new ECognitionApi.ECogPoint
                {
                    X = pickedPoint.X,
                    Y = pickedPoint.Y,
                    Z = pickedPoint.Z
                };

                pickedVectorLayer.AddVector(vector, null, null);

                try
                {
                    eCognitionApi.SetRuleSetVariable("Photogrammetry", ToECogBool(IsPhotogrammetry));
                    AnalyzeWithProgressBar(eCognitionApi, 500, Menues.DataExtraction_OpeningExtraction);
                    // Only the first detection is used; any further ones in the layer are ignored
                    // in single-point mode.
                    fxResult = ParseManholeResults(eCognitionApi.GetVectorLayer("Manhole", null)).FirstOrDefault();

                    if (fxResult == null)
                    {
                        // An empty result layer is sent down the same recovery path as an analysis
                        // failure.
                        throw new ECognitionException();
                    }

                    HasValidValues = true;
                    ExtractedPoint = Point3D.Undefined;
                    // Cleared before each Add because Dictionary.Add throws on a key that is
                    // already present.
                    ExtractedValues.Clear();
                    // A weak detection still counts as valid, but keeps the user's picked point
                    // and the default diameter instead of the detected ones.
                    if (fxResult.Confidence < MinConfidence)
                    {
                        ExtractedPoint = pickedPoint;
                        ExtractedValues.Add(eCognitionValueCode.Diameter, GeometricPrimitive.Diameter);
                    }
                    else
                    {
                        ExtractedPoint = fxResult.Point;
                        ExtractedValues.Add(eCognitionValueCode.Diameter, fxResult.Diameter);
                    }
                }
                catch (ECognitionException)
                {
                    // Any ECognitionException, whether from the analysis or from finding nothing,
                    // resets to an undefined point with the default diameter, so the Diameter key
                    // is present on every path out.
                    HasValidValues = false;
                    ExtractedPoint = Point3D.Undefined;
                    ExtractedValues.Clear();
                    ExtractedValues.Add(eCognitionValueCode.Diameter, GeometricPrimitive.Diameter);
                }
            }

            public override SdePointSource GetPointSource(bool isBatchMode)
            {
                return SdePointSource.eCognition;
            }

            public override void AddPolysegsBatch(List<IPolyseg> polys, int index)
            {
                // BatchExtractedPoints must hold FxResult items; anything else makes the cast
                // throw.
                AddPolyseg(polys, (FxResult)BatchExtractedPoints[index], index);
            }

            public override void AddPolysegs(List<IPolyseg> polys)
            {
                // The fixed confidence of 0.25 has to clear the amd check in AddPolyseg, so the
                // single result is drawn only while amd is at most 0.25.
                var fxResult = new FxResult
                {
                    Category = FxResult.OpeningType.Circle,
                    Confidence = 0.25d,
                    Diameter = (double)ExtractedValues[eCognitionValueCode.Diameter],
                    Point = ExtractedPoint
                };

                // An index of -1 tags the outline as the single, non-batch result.
                AddPolyseg(polys, fxResult, -1);
            }

            public override Brimeto.Vce.Geometry.Vector3D GetBatchExtractedSize(int index)
            {
                FxResult fxResult = (FxResult)BatchExtractedPoints[index];
                // Only circles report their measured diameter, as a square footprint with zero
                // height; every other category falls back to the default diameter.
                switch (fxResult.Category)
                {
                    case FxResult.OpeningType.Circle:
                        return new Vector3D(fxResult.Diameter, fxResult.Diameter, 0d);
                    default:
                        return new Vector3D(GeometricPrimitive.Diameter, GeometricPrimitive.Diameter, 0d);
                }
            }

            public override Dictionary<eCognitionValueCode, object> GetBatchExtractedValues(int index, bool convert = false)
            {
                var result = new Dictionary<eCognitionValueCode, object>();

                // Indices outside the test produce an empty dictionary instead of an exception.
                if (index >= 0 && index <= BatchExtractionLength)
                {
                    var fxResult = (FxResult)BatchExtractedPoints[index];
                    result.Add(eCognitionValueCode.Diameter, fxResult.Diameter);
                }

                return result;
            }

            public override Dictionary<eCognitionValueCode, object> GetExtractedValues()
            {
                return new Dictionary<eCognitionValueCode, object>
                {
                    { eCognitionValueCode.Diameter, ExtractedValues[eCognitionValueCode.Diameter] }
                };
            }

            public override void SetBatchExtractedValues(int index, Dictionary<eCognitionValueCode, object> values)
            {
                // Out-of-range indices are ignored without an error.
                if (index >= 0 && index <= BatchExtractionLength)
                {
                    ((FxResult)BatchExtractedPoints[index]).Diameter = (double)values[eCognitionValueCode.Diameter];
                }
            }

            protected override Type GetSettingsType(bool batchMode)
            {
                // No settings type is supplied in either batch or single mode.
                return null;
            }

            public override string GetFeatureCode(int index)
            {
                // The feature-code, layer-serial and unmapped-value overrides all translate the
                // display index through GetRealIndex before calling the base class.
                return base.GetFeatureCode(GetRealIndex(index));
            }

            public override void SetFeatureCode(int index, string code)
            {
                base.SetFeatureCode(GetRealIndex(index), code);
            }

            public override uint GetLayerSerial(int index, out bool isFcLayer)
            {
                return base.GetLayerSerial(GetRealIndex(index), out isFcLayer);
            }

            public override void SetLayerSerial(int index, uint layerSerial)
            {
                base.SetLayerSerial(GetRealIndex(index), layerSerial);
            }

            public override List<AttributeValue> GetBatchUnmappedValues(int index)
            {
                return base.GetBatchUnmappedValues(GetRealIndex(index));
            }

            public override void SetBatchUnmappedValues(int index, List<AttributeValue> values)
            {
                base.SetBatchUnmappedValues(GetRealIndex(index), values);
            }

            public static List<FxResult> ParseManholeResults(ECognitionApi.VectorLayer vectorLayer)
            {
                // The attribute count is read once and the same attribute indices are used for
                // every vector in the layer.
                int attributeCount = vectorLayer.GetAttributeCount();
                List<FxResult> list = new List<FxResult>(vectorLayer.GetVectorCount());
                for (int i = 0; i < vectorLayer.GetVectorCount(); i++)
                {
                    // The layer is expected to hold only point vectors; any other vector kind
                    // makes this cast throw.
                    ECognitionApi.VectorPoint vectorPoint = (ECognitionApi.VectorPoint)vectorLayer.GetVector(i);
                    ECognitionApi.ECogPoint point = vectorPoint.GetPoint();
                    FxResult fxResult = new FxResult
                    {
                        State = StateType.Accepted,
                        Point = new Point3D(point.X, point.Y, point.Z),
                        ExtractedIndex = i
                    };
                    // Attributes are matched by name, so their order in the layer does not matter;
                    // any that are missing keep their defaults, such as a confidence of zero.
                    for (int j = 0; j < attributeCount; j++)
                    {
                        string attributeName = vectorLayer.GetAttributeName(j);
                        if (attributeName == "Type")
                        {
                            // The attribute arrives as a double and is truncated to int before the
                            // enum cast, for example 1.0 becomes 1.
                            fxResult.Category = (FxResult.OpeningType)(int)vectorPoint.GetAttributeDouble(j);
                        }
                        else if (attributeName == "Diameter")
                        {
                            fxResult.Diameter = vectorPoint.GetAttributeDouble(j);
                        }
                        else if (attributeName == "Confidence")
                        {
                            fxResult.Confidence = vectorPoint.GetAttributeDouble(j);
                        }
                    }
                    list.Add(fxResult);
                }
                return list;
            }

            public bool FilterByConfidence(double confidence, bool forceFilter = false)
            {
                // Passing the same threshold again returns false and changes nothing, unless
                // forceFilter is set.
                if (!forceFilter && amd == confidence)
                {
                    return false;
                }
                amd = confidence;
                return amk;
            }
            private int GetRealIndex(int index)
            {
                // -1 is passed through unchanged as the single-result index; anything below it is
                // rejected.
                if (index < -1)
                {
                    throw new ArgumentOutOfRangeException("Index is out of range");
                }
                else if (index != -1)
                {
                    return ((FxResult)BatchExtractedPoints[index]).ExtractedIndex;
                }
                return -1;
            }

            private void AddPolyseg(List<IPolyseg> polys, FxResult result, int index)
            {
                if (result == null)
                {
                    return;
                }

                Point3D point = result.Point;
                // Points with fewer than two defined dimensions are skipped because there is no
                // position to draw.
                if (point.Dimensions < 2)
                {
                    return;
                }

                if (result.Confidence < amd)
                {
                    return;
                }

                // Only Circle and Rectangle are drawn; other categories add nothing.
                switch (result.Category)
                {
                    case FxResult.OpeningType.Circle:
                        AddCircle(polys, result, index);
                        return;
                    case FxResult.OpeningType.Rectangle:
                        AddRect(polys, result, index);
                        return;
                }
            }

            private void AddCircle(List<IPolyseg> polys, FxResult result, int index)
            {
                // For a diameter of 0.6 the radius is 0.3, so the arcs join at Y+0.3 and Y-0.3,
                // and the centre cross is 0.15 long.
                double circleRadius = result.Diameter / 2.0d;
                PolySeg polySeg = new PolySeg();

                var top = new Point3D(result.Point.X, result.Point.Y + circleRadius, result.Point.Z);
                var bottom = new Point3D(result.Point.X, result.Point.Y - circleRadius, result.Point.Z);
                // Two half arcs of the same radius, top to bottom and then back, close one full
                // circle.
                polySeg.Add(new Arc(top, bottom, circleRadius));
                polySeg.Add(new Arc(bottom, top, circleRadius));
                polys.Add(new CommandLayer(polySeg, index));
                AddSmallCircle(polys, result.Point, result.Diameter / 4.0d, index);
            }

            private void AddRect(List<IPolyseg> polys, FxResult result, int index)
            {
                PolySeg polySeg = new PolySeg();
                // A closed five-point loop forms a fixed square, 8 on each side, centred on the
                // result, whatever diameter was detected.
                polySeg.Add(new List<Point3D>
                {
                    new Point3D(result.Point.X - 4.0d, result.Point.Y - 4.0d, result.Point.Z),
                    new Point3D(result.Point.X - 4.0d, result.Point.Y + 4.0d, result.Point.Z),
                    new Point3D(result.Point.X + 4.0d, result.Point.Y + 4.0d, result.Point.Z),
                    new Point3D(result.Point.X + 4.0d, result.Point.Y - 4.0d, result.Point.Z),
                    new Point3D(result.Point.X - 4.0d, result.Point.Y - 4.0d, result.Point.Z)
                });
                polys.Add(new CommandLayer(polySeg, index));
                // The loop runs for offsets 0 and 0.003, drawing two horizontal lines across the
                // square at Y+0 and Y+0.0018.
                for (double offset = 0.0d; offset < 0.006d; offset += 0.006d * 0.5d)
                {
                    polySeg = new PolySeg();
                    polySeg.Add(new Line(new Point3D(result.Point.X - 4.0d, result.Point.Y + 0.6d * offset, result.Point.Z), new Point3D(result.Point.X + 4.0d, result.Point.Y + 0.6d * offset, result.Point.Z)));
                    polys.Add(new CommandLayer(polySeg, index));
                }
                AddSmallCircle(polys, result.Point, 0.05d, index);
            }

            private void AddSmallCircle(List<IPolyseg> polys, Point3D p, double diameter, int index)
            {
                PolySeg polySeg = new PolySeg();
                // Despite its name, AddSmallCircle draws a cross: two perpendicular lines, each of
                // length diameter and centred on p, each added as its own CommandLayer.
                polySeg.Add(new Line(new Point3D(p.X - diameter / 2.0d, p.Y, p.Z), new Point3D(p.X + diameter / 2.0d, p.Y, p.Z)));
                polys.Add(new CommandLayer(polySeg, index));
                polySeg = new PolySeg();
                polySeg.Add(new Line(new Point3D(p.X, p.Y - diameter / 2.0d, p.Z), new Point3D(p.X, p.Y + diameter / 2.0d, p.Z)));
                polys.Add(new CommandLayer(polySeg, index));
            }

            private bool RoadOpeningMinConfidenceHit(FxResult current)
            {
                // Uses the same at-or-above comparison with amd that AddPolyseg uses to decide
                // what to draw.
                return current.Confidence >= amd;
            }
        }
    }
}
