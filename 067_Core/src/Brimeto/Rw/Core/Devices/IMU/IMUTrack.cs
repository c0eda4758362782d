/*
 * Fits a B-spline track to trolley IMU samples and keeps a lookup between raw odometer readings
 * and spline parameters. Create checks which way the odometer runs, thins the samples, builds the
 * local spline and a chainage line, and projects samples onto the reference spline to collect
 * (odometer, parameter) knots. The constructor validates these knots into two parallel arrays.
 * createTrackWithReferenceRail then rebuilds the track with reference-rail steps taken from
 * measured marks. All later odometer/parameter conversions interpolate linearly over those arrays.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.Interpolation.Functions;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.Projections;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.Track.Chainage;
using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.Track.Geometry;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.IMU {
	public class IMUTrack : BSplineTrack {
		/// <summary>
		/// Parallel arrays: index i holds the odometer and spline parameter of knot i. The
		/// constructor rejects any odometer smaller than its predecessor.
		/// </summary>
		private readonly double[] odometers;
		private readonly double[] parameters;
		/// <summary>
		/// Because odometers are non-decreasing, these equal the first and last knot odometers.
		/// </summary>
		private readonly double odoMin;
		private readonly double odoMax;
		/// <summary>
		/// Sorted by timestamp and holding at least two entries, so the start and end point getters
		/// cannot fail.
		/// </summary>
		private readonly MeasuredImuPoint[] points;
		/// <summary>
		/// Never Side.Unknown; the constructor rejects it.
		/// </summary>
		private readonly Side printingSide;

		/// <summary>
		/// Pairs a sample's odometer with the spline parameter its position projects to.
		/// </summary>
		[DebuggerDisplay("odo = {Odometer} t = {Knot}")]
		private struct OdometerKnot {
			public readonly double Odometer;
			public readonly double ParametricKnot;

			public OdometerKnot(double odo, double t) {
				this.Odometer = odo;
				this.ParametricKnot = t;
			}
		}

		/// <summary>
		/// Wraps the first and last samples as start and stop points. Timestamps become truncated
		/// milliseconds, so 12.3456 becomes 12345. Odometers are scaled by the given constant and
		/// truncated. An empty list throws on the index, and a single sample serves as both points.
		/// </summary>
		public static IMUTrack Create(IList<TrolleyIMUDataPoint> data, double minDistance, double referenceGauge, double cantBase) {
			TrolleyIMUDataPoint first = data[0];
			TrolleyIMUDataPoint last = data[data.Count - 1];
			int startTime = (int) (first.TimeStamp * 1000.0);
			int stopTime = (int) (last.TimeStamp * 1000.0);
			int startOdometer = (int) (first.UnmodifiedOdometer * 2984.16);
			int stopOdometer = (int) (last.UnmodifiedOdometer * 2984.16);
			var pts = new[] {
				new MeasuredImuPoint(MeasurementPointType.StartPoint, LocalizedStrings.GetString(14449), startTime, startOdometer, first),
				new MeasuredImuPoint(MeasurementPointType.StopPoint, LocalizedStrings.GetString(14415), stopTime, stopOdometer, last)
			};

			return Create(data, pts, minDistance, referenceGauge, cantBase);
		}


		public static IMUTrack Create(IList<TrolleyIMUDataPoint> data, MeasuredImuPoint[] points, double minDistance, double referenceGauge, double cantBase) {
			// CheckSwappedRails returns true for a rising odometer and throws if the direction
			// flips or never changes. isDecreasing is therefore true for a falling odometer.
			var isDecreasing = !CheckSwappedRails(data.Select(d => d.ModifiedOdometer));
			var pts = new List<TrackDataPoint>();
			// Positions are thinned to minDistance spacing before fitting, and the direction flag
			// is passed into each track point.
			pts.AddRange(data.FilterMinDistance(d => d.Position, minDistance).Select(d => d.GetTrackDataPoint(isDecreasing)));
			var lc = new LocalBSplineTrack(pts, minDistance, BSplineTrackSource.IMUTrajectory, referenceGauge, cantBase, 0.0);

			double totLength = 0.0;
			// The chainage line spans 0 to the 2D length of the fitted reference spline.
			totLength += lc.ReferenceSpline.Length2D();

			var cl = new ChainageLine(pts.Select(d => d.GetPoint()), 0.0, totLength);
			// Knots come from the full sample list with its own 0.1 spacing, not from the
			// minDistance-thinned points.
			var knotValues = CalculateKnotsParameters(data, lc);

			if (isDecreasing) {
				// Reverses the knot order when the odometer falls. The constructor still requires
				// the odometers to be non-decreasing in the resulting order.
				knotValues.Reverse();
			}

			// The side is Right for a falling odometer and Left otherwise. It becomes FixedSide
			// and selects the ToString format.
			var side = isDecreasing ? Side.Right : Side.Left;

			// The reference-rail pass must run after construction because it calls
			// ConvertOdometerToParametricLocation, which needs the knot arrays.
			return new IMUTrack(lc, cl, knotValues, points, side).createTrackWithReferenceRail();
		}

		/// <summary>
		/// A projected sample is kept only if its parameter is strictly greater than the last kept
		/// one. For example, parameters 0.10, 0.12, 0.11, 0.15 keep 0.10, 0.12, 0.15.
		/// </summary>
		private static List<OdometerKnot> CalculateKnotsParameters(IList<TrolleyIMUDataPoint> data, LocalBSplineTrack lc) {
			var projection = BSplineProjection.CreateProjection(lc.ReferenceSpline, true);
			projection.ProjectionPrecision = 0.00001;

			var resultList = new List<OdometerKnot>();
			// Negative infinity guarantees that the first projected sample is kept.
			double prevParameter = Double.NegativeInfinity;
			foreach (var dataPoint in data.FilterMinDistance(d => d.Position, 0.1)) {
				double parameter = projection.Project(dataPoint.Position).ParametricSplineLocation;

				if (parameter <= prevParameter) {
					continue;
				}

				prevParameter = parameter;
				resultList.Add(new OdometerKnot(dataPoint.UnmodifiedOdometer, parameter));
			}

			return resultList;
		}

		/// <summary>
		/// Rejects null knots or points, fewer than two points or knots, an unknown side, and
		/// decreasing odometers. It also rejects any measured point outside [odoMin, odoMax], with
		/// no tolerance here.
		/// </summary>
		private IMUTrack(LocalBSplineTrack track, ChainageLine c, List<OdometerKnot> knots, MeasuredImuPoint[] importData, Side printingSide) : base(track, c) {
			if (knots == null) {
				throw new ArgumentNullException();
			}

			if (importData == null) {
				throw new ArgumentNullException();
			}

			if (importData.Length < 2) {
				throw new ArgumentException(LocalizedStrings.GetString(14411));
			}

			if (printingSide == Side.Unknown) {
				throw new ArgumentException(LocalizedStrings.GetString(14505));
			}

			this.printingSide = printingSide;
			this.points = importData
				.OrderBy(d => d.TimestampMs)
				.ToArray();

			int n = knots.Count;

			if (n < 2) {
				throw new ArgumentException(LocalizedStrings.GetString(14474));
			}

			this.odometers = new double[n];
			this.parameters = new double[n];
			// Seeding with the first odometer lets i = 0 pass the ordering check.
			double prevOdometer = knots[0].Odometer;


			for (int i = 0; i < n; i++) {
				double odometer = knots[i].Odometer;
				if (odometer < prevOdometer) {
					throw new ArgumentException(LocalizedStrings.GetString(14482));
				}

				prevOdometer = odometer;
				this.odometers[i] = odometer;
				this.parameters[i] = knots[i].ParametricKnot;

				if (i == 0) {
					this.odoMin = this.odoMax = odometer;
				} else {
					this.odoMin = Math.Min(this.odoMin, odometer);
					this.odoMax = Math.Max(this.odoMax, odometer);
				}
			}

			// Iterates the caller's array, not the sorted copy, so the index in the message refers
			// to the caller's order. The value a is the signed overshoot: odometer 95 with minimum
			// 100 gives -5, and 510 with maximum 500 gives 10.
			for (int i = 0; i < importData.Length; i++) {
				var z = importData[i];
				double odo = z.Odometer;
				if (odo < this.odoMin || odo > this.odoMax) {
					double a = odo < this.odoMin ? odo - this.odoMin : odo - this.odoMax;
					string s1 = LocalizedStrings.GetString(14536) + i.ToString() + LocalizedStrings.GetString(14528);
					string s2 = string.Format(NumberFormatInfo.InvariantInfo, LocalizedStrings.GetString(14530), z, this.odoMin, this.odoMax, a);
					throw new ArgumentOutOfRangeException(s1, s2);
				}
			}
		}

		/// <summary>
		/// Shares the knot arrays, points and chainage line of the other track by reference and
		/// swaps in a new local track.
		/// </summary>
		private IMUTrack(IMUTrack other, LocalBSplineTrack track) : base(track, other.ChainageLine) {
			this.odometers = other.odometers;
			this.parameters = other.parameters;
			this.odoMin = other.odoMin;
			this.odoMax = other.odoMax;
			this.points = other.points;
			this.printingSide = other.printingSide;
		}

		/// <summary>
		/// Takes start, stop and height-reference marks in time order, skipping those with no known
		/// reference side. Before each entry is added, every entry at or beyond its parameter
		/// (within 1e-4) is removed. The new entry is therefore always the last, and the list stays
		/// strictly ascending.
		/// </summary>
		private IMUTrack createTrackWithReferenceRail() {
			var refinfo = new List<LocalReferenceRailInfo>();


			foreach (var z in this.MeasuredPoints.OrderBy(d => d.TimestampMs)) {

				var heightReference = z.HeightReference;
				var positionReference = z.PositionReference;

				if (heightReference == Side.Unknown && positionReference == Side.Unknown) {
					continue;
				}

				if (z.Type != MeasurementPointType.StartPoint &&
					z.Type != MeasurementPointType.StopPoint &&
					z.Type != MeasurementPointType.HeightReferenceAutoMark &&
					z.Type != MeasurementPointType.HeightReferenceManualMark) {
					continue;
				}

				// Throws if the mark's odometer is more than 1e-3 outside the knot range.
				double parametricLocation = this.ConvertOdometerToParametricLocation(z.Odometer);
				var found = refinfo.Where(d => (d.ParametricLocation - parametricLocation) > -1.0E-4).ToArray();

				if (found.Any()) {
					foreach (var x in found) {
						refinfo.Remove(x);
					}
				}

				refinfo.Add(new LocalReferenceRailInfo(parametricLocation, heightReference, positionReference));
			}

			// With no usable marks, the track is returned unchanged.
			if (refinfo.Count == 0) {
				return this;
			}

			// A single entry gets a mirrored copy at 1 - location. Location 0.8 inserts 0.2 in
			// front; 0.3 appends 0.7. At exactly 0.5, both entries share the location.
			if (refinfo.Count == 1) {
				var x = refinfo[0];
				double t = 1.0 - x.ParametricLocation;

				if (t < 0.5) {
					refinfo.Insert(0, new LocalReferenceRailInfo(t, x.HeightReferenceRail, x.PositionReferenceRail));
				} else {
					refinfo.Add(new LocalReferenceRailInfo(t, x.HeightReferenceRail, x.PositionReferenceRail));
				}
			}

			// Reference sides hold their value from each entry until the next one.
			LocalBSplineTrack t2 = new LocalBSplineTrack(this.LocalTrack, refinfo, ReferenceRailCalculationMode.StepFunctionStayAtValue);
			return new IMUTrack(this, t2);
		}

		/// <summary>
		/// Gets the measured points.
		/// </summary>
		public MeasuredImuPoint[] MeasuredPoints {
			get { return this.points; }
		}

		/// <summary>
		/// Gets the measured start point.
		/// <para>Never null.</para>
		/// </summary>
		public MeasuredImuPoint MeasuredStartPoint {
			get { return this.points[0]; }
		}

		/// <summary>
		/// Gets the measured end point.
		/// <para>Never null.</para>
		/// </summary>
		public MeasuredImuPoint MeasuredEndPoint {
			get { return this.points[this.points.Length - 1]; }
		}

		/// <summary>
		/// Gets the minimum odometer value in the knot odometer array.
		/// </summary>
		public double OdometerMin {
			get { return this.odoMin; }
		}

		/// <summary>
		/// Gets the maximum odometer value in the knot odometer array.
		/// </summary>
		public double OdometerMax {
			get { return this.odoMax; }
		}

		/// <summary>
		/// Via Create, this is Right when the odometer falls and Left otherwise.
		/// </summary>
		public Side FixedSide {
			get { return this.printingSide; }
		}

		public ITrackInfo EvaluateAtMeasuredPoint(MeasuredImuPoint point) {
			double odometer = point.Odometer;
			return this.EvaluateAtOdometer(odometer);
		}

		/// <summary>
		/// Evaluates the track at odometer.
		/// </summary>
		/// <param name="odometer">The odometer.</param>
		public ITrackInfo EvaluateAtOdometer(double odometer) {
			// Odometers within 1e-3 outside the range are clamped, and larger misses throw. With
			// odoMin 100, 99.9995 becomes 100, while 99.99 throws.
			if (odometer < this.odoMin) {
				if (!(Math.Abs(this.odoMin - odometer) > 1.0E-3)) {
					odometer = this.odoMin;
				} else {
					string s1 = string.Format(CultureInfo.InvariantCulture, LocalizedStrings.GetString(9990), odometer, this.odoMin, this.odoMax);
					throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(10110), s1);
				}
			} else if (odometer > this.odoMax) {
				if (!(Math.Abs(this.odoMax - odometer) > 1.0E-3)) {
					odometer = this.odoMax;
				} else {
					string s1 = string.Format(CultureInfo.InvariantCulture, LocalizedStrings.GetString(9990), odometer, this.odoMin, this.odoMax);
					throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(10110), s1);
				}
			}

			// Maps the odometer to a spline parameter by linear interpolation between the
			// neighbouring knots.
			double pos = LinearInterpolation.Interpolate(odometer, this.odometers, this.parameters);
			return this.EvaluateAtParametric(pos);
		}

		public double ConvertParametricLocationToOdometer(double t) {
			// Allows a 1e-3 margin around [0, 1] but does not clamp, so a value slightly outside
			// reaches the interpolation unchanged.
			if (t < -1.0E-3 || t > (1.0 + 1.0E-3)) {
				throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(10103), t.ToString());
			}

			return LinearInterpolation.Interpolate(t, this.parameters, this.odometers);
		}

		public double ConvertOdometerToParametricLocation(double odometer) {
			// Uses the same 1e-3 margin as EvaluateAtOdometer but, unlike it, passes the value
			// through without clamping.
			if (odometer < (this.OdometerMin - 1.0E-3) || odometer > (this.OdometerMax + 1.0E-3)) {
				throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(10097), odometer.ToString());
			}

			return LinearInterpolation.Interpolate(odometer, this.odometers, this.parameters);
		}

		public override string ToString() {
			string startPointNo = this.MeasuredStartPoint.PointNo;
			string endPointNo = this.MeasuredEndPoint.PointNo;
			switch (this.FixedSide) {
				case Side.Left: {
						return String.Format(LocalizedStrings.GetString(10058), startPointNo, endPointNo);
					}
				case Side.Right: {
						return String.Format(LocalizedStrings.GetString(10066), startPointNo, endPointNo);
					}
				default:
					// Covers any side other than Left or Right.
					return String.Format(LocalizedStrings.GetString(10124), this.FixedSide, startPointNo, endPointNo);
			}
		}

		/// <summary>
		/// The first nonzero step sets the direction, and repeated values are allowed. A later step
		/// the other way throws with i, the index of the earlier value in that pair. For example,
		/// 1,2,2,3 gives true, 5,4,4 gives false, and 1,2,1 throws with 1. A constant or one-value
		/// sequence throws InvalidDataException.
		/// </summary>
		private static bool CheckSwappedRails(IEnumerable<double> doubles) {
			bool result = true;
			// NaN marks that no earlier value has been read yet.
			double prev = Double.NaN;
			int dir = 0;
			int i = 0;

			foreach (double odo in doubles) {
				if (Double.IsNaN(prev)) {
					prev = odo;
					continue;
				}

				double diff = odo - prev;

				if (dir == 0) {
					if (diff > 0)
						dir = +1;
					else if (diff < 0)
						dir = -1;
				} else {
					if (dir > 0 && diff < 0) {
						throw new ArgumentException(LocalizedStrings.GetString(10221) + i.ToString());
					}

					if (diff > 0 && dir < 0) {
						throw new ArgumentException(LocalizedStrings.GetString(10182) + i.ToString());
					}
				}

				prev = odo;
				i++;
			}

			if (dir == 0) {
				throw new InvalidDataException(LocalizedStrings.GetString(9784));
			}

			result = dir > 0;
			return result;
		}
	}
}
