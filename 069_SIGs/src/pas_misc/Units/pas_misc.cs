/*
 * Static numeric and geometric helpers: typed min/max pairs, swaps, ordering of a pair,
 * axis-aligned rectangle overlap and point-in-rectangle tests, and splitting a 32-bit value into
 * 16-bit halves. rectangles_overlap normalises each coordinate pair through set_minmax before
 * comparing, so corners may be given in any order. That normalisation leaves a pair unordered when
 * either value equals Pas_DECL.nullreal. The point tests do no such ordering and expect the low
 * corner first.
 */
using System.Runtime.InteropServices;

using Pas_DECL.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace pas_misc.Units {
	/// Summary description for pas_misc.
	public sealed class pas_misc {
		static pas_misc() {
			// Forces the Delphi runtime unit and the Pas_DECL unit to initialise before any member
			// here runs, since set_minmax reads Pas_DECL.nullreal.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
			NoOp();
		}

		// min as byte function
		public static byte min_b(byte a, byte b) {
			// On a tie the else branch returns b. With doubles, a NaN on either side makes the
			// comparison false, so min_f(NaN, 1) gives 1 and min_f(1, NaN) gives NaN. Every
			// min/max below follows the same pattern.
			byte Result = 0;
						if (a < b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// max as byte function
		public static byte max_b(byte a, byte b) {
			byte Result = 0;
						if (a > b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// min as cardinal function
		public static uint min_lw(uint a, uint b) {
			uint Result = 0;
						if (a < b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// max as unsigned function
		public static uint max_lw(uint a, uint b) {
			uint Result = 0;
						if (a > b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// min 64 bit integer
		public static long min_int64(long a, long b) {
			long Result = 0;
						if (a < b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// max as int 64
		public static long max_int64(long a, long b) {
			long Result = 0;
						if (a > b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// min as date-time function
		public static TDateTime min_dt(TDateTime a, TDateTime b) {
			TDateTime Result;
						if (a < b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// max as date-time function
		public static TDateTime max_dt(TDateTime a, TDateTime b) {
			TDateTime Result;
						if (a > b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// min as integer function
		public static int min_i(int a, int b) {
			int Result = 0;
						if (a < b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// max as integer function
		public static int max_i(int a, int b) {
			int Result = 0;
						if (a > b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// min as smallint function
		public static short min_s(short a, short b) {
			short Result = 0;
						if (a < b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// max as smallint function
		public static short max_s(short a, short b) {
			short Result = 0;
						if (a > b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// min as longint function
		public static int min_l(int a, int b) {
			int Result = 0;
						if (a < b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// max as longint function
		public static int max_l(int a, int b) {
			int Result = 0;
						if (a > b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// min as double function
		public static double min_f(double a, double b) {
			double Result = 0;
						if (a < b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// max as double function
		public static double max_f(double a, double b) {
			double Result = 0;
						if (a > b) {
				Result = a;
			} else {
				Result = b;
			}
			return Result;
		}
		// order two doubles ascending
		public static void set_minmax_f(ref double a, ref double b) {
						// Swaps whenever a > b, with no nullreal check, unlike set_minmax below.
						if (a > b) {
				swap_f(ref a,ref b);
			}
		}
		// swap as byte function
		public static void swap_b(ref byte a, ref byte b) {
			byte temp = 0;
			// The swaps exchange through a local, so after swap_i(ref 3, ref 5) the variables hold
			// 5 and 3.
			temp = a;
			a = b;
			b = temp;
		}
		// swap unsigned function
		public static void swap_w(ref ushort a, ref ushort b) {
			ushort temp = 0;
			temp = a;
			a = b;
			b = temp;
		}
		// swap integer function
		public static void swap_i(ref int a, ref int b) {
			int temp = 0;
			temp = a;
			a = b;
			b = temp;
		}
		// swap longint function
		public static void swap_l(ref int a, ref int b) {
			int temp = 0;
			temp = a;
			a = b;
			b = temp;
		}
		// swap double function
		public static void swap_f(ref double a, ref double b) {
			double temp = 0;
			temp = a;
			a = b;
			b = temp;
		}
		// swap single function
		public static void swap_f(ref float a, ref float b) {
			float temp = 0;
			temp = a;
			a = b;
			b = temp;
		}
		// swap extended function
		public static void SwapExtendeds([Borland.Delphi.Extended] ref double a, [Borland.Delphi.Extended] ref double b) {
			double temp = 0;
			temp = a;
			a = b;
			b = temp;
		}
		// swap strings function
		public static void swap_s(ref string a, ref string b) {
			string temp = "";
			temp = a;
			a = b;
			b = temp;
		}
		// swap objects function
		public static void swap_o(ref object a, ref object b) {
			object temp = null;
			temp = a;
			a = b;
			b = temp;
		}
		/// <summary>
		/// Orders x1 &lt;= x2 in place, but only when both differ from Pas_DECL.nullreal. For
		/// example, (5, nullreal) is left as it is if nullreal is smaller than 5.
		/// </summary>
		public static void set_minmax(ref double x1, ref double x2) {
						if (x1 > x2) {
				if (x1 != Pas_DECL.Units.Pas_DECL.nullreal) {
					if (x2 != Pas_DECL.Units.Pas_DECL.nullreal) {
						double temp;
						temp = x1;
						x1 = x2;
						x2 = temp;
					}
				}
			}
		}
		public static bool rectangles_overlap(double rx0, double ry0, double rx1, double ry1, double sx0, double sy0, double sx1, double sy1) {
						bool Result = false;
			int flag;
			// The parameters are value copies, so this reordering changes only the locals, not the
			// caller's variables.
			set_minmax(ref rx0,ref rx1);
			set_minmax(ref ry0,ref ry1);
			set_minmax(ref sx0,ref sx1);
			set_minmax(ref sy0,ref sy1);
			// Closed-interval test on both axes: the rectangles overlap when each one's low edge
			// is at or before the other's high edge. Touching edges count. r x in 0..1 and s x in
			// 1..2 pass, because 1 <= 1 and 0 <= 2.
			if (sx0 <= rx1) {
				if (rx0 <= sx1) {
					if (sy0 <= ry1) {
						if (ry0 <= sy1) {
							flag = 1;
						} else {
							flag = 0;
						}
					} else {
						flag = 0;
					}
				} else {
					flag = 0;
				}
			} else {
				flag = 0;
			}
			if (flag == 1) {
				Result = true;
			} else {
				Result = false;
			}
			return Result;
		}
		// returns true if the point is inside the rectangle or on its border
		public static bool PointInRectangle([In]double x, [In]double y, [In]double rx0, [In]double ry0, [In]double rx1, [In]double ry1) {
						bool Result = false;
			int flag;
			// Corners are not reordered. If rx0 > rx1 (for example 2 and 1), no x can be both >= 2
			// and <= 1, so the result is false.
			if (x < rx0) {
				flag = 0;
			} else {
				if (y < ry0) {
					flag = 0;
				} else {
					if (x > rx1) {
						flag = 0;
					} else {
						if (y > ry1) {
							flag = 0;
						} else {
							flag = 1;
						}
					}
				}
			}
			if (flag == 1) {
				Result = true;
			} else {
				Result = false;
			}
			return Result;
		}
		
		public static bool PointInRectanlgeWithTolerance([In]double x, [In]double y, [In]double rx0, [In]double ry0, [In]double rx1, [In]double ry1, double Tol) {
						bool Result = false;
			int flag;
			// Each edge is pushed outward by Tol. With 0..10 and Tol 0.5, x = 10.4 is inside. A
			// negative Tol shrinks the box instead.
			if (x < (rx0 - Tol)) {
				flag = 0;
			} else {
				if (y < (ry0 - Tol)) {
					flag = 0;
				} else {
					if (x > (rx1 + Tol)) {
						flag = 0;
					} else {
						if (y > (ry1 + Tol)) {
							flag = 0;
						} else {
							flag = 1;
						}
					}
				}
			}
			if (flag == 1) {
				Result = true;
			} else {
				Result = false;
			}
			return Result;
		}
		// hi word of a longint
		public static int HighWord(int l) {
			int Result = 0;
			// The unsigned cast makes the shift logical, so negative inputs give 0..65535. For
			// example, -1 becomes 0xFFFFFFFF >> 16 = 65535.
			Result = (int)((uint)l >> 16);
			return Result;
		}
		// lo word of a longint
		public static int LowWord(int l) {
			int Result = 0;
			// Subtracting the high half shifted back leaves the low 16 bits. For 0x12345678 the
			// result is 0x5678. For -1, 65535 << 16 wraps to -65536, and -1 - (-65536) = 65535.
			Result = (int)(l - ((int)HighWord(l) << 16));
			return Result;
		}
		/// <summary>
		/// Empty body; the static constructor calls it after the unit initialisations.
		/// </summary>
		public static void NoOp() {
		}
	} // pas_misc
}
