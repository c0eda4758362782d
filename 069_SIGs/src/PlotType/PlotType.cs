/*
 * Declares the plotting vocabulary: annotation kinds and their 64-bit flag set, the plotter
 * command and model lists, and serial port settings. It also covers grid, text, lot and slope
 * layout enums, plus delegates for drawing, moving, plot confirmation, layer definition and point
 * information.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;

namespace PlotType
{
  [TUnitName("PlotType")]
  public enum Anntype : byte {no_annotation, Point, Station, Description, Height, Noptann,
  Name_Height, Pt_Name, Pt_Height, Coordinates, PointTextAnn, AreaAnn, NoLineAnn, DistAnn,
  BearAndDistAnn, QuadAndDistAnn, InclAndDistAnn, LineTextAnn, TravAnn, NocvAnn,
  CurveTextAnn, NoArcAnn, ArcLenAnn, ArcRadAnn, LenAndRadAnn, ArcTextAnn}

  /// <summary>
  /// Draw_to_procedure and Move_to_procedure share one signature but are distinct delegate types,
  /// so one cannot be assigned to the other without wrapping.
  /// </summary>
  [TUnitName("PlotType")]
  public delegate void Draw_to_procedure(Double x, Double y);
  [TUnitName("PlotType")]
  public delegate void Move_to_procedure(Double x, Double y);

  /// <summary>
  /// Command kinds run from delimiter_ at ordinal 0 to slant_ last. A member appended at the end
  /// leaves every existing ordinal unchanged.
  /// </summary>
  [TUnitName("PlotType")]
  public enum PlotComType : byte {delimiter_, init1_, init2_, pen_, line_, pitch_, move_,
  draw_, print_, terminator_, degreesymbol_, speed_, charrot_, charheight_, charwidth_,
  charset_, reldraw_, relmove_, relcircle_, curve_, windowLL_, windowUR_, gridmarker_,
  halfsize_, plotend_, slant_}

  /// <summary>
  /// Receives the start and end positions as byte line and column pairs, plus an int ApplInfo
  /// value.
  /// </summary>
  [TUnitName("PlotType")]
  public delegate void PlotLinePROCs(byte FromLine, byte FromCol,
  byte ToLine, byte ToCol, int ApplInfo);

  /// <summary>
  /// Str is passed by ref, so the callee may replace the caller's string.
  /// </summary>
  [TUnitName("PlotType")]
  public delegate void PlotStringPROCs(byte Line, ref String Str,
  int ApplInfo);

  [TUnitName("PlotType")]
  public enum TextPositionType : byte {PosnLeft, PosnCentre, PosnRight};

  [TUnitName("PlotType")]
  public enum Text_justification_type: byte
	{ Left_Justified, Right_Justified, Centre_Justified };

  [TUnitName("PlotType")]
  public enum SegVarietyType : byte { ArcSeg, LineSeg };

  [TUnitName("PlotType")]
  public enum annot_offset_type: byte { manual_offset, auto_offset }

  /// <summary>
  /// Bit n stands for annot_types ordinal n. ann_chainage, ordinal 8, is 256, and ann_arcangle,
  /// ordinal 32, is 4294967296, one past 32 bits, so the set needs ulong.
  /// </summary>
  [TSetElementType(typeof(annot_types))][Flags]
  [Serializable]
  [TUnitName("PlotType")]
  public enum annot_set: ulong { ann_pt_num = 1, ann_north = 2, ann_east = 4,
  ann_height = 8, ann_code = 16, ann_description = 32, ann_derivation = 64,
  ann_road = 128, ann_chainage = 256, ann_offset = 512, ann_design_discard = 1024,
  ann_pttext = 2048, ann_manholeref = 4096, ann_dummy1 = 8192, ann_dummy2 = 16384,
  ann_dummy3 = 32768, ann_dummy4 = 65536, ann_area = 131072, ann_dummy6 = 262144,
  ann_dummy7 = 524288, ann_dummy8 = 1048576, ann_bearing = 2097152,
  ann_distance = 4194304, ann_incangle = 8388608, ann_quadrant = 16777216,
  ann_linetext = 33554432, ann_traverse = 67108864, ann_travdist = 134217728,
  ann_length = 268435456, ann_radius = 536870912, ann_tanlength = 1073741824,
  ann_chordlength = 2147483648, ann_arcangle = 4294967296}

  /// <summary>
  /// The order of these elements defines the bits in annot_set, so inserting a member here shifts
  /// every later bit.
  /// </summary>
  [TUnitName("PlotType")]
  public enum annot_types: byte { ann_pt_num, ann_north, ann_east, ann_height,
  ann_code, ann_description, ann_derivation, ann_road, ann_chainage, ann_offset,
  ann_design_discard, ann_pttext, ann_manholeref, ann_dummy1, ann_dummy2, ann_dummy3,
  ann_dummy4, ann_area, ann_dummy6, ann_dummy7, ann_dummy8, ann_bearing, ann_distance,
  ann_incangle, ann_quadrant, ann_linetext, ann_traverse, ann_travdist, ann_length,
  ann_radius, ann_tanlength, ann_chordlength, ann_arcangle}

  /// <summary>
  /// The names double from b300 to b38400 over ordinals 0 to 7.
  /// </summary>
  [TUnitName("PlotType")]
  public enum baud_rates: byte {b300, b600, b1200, b2400, b4800, b9600, b19200, b38400}

  /// <summary>
  /// Byte subrange 1..250; only its bounds are named.
  /// </summary>
  [TSubrange]
  [TUnitName("PlotType")]
  [TUInt32Subrange(1, 250, typeof(System.Byte))]
  public enum command_range: byte {MinValue = 1, MaxValue = 250}

  /// <summary>
  /// COM1 to COM4 take ordinals 0 to 3, and LPT1 to LPT3 take 4 to 6.
  /// </summary>
  [TUnitName("PlotType")]
  public enum comms_ports: byte {COM1, COM2, COM3, COM4, LPT1, LPT2, LPT3}

  /// <summary>
  /// draw_procedure and slope_draw_procedure have identical parameters but are separate delegate
  /// types.
  /// </summary>
  [TUnitName("PlotType")]
  public delegate void draw_procedure(Double from_x, Double from_y,
  Double to_x, Double to_y);

  [TUnitName("PlotType")]
  public enum dxf_file_types: byte {dxf_ascii, dxf_binary}

  [TUnitName("PlotType")]
  public enum graph_kind: byte {lin, arc}

  [TUnitName("PlotType")]
  public enum grid_border_pos_types: byte {outside_border, inside_border, middle_border,
  out_and_in_border}

  [TUnitName("PlotType")]
  public enum grid_border_types: byte {full_border, partial_border, no_border}

  [TUnitName("PlotType")]
  public enum grid_cut_types: byte {no_cuts, border_cuts, full_cuts}

  /// <summary>
  /// Lists every order of the three letters D, U and V, then the shorter DV, VD and V.
  /// </summary>
  [TUnitName("PlotType")]
  public enum grid_label_formats: byte {DVU, DUV, VDU, VUD, UDV, UVD, DV, VD, V}

  [TUnitName("PlotType")]
  public enum grid_label_pos_types: byte {above_line, below_line, start_line, end_line}

  [TUnitName("PlotType")]
  public enum grid_label_types: byte {NE, latlong, both}

  [TUnitName("PlotType")]
  public enum grid_sides: byte {left, right, bottom, top, crosses}

  [TUnitName("PlotType")]
  public delegate void layer_define_procedure();

  [TUnitName("PlotType")]
  public enum lot_entry_types: byte {loop_start, lot_line, clockwise_arc, anticlockwise_arc}

  [TUnitName("PlotType")]
  public enum marker_type: byte {marker_spare0, dot_mark, plus_mark, star_mark,
  circle_mark, X_mark, tag_mark}

  [TUnitName("PlotType")]
  public enum output_destination: byte {thescreen, thedisc, theplotter, acadfile}

  [TUnitName("PlotType")]
  public enum parity_types: byte {even_parity, odd_parity, no_parity}

  /// <summary>
  /// plot_config is passed by ref, so the callee may write to the caller's variable;
  /// plotter_summary_str is passed by value.
  /// </summary>
  [TUnitName("PlotType")]
  public delegate bool plot_ok_func(ref plot_config_rec plot_config, String plotter_summary_str);

  [TUnitName("PlotType")]
  public enum plotter_types: byte { DMP_40, DMP_42, DMP_52, DMP_52MP, DMP_56, HP_7585,
  HP_7580, HP_7570, HP_7475, HP_GL, HP_GL2, MUTOH_FIP, GP_9001, GP_9101, PD_9011, PD_9111,
  FP_5301, MP_1000, MP_3200, GX_1002R, BENSON_13, BENSON_16}

  /// <summary>
  /// info is a ref object marked as Variant, so the callee may store a value of any type into the
  /// caller's variable. info_reqd is an annot_types element.
  /// </summary>
  [TUnitName("PlotType")]
  public delegate void point_info_proc(annot_types info_reqd,
  object info_ptr, [Borland.Vcl.Variant] ref object info);

  [TUnitName("PlotType")]
  public enum sheet_types: byte {sheet_start, sheet_end, sheets_from}

  [TUnitName("PlotType")]
  public delegate void slope_draw_procedure(Double from_x, Double from_y,
  Double to_x, Double to_y);

  [TUnitName("PlotType")]
  public enum slope_lot_entry_types: byte { slope_start, slope_line, slope_arc,
  slope_arc2, slope_curve, slope_curve2, slope_curve3}

  [TUnitName("PlotType")]
  public enum slope_tangent_types: byte { slope_normal_tangent, slope_reflected_tangent,
  slope_straight_tangent, slope_radial_tangent}

  /// <summary>
  /// The @ lets the C# keyword default serve as the member name.
  /// </summary>
  [TUnitName("PlotType")]
  public enum subpattern_kinds: byte {@default, non_truncatable, text_param}

  /// <summary>
  /// Byte subrange 1..10 with only its bounds named.
  /// </summary>
  [TSubrange]
  [TUnitName("PlotType")]
  [TUInt32Subrange(1, 10, typeof(System.Byte))]
  public enum subpattern_range: byte {MinValue = 1, MaxValue = 10}

  [TUnitName("PlotType")]
  public enum text_cursor_kinds: byte {t_top, t_middle, t_bottom}

  [TUnitName("PlotType")]
  public enum text_greek_type: byte {size_greek, always_greek, never_greek}

  [TUnitName("PlotType")]
  public enum text_just_type: byte {left_just, right_just, centre_just, column_just}

  /// <summary>
  /// The members come in rows of four: bottom 0-2, top 4-6, centre 8-10 and descender 12-14, with a
  /// null_posn member in the fourth slot of the first three rows. For these ordinals, div 4 gives
  /// the row and mod 4 the column, so top_centre, 6, is row 1, column 2. user1 to user5 follow at
  /// 15 to 19.
  /// </summary>
  [TUnitName("PlotType")]
  public enum text_position_type: byte { bottom_left, bottom_right, bottom_centre,
  null_posn1, top_left, top_right, top_centre, null_posn2, centre_left, centre_right,
  centre_centre, null_posn3, descender_left, descender_right, descender_centre,
  user1, user2, user3, user4, user5 }

  [TUnitName("PlotType")]
  public enum text_wrap_type: byte {no_wrap, word_wrap}
}
