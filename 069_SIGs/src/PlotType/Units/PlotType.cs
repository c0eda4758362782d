/*
 * Holds the shared constants of the plotting code: trigonometric values, unit scales, drawing
 * modes, and annotation, grid, printer, plotter and symbol limits. It also holds bit masks and
 * shifts for a packed text-format value. The static constructor runs an empty initializer, and a
 * nested private class declares a field of each plot record, procedure and array type.
 */
using System;
using Borland.Delphi;

namespace PlotType.Units
{
	public sealed class PlotType
	{
		/// <summary>
		/// These are the sine and cosine of 3° and 60° to ten places; Cos60Degrees is exactly 0.5
		/// and Sin60Degrees is √3/2.
		/// </summary>
		public const double Sin3Degrees = 0.05233595624;

		public const double Cos3Degrees = 0.9986295348;

		public const double Sin60Degrees = 0.8660254038;

		public const double Cos60Degrees = 0.5;

		/// <summary>
		/// Multiplying an angle in degrees by π/180 gives radians, for example 90 × 0.0174533 ≈
		/// 1.5708.
		/// </summary>
		public const double PiBy180 = Math.PI / 180.0;

		/// <summary>
		/// This is π/1800, one tenth of PiBy180, so a count of tenths of a degree times it gives
		/// radians: 900 × 0.00174533 ≈ 1.5708.
		/// </summary>
		public const double PiBy1800 = 0.0017453292519943296;

		/// <summary>
		/// At 10000 steps per metre one step is 0.1 mm, so 2.5 m is 25000 steps.
		/// </summary>
		public const double steps_per_metre = 10000.0;

		public const ushort GSX_character_width = 409;

		public const byte Overwrite_mode = 1;

		public const byte XOR_mode = 3;

		public const byte Erase_mode = 4;

		public const string acad_degreesymbol = "%%d";

		public const string acad_degreesymbol2 = "%%D";

		/// <summary>
		/// Holds π/180 to double precision, the same value as PiBy180, so a product with it is in
		/// radians when the input is in degrees.
		/// </summary>
		public const double radstodeg = 0.017453292519943295;

		public const double PiBy4 = Math.PI / 4.0;

		public const byte max_edges = 10;

		public const byte annot_count = 33;

		public const byte annot_width = 20;

		public const byte max_annot_lines = 14;

		public const byte max_annot_length = 32;

		public const byte ann_both = 0;

		public const byte ann_left = 1;

		public const byte ann_right = 2;

		public const byte ann_split = 3;

		public const ushort max_lot_list_size = 500;

		public const bool using_real8 = true;

		/// <summary>
		/// edge_index, invalid_point and not_on_surface all equal int.MaxValue and tri_not_known is
		/// one less, so each lies far above the 1,000,000 limits in A_Max_coord_num_value and
		/// A_Max_Tri_num_value.
		/// </summary>
		public const int edge_index = 2147483647;

		public const int invalid_point = 2147483647;

		public const int not_on_surface = 2147483647;

		public const uint tri_not_known = 2147483646u;

		public const ushort start_coord_num = 10000;

		public const ushort start_tri_num = 20000;

		public const uint A_Max_coord_num_value = 1000000u;

		public const uint A_Max_Tri_num_value = 1000000u;

		public const double pi_by_two = Math.PI / 2.0;

		public const sbyte text_grid_cut_length = -1;

		public const byte grid_name_len = 16;

		public const string grid_file_name = "GRIDS.DAT";

		public const byte max_grids = 52;

		public const byte max_menu_height = 13;

		public const string current_grid_version = "Version 2.0";

		public const byte MaxPrinters = 50;

		public const byte Max_prin_len = 30;

		public const byte Max_code_len = 4;

		public const byte Max_Resolutions = 3;

		public const byte Max_Resolution_Size = 15;

		public const byte plotter_name_len = 10;

		public const plotter_types first_plotter_type = plotter_types.DMP_40;

		public const plotter_types last_plotter_type = plotter_types.BENSON_16;

		public const plotter_types last_plotter_type_for_USA = plotter_types.HP_GL;

		public const byte unknown_sheet = 0;

		public const byte max_command = 250;

		public const byte max_ltype_lsegs = 250;

		/// <summary>
		/// Max_Symbols, max_linetypes, maxsymbols and max_patterns are all 255, the largest value a
		/// byte can hold.
		/// </summary>
		public const byte Max_Symbols = byte.MaxValue;

		/// <summary>
		/// 63750 is 250 × 255, that is max_ltype_lsegs times max_linetypes, while max_linesegments,
		/// 64000, is 250 × 256.
		/// </summary>
		public const ushort max_segments = 63750;

		public const byte max_linetypes = byte.MaxValue;

		public const ushort max_linesegments = 64000;

		public const byte max_points_per_symbol = 3;

		public const byte max_subpatterns = 10;

		public const sbyte end_of_list = -1;

		/// <summary>
		/// These masks split a packed text-format value: bits 0–1 hold the x position, 2–3 the y
		/// position, 4–5 the justification, bit 6 the wrap flag and 7–8 the greeking mode. Each
		/// field is read as (value &amp; mask) &gt;&gt; shift, so 38 gives x 2 (posn_centre), y 1
		/// (posn_right) and justification 2.
		/// </summary>
		public const byte x_posn_mask = 3;

		public const byte x_posn_shift = 0;

		public const byte y_posn_mask = 12;

		public const byte y_posn_shift = 2;

		public const byte justify_mask = 48;

		public const byte justify_shift = 4;

		public const byte wrap_mask = 64;

		public const byte wrap_shift = 6;

		/// <summary>
		/// 384 covers bits 7 and 8, so a packed value carrying greeking needs at least nine bits;
		/// 256 &amp; 384 is 256, and shifted right by 7 it gives 2, greek_never.
		/// </summary>
		public const ushort greek_mask = 384;

		public const byte greek_shift = 7;

		public const byte posn_undef = 3;

		public const byte posn_left = 0;

		public const byte posn_right = 1;

		public const byte posn_centre = 2;

		public const byte posn_descender = 3;

		public const byte greek_on_size = 0;

		public const byte greek_always = 1;

		public const byte greek_never = 2;

		public const byte maxsymbols = byte.MaxValue;

		public const byte max_patterns = byte.MaxValue;

		static PlotType()
		{
			InitializeUnit();
		}

		public static void InitializeUnit()
		{
		}

		/// <summary>
		/// Declares one private field per record, procedure and array type of the plotting code,
		/// including the two-dimensional matrix and the arrays of printers, grid names and slope
		/// coordinates.
		/// </summary>
		private sealed class PlotRecordTypesHolder
		{
			private Move_to_procedure moveToProcedure;

			private Draw_to_procedure drawToProcedure;

			private layer_define_procedure layerDefineProcedure;

			private PlotStringPROCs plotStringProcs;

			private PlotLinePROCs plotLineProcs;

			private BoxCharTableCtrlRec boxCharTableCtrl;

			private marker_type marker;

			private alpha_str alphaString;

			private plot_window_rec plotWindow;

			private paper_rec paper;

			private coordrec coord;

			private double[,] matrix;

			private PlotComType plotCom;

			private Text_justification_type textJustification;

			private TextPositionType textPosition;

			private CadText_list_rec cadTextList;

			private vector vectorValue;

			private output_destination outputDestination;

			private plotter_types_rec plotterTypes;

			private annot_types annotTypes;

			private annot_set annotSet;

			private annot_set_string annotSetString;

			private Anntype annType;

			private bool[] annotFlags;

			private annot_offset_type annotOffset;

			private annot_string annotString;

			private annot_string_rec annotStringRec;

			private annotation_record annotation;

			private Char_size_rec charSize;

			private Char_size_rec[] charSizes;

			private point_info_proc pointInfoProc;

			private lot_entry_types lotEntryType;

			private lot_list_rec lotListRec;

			private lot_list_rec[] lotListRecs;

			private lot_list_record lotListRecord;

			private draw_procedure drawProcedure;

			private hatch_limits_rec hatchLimits;

			private contrec contour;

			private coord_rec coordRec;

			private ba_coord_rec baCoordRec;

			private int[] coordNumbers;

			private int[] triNumbers;

			private tri_rec triangle;

			private BA_contrec baContour;

			private curve_ptr_rec curvePtr;

			private grid_cross_rec gridCross;

			private grid_cut_types gridCutType;

			private grid_cut_rec gridCut;

			private char_attr charAttr;

			private grid_label_formats gridLabelFormat;

			private grid_label_types gridLabelType;

			private grid_label_pos_types gridLabelPos;

			private grid_sides gridSide;

			private bool[] gridSideFlags;

			private grid_label_rec gridLabel;

			private grid_border_types gridBorderType;

			private grid_border_pos_types gridBorderPos;

			private grid_border_rec gridBorder;

			private grid_name_str gridName;

			private grid_rec grid;

			private grid_name_str[] gridNames;

			private double[] gridValues;

			private Printer_record printer;

			private Printer_record[] printers;

			private Printgl_config printglConfig;

			private dxf_file_types dxfFileType;

			private plotter_types plotterType;

			private plotter_str plotterName;

			private baud_rates baudRate;

			private parity_types parity;

			private comms_ports commsPort;

			private plot_destination_rec plotDestination;

			private sheet_types sheetType;

			private CalcdRealRec calcdReal;

			private CalcdRealRec[] calcdReals;

			private plot_config_rec plotConfig;

			private plot_ok_func plotOkFunc;

			private slope_coord_rec slopeCoord;

			private slope_coord_rec[] slopeCoords;

			private slope_curve_data_rec slopeCurveData;

			private slope_curve_data_rec slopeCurveData2;

			private slope_lot_entry_types slopeLotEntryType;

			private slope_tangent_types slopeTangentType;

			private slope_lot_record slopeLotRecord;

			private slope_draw_procedure slopeDrawProcedure;

			private annot_rec annotRec;

			private linetype_rec linetype;

			private symbol_rec symbol;

			private job_status_rec jobStatus;

			private sym_name_str symbolName;

			private subpattern_kinds subpatternKind;

			private subpattern_definition subpattern;

			private subpattern_range subpatternRange;

			private other_subpattern_definition otherSubpattern;

			private subpattern_definition[] subpatterns;

			private co_ord coOrd;

			private graph_kind graphKind;

			private graph_command graphCommand;

			private other_graph_command otherGraphCommand;

			private command_range commandRange;

			private graph_command[] graphCommands;

			private text_cursor_kinds textCursorKind;

			private fill_def fill;

			private other_pattern otherPattern;

			private SymbolType symbolType;

			private SegVarietyType segVariety;

			private SegmentType segment;

			private text_x_posn_type textXPosn;

			private text_y_posn_type textYPosn;

			private text_position_type textPositionValue;

			private text_just_type textJust;

			private text_wrap_type textWrap;

			private text_greek_type textGreek;

			private text_format_rec textFormat;
		}
	}
}
