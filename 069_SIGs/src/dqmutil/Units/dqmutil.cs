/*
 * Geometry and cursor helpers used by the drawing units. rotate_point is the core routine:
 * get_rot_radians converts the angle, adding the GSXCODE plot rotation for world-referenced
 * angles. World angles then pass through transform_rotation, and the point is rotated about a
 * centre with its offsets scaled. push_mouse and pop_mouse keep a bounded stack of saved screen
 * cursors in DqmDeclarations, and set_mouse_symbol maps a symbol to a cursor. Intermediate results
 * pass through IsFinite, and a non-finite value raises OverflowException instead of being
 * returned.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace dqmutil.Units
{
	public sealed partial class dqmutil
	{
		static dqmutil()
		{
			RuntimeHelpers.RunClassConstructor(typeof(dqmutil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMDECL2.Units.DqmDeclarations).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_MATH.Units.PAS_MATH).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PlotType.Units.PlotType).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GSXCODE.Units.GSXCODE).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Locale.Units.Locale).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			InitializeStatics();
		}

		/// <summary>
		/// Changes rot only when both its sine and cosine are at least 0.0001 in magnitude, so
		/// angles such as 0 or π/2 come back untouched. Otherwise rot becomes PAS_MATH.atan of the
		/// sine and cosine, less 2π when rot was negative on entry.
		/// </summary>
		public static void transform_rotation(ref double rot)
		{
			double someth = default(double);
			double osth = default(double);
			double absValue;
			Borland.Vcl.Units.Math.SinCos(rot, ref someth, ref osth);
			if ((IsFinite(absValue = System.Math.Abs(someth)) ? absValue : throw new OverflowException()) < 0.0001 || (IsFinite(absValue = System.Math.Abs(osth)) ? absValue : throw new OverflowException()) < 0.0001)
			{
				{ }
			}
			else
			{
				double csth = default(double);
				double sumOfSquares = default(double);
				// sin² + cos² is about 1, so dividing by its root leaves the sine essentially as
				// computed; osth is not divided.
				someth = IsFinite(csth = someth / Borland.Delphi.Units.System.Sqrt(IsFinite(sumOfSquares = someth * someth + osth * osth) ? sumOfSquares : throw new OverflowException())) ? csth : throw new OverflowException();
				if (rot < (double)0L)
				{
					double shiftedRot;
					rot = IsFinite(shiftedRot = PAS_MATH.Units.PAS_MATH.atan(someth, osth) - 6.283185307179586) ? shiftedRot : throw new OverflowException();
				}
				else
				{
					rot = PAS_MATH.Units.PAS_MATH.atan(someth, osth);
				}
			}
		}

		/// <summary>
		/// For world-referenced angles this adds plotrot converted from degrees at π/180 each;
		/// other references pass through unchanged. Example: rot 0 with plotrot 90 gives about
		/// 1.5708.
		/// </summary>
		public static void get_rot_radians(ref double rot, BaseType.scale_type rot_ref)
		{
			if (rot_ref == BaseType.scale_type.world)
			{
				double radians;
				rot = IsFinite(radians = rot + GSXCODE.Units.GSXCODE.plotrot * 0.017453292519943295) ? radians : throw new OverflowException();
			}
		}

		/// <summary>
		/// Rotates (x, y) about (centx, centy) by rot radians and multiplies the rotated offsets by
		/// XFactor and YFactor before adding the centre back. A positive angle turns clockwise with
		/// y upward. Example: rot π/2, paper reference, centre (0,0) and point (1,0) give cos ≈ 0
		/// and sin = 1, so the result is about (0, -1).
		/// </summary>
		public static void rotate_point(double rot, BaseType.scale_type rot_ref, int XFactor, int YFactor, double centx, double centy, double x, double y, ref double newx, ref double newy)
		{
			get_rot_radians(ref rot, rot_ref);
			if (rot_ref == BaseType.scale_type.world)
			{
				// Normalization applies only to world references, and only after the plot rotation
				// has been added.
				transform_rotation(ref rot);
			}
			double offsetX = default(double);
			double offsetY = default(double);
			x = IsFinite(offsetX = x - centx) ? offsetX : throw new OverflowException();
			y = IsFinite(offsetY = y - centy) ? offsetY : throw new OverflowException();
			double sin = default(double);
			double cos = default(double);
			Borland.Vcl.Units.Math.SinCos(rot, ref sin, ref cos);
			double rotatedX = default(double);
			newx = IsFinite(rotatedX = centx + (x * cos + y * sin) * (double)(XFactor)) ? rotatedX : throw new OverflowException();
			double rotatedY = default(double);
			newy = IsFinite(rotatedY = centy + (y * cos - x * sin) * (double)(YFactor)) ? rotatedY : throw new OverflowException();
		}

		/// <summary>
		/// clock and hollow_ptr both set the same cursor value; any other symbol leaves
		/// Screen.Cursor as it is.
		/// </summary>
		public static void set_mouse_symbol(DQMtype.mouse_symbols symbol)
		{
			switch (symbol)
			{
				case DQMtype.mouse_symbols.clock:
				case DQMtype.mouse_symbols.hollow_ptr:
					Borland.Vcl.Units.Forms.Screen.Cursor = (Borland.Vcl.TCursor)unchecked((short)(-11));
					break;
				case DQMtype.mouse_symbols.solid_ptr:
					Borland.Vcl.Units.Forms.Screen.Cursor = (Borland.Vcl.TCursor)unchecked((short)(0));
					break;
			}
		}

		/// <summary>
		/// Saves the current cursor before switching. The count stops at 40, so once full, each
		/// further push overwrites the top slot (index 39) instead of growing, and one pop then
		/// restores the cursor saved by the latest push.
		/// </summary>
		public static void push_mouse(DQMtype.mouse_symbols symbol)
		{
			if (DQMDECL2.Units.DqmDeclarations.mouse_symbol_stack_count < 40u)
			{
				DQMDECL2.Units.DqmDeclarations.mouse_symbol_stack_count++;
			}
			DQMDECL2.Units.DqmDeclarations.mouse_symbol_stack[DQMDECL2.Units.DqmDeclarations.mouse_symbol_stack_count - 1] = Borland.Vcl.Units.Forms.Screen.Cursor;
			set_mouse_symbol(symbol);
		}

		/// <summary>
		/// Restores the most recently saved cursor and drops it; with an empty stack it does
		/// nothing, so extra pops leave the cursor unchanged.
		/// </summary>
		public static void pop_mouse()
		{
			if (DQMDECL2.Units.DqmDeclarations.mouse_symbol_stack_count > 0u)
			{
				Borland.Vcl.Units.Forms.Screen.Cursor = DQMDECL2.Units.DqmDeclarations.mouse_symbol_stack[DQMDECL2.Units.DqmDeclarations.mouse_symbol_stack_count - 1];
				DQMDECL2.Units.DqmDeclarations.mouse_symbol_stack_count--;
			}
		}

		/// <summary>
		/// Sets only point_incr to 1; every other field of subset keeps its value.
		/// </summary>
		public static void clear_subset(ref DQMtype.subset_rec_type subset)
		{
			subset.point_incr = 1;
		}

		public static bool equal([In] object a, [In] object b, int size)
		{
			bool equalret = false;
			Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dqmlib\\DQMutil.pas", 366);
			return equalret;
		}

		public static void reset_display_parameters()
		{
			DQMDECL2.Units.DqmDeclarations.dqm_active_sym_index = 0;
			DQMDECL2.Units.DqmDeclarations.dqm_active_linetype_index = 0;
			DQMDECL2.Units.DqmDeclarations.dqm_active_annot_index = 0;
			return;
		}

		/// <summary>
		/// Formats through Locale.LocaleStr, passing dp for both of its digit arguments, and
		/// returns the string that call fills.
		/// </summary>
		public static string str_r(double r, int dp)
		{
			string str_rret = default(string);
			string tempString = default(string);
			Locale.Units.Locale.LocaleStr(r, dp, dp, ref tempString);
			str_rret = tempString;
			return str_rret;
		}

		public static void InitializeStatics()
		{
		}
	}
}
