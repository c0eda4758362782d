/*
 * Declares plan layout types: a string-to-string macro callback, macro kinds, and file record and
 * object kinds with their subranges. It also declares plot kinds with a flags set, and small
 * application, orientation, error and symbol-count types.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;


namespace PLANDECL
{
	[TUnitName("PLANDECL")]
	public delegate String ApplExpandMacroFunc(String s);

  /// <summary>
  /// Macro_alpha and Macro_omega sit first and last, so the ordinal of every other macro lies
  /// strictly between them.
  /// </summary>
  [TUnitName("PLANDECL")]
  public enum MacroType: byte {Macro_alpha, job_id_macro, job_name_macro, job_descr_macro,
  job_ref_macro, job_surv_macro, job_op_macro, origin_macro, scale_macro, rotn_macro,
  plot_name_macro, SDR_job_macro, SDR_file_macro, SDR_date_macro, date_macro, time_macro,
  originN_macro, originE_macro, file_macro, vert_scale_macro, horiz_scale_macro,
  datum_macro, start_chn_macro, end_chn_macro, sheet_start_chn_macro, sheet_end_chn_macro,
  sheet_num_macro, number_of_sheets_macro, road_num_macro, road_name_macro, Macro_omega}

  [TUnitName("PLANDECL")]
  public enum application_type: byte {plotted, boundary}

  [TUnitName("PLANDECL")]
  public enum file_rec_types: byte {f_header, p_header, p_rectangle, p_symbol,
  p_line, p_text, p_legend, l_symbol, l_pattern, f_dummy}

  [TUnitName("PLANDECL")]
  public enum objects: byte {header_obj, window_obj, rectangle_obj, symbol_obj,
  line_obj, text_obj, legend_obj}

  [TUnitName("PLANDECL")]
  public enum paper_orientation_types: byte {landscape, portrait}

  /// <summary>
  /// Subrange of file_rec_types. p_rectangle is ordinal 2 there, after f_header and p_header, and
  /// the names that follow run to p_legend at 6. So the numbers agree between the two types.
  /// </summary>
  [TUInt32Subrange(2, 6, typeof(file_rec_types))]
  [TSubrange]
  [TUnitName("PLANDECL")]
  public enum plan_entity_type: byte {p_rectangle = 2, p_symbol, p_line, p_text, p_legend}

  [TUnitName("PLANDECL")]
  public enum plan_errcodes: byte {success, no_plan_err, no_window_err, no_header_err}

  /// <summary>
  /// One bit for each plotting_types ordinal: no_plot (0) gives 1 and plan_plot (2) gives 4. So
  /// plan_plot together with long_sec_plot is 12.
  /// </summary>
  [TSetElementType(typeof(plotting_types))][Flags]
  [Serializable]
  [TUnitName("PLANDECL")]
  public enum plan_window_set: byte {no_plot = 1, any_plot = 2, plan_plot = 4,
  long_sec_plot = 8, cross_sec_plot = 16, mass_haul_plot = 32, ddd_plot = 64}

  /// <summary>
  /// Uses the same scheme over objects, leaving out header_obj and window_obj (0 and 1), so
  /// rectangle_obj through legend_obj keep 2 to 6.
  /// </summary>
  [TSubrange]
  [TUInt32Subrange(2, 6, typeof(objects))]
  [TUnitName("PLANDECL")]
  public enum plot_object_type: byte {rectangle_obj = 2, symbol_obj, line_obj,
  text_obj, legend_obj}

  [TUnitName("PLANDECL")]
  public enum plotting_types: byte {no_plot, any_plot, plan_plot, long_sec_plot,
  cross_sec_plot, mass_haul_plot, ddd_plot}

  [TSubrange]
  [TUInt32Subrange(1, 3, typeof(System.Byte))]
  [TUnitName("PLANDECL")]
  public enum sym_insert_num_type: byte {MinValue = 1, MaxValue = 3}
}
