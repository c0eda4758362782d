/*
 * Finds one feature point on a cross-section by looking for a sharp change in color along X.
 * Points are added with AddCrossSectionPoint. Analyse then sorts and thins them, gives each one an
 * average color for its left and right side, and keeps the spots where the two sides differ most.
 * GetResult picks one of those spots, either the one nearest the origin or the one whose colors
 * best match the target already chosen by the first extractor in the array. It stores that pick in
 * targetPoint so a later extractor can compare against it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace GARTEBEX.UI.Commands.FeaturePointExtraction
{
	internal class ColorExtractor : FeatureExtractor
	{
		private class TransformPointColor :
			TransformPoint
		{
			/// <summary>
			/// NaN means ComputeDiff has not run yet, and ColorDiff then reports 0.
			/// </summary>
			private double colorDiff = double.NaN;
			public Color PointColor { get; private set; }
			public Color LeftColor { get; set; }
			public Color RightColor { get; set; }

			public double ColorDiff
			{
				get
				{
					return !double.IsNaN(colorDiff) ? colorDiff : 0;
				}
			}

			public TransformPointColor(PointInfo pointInfo, Point3D rotatedPoint) :
				base(pointInfo, rotatedPoint)
			{
				// Only R, G and B are copied, so PointColor is always fully opaque.
				PointColor = Color.FromArgb(
					pointInfo.Color.R, 
					pointInfo.Color.G, 
					pointInfo.Color.B);
			}

			public double ComputeDiff()
			{
				colorDiff = ColorDifferenceCalculator.ComputeColorDifference(RightColor, LeftColor);
				return colorDiff;
			}
		}

		private List<TransformPointColor> transformPoints;
		private TransformPointColor targetPoint;
		/// <summary>
		/// Holds the largest left/right difference among the points Analyse kept. GetResult scales
		/// this value into its acceptance threshold.
		/// </summary>
		private double minimumColorDiff;
		private double gutterWidth = double.NaN;

		public ColorExtractor() :
			base()
		{
			transformPoints = new List<TransformPointColor>();
		}

		public override void AddCrossSectionPoint(PointInfo p, Point3D tp)
		{
			transformPoints.Add(new TransformPointColor(p, tp));
		}

		/// <summary>
		/// Factory hooks that let shared code create arrays and new instances of this extractor
		/// type without knowing the concrete class.
		/// </summary>
		public override FeatureExtractor[] CreateArray(int count)
		{
			FeatureExtractor[] a = new ColorExtractor[count];
			return a;
		}

		public override FeatureExtractor CreateNew()
		{
			return new ColorExtractor();
		}

		public override void Analyse()
		{
			// Fewer than 9 points leaves the list as it is, and GetResult then returns null.
			if (transformPoints.Count < 9)
			{
				return;
			}

			List<TransformPointColor> sorted = transformPoints.
				OrderBy(x => x.TPoint.X).       
				ToList();

			List<TransformPointColor> clean = new List<TransformPointColor>();
			TransformPointColor prev = sorted.First();
			clean.Add(prev);
			// Drops points closer than 0.4 in X to the last kept point. The loop stops before the
			// final point, and that point is always appended afterwards. Example: X 0, 0.3, 0.5,
			// 1.0, 1.2 keeps 0, 0.5, 1.0 and 1.2.
			for (int i = 1; i < sorted.Count - 1; i++)
			{
				TransformPointColor v = sorted[i];
				Point3D p = v.TPoint;
				if (p.X - prev.TPoint.X < 0.4)
				{
					continue;
				}
				prev = v;
				clean.Add(v);
			}
			clean.Add(sorted.Last());
			gutterWidth = clean.Last().TPoint.X - clean.First().TPoint.X;
			sorted = clean;

			// Totals for the whole list. Subtracting the running prefix sums from these gives the
			// totals for the right-hand side without a second pass.
			double r = sorted.Sum(x => x.PointColor.R);
			double g = sorted.Sum(x => x.PointColor.G);
			double b = sorted.Sum(x => x.PointColor.B);

			double computedR = 0, computedG = 0, computedB = 0;
			Action<Color> updateComputedValue = c =>
			{
				computedR += c.R;
				computedG += c.G;
				computedB += c.B;
			};

			int totalPoints = sorted.Count();

			updateComputedValue(sorted[0].PointColor);

			// At step i the prefix sums cover points 0..i-1. So with 10 points and i = 3, the left
			// mean is over 3 points and the right mean is over the 7 points from pc onwards. A
			// side whose mean has any channel above 100 is left unset.
			for (int i = 1; i < totalPoints; i++)
			{
				TransformPointColor pc = sorted[i];
				if (ExtractResult(i, computedR, computedG, computedB, out Color leftColor))
				{
					pc.LeftColor = leftColor;
				}

				if (ExtractResult(totalPoints - i, r - computedR, g - computedG, b - computedB, out Color rightColor))
				{
					pc.RightColor = rightColor;
				}

				updateComputedValue(pc.PointColor);
			}

			List<TransformPointColor> refined = new List<TransformPointColor>();
			double lastX = sorted[0].TPoint.X;
			// Skips about 2% of points at each end, and always at least one, so sorted[i - 1] and
			// sorted[i + 1] exist. Example: 120 points gives a gap of 2, so indices 2 to 117 are
			// checked.
			int gutterGap = totalPoints / 50;
			if (gutterGap == 0)
			{
				gutterGap = 1;
			}
			for (int i = gutterGap; i < totalPoints - gutterGap; i++)
			{
				// A candidate must lie at least 0.63 in X past the last accepted peak, or past the
				// first point while nothing has been accepted.
				if (sorted[i].TPoint.X - lastX < 0.63)
				{
					continue;
				}
				double diff = sorted[i].ComputeDiff();
				// Keeps only a local peak: strictly above the right neighbour and at least equal
				// to the left. Both neighbours are computed here before the comparison.
				if (diff < sorted[i - 1].ComputeDiff() || diff <= sorted[i + 1].ComputeDiff())
				{
					continue;
				}
				lastX = sorted[i].TPoint.X;
				refined.Add(sorted[i]);
			}

			// Recomputes the left color from the points within 0.1 to the left of each peak. The
			// scan stops when it reaches the peak itself, which is at diff 0. If no usable color
			// comes out, the peak is removed, and i-- makes the loop look at the element that
			// moved into its slot.
			for (int i = 0; i < refined.Count; i++)
			{
				List<Color> colors = new List<Color>();
				int count = 0;
				for (int j = 0; j < sorted.Count; j++)
				{
					double diff = refined[i].TPoint.X - sorted[j].TPoint.X;
					if (diff > 0.1)
					{
						continue;
					}
					if (diff > 0)
					{
						colors.Add(sorted[j].PointColor);
						count++;
						continue;
					}
					if (ExtractResult(colors, out Color leftColor))
					{
						refined[i].LeftColor = leftColor;
						break;
					}
					refined.RemoveAt(i);
					i--;
					break;
				}
			}

			// Recomputes the right color from the points within 0.1 to the right. sortedIndex is
			// not reset between peaks. Because refined is ordered by ascending X and k counts
			// down, each scan carries on below the previous peak.
			int sortedIndex = sorted.Count;
			for (int k = refined.Count - 1; k >= 0; k--)
			{
				List<Color> colors = new List<Color>();
				int count = 0;
				while (sortedIndex-- > 0)
				{
					double diff = refined[k].TPoint.X - sorted[sortedIndex].TPoint.X;
					if (diff < -0.1)
					{
						continue;
					}
					if (diff < 0)
					{
						colors.Add(sorted[sortedIndex].PointColor);
						count++;
						continue;
					}
					if (ExtractResult(colors, out Color rightColor))
					{
						refined[k].RightColor = rightColor;
						break;
					}
					refined.RemoveAt(k);
					break;
				}
			}

			// Each ComputeDiff call here uses the refreshed side colors. md ends as the largest
			// difference.
			double md = 0;
			foreach (TransformPointColor pc in refined)
			{
				double colorDiff = pc.ComputeDiff();
				if (colorDiff > md)
				{
					md = pc.ColorDiff;
				}
			}

			minimumColorDiff = md;
			transformPoints = refined;
		}

		public override TransformPoint GetResult(int precision, FeatureExtractor[] a, out Point3D[] p)
		{
			// The first extractor in the array supplies the reference point, but only if it is a
			// ColorExtractor that has already set its targetPoint.
			FeatureExtractor extractor = a[0];
			p = null;
			if (transformPoints.Count < 9)
			{
				p = null;
				targetPoint = null;
				return null;
			}

			if (precision < 0)
			{
				precision = 20;
			}

			// Example: with precision 1 and a largest difference of 50, the bar is 40, so only
			// peaks scoring at least 40 remain.
			double min = minimumColorDiff * precision * 0.8;
			List<TransformPointColor> refinedPoints = new List<TransformPointColor>();
			int count = 0;
			for (; count < transformPoints.Count; count++)
			{
				if (transformPoints[count].ColorDiff < min)
				{
					continue;
				}
				refinedPoints.Add(transformPoints[count]);
			}

			if (refinedPoints.Count == 0)
			{
				return null;
			}

			double min2 = 0.5;
			TransformPointColor otherPoint = (extractor) is ColorExtractor ce ? ce.targetPoint : null;

			// no other point to compare to
			if (otherPoint == null)
			{
				// Without a reference, a point qualifies if its distance from the origin in the XZ
				// plane is below 0.5. The bar then tightens to the chosen point's absolute X.
				foreach (TransformPointColor pcx in refinedPoints)
				{
					Point3D tp = pcx.TPoint;
					double d = Math.Sqrt(tp.X * tp.X + tp.Z * tp.Z);
					if (d < min2)
					{
						min2 = Math.Abs(tp.X);
						targetPoint = pcx;
					}
				}

				if (targetPoint != null)
				{
					// The point is rejected if it lies further from X = 0 than 10% of the width of
					// the thinned cross-section.
					if (Math.Abs(targetPoint.TPoint.X) > gutterWidth * 0.1)
					{
						targetPoint = null;
						return null;
					}
				}
			}
			else
			{
				foreach (TransformPointColor pcx2 in refinedPoints)
				{
					// Chooses the point whose side colors are closest to the reference, and only
					// scores below 0.5 count. It is then rejected if its X is further from the
					// reference than the width divided by 1.2.
					double d2 = ComputeDifferenceBetween(otherPoint, pcx2);
					if (d2 < min2)
					{
						min2 = d2;
						targetPoint = pcx2;
					}
				}
				if (targetPoint != null)
				{
					if (Math.Abs(targetPoint.TPoint.X - otherPoint.TPoint.X) > gutterWidth / 1.2)
					{
						targetPoint = null;
						return null;
					}
				}
			}

			if (targetPoint == null)
			{
				return null;
			}

			return targetPoint;
		}

		/// <summary>
		/// A single color is returned as it is, with no brightness check. With more colors the mean
		/// must stay at or below 100 on every channel. The result is then the average of the
		/// quarter of colors nearest that mean, with at least one used; for example, 8 colors
		/// average the 2 nearest.
		/// </summary>
		private bool ExtractResult(IEnumerable<Color> colors, out Color result)
		{
			result = Color.Black;
			int countColors = colors.Count();
			if (countColors <= 0)
			{
				return false;
			}

			// Take an average if there's more than one result. 
			if (countColors == 1)
			{
				result = colors.First();
				return true;
			}

			double c = 0;
			const int outlierThreshold = 100;
			double blue = c, green = c, red = c;
			foreach (Color color in colors)
			{
				red += color.R;
				green += color.G;
				blue += color.B;
			}

			int averegedRed = (int)(red / countColors);
			int averagedGreen = (int)(green / countColors);
			int averegedBlue = (int)(blue / countColors);

			if (averegedRed > outlierThreshold) return false;
			if (averagedGreen > outlierThreshold) return false;
			if (averegedBlue > outlierThreshold) return false;

			Color computedMean = Color.FromArgb(averegedRed, averagedGreen, averegedBlue);

			// A given color is more trusthworthy the more similar it is to 
			// the computed mean than others. So the 25% of the colors that are more
			// similar to the mean are bettered suited for this computation
			List<Tuple<double, Color>> colorMetricMappings = new List<Tuple<double, Color>>();
			foreach (Color color in colors)
			{
				double similarityMetric = ColorDifferenceCalculator.ComputeColorDifference(
					computedMean, 
					color);
				colorMetricMappings.Add(Tuple.Create(similarityMetric, color));
			}

			Tuple<double, Color>[] colorsSortedByMetric = colorMetricMappings
				.OrderBy(x => x.Item1)
				.ToArray();

			red = c; green = c; blue = c;

			// The 25% better suited values
			int highDistributionCount = Math.Max(1, countColors / 4);
			for (int i = 0; i < highDistributionCount; i++)
			{
				red += colorsSortedByMetric[i].Item2.R;
				green += colorsSortedByMetric[i].Item2.G;
				blue += colorsSortedByMetric[i].Item2.B;
			}

			int computedRed = (int)(red / highDistributionCount);
			int computedGreen = (int)(green / highDistributionCount);
			int computedBlue = (int)(blue / highDistributionCount);

			result = Color.FromArgb(computedRed, computedGreen, computedBlue);
			return true;
		}

		/// <summary>
		/// Turns channel totals into a mean over count points. Example: count 4 and r 300 gives red
		/// 75, which passes, while r 440 gives 110 and fails.
		/// </summary>
		private bool ExtractResult(int count, double r, double g, double b, out Color result)
		{
			const int outlierThreshold = 100;
			result = Color.Black;
			if (count <= 0)
			{
				return false;
			}

			int computedRed = (int)(r / count);
			int computedGreen = (int)(g / count);
			int computedBlue = (int)(b / count);

			if (computedRed > outlierThreshold)
			{
				return false;
			}

			if (computedGreen > outlierThreshold)
			{
				return false;
			}

			if (computedBlue > outlierThreshold)
			{
				return false;
			}

			result = Color.FromArgb(computedRed, computedGreen, computedBlue);
			return true;
		}

		/// <summary>
		/// Combines the right and left differences as the sides of a right triangle. Example:
		/// differences of 3 and 4 give 5.
		/// </summary>
		private static double ComputeDifferenceBetween(TransformPointColor one, TransformPointColor other)
		{
			double rightDiff = ColorDifferenceCalculator.ComputeColorDifference(one.RightColor, other.RightColor);
			double leftDiff = ColorDifferenceCalculator.ComputeColorDifference(one.LeftColor, other.LeftColor);
			return Math.Sqrt(rightDiff * rightDiff + leftDiff * leftDiff);
		}
	}
}
