/*
 * Provides text-entity helpers: resetting a text record to standard defaults, rotating the four
 * corners of a text size rectangle about its centre, and taking the minimum or maximum of four
 * values. RotateTextCorners passes each corner to dqmutil.rotate_point, so world-referenced
 * rotations pick up the plot rotation held in GSXCODE. The static constructor sets TextDefaultCode
 * and TextEnabled, then forces a long list of units, including DQMlayer, dqmutil and GSXCODE, to
 * initialize before InitializeStatics.
 */
using System;
using System.Runtime.CompilerServices;

namespace dqmtext.Units
{
	public sealed class dqmtext
	{
		internal static int TextDefaultCode;
		internal static bool TextEnabled;

				static dqmtext()
		{
			RuntimeHelpers.RunClassConstructor(typeof(dqmtext).TypeHandle);
			// Both fields are assigned before the dependency units start. Any of those units that
			// reads them during its own start-up sees these values instead of 0 and false.
			TextDefaultCode = 6240;
			TextEnabled = true;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(dqmdecl.Units.dqmdecl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMDECL2.Units.DqmDeclarations).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMlayer.Units.DQMlayer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(mapctrls.Units.mapctrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MapCtrlsDecls.Units.MapCtrlsDecls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PlotType.Units.PlotType).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMOBase.Units.DQMOBase).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_Str.Units.PAS_Str).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(pas_misc.Units.pas_misc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(dqmutil.Units.dqmutil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GSXCODE.Units.GSXCODE).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			InitializeStatics();
		}

		/// <summary>
		/// Rotates the corners in the order (x1,y1), (x2,y1), (x2,y2), (x1,y2), which walks once
		/// round the rectangle, so outputs 1 to 4 are consecutive corners. All four use the same
		/// rotation, reference, factors and centre (cx, cy), so the rectangle turns as one piece; a
		/// negative xFactor or yFactor mirrors offsets from the centre.
		/// </summary>
		internal static void RotateTextCorners(ref DQMtype.text_size_rec rect, BaseType.scale_type rotRef, int xFactor, int yFactor, ref double x1, ref double y1, ref double x2, ref double y2, ref double x3, ref double y3, ref double x4, ref double y4)
		{
			dqmutil.Units.dqmutil.rotate_point(rect.rotation, rotRef, xFactor, yFactor, rect.cx, rect.cy, rect.x1, rect.y1, ref x1, ref y1);
			dqmutil.Units.dqmutil.rotate_point(rect.rotation, rotRef, xFactor, yFactor, rect.cx, rect.cy, rect.x2, rect.y1, ref x2, ref y2);
			dqmutil.Units.dqmutil.rotate_point(rect.rotation, rotRef, xFactor, yFactor, rect.cx, rect.cy, rect.x2, rect.y2, ref x3, ref y3);
			dqmutil.Units.dqmutil.rotate_point(rect.rotation, rotRef, xFactor, yFactor, rect.cx, rect.cy, rect.x1, rect.y2, ref x4, ref y4);
			return;
		}

		/// <summary>
		/// Keeps the running largest in first, and on ties the earlier value stays. Comparisons
		/// with NaN are false, so a NaN in second to fourth is skipped, but a NaN in first is
		/// returned. Example: (3, 7, 7, 5) gives 7, taken from second.
		/// </summary>
		internal static double MaxOfFour(double first, double second, double third, double fourth)
		{
			double maxret = default(double);
			if (second > first)
			{
				first = second;
			}
			if (third > first)
			{
				first = third;
			}
			if (fourth > first)
			{
				first = fourth;
			}
			maxret = first;
			return maxret;
		}

		/// <summary>
		/// Mirror of MaxOfFour using &lt;, with the same NaN behaviour. Example: (4, -2, 9, -2)
		/// returns -2, taken from second.
		/// </summary>
		internal static double MinOfFour(double first, double second, double third, double fourth)
		{
			double minret = default(double);
			if (second < first)
			{
				first = second;
			}
			if (third < first)
			{
				first = third;
			}
			if (fourth < first)
			{
				first = fourth;
			}
			minret = first;
			return minret;
		}

		/// <summary>
		/// Overwrites every listed field, so earlier content of txt is lost there. The rotation of
		/// π/2 is world-referenced, so rotate_point adds the plot rotation to it; with plotrot 0
		/// the cosine is below 0.0001, and transform_rotation leaves π/2 unchanged. charsize alone
		/// is given against paper scale, unlike the position and rotation.
		/// </summary>
		public static void standard_textrec(ref DQMtype.TDQMTextEty txt)
		{
			txt.posn_ref = BaseType.scale_type.world;
			txt.x = 0;
			txt.y = 0;
			txt.Xaxis = DQMtype.axis_var_type.east_;
			txt.Yaxis = DQMtype.axis_var_type.north_;
			txt.format = 0;
			txt.rot_ref = BaseType.scale_type.world;
			txt.rotation = Math.PI / 2;
			txt.font = null;
			txt.pen = 7;
			txt.charsize = BaseType.Units.BaseType.SizeRec(BaseType.scale_type.paper, dqmdecl.Units.dqmdecl.default_charsize);
			txt.txt_width = 0;
			txt.text_string = "";
			txt.dxf_align_offset_x = 0.0f;
			txt.dxf_align_offset_y = 0.0f;
		}

				public static void InitializeStatics()
        {
        }
	}
}
