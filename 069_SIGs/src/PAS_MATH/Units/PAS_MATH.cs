/*
 * Provides 16-bit rounding with clamping, a two-argument arctangent that returns angles from 0 up
 * to 2π, arcsine and arccosine built on that arctangent, angle wrapping into [0, 2π), and swap
 * helpers. Intermediate values pass through CheckFinite, so a NaN or infinite step raises
 * OverflowException rather than spreading.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Pas_DECL.Units;

namespace PAS_MATH.Units {
    public sealed class PAS_MATH {
        /// <summary>
        /// Forces the static constructors of the runtime and Pas_DECL units to run before
        /// InitMathRoutines is called.
        /// </summary>
        static PAS_MATH() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_MATH).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
            InitMathRoutines();
        }
        /// <summary>
        /// Returns the value unchanged if finite; NaN or ±Infinity throws OverflowException.
        /// </summary>
        private static double CheckFinite(double value) {
            if (double.IsNaN(value) || double.IsInfinity(value)) {
                throw new OverflowException();
            }
            return value;
        }
        /// <summary>
        /// Clamps to ±32767, so -32768 is never returned, then rounds values inside that range.
        /// </summary>
        public static short iround([System.Runtime.InteropServices.In][Extended] double r) {
            short iround;
            if (r > 32767.0f) {
                iround = (short)32767;
            } else {
                if (r < -32767.0f) {
                    iround = (short)-32767;
                } else {
                    // Math.Round rounds midpoints to even by default, so 2.5 gives 2 and 3.5 gives
                    // 4; a NaN input fails both clamps and the checked cast throws
                    // OverflowException.
                    iround = (short)checked((long)Math.Round(r));
                }
            }
            return iround;
        }
        /// <summary>
        /// Uses the same ±32767 clamp as iround; inside that range the result comes from the
        /// runtime helper, cast to short.
        /// </summary>
        public static short itrunc([System.Runtime.InteropServices.In][Extended] double r) {
            short itrunc;
            if (r > 32767.0f) {
                itrunc = (short)32767;
            } else {
                if (r < -32767.0f) {
                    itrunc = (short)-32767;
                } else {
                    itrunc = (short)Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(r);
                }
            }
            return itrunc;
        }
        /// <summary>
        /// Finds the angle of point (x, y) by taking the arctangent of the smaller magnitude over
        /// the larger, so the ratio stays in [0, 1], then places it by the signs of x and y. For
        /// example, y=2 and x=1 swap, ArcTan(0.5)≈0.4636, and π/2−0.4636≈1.1071; y=x=−1 gives
        /// π+π/4=5π/4.
        /// </summary>
        [return: Extended]
        public static double atan([System.Runtime.InteropServices.In][Extended] double y, [System.Runtime.InteropServices.In][Extended] double x) {
            double larger = CheckFinite(Math.Abs(x));
            double smaller = CheckFinite(Math.Abs(y));
            bool swapped = smaller > larger;
            if (swapped) {
                double temp = smaller;
                smaller = larger;
                larger = temp;
            }
            // Both inputs are zero here; returning 0 avoids dividing 0 by 0.
            if (larger == 0.0) {
                return 0.0;
            }
            double angle = Borland.Delphi.Units.System.ArcTan(CheckFinite(smaller / larger));
            // If |y| > |x|, the arctangent was taken of x/y, so subtracting it from π/2 gives the
            // angle measured from the x axis.
            if (swapped) {
                angle = CheckFinite(1.5707963267948966 - angle);
            }
            double result;
            // A negative y maps to the lower half (π..2π); y = -0.0 is not below zero and is
            // treated as upper half.
            if (y < 0.0) {
                if (x < 0.0) {
                    result = CheckFinite(3.141592653589793 + angle);
                } else {
                    result = CheckFinite(6.283185307179586 - angle);
                }
            } else {
                if (x < 0.0) {
                    result = CheckFinite(3.141592653589793 - angle);
                } else {
                    result = angle;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns 0 rather than failing when |x| &gt; 1; otherwise atan(√(1−x²), x), e.g. x = −1
        /// gives atan(0, −1) = π.
        /// </summary>
        [return: Extended]
        public static double acos([System.Runtime.InteropServices.In][Extended] double x) {
            double acos;
            if (CheckFinite(Math.Abs(x)) > 1.0) {
                acos = 0.0;
            } else {
                acos = atan(Borland.Delphi.Units.System.Sqrt(CheckFinite(1.0 - x * x)), x);
            }
            return acos;
        }
        /// <summary>
        /// Also returns 0 when |x| &gt; 1; since atan never goes below 0, a negative x gives an
        /// angle near 2π, e.g. −0.5 gives 2π − π/6.
        /// </summary>
        [return: Extended]
        public static double asin([System.Runtime.InteropServices.In][Extended] double x) {
            return CheckFinite(Math.Abs(x)) > 1.0 ? 0.0 : atan(x, Borland.Delphi.Units.System.Sqrt(CheckFinite(1.0 - x * x)));
        }
        /// <summary>
        /// Adds or subtracts 2π until the angle lies in [0, 2π), e.g. −7 → −0.7168 → 5.5664; the
        /// loop count grows with the magnitude, infinity throws through CheckFinite, and NaN fails
        /// both tests and comes back unchanged.
        /// </summary>
        public static void clean_angle(ref double radians) {
            while (radians < 0.0) {
                radians = CheckFinite(radians + 6.283185307179586);
            }
            while (radians >= 6.283185307179586) {
                radians = CheckFinite(radians - 6.283185307179586);
            }
        }
        /// <summary>
        /// Value-returning form of clean_angle; the argument is a copy, so the caller's variable is
        /// not changed.
        /// </summary>
        public static double clean_angle2(double radians) {
            clean_angle(ref radians);
            double clean_angle2 = radians;
            return clean_angle2;
        }
        /// <summary>
        /// Same wrapping loops as clean_angle, with the parameter marked Extended.
        /// </summary>
        public static void NormalizeAngleInPlace([Extended] ref double radians) {
            while (radians < 0.0) {
                radians = CheckFinite(radians + 6.283185307179586);
            }
            while (radians >= 6.283185307179586) {
                radians = CheckFinite(radians - 6.283185307179586);
            }
        }
        /// <summary>
        /// Value-returning form of NormalizeAngleInPlace.
        /// </summary>
        [return: Extended]
        public static double NormalizeAngle([Extended] double radians) {
            NormalizeAngleInPlace(ref radians);
            double normalized = radians;
            return normalized;
        }
        /// <summary>
        /// The four swap helpers exchange two variables through a temporary, one helper per type.
        /// </summary>
        public static void swapint(ref short i1, ref short i2) {
            short temp = i1;
            i1 = i2;
            i2 = temp;
        }
        public static void swaplint(ref int l1, ref int l2) {
            int temp = l1;
            l1 = l2;
            l2 = temp;
        }
        public static void swapextended([Extended] ref double e1, [Extended] ref double e2) {
            double temp = e1;
            e1 = e2;
            e2 = temp;
        }
        public static void swapreal(ref double r1, ref double r2) {
            double temp = r1;
            r1 = r2;
            r2 = temp;
        }
        public static void InitMathRoutines() { }
    }
}
