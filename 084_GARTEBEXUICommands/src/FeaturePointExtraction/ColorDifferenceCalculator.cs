/*
 * Measures how different two System.Drawing colours look. Each colour's red, green and blue
 * channels are multiplied by the Mccamy matrix and normalized per channel by HueAngleValues. A
 * piecewise curve then shapes them into a lightness-and-two-axes triple. The two triples feed a
 * CIEDE2000-style formula, and ComputeColorDifference divides its result by CorrectionFactor.
 * Every coefficient is read from static fields shared by all calls, and channels enter as raw byte
 * values from 0 to 255.
 */
using System;
using System.Drawing;

namespace GARTEBEX.UI.Commands.FeaturePointExtraction
{
	internal static class ColorDifferenceCalculator
	{
		private static double[][] Mccamy;
		private static double KK;
		private static double C1;
		private static double L1;
		private static double DesA;
		private static double BackC;
		private static double RotationWidth;
		private static double HueOffsetA;
		private static double InvHueAngleValue;
		private static double HueOffsetB;
		private static double RotationCenter;
		private static double[] HueAngleValues;
		private static double CorrectionFactor;
		private static double SlopeA;
		private static double SlopeB;
		private static double SlopeC;

		public static double ComputeColorDifference(Color a, Color b)
		{
			// Dividing by CorrectionFactor only rescales the raw distance returned by Compute.
			return Compute(a, b) / CorrectionFactor;
		}

		private static double C360(double deg)
		{
			return global::a.daz(89) * deg;
		}

		/// <summary>
		/// Returns the length of the vector (d1, d2), which gives the chroma from the two colour
		/// axes.
		/// </summary>
		private static double sqrt(double d1, double d2)
		{
			return Math.Sqrt(d1 * d1 + d2 * d2);
		}

		private static double[] ConvertColor2XYZ(Color rgb)
		{
			return ConvertColor2XYZ(rgb.R, rgb.G, rgb.B);
		}

		private static double[] ConvertRGB2XYZ1(double red, double green, double blue)
		{
			// Only three entries are filled, and ConvertColor2XYZ and CIEDE2000 read exactly those
			// three indices.
			double[] arr = new double[global::a.daw(9)];
			arr[global::a.daw(0)] = multiplyFactorA(red, green, blue);
			arr[global::a.daw(1)] = MultiplyFactorB(red, green, blue);
			arr[global::a.daw(4)] = MultiplyFactorC(red, green, blue);
			return arr;
		}

		/// <summary>
		/// Each of the three helpers is one row of the Mccamy matrix dotted with (red, green,
		/// blue). The row and column indices match the slots filled in ConvertRGB2XYZ1.
		/// </summary>
		private static double multiplyFactorA(double red, double green, double blue)
		{
			return Mccamy[global::a.daw(0)][global::a.daw(0)] * red + Mccamy[global::a.daw(0)][global::a.daw(1)] * green + Mccamy[global::a.daw(0)][global::a.daw(4)] * blue;
		}

		private static double MultiplyFactorB(double red, double green, double blue)
		{
			return Mccamy[global::a.daw(1)][global::a.daw(0)] * red + Mccamy[global::a.daw(1)][global::a.daw(1)] * green + Mccamy[global::a.daw(1)][global::a.daw(4)] * blue;
		}

		private static double MultiplyFactorC(double red, double green, double blue)
		{
			return Mccamy[global::a.daw(4)][global::a.daw(0)] * red + Mccamy[global::a.daw(4)][global::a.daw(1)] * green + Mccamy[global::a.daw(4)][global::a.daw(4)] * blue;
		}

		private static double[] ConvertColor2XYZ(double red, double green, double blue)
		{
			double fX, fY, fZ;
			double[] xyz = ConvertRGB2XYZ1(red, green, blue);

			double fx = ConvertXYZ2Lab(xyz[global::a.daw(0)] / HueAngleValues[global::a.daw(0)]); // Normalize Xn value described in CIE xyz
			double fy = ConvertXYZ2Lab(xyz[global::a.daw(1)] / HueAngleValues[global::a.daw(1)]); // Normalize Yn value described in CIE xyz
			double fz = ConvertXYZ2Lab(xyz[global::a.daw(4)] / HueAngleValues[global::a.daw(4)]); // Normalize Zn value described in CIE xyz

			// The first output depends only on fy, while the other two are scaled differences of
			// neighbouring channels, so equal fx, fy and fz give zero on both axes whatever the
			// lightness.
			fX = global::a.daz(90) * fy - global::a.daz(91);
			fY = global::a.daz(92) * (fx - fy);
			fZ = global::a.daz(93) * (fy - fz);

			double[] lab = new double[global::a.daw(9)];
			lab[global::a.daw(0)] = fX;
			lab[global::a.daw(1)] = fY;
			lab[global::a.daw(4)] = fZ;
			return lab;
		}

		/// <summary>
		/// This is a piecewise curve: values above KK are raised to a power, and smaller ones
		/// follow a straight line with slope from C1 and offset L1.
		/// </summary>
		private static double ConvertXYZ2Lab(double d)
		{
			if (d > KK)
			{
				return Math.Pow(d, global::a.daz(94));
			}

			return global::a.daz(94) * C1 * d + L1;
		}

		private static double Compute(Color a, Color b)
		{
			return CIEDE2000(ConvertColor2XYZ(a), ConvertColor2XYZ(b));
		}

		private static double CIEDE2000(double[] backArr, double[] desArr)
		{
			return CIEDE2000(backArr[global::a.daw(0)], backArr[global::a.daw(1)], backArr[global::a.daw(4)], desArr[global::a.daw(0)], desArr[global::a.daw(1)], desArr[global::a.daw(4)]);
		}

		private static double CIEDE2000(double l1, double a1, double b1, double l2, double a2, double b2)
		{
			double deltaL = l2 - l1;
			double meanL = (l1 + l2) / global::a.daz(9);
			double c1 = sqrt(a1, b1);
			double c2 = sqrt(a2, b2);
			double pow1 = Math.Pow((c1 + c2) / global::a.daz(9), global::a.daz(95));

			// Both a values are stretched by the same factor, which is computed from the mean
			// original chroma, before chroma and hue are recomputed. The b values are left
			// unchanged.
			double a1p = a1 + a1 / global::a.daz(9) * (global::a.daz(7) - Math.Sqrt(pow1 / (pow1 + DesA)));
			double a2p = a2 + a2 / global::a.daz(9) * (global::a.daz(7) - Math.Sqrt(pow1 / (pow1 + DesA)));

			double c1p = sqrt(a1p, b1);
			double c2p = sqrt(a2p, b2);

			double meanC = (c1p + c2p) / global::a.daz(9);
			double powC = Math.Pow(meanC, global::a.daz(95));
			double deltaC = c2p - c1p;

			// Atan2 is skipped when both inputs equal the constant that also serves as the lower
			// hue bound. Angles below that bound are raised by the wrap amount used throughout
			// this method.
			double h1p = b1 == global::a.daz(3) && a1p == global::a.daz(3) ? global::a.daz(3) : Math.Atan2(b1, a1p);
			if (h1p < global::a.daz(3))
			{
				h1p += global::a.daz(57);
			}

			double h2p = b2 == global::a.daz(3) && a2p == global::a.daz(3) ? global::a.daz(3) : Math.Atan2(b2, a2p);
			if (h2p < global::a.daz(3))
			{
				h2p += global::a.daz(57);
			}

			double deltaH = h2p - h1p;
			// When the chroma product equals the base value, the hue difference is dropped.
			// Otherwise a gap above the threshold is wrapped: upward when h2p is not greater than
			// h1p, and downward when it is.
			if (c1p * c2p == global::a.daz(3))
			{
				deltaH = global::a.daz(3);
			}
			else if (Math.Abs(h1p - h2p) > global::a.daz(15))
			{
				if (h2p <= h1p)
				{
					deltaH += global::a.daz(57);
				}
				else
				{
					deltaH -= global::a.daz(57);
				}
			}

			// The hue difference becomes a distance scaled by the square root of the chroma
			// product, so it vanishes when that product is zero.
			double deltaHue = global::a.daz(9) * Math.Sqrt(c1p * c2p) * Math.Sin(deltaH / global::a.daz(9));
			double h = global::a.daz(3);

			// The mean hue h keeps its initial value unless the chroma product check passes. If it
			// passes, h averages h1p and h2p; when their gap exceeds the threshold, the wrap
			// amount is added if the gap is also below that amount and subtracted otherwise.
			if (c1p * c2p != global::a.daz(3))
			{
				if (Math.Abs(h1p - h2p) <= global::a.daz(15))
				{
					h = (h1p + h2p) / global::a.daz(9);
				}
				else if (Math.Abs(h1p - h2p) > global::a.daz(15) && Math.Abs(h1p - h2p) < global::a.daz(57))
				{
					h = (h1p + h2p + global::a.daz(57)) / global::a.daz(9);
				}
				else
				{
					h = (h1p + h2p - global::a.daz(57)) / global::a.daz(9);
				}
			}

			// The hue weighting t sums cosines of h and multiples of h, phase-shifted by
			// HueOffsetA, BackC and HueOffsetB. Only sh uses it.
			double t = global::a.daz(7) - global::a.daz(96) * Math.Cos(h - HueOffsetA)
			         + global::a.daz(97) * Math.Cos(global::a.daz(9) * h)
			         + global::a.daz(98) * Math.Cos(global::a.daz(24) * h + BackC)
			         - global::a.daz(11) * Math.Cos(global::a.daz(10) * h - HueOffsetB);

			// sl grows with the squared distance of the mean lightness from a fixed centre, sc
			// grows with mean chroma, and sh grows with mean chroma times t.
			double powL = Math.Pow(meanL - global::a.daz(23), global::a.daz(9));
			double sl = global::a.daz(7) + global::a.daz(99) * powL / Math.Sqrt(global::a.daz(66) + powL);
			double sc = global::a.daz(7) + global::a.daz(100) * meanC;
			double sh = global::a.daz(7) + global::a.daz(99) * meanC * t;
			// The rotation term rt multiplies a chroma ratio, built like the one used for a1p, by
			// the sine of a bell-shaped bump in h centred on RotationCenter with width
			// RotationWidth.
			double rt = global::a.daz(26) * Math.Sqrt(powC / (powC + DesA)) * Math.Sin(InvHueAngleValue * Math.Exp(-Math.Pow((h - RotationCenter) / RotationWidth, global::a.daz(9))));

			// Each difference is divided by its Slope field and weight, then squared, and rt adds
			// a cross term of the chroma and hue parts. Swapping the two colours flips the sign of
			// every difference but leaves the result unchanged, because each appears squared or
			// paired in that product.
			return Math.Sqrt(Math.Pow(deltaL / (SlopeA * sl), global::a.daz(9)) +
			                 Math.Pow(deltaC / (SlopeB * sc), global::a.daz(9))
			                 + Math.Pow(deltaHue / (SlopeC * sh), global::a.daz(9))
			                 + rt * (deltaC / (SlopeB * sc)) * (deltaHue / (SlopeC * sh)));
		}
	}
}
