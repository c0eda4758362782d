/*
 * Gathers shared constants for entity kinds, flag bits, limits and plot settings, plus helpers
 * that move small records to and from a TStream in fixed byte layouts. Each Write helper emits its
 * fields in a set order and its Read partner consumes them in that same order, raising
 * EStreamError with the count of missing bytes when the stream runs short. Point references travel
 * as 4-byte indices, turned back into point entities through a TEntityManagerBase passed as
 * object. The static constructor allocates DQMEntityClassMap, initializes the units it depends on,
 * then fills the map with one class reference per built-in entity kind.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Delphi;
using Pas_DECL;
using Borland.Vcl.Units;
using BaseType;
using BaseType.Units;
using PlotType.Units;
using PLANDECL;
using MapCtrlsDecls.Units;
using StreamUtils.Units;
using EnhancedObjectList.Units;
using DQMOBase;

namespace DQMtype.Units
{
	public sealed partial class DQMtype
	{
		
		public const double standard_billow = 1.0;
		
		public const byte pennamelen = 15;
		
		public const entity_type first_plugin_ety = entity_type.plugin_ety1;
		
		public const entity_type last_plugin_ety = entity_type.plugin_ety20;
		
		/// <summary>
		/// last_real_ety and last_plugin_ety are the same member, plugin_ety20, so both ranges end
		/// at the same place.
		/// </summary>
		public const entity_type first_real_ety = entity_type.point_ety;
		
		public const entity_type last_real_ety = entity_type.plugin_ety20;
		
		public const byte no_sidemenu_selection = 0;
		
		/// <summary>
		/// Equal to short.MaxValue, the top of the short range.
		/// </summary>
		public const short maxlayer = 32767;
		
		public const byte short_layer_name_len = 20;
		
		/// <summary>
		/// Field attribute bits, each a single distinct bit from 0x1 up to 0x2000, with blank as
		/// the empty set. Those from show_units on exceed a byte, so a combined set needs at least
		/// 16 bits; for example, must_enter | show_units is 0x102.
		/// </summary>
		public const byte blank = 0x0;
		
		public const byte review = 0x1;
		
		public const byte must_enter = 0x2;
		
		public const byte user_check = 0x4;
		
		public const byte non_editable = 0x8;
		
		public const byte consume = 0x10;
		
		public const byte mouse_input_not_required = 0x20;
		
		public const byte invisible = 0x40;
		
		public const byte left_justify = 0x80;
		
		public const ushort show_units = 0x100;
		
		public const ushort show_nunits = 0x200;
		
		public const ushort dont_convert = 0x400;
		
		public const ushort allow_null = 0x800;
		public const ushort azmth_only = 0x1000;
		public const ushort no_tagging = 0x2000;
		
		public const byte linetype_len = 15;
		
		public const byte symbol_len = 15;
		
		public const byte txtrec_string_len = 250;
		
		public static object DebugEnt = null;
		
		/// <summary>
		/// Search filter bits. 0x4000 is left unassigned, and search_plugin1 to search_plugin15
		/// take bits 0x8000 to 0x20000000; OR-ing those fifteen gives exactly search_plugins,
		/// 0x3FFF8000.
		/// </summary>
		public const byte search_layers_only = 0x1;
		public const byte search_coords = 0x2;
		public const byte search_points = 0x4;
		public const byte search_cadpts = 0x8;
		public const byte search_lines = 0x10;
		public const byte search_arcs = 0x20;
		public const byte search_curves = 0x40;
		public const byte search_rays = 0x80;
		public const ushort search_triangles = 0x100;
		public const ushort search_text = 0x200;
		public const ushort search_lists = 0x400;
		public const ushort search_visible = 0x800;
		public const ushort search_invisible = 0x1000;
		public const ushort search_selected = 0x2000;
		public const ushort search_plugin1 = 0x8000;
		public const uint search_plugin2 = 0x10000;
		public const uint search_plugin3 = 0x20000;
		public const uint search_plugin4 = 0x40000;
		public const uint search_plugin5 = 0x80000;
		public const uint search_plugin6 = 0x100000;
		public const uint search_plugin7 = 0x200000;
		public const uint search_plugin8 = 0x400000;
		public const uint search_plugin9 = 0x800000;
		public const uint search_plugin10 = 0x1000000;
		public const uint search_plugin11 = 0x2000000;
		public const uint search_plugin12 = 0x4000000;
		public const uint search_plugin13 = 0x8000000;
		public const uint search_plugin14 = 0x10000000;
		public const uint search_plugin15 = 0x20000000;
		public const uint search_plugins = 0x3FFF8000;
		/// <summary>
		/// search_all is search_plugins plus 0xB7E. That is coords, points, cadpts, lines, arcs and
		/// curves (0x7E), plus triangles (0x100), text (0x200) and visible (0x800); it leaves out
		/// layers_only, rays, lists, invisible and selected.
		/// </summary>
		public const uint search_all = 0x3FFF8B7E;
		/// <summary>
		/// scrn_search_all adds 0xEFC to the plugin bits: points through rays (0xFC) plus text,
		/// lists and visible (0xE00). Compared with search_all it gains rays and lists and drops
		/// coords and triangles.
		/// </summary>
		public const uint scrn_search_all = 0x3FFF8EFC;
		
		/// <summary>
		/// Visibility mask bits, one bit each; restore_visibility is DQM_mask | auto_mask, 0x1 |
		/// 0x2 = 0x3.
		/// </summary>
		public const byte DQM_mask = 0x1;
		public const byte auto_mask = 0x2;
		public const byte sel_mask = 0x4;
		public const byte search_mask = 0x8;
		public const byte draw_mask = 0x10;
		public const byte private_mask = 0x20;
		public const byte restore_visibility = 0x3;
		
		public const ushort absolute_max_symbols = 10000;
		
		public const ushort absolute_max_linetypes = 10000;
		
		public const ushort absolute_max_annotations = 20000;
		
		/// <summary>
		/// Static fields rather than constants, so they can be changed at run time; both start at
		/// 3.
		/// </summary>
		public static byte default_dp = 3;
		public static byte browseDP = 3;
		
		/// <summary>
		/// Entity tag bits, all eleven distinct single bits. reversed up to Select_tag fit in a
		/// byte, while Watermark_Tag to AlternateDisplay_Tag need the ushort range.
		/// </summary>
		public const byte reversed = 0x1;
		
		public const byte field_tag = 0x2;
		public const byte multi_tag = 0x4;
		public const byte used_tag = 0x8;
		public const byte highlight_tag = 0x10;
		public const byte marked_tag = 0x20;
		public const byte InVisible_tag = 0x40;
		public const byte Select_tag = 0x80;
		public const ushort Watermark_Tag = 0x100;
		public const ushort NoDisplay_Tag = 0x200;
		public const ushort AlternateDisplay_Tag = 0x400;
		
		public const double PlotterSteps = 10000;                
		
		public const byte cband_heights = 4;
		
		/// <summary>
		/// Equal to int.MaxValue.
		/// </summary>
		public const int MaxTreeBlocksLimit = 2147483647;
		
		/// <summary>
		/// -1 lies below every zero-based index, so it cannot clash with a real position.
		/// </summary>
		public const sbyte nilptr = -1;
		
		public const byte elements_per_block = 50;
		
		public const byte tree_splits = 10;
		
		public const ushort tree_divisions = 1024;
		
		public const byte max_Btree_levels = 5;
		
		/// <summary>
		/// uint.MaxValue, held in a static field rather than a constant.
		/// </summary>
		public static uint outside_quadtree = uint.MaxValue;
		
		public const entity_type list_loop_end = entity_type.unknown_ety;
		
		public static int mark_colour = 4;
		
		public const byte plot_name_len = 34;
		
		/// <summary>
		/// Plot action codes compared by value, not bit flags: add_plot is 3, which read as bits
		/// would equal overwrite_plot | extend_plot.
		/// </summary>
		public const byte add_plot = 3;
		
		public const byte overwrite_plot = 1;
		
		public const byte extend_plot = 2;
		
		public const byte copy_plot = 4;
		
		public const byte special_add_plot = 5;
		
		/// <summary>
		/// OR of all six trace point kinds; the nesting does not change the result since | is
		/// associative.
		/// </summary>
		public static dqm_trace_point_group dqm_trace_all_point_group =
		(dqm_trace_point_group.dqm_entity_start_point |
			(dqm_trace_point_group.dqm_entity_end_point
			 | (dqm_trace_point_group.dqm_interval_point
				| (dqm_trace_point_group.dqm_triangle_intercept_point
				   | (dqm_trace_point_group.dqm_surface_edge_point
					  | dqm_trace_point_group.dqm_off_surface_point))))
		          );

		public const ushort default_max_version = 3343;

		public const byte MaxVer = 0x0F;
		
		public const byte SDR33StartVer = 8;
		
		public const byte plot_line_details_width = 20;
		public const byte plot_symbol_details_width = 20;
		public const byte plot_annot_details_width = 20;
		
		public const byte plot_text_details_width = 10;
		
		public const byte text_details_posn_width = 13;
		
		public static string display_string = "ÀÙÁ" + "\0" + "Ú¿Â" + "\0" + "Ã´ÅÈÊ¼ÉÍ";
		
		public const byte printPageWidth = 70;
		
		public const byte printHeaderSize = 3;
		
		public const byte printFooterSize = 3;
		
		public const double Graphics_border = 0.05;
		
		public static int WaterMark_Colour = 260;
		
		/// <summary>
		/// Reads a 4-byte point index and resolves it through manager.get_point_ref. manager is
		/// checked to be a TEntityManagerBase and the result to be non-null; each failed check
		/// calls __na9e2653a6652c9751c5e0669 with the text "Assertion failure". A short read raises
		/// EStreamError naming the shortfall: if only 1 byte arrives, the message says 3 too few
		/// bytes.
		/// </summary>
		internal static TDQMPointEty ReadPointRefFromStream(
			[System.Runtime.InteropServices.In] TStream stream,
			object manager)
		{
			if (!(manager is TEntityManagerBase))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669(
					"Assertion failure",
					"C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas",
					 2571);
			}
			int bytesRead;
			TDQMPointEty point;
			int pointIndex,
			    buffer = default (int);
			// Read fills buffer through ref and returns how many bytes the stream actually gave,
			// which can be fewer than 4 at the end of the stream.
			bytesRead = stream.Read(ref buffer, 4);
			if (bytesRead < 4)
			{
				throw EStreamError.CreateFmt(
					EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c,
					"%d too few bytes read from stream",
					new object[] 
						{
							4 - bytesRead
						});
			}
			pointIndex = buffer;
			point = (manager as TEntityManagerBase).get_point_ref(pointIndex);
			if (point == null)
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669(
					"Assertion failure",
					"C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas",
					 2576);
			}
			return point;
		}
		
		/// <summary>
		/// Writes 5 bytes: the entity kind narrowed to one byte, then the 4-byte index, which is
		/// the layout ReadEntityKeyFromStream expects. The cast to byte keeps only the low 8 bits,
		/// so a kind whose value is above 255 would read back as a different kind.
		/// </summary>
		public static void WriteEntityKeyToStream(
			[System.Runtime.InteropServices.In] TStream Stream,
			entity_key EntKey)
		{
			byte what = (byte) EntKey.what;
			Stream.Write(what, 1);
			int index = EntKey.index;
			Stream.Write(index, 4);
		}
		
		/// <summary>
		/// Reads the 5-byte layout written by WriteEntityKeyToStream. key.what is set before the
		/// index is read, but a short index read throws, so a half-filled key is never returned.
		/// </summary>
		public static entity_key ReadEntityKeyFromStream(
			[System.Runtime.InteropServices.In] TStream Stream)
		{
			int whatBytesRead,
			    indexBytesRead;
			entity_key key = default (entity_key);
			byte what = default (byte);
			whatBytesRead = Stream.Read(ref what, 1);
			int index = default (int);
			if (whatBytesRead < 1)
			{
				throw EStreamError.CreateFmt(
					EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c,
					"%d too few bytes read from stream",
					new object[] 
						{
							1 - whatBytesRead
						});
			}
			key.what = (entity_type) what;
			indexBytesRead = Stream.Read(ref index, 4);
			if (indexBytesRead < 4)
			{
				throw EStreamError.CreateFmt(
					EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c,
					"%d too few bytes read from stream",
					new object[] 
						{
							4 - indexBytesRead
						});
			}
			key.index = index;
			return key;
		}
		
		/// <summary>
		/// Writes 9 bytes: units narrowed to one byte, then the value as an 8-byte double;
		/// ReadSizeRecFromStream reads them back in the same order.
		/// </summary>
		public static void WriteSizeRecToStream(
			[System.Runtime.InteropServices.In] TStream Stream,
			[System.Runtime.InteropServices.In] size_rec Size)
		{
			byte units = (byte) Size.units;
			Stream.Write(units, 1);
			double value = Size.value;
			Stream.Write(value, 8);
		}
		
		public static size_rec ReadSizeRecFromStream(
			[System.Runtime.InteropServices.In] TStream Stream)
		{
			int unitsBytesRead,
			    valueBytesRead;
			size_rec size = default (size_rec);
			byte units = default (byte);
			unitsBytesRead = Stream.Read(ref units, 1);
			double value = default (double);
			// An empty stream gives 0 bytes here, so the message reports 1 too few and the value
			// is not read at all.
			if (unitsBytesRead < 1)
			{
				throw EStreamError.CreateFmt(
					EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c,
					"%d too few bytes read from stream",
					new object[] 
						{
							1 - unitsBytesRead
						});
			}
			size.units = (scale_type) units;
			valueBytesRead = Stream.Read(ref value, 8);
			if (valueBytesRead < 8)
			{
				throw EStreamError.CreateFmt(
					EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c,
					"%d too few bytes read from stream",
					new object[] 
						{
							8 - valueBytesRead
						});
			}
			size.value = value;
			return size;
		}
		
		/// <summary>
		/// Writes a tag byte, then a layout chosen by that tag. A DB_point writes the referenced
		/// point's 4-byte EntityIndex (5 bytes in all); any other kind writes x and y as two 8-byte
		/// doubles (17 bytes). Only the fields for the chosen kind are written, so x and y of a
		/// DB_point and num of other kinds are dropped.
		/// </summary>
		internal static void WriteCurveDefnPtToStream(
			[System.Runtime.InteropServices.In] TStream stream,
			[System.Runtime.InteropServices.In] curve_defn_pt point)
		{
			byte ptType = (byte) point.pt_type;
			stream.Write(ptType, 1);
			
			if (point.pt_type == curve_pt_types.DB_point)
			{
				int entityIndex = point.num.EntityIndex;
				stream.Write(entityIndex, 4);
			}
			else
			{
				double x = point.x;
				stream.Write(x, 8);
				double y = point.y;
				stream.Write(y, 8);
			}
		}
		
		/// <summary>
		/// Reads the tag byte, then the layout WriteCurveDefnPtToStream chose for it. manager is
		/// only checked and used for DB_point, so coordinate points can be read with any manager
		/// value. Fields the tag does not cover stay at their defaults: x and y are 0 for a
		/// DB_point.
		/// </summary>
		internal static curve_defn_pt ReadCurveDefnPtFromStream(
			[System.Runtime.InteropServices.In] TStream stream,
			[System.Runtime.InteropServices.In] object manager)
		{
			int typeBytesRead,
			    indexBytesRead,
			    xBytesRead,
			    yBytesRead;
			curve_defn_pt point = default (curve_defn_pt);
			byte ptType = default (byte);
			typeBytesRead = stream.Read(ref ptType, 1);
			int pointIndex = default (int);
			double x = default (double),
			       y = default (double);
			if (typeBytesRead < 1)
			{
				throw EStreamError.CreateFmt(
					EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c,
					"%d too few bytes read from stream",
					new object[] 
						{
							1 - typeBytesRead
						});
			}
			point.pt_type = (curve_pt_types) ptType;
			if (point.pt_type == curve_pt_types.DB_point)
			{
				if (!(manager is TEntityManagerBase))
				{
					Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669(
						"Assertion failure",
						"C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas",
						 2627);
				}
				indexBytesRead = stream.Read(ref pointIndex, 4);
				if (indexBytesRead < 4)
				{
					throw EStreamError.CreateFmt(
						EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c,
						"%d too few bytes read from stream",
						new object[] 
							{
								4 - indexBytesRead
							});
				}
				// The index is turned back into a point reference at once and stored as returned,
				// without the null check ReadPointRefFromStream makes.
				point.num =
					(manager as TEntityManagerBase).get_point_ref(
						pointIndex);
			}
			else
			{
				xBytesRead = stream.Read(ref x, 8);
				if (xBytesRead < 8)
				{
					throw EStreamError.CreateFmt(
						EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c,
						"%d too few bytes read from stream",
						new object[] 
							{
								8 - xBytesRead
							});
				}
				point.x = x;
				yBytesRead = stream.Read(ref y, 8);
				if (yBytesRead < 8)
				{
					throw EStreamError.CreateFmt(
						EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c,
						"%d too few bytes read from stream",
						new object[] 
							{
								8 - yBytesRead
							});
				}
				point.y = y;
			}
			return point;
		}
		
		/// <summary>
		/// Clears every slot of DQMEntityClassMap, then stores a class reference for nine built-in
		/// kinds, each at the index equal to its entity_type value. Kinds not listed here, the
		/// plugin kinds among them, keep a null slot. Clearing first means a repeated call leaves
		/// no stale entries. Each kind's value must be below the array length, 34 as allocated in
		/// the static constructor, or the store throws IndexOutOfRangeException.
		/// </summary>
		internal static void RegisterEntityClasses()
		{
			for (int index = 0; index < DQMEntityClassMap.Length; index++)
			{
				DQMEntityClassMap[index] = null;
			}
			DQMEntityClassMap[(int) entity_type.point_ety] = TDQMPointEty.PointEtyRegistry.PointEtyInstance;
			DQMEntityClassMap[(int) entity_type.ray_ety] = TDQMRayEty.RayEtyClassRef.RayEtyInstance;
			DQMEntityClassMap[(int) entity_type.list_ety] = TDQMListEty.ListEtyClassRef.ListEtyInstance;
			DQMEntityClassMap[(int) entity_type.line_ety] = TDQMLineEty.LineEtyClassRef.LineEtyInstance;
			DQMEntityClassMap[(int) entity_type.curve_ety] = TDQMCurveEty.CurveEtyClassRef.CurveEtyInstance;
			DQMEntityClassMap[(int) entity_type.arc_ety] = TDQMArcEty.ArcEtyClassRef.ArcEtyInstance;
			DQMEntityClassMap[(int) entity_type.text_ety] = TDQMTextEty.TextEtyClassRef.TextEtyInstance;
			DQMEntityClassMap[(int) entity_type.spiral_ety] = TDQMSpiralEty.SpiralEtyClassRef.SpiralEtyInstance;
			DQMEntityClassMap[(int) entity_type.triangle_ety] = TDQMTriangleEty.TriangleEtyClassRef.TriangleEtyInstance;
		}
		
		public static void InitializeEntityClasses()
		{
			RegisterEntityClasses();
		}
		
		public static object __Debug__PlanDQMEntityManagerBase = null;
		
		static DQMtype()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMtype).TypeHandle);
			// The map is allocated before anything else in the constructor, so it exists when
			// InitializeEntityClasses runs at the end, after the listed units have been
			// initialized.
			DQMEntityClassMap = new TDQMEntityBase.EntityClassRef[34];
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PlotType.Units.PlotType).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PLANDECL.Units.PLANDECL).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MapCtrlsDecls.Units.MapCtrlsDecls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StreamUtils.Units.StreamUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EnhancedObjectList.Units.EnhancedObjectList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMOBase.Units.DQMOBase).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMFont.Units.DQMFont).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			InitializeEntityClasses();
		}
		
	} // DQMtype
} // DQMtype.Units
