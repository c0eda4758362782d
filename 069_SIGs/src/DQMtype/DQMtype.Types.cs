/*
 * Shared vocabulary of enums, flag sets, bounded index types and delegate signatures, with no
 * executable logic. Several types come in pairs: an ordinal enum and a Flags set in which each
 * member's bit is 1 shifted by that member's ordinal, as with dqm_trace_point_type and
 * dqm_trace_point_group, or TDQMEntityListState and TDQMEntityListStates. entity_type lists every
 * entity kind, and real_entity_type and plugin_entity_type restate slices of it under the same
 * numbers, so casts between them keep their meaning. The subrange enums name only their bounds,
 * and the range itself is recorded in Delphi attributes.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace DQMtype
{
    /// <summary>
    /// All four bounds are passed by ref, so the callee reads the caller's current box and any
    /// value it assigns is what the caller holds afterwards. Callers must therefore pass assignable
    /// variables, not constants or properties.
    /// </summary>
    public delegate void Application_Extents_Callback_proc(
        ref double MinX,
        ref double MinY,
        ref double MaxX,
        ref double MaxY);

    public enum EntryModes : byte
    {
        LineMode,
        PointMode,
        LineModeOnly,
    }

    /// <summary>
    /// Byte values run from start_marker_fld at 0 to end_marker_fld at 249, so the two markers are
    /// the lowest and highest members. The fixed kinds fill 1 to 48 and user1_fld starts at 49. A
    /// byte tops out at 255, so at most six more members fit after end_marker_fld.
    /// </summary>
    public enum FLD_type : byte
    {
        start_marker_fld,
        null_fld,
        real_fld,
        east_fld,
        north_fld,
        height_fld,
        chain_fld,
        angle_fld,
        latitude_fld,
        longitude_fld,
        bearing_fld,
        dist_fld,
        deltaX_fld,
        deltaY_fld,
        rot_fld,
        offset_fld,
        grade_fld,
        int_fld,
        alpha_fld,
        code_fld,
        descr_fld,
        prompt_fld,
        border_prompt_fld,
        newpt_name_str_fld,
        anypt_name_str_fld,
        longint_fld,
        anyexistpt_name_fld,
        existpt_name_fld,
        ctrlpt_name_fld,
        fldpt_name_fld,
        geopt_name_fld,
        symsize_fld,
        patlen_fld,
        linewidth_fld,
        charsize_fld,
        hotkey_fld,
        bool_fld,
        YN_fld,
        switch_fld,
        toggle_fld,
        tick_fld,
        button_fld,
        fieldbtn_fld,
        byte_fld,
        char_fld,
        colour_box_fld,
        class_fld,
        any_mm_fld,
        subscreen_fld,
        /// <summary>
        /// userN_fld has the value 48 + N; for example, user10_fld is 58 and user200_fld is 248.
        /// </summary>
        user1_fld,
        user2_fld,
        user3_fld,
        user4_fld,
        user5_fld,
        user6_fld,
        user7_fld,
        user8_fld,
        user9_fld,
        user10_fld,
        user11_fld,
        user12_fld,
        user13_fld,
        user14_fld,
        user15_fld,
        user16_fld,
        user17_fld,
        user18_fld,
        user19_fld,
        user20_fld,
        user21_fld,
        user22_fld,
        user23_fld,
        user24_fld,
        user25_fld,
        user26_fld,
        user27_fld,
        user28_fld,
        user29_fld,
        user30_fld,
        user31_fld,
        user32_fld,
        user33_fld,
        user34_fld,
        user35_fld,
        user36_fld,
        user37_fld,
        user38_fld,
        user39_fld,
        user40_fld,
        user41_fld,
        user42_fld,
        user43_fld,
        user44_fld,
        user45_fld,
        user46_fld,
        user47_fld,
        user48_fld,
        user49_fld,
        user50_fld,
        user51_fld,
        user52_fld,
        user53_fld,
        user54_fld,
        user55_fld,
        user56_fld,
        user57_fld,
        user58_fld,
        user59_fld,
        user60_fld,
        user61_fld,
        user62_fld,
        user63_fld,
        user64_fld,
        user65_fld,
        user66_fld,
        user67_fld,
        user68_fld,
        user69_fld,
        user70_fld,
        user71_fld,
        user72_fld,
        user73_fld,
        user74_fld,
        user75_fld,
        user76_fld,
        user77_fld,
        user78_fld,
        user79_fld,
        user80_fld,
        user81_fld,
        user82_fld,
        user83_fld,
        user84_fld,
        user85_fld,
        user86_fld,
        user87_fld,
        user88_fld,
        user89_fld,
        user90_fld,
        user91_fld,
        user92_fld,
        user93_fld,
        user94_fld,
        user95_fld,
        user96_fld,
        user97_fld,
        user98_fld,
        user99_fld,
        user100_fld,
        user101_fld,
        user102_fld,
        user103_fld,
        user104_fld,
        user105_fld,
        user106_fld,
        user107_fld,
        user108_fld,
        user109_fld,
        user110_fld,
        user111_fld,
        user112_fld,
        user113_fld,
        user114_fld,
        user115_fld,
        user116_fld,
        user117_fld,
        user118_fld,
        user119_fld,
        user120_fld,
        user121_fld,
        user122_fld,
        user123_fld,
        user124_fld,
        user125_fld,
        user126_fld,
        user127_fld,
        user128_fld,
        user129_fld,
        user130_fld,
        user131_fld,
        user132_fld,
        user133_fld,
        user134_fld,
        user135_fld,
        user136_fld,
        user137_fld,
        user138_fld,
        user139_fld,
        user140_fld,
        user141_fld,
        user142_fld,
        user143_fld,
        user144_fld,
        user145_fld,
        user146_fld,
        user147_fld,
        user148_fld,
        user149_fld,
        user150_fld,
        user151_fld,
        user152_fld,
        user153_fld,
        user154_fld,
        user155_fld,
        user156_fld,
        user157_fld,
        user158_fld,
        user159_fld,
        user160_fld,
        user161_fld,
        user162_fld,
        user163_fld,
        user164_fld,
        user165_fld,
        user166_fld,
        user167_fld,
        user168_fld,
        user169_fld,
        user170_fld,
        user171_fld,
        user172_fld,
        user173_fld,
        user174_fld,
        user175_fld,
        user176_fld,
        user177_fld,
        user178_fld,
        user179_fld,
        user180_fld,
        user181_fld,
        user182_fld,
        user183_fld,
        user184_fld,
        user185_fld,
        user186_fld,
        user187_fld,
        user188_fld,
        user189_fld,
        user190_fld,
        user191_fld,
        user192_fld,
        user193_fld,
        user194_fld,
        user195_fld,
        user196_fld,
        user197_fld,
        user198_fld,
        user199_fld,
        user200_fld,
        /// <summary>
        /// 249, one past user200_fld.
        /// </summary>
        end_marker_fld,
    }

    public enum FieldTypes : byte
    {
        realtype,
        distance,
        inttype,
        angletype,
        bearingtype,
        gradetype,
        lattype,
        longtype,
        ext_gradetype,
    }

    /// <summary>
    /// Values 0 to 7 follow declaration order, so the extra names count down while their values
    /// rise: extra_3 is 4, extra_2 is 5, extra_1 is 6, and last_GPS_pt_method is 7, the highest.
    /// </summary>
    public enum GPS_pt_method_type : byte
    {
        GPS_non_GPS,
        GPS_autonomous,
        GPS_Code_diff,
        GPS_Phase_diff,
        extra_3,
        extra_2,
        extra_1,
        last_GPS_pt_method,
    }

    /// <summary>
    /// The Guid attribute fixes the interface identifier seen through COM interop. Both methods
    /// work on a TStream passed in by the caller and report their outcome as a bool.
    /// </summary>
    [Guid("F9080D12-9A0B-4B22-9C39-2D929FB790E2")]
    public interface ISitePersistency
    {
        bool SaveToStream(TStream  Stream);
        bool LoadFromStream(TStream  Stream);
    }

    /// <summary>
    /// Each member is a single bit. Bits 0 to 3 are bottom left, right, centre and null_posn1; bits
    /// 4 to 7 repeat that pattern for top and bits 8 to 11 for centre. Bits 12 to 14 are descender
    /// with no placeholder, and user1 to user5 take bits 15 to 19. user5 at 524288 needs more than
    /// 16 bits, so the type needs its uint backing. For example, combining bottom_left and
    /// top_centre gives 1 + 64 = 65.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(PlotType.text_position_type))]
    public enum PosnOptions : uint
    {
        bottom_left = 1,
        bottom_right = 2,
        bottom_centre = 4,
        null_posn1 = 8,
        top_left = 16,
        top_right = 32,
        top_centre = 64,
        null_posn2 = 128,
        centre_left = 256,
        centre_right = 512,
        centre_centre = 1024,
        null_posn3 = 2048,
        descender_left = 4096,
        descender_right = 8192,
        descender_centre = 16384,
        user1 = 32768,
        user2 = 65536,
        user3 = 131072,
        user4 = 262144,
        user5 = 524288,
    }

    public enum SDRFileAction : byte
    {
        WriteSDR,
        AppendSDR,
        NewSDR,
    }

    public enum TDQMEntityListState : byte
    {
        elsDestroying,
    }

    /// <summary>
    /// elsDestroying has ordinal 0 in TDQMEntityListState, so its bit is 1, and the only set values
    /// possible are 0 (empty) and 1.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(TDQMEntityListState))]
    public enum TDQMEntityListStates : byte
    {
        elsDestroying = 1,
    }

    public enum TEntityKeyListPurpose : byte
    {
        klpPointAttachmentList,
        klpCollectionEntityElementList,
    }

    public delegate string User_PosnMenuNameFuncTYPE(PlotType.text_position_type Posn);

    /// <summary>
    /// Only the bounds are named. C# lets any ushort be cast to this type, so a value such as 150
    /// is legal but unnamed, and nothing in the enum itself rejects values above 20000; that limit
    /// exists only in the TUInt32Subrange attribute.
    /// </summary>
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TUInt32Subrange(0, 20000, typeof(ushort))]
    public enum annotation_index_type : ushort
    {
        MinValue = 0,
        MaxValue = 20000,
    }

    /// <summary>
    /// The ordinals differ from coord_types below: east_ is 0 here while easting is 2 there, and 0
    /// there is paper_x. A value of one type therefore cannot simply be cast to the other.
    /// </summary>
    public enum axis_var_type : byte
    {
        east_,
        north_,
        height_,
        chainage_,
        offset_,
        x_,
        y_,
        latitude_,
        longitude_,
    }

    public enum browse_info_types : byte
    {
        position_info,
        layer_info,
        annotation_info,
        symbol_info,
        latlong_info,
    }

    public enum coord_types : byte
    {
        paper_x,
        paper_y,
        easting,
        northing,
        chainage,
        offset,
        ht,
    }

    /// <summary>
    /// null_coords is 0, the value of any unset field of this type.
    /// </summary>
    public enum curve_pt_types : byte
    {
        null_coords,
        DB_point,
        coord_pair,
    }

    public enum curve_tangent_types : byte
    {
        normal_tangent,
        reflected_tangent,
        straight_tangent,
        radial_tangent,
    }

    public delegate void displayProcedure();

    public enum dqm_event_types : byte
    {
        dqm_event_pulldown_start,
        dqm_event_pulldown_end,
        dqm_event_generate_point,
        dqm_event_display_field,
        dqm_event_field_selection,
        dqm_event_tag_keytrap,
        dqm_event_open_browse_window,
        dqm_event_close_browse_window,
        dqm_event_browse_entity,
        dqm_event_highlight_field,
        dqm_event_save_data,
    }

    /// <summary>
    /// Each bit is 1 shifted by the ordinal of the dqm_trace_point_type member with the same name.
    /// For example, dqm_surface_edge_point has ordinal 4 and bit 16, and a set of the start and end
    /// points is 1 + 2 = 3.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(dqm_trace_point_type))]
    [System.Flags]
    public enum dqm_trace_point_group : byte
    {
        dqm_entity_start_point = 1,
        dqm_entity_end_point = 2,
        dqm_interval_point = 4,
        dqm_triangle_intercept_point = 8,
        dqm_surface_edge_point = 16,
        dqm_off_surface_point = 32,
    }

    public enum dqm_trace_point_type : byte
    {
        dqm_entity_start_point,
        dqm_entity_end_point,
        dqm_interval_point,
        dqm_triangle_intercept_point,
        dqm_surface_edge_point,
        dqm_off_surface_point,
    }

    public enum duplicate_point_action : byte
    {
        renumber_point,
        query_point,
    }

    public enum entity_ba_type : byte
    {
        _points,
        _cadpts,
        _lines,
        _arcs,
        _curves,
        _rays,
        _textrecs,
        _lists,
        _list_entries,
        _text_buffers,
        _Btree,
    }

    /// <summary>
    /// Values are the ordinals 0 to 33. plugin_etyN has the value N + 8, so plugin_ety1 to
    /// plugin_ety20 take 9 to 28, matching plugin_entity_type; for example, plugin_ety12 is 20.
    /// real_entity_type covers 0 to 28.
    /// </summary>
    public enum entity_type : byte
    {
        point_ety,
        ray_ety,
        list_ety,
        line_ety,
        curve_ety,
        arc_ety,
        text_ety,
        unused_ety1,
        spiral_ety,
        plugin_ety1,
        plugin_ety2,
        plugin_ety3,
        plugin_ety4,
        plugin_ety5,
        plugin_ety6,
        plugin_ety7,
        plugin_ety8,
        plugin_ety9,
        plugin_ety10,
        plugin_ety11,
        plugin_ety12,
        plugin_ety13,
        plugin_ety14,
        plugin_ety15,
        plugin_ety16,
        plugin_ety17,
        plugin_ety18,
        plugin_ety19,
        plugin_ety20,
        /// <summary>
        /// triangle_ety is 29; it and the four members after it, up to cadpt_ety at 33, lie outside
        /// the 0 to 28 range of real_entity_type.
        /// </summary>
        triangle_ety,
        coord_ety,
        unknown_ety,
        keyboard_ety,
        cadpt_ety,
    }

    public delegate bool func_type();

    /// <summary>
    /// As with annotation_index_type, only the bounds 0 and 10000 are named, and the ushort backing
    /// holds that range.
    /// </summary>
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TUInt32Subrange(0, 10000, typeof(ushort))]
    public enum linetype_index_type : ushort
    {
        MinValue = 0,
        MaxValue = 10000,
    }

    public enum list_entity_types : byte
    {
        hatch_entity,
        string_entity,
        lot_entity,
        slope_entity,
    }

    public enum mark_shapes : byte
    {
        cross_mark,
        box_mark,
        triangle_mark,
        diamond_mark,
        cursor_mark,
        arrows_mark,
    }

    public delegate void mooz_callback_proc();

    public enum mouse_symbols : byte
    {
        clock,
        solid_ptr,
        hollow_ptr,
    }

    public delegate bool plot_filter_function(entity_type what, TDQMEntityBase entity);

    /// <summary>
    /// The numbers match entity_type, so a cast in either direction keeps the member:
    /// (entity_type)plugin_entity_type.plugin_ety5 is entity_type.plugin_ety5, and both are 13.
    /// Casting an entity_type outside 9 to 28 to this type yields an unnamed value, because C# does
    /// not check the range.
    /// </summary>
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TUInt32Subrange(9, 28, typeof(entity_type))]
    public enum plugin_entity_type : byte
    {
        plugin_ety1 = 9,
        plugin_ety2 = 10,
        plugin_ety3 = 11,
        plugin_ety4 = 12,
        plugin_ety5 = 13,
        plugin_ety6 = 14,
        plugin_ety7 = 15,
        plugin_ety8 = 16,
        plugin_ety9 = 17,
        plugin_ety10 = 18,
        plugin_ety11 = 19,
        plugin_ety12 = 20,
        plugin_ety13 = 21,
        plugin_ety14 = 22,
        plugin_ety15 = 23,
        plugin_ety16 = 24,
        plugin_ety17 = 25,
        plugin_ety18 = 26,
        plugin_ety19 = 27,
        plugin_ety20 = 28,
    }

    /// <summary>
    /// Uses the same numbers as entity_type, from point_ety at 0 to plugin_ety20 at 28, so it is a
    /// prefix view that leaves out triangle_ety through cadpt_ety.
    /// </summary>
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TUInt32Subrange(0, 28, typeof(entity_type))]
    public enum real_entity_type : byte
    {
        point_ety = 0,
        ray_ety = 1,
        list_ety = 2,
        line_ety = 3,
        curve_ety = 4,
        arc_ety = 5,
        text_ety = 6,
        unused_ety1 = 7,
        spiral_ety = 8,
        plugin_ety1 = 9,
        plugin_ety2 = 10,
        plugin_ety3 = 11,
        plugin_ety4 = 12,
        plugin_ety5 = 13,
        plugin_ety6 = 14,
        plugin_ety7 = 15,
        plugin_ety8 = 16,
        plugin_ety9 = 17,
        plugin_ety10 = 18,
        plugin_ety11 = 19,
        plugin_ety12 = 20,
        plugin_ety13 = 21,
        plugin_ety14 = 22,
        plugin_ety15 = 23,
        plugin_ety16 = 24,
        plugin_ety17 = 25,
        plugin_ety18 = 26,
        plugin_ety19 = 27,
        plugin_ety20 = 28,
    }

    public enum reference_type : byte
    {
        ground,
        plotter,
    }

    public enum screen_results : byte
    {
        input_done,
        menu_selected,
        trapped,
        checking,
        scale_changed,
    }

    public enum search_method : byte
    {
        first,
        next,
        match,
        last,
        previous,
    }

    public enum spiral_type : byte
    {
        clothoid,
        cubic,
    }
}
