/*
 * Provides two point-extraction rule sets: one for poles and one for manholes and other road
 * openings. The pole rule set reports its extracted values with angles in degrees and stores batch
 * values in parallel per-index arrays. It also draws a pole symbol: a coded axis line, plus either
 * a circle for the radius or a four-armed cross when no radius is known. The road-opening rule set
 * runs a manhole-detection rule set through the eCognition API and parses the detected points.
 * When more than one point is found, it orders them along a fast open shortest path, and it
 * exposes only points that pass the confidence filter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Numerics;

using Brimeto.Vce.Data;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using Brimeto.eCog.API;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.Projects;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.ViewModel.DataExtraction;
using Brimeto.Sde;
using System.Linq;
using Brimeto.Vce.Resources;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
	public partial class ExtractPointCmdUI
	{
		public sealed partial class PoleRuleSet : RuleSet
		{
			/// <summary>
			/// Builds a new dictionary on each call; missing keys throw, and the casts throw if
			/// stored angles are not doubles. The looking-at azimuth is passed through
			/// ConvertAzimuth with ProjectAzimuth before being turned into degrees.
			/// </summary>
			public override Dictionary<eCognitionValueCode, object> GetExtractedValues()
			{
				return new Dictionary<eCognitionValueCode, object>()
				{
					{ eCognitionValueCode.PoleHeight, ExtractedValues[eCognitionValueCode.PoleHeight] },
					{ eCognitionValueCode.WidthOfFOV, ExtractedValues[eCognitionValueCode.WidthOfFOV ] },
					{ eCognitionValueCode.OriginalLookingForAngle, RadiansToDegrees((double)ExtractedValues[eCognitionValueCode.OriginalLookingForAngle]) },
					{ eCognitionValueCode.LookingAtAzimuth, RadiansToDegrees(ConvertAzimuth(ProjectAzimuth, (double)ExtractedValues[eCognitionValueCode.LookingAtAzimuth])) }
				};
			}

			public override void SetBatchExtractedValues(int index, Dictionary<eCognitionValueCode, object> values)
			{
				// Negative indices, or indices above BatchExtractionLength, return without storing
				// anything.
				if (index < 0 || index > BatchExtractionLength) return;

				// The four arrays share one index; each value is unboxed as double, so any other
				// boxed type throws InvalidCastException.
				alj[index] = (double)values[eCognitionValueCode.PoleHeight];
				aln[index] = (double)values[eCognitionValueCode.WidthOfFOV];
				alo[index] = (double)values[eCognitionValueCode.OriginalLookingForAngle];
				alp[index] = (double)values[eCognitionValueCode.LookingAtAzimuth];
			}

			protected override Type GetSettingsType(bool batchMode)
			{
				return batchMode ? typeof(ExtractPoleSettingsBatch) : typeof(ExtractPoleSettings);
			}

			/// <summary>
			/// Poles take their points from lidar whatever the mode.
			/// </summary>
			public override SdePointSource GetPointSource(bool isBatchMode)
			{
				return SdePointSource.Lidar;
			}

			/// <summary>
			/// Unpacks the point's coordinates for the overload below.
			/// </summary>
			private void AddCylindrialSegment(List<IPolyseg> list, Point3D startPoint, double aPerp, double aConstraint, double inclineAngle, double inclineAzimuth, int code)
			{
				AddCylindrialSegment(list, startPoint.X, startPoint.Y, startPoint.Z, aPerp, aConstraint, inclineAngle, inclineAzimuth, code);
			}

			/// <summary>
			/// Appends symbol geometry tagged with code to list. NaN or negative sizes are clamped
			/// to zero first, so an unknown radius falls through to the cross branch.
			/// </summary>
			private void AddCylindrialSegment(List<IPolyseg> list, double x, double y, double z, double aPerp, double aConstraint, double inclineAngle, double inclineAzimuth, int code)
			{
				if (double.IsNaN(aConstraint) || aConstraint < 0d)
				{
					aConstraint = 0d;
				}
				if (double.IsNaN(aPerp) || aPerp < 0d)
				{
					aPerp = 0d;
				}

				// The radius is the clamped aPerp scaled by GEMOS.RadiusFactor.
				double radius = GEMOS.RadiusFactor * aPerp;
				// A NaN position adds nothing, not even the axis line.
				if (double.IsNaN(x) || double.IsNaN(y) || double.IsNaN(z))
				{
					return;
				}

				// Keeps the axis at least MinSymbolLength long, so a zero-height pole still shows
				// a visible line.
				double cylinderAxisLength = Math.Max(MinSymbolLength, aConstraint);

				Vector3D direction;
				Point3D cylinderBottom;
				{
					// Starts from straight up, tilts about the Y axis by inclineAngle, then turns
					// about Z by the angle RotateInclinationDirAxis derives from the azimuth. For
					// example, inclineAngle 0 leaves the direction vertical for any azimuth.
					Vector3 dirVector = new Vector3(0, 0, 1);
					dirVector = Vector3.Transform(dirVector, Quaternion.CreateFromAxisAngle(new Vector3(0, 1, 0), (float)inclineAngle));
					dirVector = Vector3.Transform(dirVector, Quaternion.CreateFromAxisAngle(new Vector3(0, 0, 1), (float)RotateInclinationDirAxis(inclineAzimuth)));

					direction = new Vector3D((double)dirVector.X, (double)dirVector.Y, (double)dirVector.Z);
					cylinderBottom = new Point3D(x, y, z);
				}

				// Axis line
				PolySeg.PolySeg side1 = new PolySeg.PolySeg();
				// The axis runs from the base along the tilted direction for cylinderAxisLength.
				side1.AddLine(cylinderBottom, cylinderBottom + direction * cylinderAxisLength, 0d, cylinderAxisLength, DefaultSymbolSize / 2);
				list.Add(new CodedPolySeg(side1, code));

				if (aPerp > 0d)
				{
					// Runs exactly once: currAngle starts at 0 and the step reaches PI, so
					// arcLength is 0 and one ring is drawn at the base.
					for (double currAngle = 0; currAngle < Math.PI; currAngle += Math.PI)
					{
						PolySeg.PolySeg arc = new PolySeg.PolySeg();
						double arcLength = currAngle * aConstraint;
						// The ring endpoints are offset by radius along X only, shifted along the
						// axis by arcLength.
						Point3D start = new Point3D(x - radius, y, z) + direction * arcLength;
						Point3D bottomPointShift = cylinderBottom + direction * arcLength;
						Point3D end = new Point3D(x + radius, y, z) + direction * arcLength;
						// Two arcs between the same endpoints, around the shifted base point and
						// going opposite ways, close the ring.
						arc.Add(new PolySeg.Segment.Arc(start, bottomPointShift, end, Side.Left));
						arc.Add(new PolySeg.Segment.Arc(end, bottomPointShift, start, Side.Left));
						list.Add(new CodedPolySeg(arc, code));
					}
					// Returns so that a pole with a radius gets no cross.
					return;
				}

				// Cross when there is no radius
				double crossLength = Math.Max(MinSymbolLength, CrossSizeFactor * radius);

				// radius is 0 here, so CrossSizeFactor * radius is 0 and each arm is
				// MinSymbolLength long; the four arms point along +X, -X, +Y and -Y.
				PolySeg.PolySeg crossPlusX = new PolySeg.PolySeg();
				crossPlusX.AddLine(new Point3D(x, y, z), new Point3D(x + crossLength, y, z), 0d, crossLength, DefaultSymbolSize / 2);
				list.Add(new CodedPolySeg(crossPlusX, code));

				PolySeg.PolySeg crossMinusX = new PolySeg.PolySeg();
				crossMinusX.AddLine(new Point3D(x, y, z), new Point3D(x - crossLength, y, z), 0d, crossLength, DefaultSymbolSize / 2);
				list.Add(new CodedPolySeg(crossMinusX, code));

				PolySeg.PolySeg crossPlusY = new PolySeg.PolySeg();
				crossPlusY.AddLine(new Point3D(x, y, z), new Point3D(x, y + crossLength, z), 0d, crossLength, DefaultSymbolSize / 2);
				list.Add(new CodedPolySeg(crossPlusY, code));

				PolySeg.PolySeg crossMinusY = new PolySeg.PolySeg();
				crossMinusY.AddLine(new Point3D(x, y, z), new Point3D(x, y - crossLength, z), 0d, crossLength, DefaultSymbolSize / 2);
				list.Add(new CodedPolySeg(crossMinusY, code));
			}
		}

		public abstract partial class RoadOpeningRuleSet : RuleSet, IFilterByConfidence
		{
			/// <summary>
			/// Rule-set paths are relative and resolved through EcogRulesetTool.GetRuleSetPath.
			/// </summary>
			private const string RULE_PATH_OD = @"ObjectDetection/object_detection.dcp";
			private const string RULE_PATH_RET = @"ManholeDetection/AutoMode";
			private const string RULE_PATH_RET_REFINE = @"ManholeDetection/ManualMode";
			private const string VAR_USE_PHOTOGRAMMETRY = "IsPhotogrammetry";
			private const string LAYER_SELECTED_POINT = "SelectedPoint";
			private const string LAYER_OBJECT_POINT = "ObjectPoints";
			private const string PARAM_CLASS_ID = "class_id";
			private const string PARAM_OBJ_SIZE = "ObjSize";
			private const string PARAM_PROB = "score";
			private const double OBJ_SIZE_SIGN_TP_DEF = 0.75;
			private const double OBJ_SIZE_RET_TP_DEF = 1.0;
			private const double SIZE_SIGN_MIN = 0.2;

			public const int DefaultConfidenceThreshold = 50;

			/// <summary>
			/// Pushes the confidence threshold to the caller; it may be null and is invoked with ?.
			/// only.
			/// </summary>
			private readonly Action<int> setConfidenceThreshold;

			protected abstract double MinConfidence { get; }
			public abstract bool IsPhotogrammetry { get; }

			private double _objSizeThresholdSign;

			/// <summary>
			/// Holds every parsed result, unfiltered; the property below filters on read.
			/// </summary>
			private List<FxResult> _fxResultPoints = null;
			public override List<BatchPoint> BatchExtractedPoints
			{
				// Each read builds a new list holding only the results whose Probability
				// AcceptExtractionResult accepts.
				get => (_fxResultPoints == null) ? null: _fxResultPoints.Where(p => AcceptExtractionResult(p.Probability)).Cast<BatchPoint>().ToList();
				protected set
				{
					// The setter keeps only FxResult items and drops any other BatchPoint.
					_fxResultPoints = (value == null) ? null : value.OfType<FxResult>().ToList();
				}
			}

			/// <summary>
			/// Uses the filtered list, so this is false when no results exist or none pass the
			/// confidence filter.
			/// </summary>
			private bool PreprocessingHasRun => (BatchExtractedPoints != null) && BatchExtractedPoints.Any();

			protected RoadOpeningRuleSet(Dictionary<string, List<CloudId>> allAvailableRegions, Action<int> setConfidenceThreshold) : base(allAvailableRegions)
			{
				// The manhole count is the only single value this rule set reports.
				Values = new List<eCognitionValueCode>(){ eCognitionValueCode.NumberOfManholesFound };
				this.setConfidenceThreshold = setConfidenceThreshold;
				_objSizeThresholdSign = 0d;
			}

			public override string PickerLabelText => StrongTypedStringTable.ExtractPointCmd_RuleSet_Manhole_Picker;
			public override string ExtractButtonText => StrongTypedStringTable.ExtractPointCmd_RuleSet_Manhole_Extractor;
			public override string ExtractTooltipText => StrongTypedStringTable.ExtractPointCmd_RuleSet_Manhole_Tooltip;
			public override string RuleSetFileName => RULE_PATH_RET;
			/// <summary>
			/// Only preprocessing is offered; batch and manual extraction are turned off.
			/// </summary>
			public override bool CanDoPreprocessing => true;
			public override bool CanDoBatchExtraction => false;
			public override bool CanDoManualExtraction => false;

			public override void Initialize(bool includeBatchValues = true)
			{
				base.Initialize(includeBatchValues);
				ExtractedValues.Add(eCognitionValueCode.NumberOfManholesFound, 0.0);
				if (includeBatchValues)
				{
					// A full reinitialise clears earlier detections and resets the threshold to
					// 50.
					BatchExtractedPoints = null;
					setConfidenceThreshold?.Invoke(DefaultConfidenceThreshold);
				}
			}

			public override void DoBatchExtraction(ECognitionApi eCognitionApi, ref bool showTravelingSalesmanPath)
			{
				// If the rule set file is missing, this returns without touching the API or the
				// stored results.
				string ruleSetPath = EcogRulesetTool.GetRuleSetPath(RuleSetFileName);
				if (!File.Exists(ruleSetPath)) return;

				eCognitionApi.ResetRuleSet();
				eCognitionApi.LoadRuleSet(ruleSetPath);

				try
				{
					// Tells the rule set whether the source is photogrammetry, converted to
					// eCognition's boolean form.
					eCognitionApi.SetRuleSetVariable(VAR_USE_PHOTOGRAMMETRY, ToECogBool(IsPhotogrammetry));

					AnalyzeWithProgressBar(eCognitionApi, (int)(10 * (uint)ExtractionMode.ManualRefine), Strings.RoadMarking_ConfidenceProgress);
					// Detections are read from the selected-point vector layer.
					List<FxResult> r = ParseManholeResults(eCognitionApi.GetVectorLayer(LAYER_SELECTED_POINT, null));
					showTravelingSalesmanPath = false;

					int outLength = r.Count;
					// Ordering needs at least two points; a single point is used as parsed.
					if (outLength > 1)
					{
						List<int> res = null;
						double pathLength = 0d;
						var solver = new ShortestPathSolver(r.Select(p => p.Point.X).ToArray(), r.Select(p => p.Point.Y).ToArray(), outLength, TSP_Solver.SolutionType.Open, TravelingSalesmanSolver.Quality.Fast);
						if (solver.Solve(ref res, ref pathLength))
						{
							// Guards against the solver returning fewer indices than there are
							// points.
							int outLength_ = Math.Min(outLength, res.Count);
							_fxResultPoints = new List<FxResult>(outLength_);
							for (int i = 0; i < outLength_; i++)
							{
								// res holds visit order as indices into r, so the stored list
								// follows the open path.
								_fxResultPoints.Add(r[res[i]]);
							}

							showTravelingSalesmanPath = true;
						}
					}

					// When _fxResultPoints is null or empty, the unordered results are used.
					if (_fxResultPoints == null || !_fxResultPoints.Any()) _fxResultPoints = r;

					FilterByConfidence(0d, true);
				}
				catch (ECognitionException)
				{
					// On an eCognition failure the results become an empty list, so
					// PreprocessingHasRun reports false.
					_fxResultPoints = new List<FxResult>();
					return;
				}
				finally
				{
					// Runs on success and on failure, leaving the rule set freshly reloaded for
					// the next call.
					eCognitionApi.ResetRuleSet();
					eCognitionApi.LoadRuleSet(ruleSetPath);
				}

			}
		}
	}
}
