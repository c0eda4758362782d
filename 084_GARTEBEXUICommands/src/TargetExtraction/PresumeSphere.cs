/*
 * Fits a sphere to a 3D point cloud by least squares and uses a RANSAC-style search to drop
 * outlying points. Presume sends more than ten points to RansacProcessor and smaller clouds to
 * CompleteProcessor, passing ComputeParamFromThreePoint as the fitter and EvaluatePoints as the
 * scorer to either one. RansacProcessor samples points, fits a sphere, keeps the points lying
 * within 0.02 of that surface, refits on them, and writes the best-scoring result into its ref
 * arguments. SphereParam carries the center and radius.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
	public class SphereParam
	{
		public Point3D CenterPoint { get; private set; }
		public double Radius { get; private set; }

		/// <summary>
		/// An undefined center with a NaN radius marks a failed fit, and EvaluatePoints returns NaN
		/// for such a value.
		/// </summary>
		public SphereParam()
		{
			CenterPoint = Point3D.Undefined;
			Radius = double.NaN;
		}

		public SphereParam(Point3D cp, double r)
		{
			CenterPoint = cp;
			Radius = r;
		}
	}

	public static class PresumeSphere
	{
		// 繰り返し処理回数の計算に使用する定数
		// x^2+y^2+z^2+Ax+By+Cz+D=0という式を求めるので、含み得る誤差推定値の幅を0.02cmの二乗とする(1辺の誤差推定値の幅(0.01cm)を四乗した値の2倍の値)
		private const double StepOfMatrix = 0.02;

		// 繰り返し処理を行う最小の点数
		private const int MinNumOfDivision = 5;

		// 繰り返し処理を行う定数
		private static readonly int Repeats = (int)Math.Ceiling(Math.Log(StepOfMatrix) / Math.Log(0.75 - Math.Pow(0.25, 1.5)));

		// 内部処理で使用する球体定数を取得する処理時に最低限必要な点群数
		private const int MinNumberOfPoints = 10;

		// RANSACで最低限含めなければならない点数
		private const int MinNumberOfPointsContained = 6;

		// 採用する球体の半径と分析対象点との距離の乖離定数
		private const int ThresholdMultiplier = 400;

		// 配列の最大個数を取得する
		private static int GetMaxCount(Point3D[] a)
		{
			// Repeats is ceil(log 0.02 / log(0.75 - 0.125)) = ceil(8.32) = 9, so a 40-point cloud
			// gives 9 and a 7-point cloud gives 7.
			return Math.Min(a.Count(), Repeats);
		}

		/// <summary>
		/// Multiplies the row vector (X, Y, Z, Radius) by m, with the fields used only as four
		/// numbers; the fitting matrix is symmetric, so this equals m times the column vector.
		/// </summary>
		private static SphereParam TransformByMatrix(Matrix4D m, SphereParam p)
		{
			double[,] d = m.ToArray();

			double x = p.CenterPoint.X * d[0, 0] + p.CenterPoint.Y * d[1, 0] + p.CenterPoint.Z * d[2, 0] + p.Radius * d[3, 0];
			double y = p.CenterPoint.X * d[0, 1] + p.CenterPoint.Y * d[1, 1] + p.CenterPoint.Z * d[2, 1] + p.Radius * d[3, 1];
			double z = p.CenterPoint.X * d[0, 2] + p.CenterPoint.Y * d[1, 2] + p.CenterPoint.Z * d[2, 2] + p.Radius * d[3, 2];
			double r = p.CenterPoint.X * d[0, 3] + p.CenterPoint.Y * d[1, 3] + p.CenterPoint.Z * d[2, 3] + p.Radius * d[3, 3];
			return new SphereParam(new Point3D(x, y, z), r);
		}

		private static SphereParam ComputeParamFromThreePoint(Point3D[] a)
		{
			// Despite the name, at least ten points are required, with duplicates counted; fewer
			// gives the undefined result.
			if (a.Count() < MinNumberOfPoints)
			{
				return new SphereParam();
			}
			else
			{
				int ptCount = a.Count();

				Point3D centerPoint = new Point3D(0.0, 0.0, 0.0);
				foreach (Point3D p in a)
				{
					centerPoint.X += p.X;
					centerPoint.Y += p.Y;
					centerPoint.Z += p.Z;
				}
				centerPoint.X /= ptCount;
				centerPoint.Y /= ptCount;
				centerPoint.Z /= ptCount;

				// Points are shifted so their centroid is the origin; the centroid is added back
				// to the fitted center at the end.
				int cnt = 0;
				Point3D[] arr = new Point3D[ptCount];
				foreach (Point3D a1 in a)
				{
					arr[cnt++] = new Point3D(a1.X - centerPoint.X, a1.Y - centerPoint.Y, a1.Z - centerPoint.Z);
				}

				// Normal-equation sums for the least-squares fit of x²+y²+z²+Ax+By+Cz+D=0: second
				// moments, first moments, z as the sum of squared distances s, and i/j/k as each
				// coordinate times s.
				double x = 0.0, y = 0.0, z = 0.0, b = 0.0, c = 0.0, d = 0.0, e = 0.0, f = 0.0, g = 0.0, h = 0.0, i = 0.0, j = 0.0, k = 0.0;
				foreach (Point3D a1 in arr)
				{
					double x1 = a1.X * a1.X;
					double x2 = a1.X * a1.Y;
					double x3 = a1.X * a1.Z;
					double x4 = a1.Y * a1.Y;
					double x5 = a1.Y * a1.Z;
					double x6 = a1.Z * a1.Z;
					double x7 = x1 + x4 + x6;

					x += x1;
					c += x2;
					d += x3;
					g += a1.X;
					f += x4;
					h += x5;
					e += a1.Y;
					y += x6;
					b += a1.Z;
					z += x7;
					i += a1.X * x7;
					j += a1.Y * x7;
					k += a1.Z * x7;
				}

				// Symmetric system whose rows are [Σxx Σxy Σxz Σx], [Σxy Σyy Σyz Σy], [Σxz Σyz Σzz
				// Σz] and [Σx Σy Σz n].
				Matrix4D matrix = new Matrix4D(x, c, d, g, c, f, h, e, d, h, y, b, g, e, b, arr.Count());
				double det = Matrix4D.Determinant(matrix);
				// If all points lie on one plane, for example z = 0, the third row is all zeros
				// and the determinant is 0, so no sphere is returned.
				if ((double.IsNaN(det)) || (double.IsInfinity(det)) || (Math.Abs(det) <= Brimeto.Vce.Geometry.Tolerance.MinimumDistance))
				{
					return new SphereParam();
				}
				else
				{
					// Solves for (A, B, C, D) with the right side -(Σx·s, Σy·s, Σz·s, Σs).
					SphereParam r = TransformByMatrix(Matrix4D.Inverse_Full(matrix), new SphereParam(new Point3D(-i, -j, -k), -z));
					Point3D p = new Point3D(-r.CenterPoint.X / 2, -r.CenterPoint.Y / 2, -r.CenterPoint.Z / 2);
					// The center is (-A/2, -B/2, -C/2) and the radius is sqrt(|center|² - D); a
					// negative argument gives NaN, and the fit then fails in EvaluatePoints.
					double sqrt = Math.Sqrt(Math.Pow(p.X, 2) + Math.Pow(p.Y, 2) + Math.Pow(p.Z, 2) - r.Radius);
					return new SphereParam(p + centerPoint, sqrt);
				}
			}
		}

		private static double EvaluatePoints(SphereParam param, Point3D[] points)
		{
			Point3D centerPoint = param.CenterPoint;
			if ((centerPoint.IsUndefined) || (double.IsNaN(param.Radius)))
			{
				return double.NaN;
			}
			Point3D temp = param.CenterPoint;
			List<double> a = new List<double>(points.Length);
			foreach (Point3D p in points)
			{
				Point3D pt = p;
				// The score is the mean of |radius - distance| over the points within 0.02 of the
				// surface, so lower is tighter; it is NaN when no point qualifies.
				double abs = Math.Abs(param.Radius - Point3D.Distance(ref temp, ref pt));
				if (abs <= StepOfMatrix)
				{
					a.Add(abs);
				}
			}
			if (a.Count != 0)
			{
				return a.Average();
			}
			else
			{
				return double.NaN;
			}
		}

		public static bool Presume(Point3D[] points, out SphereParam sphere, out PresumedAccuracyInfo accuracy)
		{
			sphere = new SphereParam();
			accuracy = new PresumedAccuracyInfo();

			// min(count, 9), passed as the number of RANSAC iterations.
			var numberOfPointsContained = GetMaxCount(points);

			if (points.Count() > MinNumberOfPoints)
			{
				// The seed depends only on the point count, so repeated calls give the same
				// result; each sample draws min(31, count) ≥ 11 points, which meets the fitter's
				// ten-point minimum.
				return RansacProcessor<SphereParam>.Process(
					new Random(94 * points.Count())
					, points
					, numberOfPointsContained
					, Math.Min(31, points.Count())
					, MinNumberOfPointsContained
					, ref sphere
					, ref accuracy
					, ComputeParamFromThreePoint
					, EvaluatePoints);
			}
			else
			{
				return CompleteProcessor<SphereParam>.Process(
					points
					, 31
					, MinNumberOfPointsContained
					, ref sphere
					, ref accuracy
					, ComputeParamFromThreePoint
					, EvaluatePoints);
			}
		}

	}

	public static class RansacProcessor<TParam>
	{
		/// <summary>
		/// Draws with replacement, so a sample can repeat points.
		/// </summary>
		private static IEnumerable<Point3D> CreateExtracted(Random random, Point3D[] pointArray, int numOfExtraction)
		{
			for (int i = 0; i < numOfExtraction; i++)
			{
				yield return pointArray[random.Next(pointArray.Length)];
			}
		}

		public static bool Process(
			Random random
			, Point3D[] pointArray
			, int numOfEvaluation
			, int numOfExtraction
			, int numOfLeastNeededPoints
			, ref TParam resultParam
			, ref PresumedAccuracyInfo resultAccuracy
			, Func<Point3D[], TParam> funcComputeParam
			, Func<TParam, Point3D[], double> funcEvaluatePoints)
		{
			Point3D[] bestSelected = null;

			// When there are too few points for a sample, returns false and leaves the outputs at
			// their initial values.
			if (pointArray.Length < numOfExtraction)
			{
				return false;
			}

			for (int i = 0; i < numOfEvaluation; i++)
			{
				var extractedPoints = CreateExtracted(random, pointArray, numOfExtraction).ToArray();
				TParam param = funcComputeParam(extractedPoints);

				List<Point3D> list = new List<Point3D>(pointArray.Length);
				foreach (var p in pointArray)
				{
					// Scoring one point at a time makes a non-NaN value mean that point is within
					// 0.02 of the sphere; a failed fit yields no inliers.
					if (!double.IsNaN(funcEvaluatePoints(param, new Point3D[] { p })))
					{
						list.Add(p);
					}
				}

				// The refit still needs ten inliers, so a set of six to nine points ends with a
				// NaN score and is skipped.
				if (list.Count >= numOfLeastNeededPoints)
				{
					var selectedPoints = list.ToArray();
					param = funcComputeParam(selectedPoints);
					double value = funcEvaluatePoints(param, selectedPoints);

					if (!(double.IsNaN(value)))
					{
						var tempAccuracy = new PresumedAccuracyInfo
						{
							NumberOfPoints = pointArray.Count(),
							NumberOfEvaluatedPoints = selectedPoints.Length,
							EvaluatedValue = value,
						};
						// The first valid candidate is always kept, and a later one replaces it
						// only when ComparePresumedAccuracyInfo returns a negative value against
						// the current best.
						if (bestSelected == null || ExtractionUtil.ComparePresumedAccuracyInfo(tempAccuracy, resultAccuracy) < 0)
						{
							resultParam = param;
							resultAccuracy = tempAccuracy;
							bestSelected = selectedPoints;
						}
					}
				}
			}

			if (bestSelected != null)
			{ // 集められなかった場合は更新しない
				resultAccuracy.EvaluatedPoints = bestSelected;
			}
			return bestSelected != null;
		}
	}
}
