/*
 * Provides floating-point helpers: rounding to integers or to decimal places, a sign function with
 * a small zero band, and trigonometric, hyperbolic, power and logarithm functions. They are built
 * from Exp, Ln, Sin, Cos, ArcTan and Sqrt in Borland.Delphi.Units.System. Most intermediate and
 * final values pass through CheckFinite, which turns NaN or infinity into OverflowException.
 * ArcCos is built on ArcSin, which uses SGN for its ±1 case.
 */
using Borland.Delphi;
using Borland.Delphi.Runtime;
using Borland.Delphi.Runtime.Internal;
using Borland.Delphi.Units;
using BaseType.Units;
using Pas_DECL;
using SCCalc;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MathLib
{
	namespace Units
	{
		public sealed class MathLib
		{
			static MathLib()
			{
				InitializeMathLib();
			}

			/// <summary>
			/// Returns the value unchanged, or throws OverflowException for NaN or ±infinity, so
			/// bad arithmetic surfaces at the step that produced it instead of propagating.
			/// </summary>
			private static double CheckFinite(double value)
			{
				if (double.IsNaN(value) || double.IsInfinity(value))
				{
					throw new OverflowException();
				}
				return value;
			}

			public static double RoundToPlace(double Value, byte Place)
			{
				double result;
				byte[] dest = new byte[21];
				int code = default(int);
				byte[] buffer = new byte[256];
				Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref buffer, 255, Borland.Delphi.Units.System.__nf0f20fe0b6cb6c372b863f83(Value, 0, (int)Place));
				Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref dest, buffer, 20);
				result = Borland.Delphi.Units.System.__nc2c159e84b433db553fafc5e(Borland.Delphi.Units.System.__n295aa26e710f203661a48328(Borland.Delphi.Units.System.__n8af9b3a817440de8fb376c3e(dest)), ref code);
				return result;
			}

			public static int RoundDown(double DecNum)
			{
				int result;
				// A positive input returns the helper's result as is. For zero and below, 1 is
				// subtracted only when that result, converted back to double, differs from DecNum.
				if (DecNum > 0)
				{
					result = (int)Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(DecNum);
				}
				else if (CheckFinite((double)Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(DecNum)) != DecNum)
				{
					result = (int)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(DecNum) - 1L);
				}
				else
				{
					result = (int)Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(DecNum);
				}
				return result;
			}

			public static int RoundUp(double decnum)
			{
				int result;
				// Mirrors RoundDown: a positive input gains 1 when the helper's result differs
				// from decnum, and anything else returns the result unchanged.
				if (decnum > 0)
				{
					if (CheckFinite((double)Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(decnum)) == decnum)
					{
						result = (int)Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(decnum);
					}
					else
					{
						result = (int)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(decnum) + 1L);
					}
				}
				else
				{
					result = (int)Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(decnum);
				}
				return result;
			}

			public static short SGN(double r)
			{
				short result;
				// Magnitudes up to 5.4e-20 count as zero: 1e-21 gives 0, -1e-19 gives -1 and 1e-19
				// gives 1. A NaN input throws through CheckFinite.
				if (CheckFinite(System.Math.Abs(r)) <= 5.4e-20)
				{
					result = (short)0;
				}
				else if (r < -5.4e-20)
				{
					result = (short)-1;
				}
				else
				{
					result = (short)1;
				}
				return result;
			}

			public static double Tan(double x)
			{
				double cosine = Borland.Delphi.Units.System.Cos(x);
				double result;
				// Only an exact 0.0 takes this branch, and it returns positive 1E+300 whatever the
				// sign of the sine. Cosines near zero divide normally and give large finite
				// results.
				if (cosine == 0.0)
				{
					result = 1E+300;
				}
				else
				{
					result = CheckFinite(Borland.Delphi.Units.System.Sin(x) / cosine);
				}
				return result;
			}

			public static double ArcCos(double x)
			{
				double result;
				if (CheckFinite(System.Math.Abs(x)) < 1e-10)
				{
					result = 1.5707963267948966;
				}
				else
				{
					result = CheckFinite(-ArcSin(x) + 1.5707963267948966);
				}
				return result;
			}

			public static double ArcSin(double x)
			{
				double result;
				if (CheckFinite(System.Math.Abs(x)) < 1e-10)
				{
					result = 0.0;
				}
				else if (CheckFinite(System.Math.Abs(CheckFinite(CheckFinite(System.Math.Abs(x)) - 1.0))) < 1e-10)
				{
					result = CheckFinite(SGN(x) * 3.141592653589793 / 2.0);
				}
				else
				{
					// Uses arcsin x = arctan(x/√(1−x²)); for x = 0.5 this gives 0.5/0.8660 =
					// 0.5774, whose arctangent is 0.5236 (π/6).
					result = Borland.Delphi.Units.System.ArcTan(CheckFinite(x / Borland.Delphi.Units.System.Sqrt(CheckFinite(1.0 - x * x))));
				}
				return result;
			}

			public static double Sinh(double x)
			{
				double result;
				result = CheckFinite((Borland.Delphi.Units.System.Exp(x) - Borland.Delphi.Units.System.Exp(CheckFinite(-x))) / 2.0);
				return result;
			}

			public static double Cosh(double x)
			{
				double result;
				result = CheckFinite((Borland.Delphi.Units.System.Exp(x) + Borland.Delphi.Units.System.Exp(CheckFinite(-x))) / 2.0);
				return result;
			}

			public static double Tanh(double x)
			{
				double result, positive, negative;
				positive = Borland.Delphi.Units.System.Exp(x);
				negative = Borland.Delphi.Units.System.Exp(CheckFinite(-x));
				result = CheckFinite((positive - negative) / (positive + negative));
				return result;
			}

			public static double ArcTanh(double x)
			{
				double result;
				// Only exactly 1 takes this shortcut; inputs close to 1 go through the logarithm.
				if (x == 1)
				{
					result = 1E+300;
				}
				else
				{
					result = CheckFinite(Borland.Delphi.Units.System.Ln(CheckFinite((1.0 + x) / (1.0 - x))) / 2.0);
				}
				return result;
			}

			public static double ArcSinH(double x)
			{
				double result;
				result = Borland.Delphi.Units.System.Ln(CheckFinite(x + Borland.Delphi.Units.System.Sqrt(CheckFinite(x * x + 1.0))));
				return result;
			}

			public static double ArcCosH(double x)
			{
				double result;
				result = Borland.Delphi.Units.System.Ln(CheckFinite(x + Borland.Delphi.Units.System.Sqrt(CheckFinite(x * x - 1.0))));
				return result;
			}

			public static double PowerOf(double a, double b)
			{
				double result;
				// Computes a^b as exp(b·ln a); for example, PowerOf(2, 3) = exp(3 × 0.693147) = 8.
				result = Borland.Delphi.Units.System.Exp(CheckFinite(b * Borland.Delphi.Units.System.Ln(a)));
				return result;
			}

			public static double Log(double base10number)
			{
				double result;
				// 2.30258509299 is ln 10, so dividing converts a natural log to base 10: Log(100)
				// = 4.60517 / 2.30258509299 ≈ 2.
				result = CheckFinite(Borland.Delphi.Units.System.Ln(base10number) / 2.30258509299);
				return result;
			}

			public static void InitializeMathLib()
			{
			}
		}
	}
}
