/*
 * Gathers compile-time constants: string lengths and item counts, pen and dimension limits,
 * special characters, and a large set of numeric record identifiers. It also holds two mutable
 * grade limits and one helper that packs a scale_type and a double into a size_rec. Because these
 * members are const, their values are copied into the code that reads them at compile time, so any
 * code that uses a changed value has to be rebuilt. The static constructor only calls
 * InitializeUnits, which is empty. It runs before the first static field read or method call, but
 * reading a const never triggers it.
 */
using Borland.Delphi;
using Borland.Delphi.Runtime;
using Borland.Delphi.Runtime.Internal;
using Borland.Delphi.Units;
using Borland.Vcl.Runtime;
using Borland.Vcl.Units;
using DataTable;
using IEEE_Reals;
using Pas_DECL;
using SCCalc;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BaseType
{
	namespace Units
    {
        public sealed class BaseType
		{
			/// <summary>
			/// pt_class_count is 21 and TotalPtClass is 20, and neither is derived from the other,
			/// so changing one does not move the other.
			/// </summary>
			public const byte pt_class_count = 21;

			public const byte TotalPtClass = 20;

			public const byte HydroPtClass = 3;

			/// <summary>
			/// Every *_length_G constant below is 15 except SDyesNo_length_G (4), SDoutopt_length_G
			/// (5) and SDcom_length_G (4). symbol_len, linetype_len, pen_name_len and font_name_len
			/// are also 15, but each is a separate literal.
			/// </summary>
			public const byte SDstr_length_g = 15;

			/// <summary>
			/// Character constants are written as hex escapes; this one is the double quote, and
			/// the next three are '~', '%' and '|'.
			/// </summary>
			public const char PSquote = '\x0022';

			public const char PSptNamePrefix = '\x007E';

			public const char MacroPrefix = '\x0025';

			public const char NewLineChar = '\x007C';

			/// <summary>
			/// The only negative constant, which is why it is typed sbyte; a byte cannot hold -1.
			/// </summary>
			public const sbyte WindowTitle = -1;

			public const byte SDpointannot_count = 11;

			public const byte Sdpointannot_length_G = 15;

			public const byte sdlineannot_count = 7;

			public const byte sdlineAnnot_length_G = 15;

			/// <summary>
			/// SDpaper_count further down is also 11, but the two are independent literals.
			/// </summary>
			public const byte SDpaperSize_count = 11;

			public const byte SDpaperSize_length_G = 15;

			public const byte SDgridType_count = 6;

			public const byte SDgridType_length_G = 15;

			public const byte SDyesNo_count = 2;

			public const byte SDyesNo_length_G = 4;

			public const byte SDoutOpt_count = 31;

			public const byte SDoutopt_length_G = 5;

			public const byte SDcom_count = 3;

			public const byte SDcom_length_G = 4;

			public const byte SDpaper_count = 11;

			/// <summary>
			/// With max_pen this gives the range 1 to 15 inclusive; nothing in this class checks a
			/// value against it.
			/// </summary>
			public const byte min_pen = 1;

			public const byte max_pen = 15;

			/// <summary>
			/// 255 is byte.MaxValue, so a byte variable can never be larger than this limit.
			/// </summary>
			public const byte max_road_num = 255;

			public const byte road_name_len = 40;

			public const byte symbol_len = 15;

			public const byte linetype_len = 15;

			public const byte pen_name_len = 15;

			public const byte font_name_len = 15;

			/// <summary>
			/// Enum-typed constants are allowed because enum members are compile-time constants;
			/// which members fall between these two depends on the declaration order of
			/// country_type.
			/// </summary>
			public const country_type first_country = country_type.USA;

			public const country_type last_country = country_type.Vietnam;

			public const byte max_pattern_len = 40;

			public const byte max_patterns = 20;

			/// <summary>
			/// The escapes are ',' here, then '?' for any_char and '*' for any_string.
			/// </summary>
			public const char separator = '\x002C';

			public const char any_char = '\x003F';

			public const char any_string = '\x002A';

			/// <summary>
			/// 1E+300 is the same magnitude that MathLib's Tan and ArcTanh return as a literal, and
			/// MinReal below is its reciprocal.
			/// </summary>
			public const double MaxReal = 1E+300;

			public const double MinReal = 1E-300;

			/// <summary>
			/// maxdim, maxrow and maxcol all equal byte.MaxValue.
			/// </summary>
			public const byte maxdim = 255;

			public const byte maxrow = 255;

			public const byte maxcol = 255;

			public const byte Max_Files_In_Current_Dir_To_Save = 30;

			/// <summary>
			/// Record identifiers start here. Within a run, the values share their last two digits
			/// and step by 100. For example, this run goes landdist_rec 2, circuit_rec 102,
			/// Trvs_Adj_Method_Rec 202 and on to Default_curve_pivot_rec 1502.
			/// </summary>
			public const byte landdist_rec = 2;

			public const byte circuit_rec = 102;

			public const byte Trvs_Adj_Method_Rec = 202;

			/// <summary>
			/// Values up to 255 are declared byte and larger ones ushort, so 202 above is a byte
			/// and 302 here a ushort. Raising a byte constant past 255 needs its type changed, or
			/// the declaration will not compile.
			/// </summary>
			public const ushort Trvs_Exist_Pt_Warn_Rec = 302;

			public const ushort Trvs_Distance_DP_Rec = 402;

			public const ushort Trvs_Assign_Pt_No_Rec = 502;

			public const ushort Trvs_Coord_DP_Rec = 602;

			public const ushort Trvs_Azimth_Disply_Rec = 702;

			public const ushort Printer_Deg_Symbol_Rec = 802;

			public const ushort Trvs_Split_Block_Rec = 902;

			public const ushort GeodatSepChar_rec = 1002;

			public const ushort GeodatCombObsPos_rec = 1102;

			public const ushort DataEntry_DP_rec = 1202;

			public const ushort DQM_print_2_NotePad_rec = 1302;

			public const ushort DQM_print_2_Printer_rec = 1402;

			public const ushort Default_curve_pivot_rec = 1502;

			/// <summary>
			/// Has the same value as Trvs_Adj_Method_Rec, so the two cannot both be case labels in
			/// one switch statement.
			/// </summary>
			public const byte utm_semimajor_axis_rec = 202;

			/// <summary>
			/// Has the same value as Trvs_Exist_Pt_Warn_Rec.
			/// </summary>
			public const ushort utm_flattening_rec = 302;

			public const byte version_rec = 3;

			public const byte plotter_type_rec = 4;

			public const byte print_auto_page_rec = 6;

			/// <summary>
			/// Together with print_auto_page_rec, this run goes 6, 106, 206 and on to
			/// display_volume_units_rec at 3106, with no gaps or repeats.
			/// </summary>
			public const byte cad_SDlnWork_rec = 106;

			public const byte cad_SDpatLenUnits_rec = 206;

			public const ushort cad_SDlnWidthUnits_rec = 306;

			public const ushort cad_SDsymSizeUnits_rec = 406;

			public const ushort cad_SDsymRotUnits_rec = 506;

			public const ushort cad_SDAnOffUnits_rec = 606;

			public const ushort cad_SDAnRotUnits_rec = 706;

			public const ushort cad_SDchSizeUnits_rec = 806;

			public const ushort cad_SDAnOfflink_rec = 906;

			public const ushort cad_SDptAnPos_rec = 1006;

			public const ushort cad_SDlnAnPos_rec = 1106;

			public const ushort cad_SDarcAnPos_rec = 1206;

			public const ushort cad_SDcvAnPos_rec = 1306;

			public const ushort cad_SDarcAnnot_rec = 1406;

			public const ushort cad_SDcvAnnot_rec = 1506;

			public const ushort cad_SDarcAnDP_rec = 1606;

			public const ushort cad_SDcvAnDP_rec = 1706;

			public const ushort DQM_autosave_interval_rec = 1806;

			public const ushort new_road_spiral_rec = 1906;

			public const ushort default_speed_table_rec = 2006;

			public const ushort Speed_table_method_rec = 2106;

			public const ushort plan_scale_rec = 2206;

			public const ushort sd_cad_ln_pen = 2306;

			public const ushort sd_cad_ln_type = 2406;

			public const ushort sd_cad_tx_pen = 2506;

			public const ushort sd_cad_tx_charset = 2606;

			public const ushort sd_cad_pt_symbol = 2706;

			public const ushort sd_cad_pt_pen = 2806;

			public const ushort SD_gen_table_rec = 2906;

			public const ushort SD_plot_table_rec = 3006;

			public const ushort display_volume_units_rec = 3106;

			/// <summary>
			/// The run ending in 07 goes 7, 107, 207, 307, 407, 607, 707; no constant here uses
			/// 507.
			/// </summary>
			public const byte scale_factor_rec = 7;

			public const byte cad_SDaccuracy_rec = 107;

			public const byte cad_SDbillow_rec = 207;

			public const ushort cad_SDAnOffX_rec = 307;

			public const ushort cad_SDAnOffY_rec = 407;

			public const ushort super_rate_rec = 607;

			public const ushort earth_radius_rec = 707;

			public const byte pl_prms1_rec = 8;

			public const byte pl_prms2_rec = 9;

			public const byte XSPlotEditor_PlotFormatName_rec = 10;

			/// <summary>
			/// The run ending in 11 is not numerically ordered in the source:
			/// profile_vert_exagg_fact_rec (711) comes after the 5xxx values.
			/// </summary>
			public const byte sd_cad_ln_width = 11;

			public const byte sd_cad_ln_patlen = 111;

			public const byte sd_cad_tx_size = 211;

			public const ushort sd_cad_tx_rot = 311;

			public const ushort sd_cad_pt_size = 411;

			public const ushort sd_cad_pt_rot = 511;

			public const ushort Template_Num_Gotos_rec = 2411;

			public const ushort Super_Side_Method_rec = 2511;

			public const ushort Dongle_Product_ID_rec = 5211;

			public const ushort Sidemenu_is_default_rec = 5311;

			public const ushort Print_Traverse_On_rec = 5411;

			public const ushort Contour_Label_Orientation_rec = 5511;

			public const ushort profile_vert_exagg_fact_rec = 711;

			public const byte first_prog_to_run_rec = 12;

			public const byte temp_drive_rec = 13;

			/// <summary>
			/// The run ending in 14 has two blocks that meet at 2414, and the value is shared (see
			/// mh_ghost_colour).
			/// </summary>
			public const byte plotter_calib_flag = 14;

			public const byte plotter_calib_x = 114;

			public const byte plotter_calib_y = 214;

			public const ushort trav_entry_rec = 2414;

			public const ushort trav_text_rec = 2514;

			public const ushort trav_angle_rec = 2614;

			public const ushort trav_curve_rec = 2714;

			public const ushort trav_press_rec = 2814;

			public const ushort trav_sea_lev_rec = 2914;

			public const ushort trav_vert_rec = 3014;

			public const ushort trav_adj_rec = 3114;

			public const ushort trav_auto_pt_rec = 3214;

			public const ushort trav_repeat_rec = 3314;

			public const ushort trav_entry_type_rec = 3414;

			public const ushort Reserved_NETVER_1 = 3514;

			public const ushort mh_invalid_colour = 1814;

			public const ushort mh_foul_colour = 1914;

			public const ushort mh_surface_colour = 2014;

			public const ushort mh_combined_colour = 2114;

			public const ushort mh_overflow_colour = 2214;

			public const ushort mh_fsurface_colour = 2314;

			/// <summary>
			/// Has the same value as trav_entry_rec.
			/// </summary>
			public const ushort mh_ghost_colour = 2414;

			public const ushort mh_free_layers_rec = 5014;

			public const ushort mh_ann_start_rec = 5114;

			public const ushort mh_ann_length_rec = 5214;

			public const ushort dvm_com3_irq_rec = 5314;

			public const ushort dvm_com4_irq_rec = 5414;

			public const ushort SDR_tx_device_Rec = 5514;

			public const ushort menu_annotation_rec = 5614;

			public const ushort Screen_area_Dp_rec = 5714;

			public const ushort Report_area_Dp_rec = 5814;

			public const ushort Currency_Decimal_Seperator_Rec = 5914;

			public const ushort Volume_Calc_Method_Rec = 6014;

			public const ushort Prismoidal_Correction_Rec = 6114;

			public const ushort Vertical_Calc_Method_Rec = 6214;

			public const ushort chainage_display_rec = 6314;

			public const byte Modules_Installed_On_Hard_Disk_rec = 15;

			/// <summary>
			/// In the run ending in 16, the values 116, 216 and 316 are each used twice:
			/// dig_port_rec, dig_baud_rec and dig_parity_rec share them with dig_max_defl_rec,
			/// dig_min_pt_dist_rec and dig_max_pt_dist_rec.
			/// </summary>
			public const byte dig_type_rec = 16;

			public const byte dig_port_rec = 116;

			public const byte dig_baud_rec = 216;

			public const ushort dig_parity_rec = 316;

			/// <summary>
			/// Has the same value as dig_port_rec; the next two likewise match dig_baud_rec and
			/// dig_parity_rec.
			/// </summary>
			public const byte dig_max_defl_rec = 116;

			public const byte dig_min_pt_dist_rec = 216;

			public const ushort dig_max_pt_dist_rec = 316;

			public const ushort dig_max_ln_dist_rec = 416;

			public const ushort dig_max_del_dist_rec = 516;

			public const ushort dig_menu_top_rec = 616;

			public const ushort dig_menu_bottom_rec = 716;

			public const byte mh_invalid_symbol = 17;

			public const byte mh_foul_symbol = 117;

			public const byte mh_surface_symbol = 217;

			public const ushort mh_combined_symbol = 317;

			public const ushort mh_overflow_symbol = 417;

			public const ushort mh_fsurface_symbol = 517;

			public const ushort mh_ghost_symbol = 617;

			public const ushort mh_invalid_line = 717;

			public const ushort mh_foul_line = 817;

			public const ushort mh_surface_line = 917;

			public const ushort mh_combined_line = 1017;

			public const ushort mh_overflow_line = 1117;

			public const ushort mh_fsurface_line = 1217;

			public const ushort mh_ghost_line = 1317;

			public const ushort round_bearings_rec = 1417;

			public const ushort Dongle_System_rec = 3017;

			public const ushort Decimal_point_rec = 3117;

			public const ushort TIME_STAMP_REQD = 3217;

			public const ushort DQM_Save_Option = 3317;

			/// <summary>
			/// The run ending in 17 is listed out of numeric order; DQM_autosave_delay_rec (1717)
			/// follows values in the 3000s.
			/// </summary>
			public const ushort DQM_autosave_delay_rec = 1717;

			public const ushort LSQ_options_rec = 1817;

			public const ushort DQM_OKkey_rec = 1917;

			public const ushort DQM_SideKey_rec = 2017;

			public const ushort DQM_QuitKey_rec = 2117;

			public const ushort Report_Name_Len_Rec = 4417;

			public const ushort Calc_CR_BSState = 4517;

			public const ushort Calc_CR_AZAngle = 4617;

			public const ushort Graphio_sort_order = 4717;

			public const ushort Number_backups_rec = 4817;

			public const ushort dbed_decimal_places_displayed = 4917;

			public const ushort dbed_fields_to_list = 5017;

			public const ushort dbed_points_ordered_by = 5117;

			public const ushort ignore_command_line_program_rec = 5217;

			public const ushort Tsheet_HeaderSpace_rec = 2717;

			public const ushort Tsheet_FooterSpace_rec = 2817;

			public const byte pl_calib_x_d_rec = 18;

			public const byte pl_calib_x_m_rec = 118;

			public const byte pl_calib_y_d_rec = 218;

			public const ushort pl_calib_y_m_rec = 318;

			public const ushort redusdr_tol_rec = 418;

			public const ushort trav_miscl_tol_rec = 518;

			public const ushort trav_inst_scale_rec = 618;

			public const ushort trav_hair_tol_rec = 718;

			/// <summary>
			/// The run ending in 19 is contiguous from 19 to 719 in steps of 100.
			/// </summary>
			public const byte low_dist_tol_rec = 19;

			public const byte mid_dist_tol_rec = 119;

			public const byte hi_dist_tol_rec = 219;

			public const ushort rnd_when_less_low_rec = 319;

			public const ushort rnd_when_less_mid_rec = 419;

			public const ushort rnd_when_less_hi_rec = 519;

			public const ushort rnd_when_grtr_hi_rec = 619;

			public const ushort trav_az_corr_rec = 719;

			/// <summary>
			/// No record constant in the run ending in 20 takes the base value 20; TotalPtClass,
			/// which is 20, is unrelated.
			/// </summary>
			public const byte GMT_OFFSET = 120;

			public const ushort Currency_Symbol_Rec = 420;

			public const ushort transfer_num_point_id_to_descr = 2420;

			public const ushort Favourite_SDR_version = 1320;

			public const ushort last_shutdown_date_rec = 720;

			public const ushort expiry_date_rec = 820;

			public const ushort Point_Field_Value_Rec = 3620;

			public const ushort Code_Field_Value_Rec = 3720;

			public const byte LSPlotEditor_PlotFormatName_rec = 21;

			public const byte x_custom_paper = 22;

			public const byte y_custom_paper = 122;

			public const ushort redusdr_pr_rec = 822;

			public const ushort redusdr_dup_rec = 922;

			public const ushort redusdr_ren_rec = 1022;

			public const ushort redusdr_options_rec = 1222;

			public const ushort copy_prot_cluster_rec = 1322;

			public const ushort Stored_Sector_rec = 722;

			public const ushort stored_sector_lo_rec = 1422;

			public const ushort stored_sector_hi_rec = 1522;

			public const ushort DQM_autosave_interval_option_rec = 3222;

			public const ushort System_Coprocessor_rec = 3322;

			public const ushort autoform_feed_rec = 3422;

			public const ushort sheet_length_rec = 3522;

			public const ushort printer_port_rec = 3622;

			public const ushort printer_baud_rec = 3722;

			public const ushort printer_parity_rec = 3822;

			/// <summary>
			/// entry_order_n equals 3922 + 100·n. For example, entry_order_7 = 3922 + 700 = 4622,
			/// and entry_order_15 ends the block at 5422.
			/// </summary>
			public const ushort entry_order_0_rec = 3922;

			public const ushort entry_order_1_rec = 4022;

			public const ushort entry_order_2_rec = 4122;

			public const ushort entry_order_3_rec = 4222;

			public const ushort entry_order_4_rec = 4322;

			public const ushort entry_order_5_rec = 4422;

			public const ushort entry_order_6_rec = 4522;

			public const ushort entry_order_7_rec = 4622;

			public const ushort entry_order_8_rec = 4722;

			public const ushort entry_order_9_rec = 4822;

			public const ushort entry_order_10_rec = 4922;

			public const ushort entry_order_11_rec = 5022;

			public const ushort entry_order_12_rec = 5122;

			public const ushort entry_order_13_rec = 5222;

			public const ushort entry_order_14_rec = 5322;

			public const ushort entry_order_15_rec = 5422;

			public const ushort contour_flag_rec = 5522;

			public const ushort check_copy_prot_rec = 5622;

			public const ushort SDR_Rx_device_Rec = 5722;

			public const ushort block_reqd_rec = 5822;

			public const ushort DQM_autosave_prompt_rec = 5922;

			public const ushort Suppress_plotter_init_rec = 6022;

			public const ushort Card_Send_Codes_Rec = 6122;

			public const ushort Pen_optimiser_rec = 6222;

			public const ushort DQM_autosave_delay_option_rec = 6322;

			/// <summary>
			/// cfg_param_n equals 100·n + 23, with cfg_param_ver as n = 0; for example,
			/// cfg_param_17 = 1700 + 23 = 1723.
			/// </summary>
			public const byte cfg_param_ver = 23;

			public const byte cfg_param_1 = 123;

			public const byte cfg_param_2 = 223;

			public const ushort cfg_param_3 = 323;

			public const ushort cfg_param_4 = 423;

			public const ushort cfg_param_5 = 523;

			public const ushort cfg_param_6 = 623;

			public const ushort cfg_param_7 = 723;

			public const ushort cfg_param_8 = 823;

			public const ushort cfg_param_9 = 923;

			public const ushort cfg_param_10 = 1023;

			public const ushort cfg_param_11 = 1123;

			public const ushort cfg_param_12 = 1223;

			public const ushort cfg_param_13 = 1323;

			public const ushort cfg_param_14 = 1423;

			public const ushort cfg_param_15 = 1523;

			public const ushort cfg_param_16 = 1623;

			public const ushort cfg_param_17 = 1723;

			public const ushort cfg_param_18 = 1823;

			public const ushort cfg_param_19 = 1923;

			public const ushort cfg_param_20 = 2023;

			public const ushort cfg_param_21 = 2123;

			public const ushort cfg_param_22 = 2223;

			public const ushort cfg_param_23 = 2323;

			public const ushort cfg_param_24 = 2423;

			public const ushort cfg_param_25 = 2523;

			public const ushort cfg_param_26 = 2623;

			public const ushort cfg_param_27 = 2723;

			public const ushort cfg_param_28 = 2823;

			public const ushort cfg_param_29 = 2923;

			public const ushort cfg_param_30 = 3023;

			public const ushort cfg_param_31 = 3123;

			public const byte sysdat_SDR_job_filename = 24;

			public const byte rdwks_sheet_size_rec = 25;

			public const byte plan_name_and_file_rec = 26;

			public const byte Control_Codes_rec = 28;

			public const byte traverse_codes_rec = 29;

			public const byte Currency_Dps_Rec = 30;

			/// <summary>
			/// Currency_Symbol_Pos_Rec and bckgnd_colour_rec are both 130.
			/// </summary>
			public const byte Currency_Symbol_Pos_Rec = 130;

			public const byte bckgnd_colour_rec = 130;

			public const byte forgnd_colour_rec = 230;

			public const ushort hilite_colour_rec = 330;

			public const ushort display_distance_units_rec = 430;

			public const ushort angle_units_rec = 530;

			public const ushort temperature_units_rec = 630;

			public const ushort pressure_units_rec = 730;

			public const ushort ser1_baud_rec = 830;

			public const ushort ser1_parity_rec = 930;

			public const ushort ser2_baud_rec = 1030;

			public const ushort ser2_parity_rec = 1130;

			public const ushort ser3_baud_rec = 1230;

			public const ushort ser3_parity_rec = 1330;

			public const ushort bearing_display_rec = 1430;

			public const ushort SDR_tx_display_rec = 1530;

			public const ushort SDR_port_rec = 1630;

			public const ushort SDR_rx_baud_rec = 1730;

			public const ushort SDR_rx_parity_rec = 1830;

			public const ushort SDR_tx_baud_rec = 1930;

			public const ushort SDR_tx_parity_rec = 2030;

			public const ushort SDR_prgld_baud_rec = 2130;

			public const ushort SDR_prgld_version_rec = 2230;

			public const ushort mouse_rec = 2330;

			public const ushort mouse_step_rec = 2430;

			public const ushort hard_disc_flag_rec = 2530;

			public const ushort bckgnd_attr_rec = 2630;

			public const ushort forgnd_attr_rec = 2730;

			public const ushort hilite_attr_rec = 2830;

			public const ushort display_EN_rec = 2930;

			public const ushort SDR_rx_display_rec = 3030;

			public const ushort SDR_rx_format_rec = 3130;

			public const byte plotter_port_rec = 31;

			public const byte pl_baud_rec = 131;

			public const byte pl_parity_rec = 231;

			public const ushort paper_size_rec = 331;

			public const ushort ser4_baud_rec = 431;

			public const ushort ser4_parity_rec = 531;

			public const ushort plotter_flag_rec = 631;

			public const ushort screen_flag_rec = 731;

			public const ushort DXF_flag_rec = 831;

			public const ushort disc_flag_rec = 931;

			public const ushort upto_plot_numb = 1031;

			public const ushort xtrafile_open_meth = 1131;

			public const ushort default_plot_number = 1231;

			public const ushort ascii_xfer_option_rec = 1331;

			public const ushort ascii_xfer_format_rec = 1431;

			/// <summary>
			/// three_d_plot_rec and polyline_reqd_rec share 3031 and 3131 with fatpos_lo_rec and
			/// fatpos_hi_rec further down.
			/// </summary>
			public const ushort three_d_plot_rec = 3031;

			public const ushort polyline_reqd_rec = 3131;

			public const ushort trav_symbols_rec = 2131;

			public const ushort trav_linetypes_rec = 2231;

			public const ushort country_indx_rec = 2431;

			public const ushort Language_file_rec = 2531;

			public const ushort lang_version_rec = 2631;

			public const ushort display_area_units_rec = 2731;

			public const ushort grade_units_rec = 2831;

			public const ushort Sector_size_DIV_128_rec = 5831;

			/// <summary>
			/// GsDrivnum_rec and fat12bits_rec are both 5931.
			/// </summary>
			public const ushort GsDrivnum_rec = 5931;

			public const ushort fat12bits_rec = 5931;

			public const ushort fatpos_rec = 1531;

			public const ushort fatpos_lo_rec = 3031;

			public const ushort fatpos_hi_rec = 3131;

			/// <summary>
			/// Single-record identifiers run from 32 to 45 in steps of 1, with no constant at 38.
			/// </summary>
			public const byte banner_rec = 32;

			public const byte Undelete_Job_rec = 33;

			public const byte annotation_def_rec = 34;

			public const byte acad_file_name_rec = 35;

			public const byte disc_file_name_rec = 36;

			public const byte graphics_driver_rec = 37;

			public const byte Printer_file_path_rec = 39;

			public const byte DBCS_Name = 40;

			public const byte DBCS_File1 = 41;

			public const byte DBCS_File2 = 42;

			public const byte DBCS_File3 = 43;

			public const byte DBCS_File4 = 44;

			public const byte DBCS_Misc = 45;

			/// <summary>
			/// From here the identifiers step by 1, from 7021 to 7034, rather than by 100.
			/// </summary>
			public const ushort ArcElementByDeltaAngle_rec = 7021;

			public const ushort SideSlope_grade_units_rec = 7022;

			public const ushort Default_Super_Crossfall_rec = 7023;

			public const ushort RunOffPercentInCurveIn_rec = 7024;

			public const ushort RunOffPercentInCurveOut_rec = 7025;

			public const ushort RunOffLengthIn_rec = 7026;

			public const ushort RunOffLengthOut_rec = 7027;

			public const ushort DXFContourMaxLength_rec = 7028;

			public const ushort DXFContoursAsLines_rec = 7029;

			public const ushort GridOrientation_rec = 7030;

			public const ushort AzimuthFromSouth_rec = 7031;

			public const ushort Default_Batter_Template_rec = 7032;

			public const ushort Default_NBatter_Template_rec = 7033;

			public const ushort Default_Top_Surface_rec = 7034;

			public const byte max_rounding_choices = 6;

			/// <summary>
			/// NullBAHandle is one above BA_maxarrays and equal to byte.MaxValue, so it differs
			/// from every value up to BA_maxarrays while still fitting in a byte.
			/// </summary>
			public const byte BA_maxarrays = 254;

			public const byte NullBAHandle = 255;

			/// <summary>
			/// These two are static fields, not const or readonly, so any code can reassign them at
			/// run time. Reading them also triggers the static constructor.
			/// </summary>
			public static double positive_vertical_grade = 99999999.999;

			public static double negative_vertical_grade = -99999999.999;

			/// <summary>
			/// Runs once, before the first static method call or static field read; const reads are
			/// inlined and do not cause it to run.
			/// </summary>
			static BaseType()
			{
				InitializeUnits();
			}

			/// <summary>
			/// Builds the record by assigning its fields directly. The local is never created with
			/// new, so this compiles only while units and value are every field of size_rec; a
			/// field added to size_rec must also be set here.
			/// </summary>
			public static size_rec SizeRec([In] scale_type Units, [In] double Value)
			{
				size_rec sizeRec;
				sizeRec.units = Units;
				sizeRec.value = Value;
				return sizeRec;
			}

			/// <summary>
			/// Empty; any code added here runs once, from the static constructor.
			/// </summary>
			public static void InitializeUnits()
			{
			}
		}
	}
}
