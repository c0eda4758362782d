/*
 * Holds the numeric flags, masks, shift counts and small codes for rendering options in one
 * unsigned 32-bit enum. The members form many separate value sets laid out one after another, and
 * each set restarts its own numbering, so one number carries many names: 0x1 alone names more than
 * twenty members. Composite members are the bitwise OR of single bits, and Mask and Shift pairs
 * describe a field above the low byte. Members with small consecutive values are codes compared by
 * equality rather than bits.
 */
namespace HOOPS;
/// <summary>TK_Rendering_Parameters::flags</summary>
public enum TKO_Rendering_Option_Bits : uint {
    TKO_Interp_Texture_Faces = 0x1U,
    TKO_Interp_Texture_Edges = 0x2U,
    TKO_Interp_Texture_Markers = 0x4U,
    /// <summary>
    /// 0x7 is Faces 0x1 | Edges 0x2 | Markers 0x4, so (v &amp; 0x7) != 0 when any texture
    /// interpolation bit is set.
    /// </summary>
    TKO_Interp_Texture = 0x7U,
    TKO_Interp_Color_Faces = 0x8U,
    TKO_Interp_Color_Edges = 0x10U,
    TKO_Interp_Color_Markers = 0x20U,
    /// <summary>
    /// 0x38 = 0x8 | 0x10 | 0x20, the three color bits.
    /// </summary>
    TKO_Interp_Color = 0x38U,
    TKO_Interp_Index_Faces = 0x40U,
    TKO_Interp_Index_Edges = 0x80U,
    /// <summary>
    /// 0xC0 = 0x40 | 0x80 covers faces and edges only; the markers index bit is
    /// TKO_Interp_Index_Markers at 0x1000000 in the second run, and it is not part of this mask.
    /// </summary>
    TKO_Interp_Index_FE = 0xC0U,
    TKO_Interp_Lighting_Faces_Gouraud = 0x100U,
    TKO_Interp_Lighting_Faces_Phong = 0x200U,
    TKO_Interp_Lighting_Edges_Gouraud = 0x400U,
    TKO_Interp_Lighting_Edges_Phong = 0x800U,
    /// <summary>
    /// The lighting names are ORs over four bits: faces 0x300 = 0x100 | 0x200, edges 0xC00 = 0x400
    /// | 0x800, Gouraud 0x500 = 0x100 | 0x400, Phong 0xA00 = 0x200 | 0x800, and 0xF00 is all four.
    /// </summary>
    TKO_Interp_Lighting_Faces = 0x300U,
    TKO_Interp_Lighting_Edges = 0xC00U,
    TKO_Interp_Lighting_Gouraud = 0x500U,
    TKO_Interp_Lighting_Phong = 0xA00U,
    TKO_Interp_Lighting = 0xF00U,
    TKO_Rendo_HSR_Algorithm = 0x1000U,
    TKO_Rendo_THSR_Algorithm = 0x2000U,
    /// <summary>
    /// 0x3000 = HSR 0x1000 | THSR 0x2000.
    /// </summary>
    TKO_Rendo_Any_HSR = 0x3000U,
    TKO_Rendo_Local_Viewer = 0x4000U,
    TKO_Rendo_Perspective_Correction = 0x8000U,
    TKO_Rendo_Display_Lists = 0x10000U,
    TKO_Rendo_Debug = 0x20000U,
    TKO_Rendo_Technology = 0x40000U,
    TKO_Rendo_Quantization = 0x80000U,
    /// <summary>
    /// 0xC0000 = Technology 0x40000 | Quantization 0x80000.
    /// </summary>
    TKO_Rendo_TQ = 0xC0000U,
    TKO_Rendo_Attribute_Lock = 0x100000U,
    TKO_Rendo_Face_Displacement = 0x200000U,
    TKO_Rendo_Fog = 0x400000U,
    TKO_Rendo_Buffer_Options = 0x800000U,
    TKO_Rendo_Hidden_Line_Options = 0x1000000U,
    TKO_Rendo_LOD = 0x2000000U,
    TKO_Rendo_LOD_Options = 0x4000000U,
    TKO_Rendo_NURBS_Curve_Options = 0x8000000U,
    TKO_Rendo_NURBS_Surface_Options = 0x10000000U,
    /// <summary>
    /// 0x18000000 = curve 0x8000000 | surface 0x10000000.
    /// </summary>
    TKO_Rendo_NURBS_Options = 0x18000000U,
    TKO_Rendo_Stereo = 0x20000000U,
    TKO_Rendo_Stereo_Separation = 0x40000000U,
    /// <summary>
    /// Takes the top bit of the 32-bit range; the members after it start again at 0x1.
    /// </summary>
    TKO_Rendo_Extended = 0x80000000U,
    /// <summary>
    /// From here the values restart, so this member equals TKO_Interp_Texture_Faces and each later
    /// one equals some member above; a value alone cannot tell which name was meant, and converting
    /// it to a string may give any of the equal names.
    /// </summary>
    TKO_Rendo_Tessellation = 0x1U,
    TKO_Rendo_Transparency_Style = 0x2U,
    TKO_Rendo_Transparency_Hardware = 0x4U,
    TKO_Rendo_Cut_Geometry = 0x8U,
    TKO_Rendo_Depth_Range = 0x10U,
    TKO_Rendo_Mask_Transform = 0x20U,
    TKO_Rendo_Image_Scale = 0x40U,
    TKO_Rendo_Local_Cutting_Planes = 0x80U,
    TKO_Rendo_Simple_Shadow = 0x100U,
    TKO_Rendo_Geometry_Options = 0x200U,
    TKO_Rendo_Image_Tint = 0x400U,
    TKO_Interp_Index_Face_Isolines = 0x800U,
    TKO_Rendo_Force_Grayscale = 0x1000U,
    TKO_Rendo_Transparency_Options = 0x2000U,
    TKO_Rendo_General_Displacement = 0x4000U,
    TKO_Rendo_Join_Cutoff_Angle = 0x8000U,
    TKO_Rendo_Screen_Range = 0x10000U,
    TKO_Rendo_Stereo_Distance = 0x20000U,
    TKO_Rendo_Shadow_Map = 0x40000U,
    TKO_Rendo_Simple_Reflection = 0x80000U,
    TKO_Rendo_Ambient_Up_Vector = 0x100000U,
    TKO_Rendo_Gooch_Color_Range = 0x200000U,
    TKO_Rendo_Gooch_Diffuse_Weight = 0x400000U,
    TKO_Rendo_Antialias = 0x800000U,
    /// <summary>
    /// The markers index bit lives in this second run at 0x1000000, not beside the faces and edges
    /// index bits 0x40 and 0x80.
    /// </summary>
    TKO_Interp_Index_Markers = 0x1000000U,
    TKO_Rendo_Gooch_Color_Map = 0x2000000U,
    TKO_Interp_Lighting_Faces_Gooch = 0x4000000U,
    TKO_Interp_Lighting_Edges_Gooch = 0x8000000U,
    /// <summary>
    /// 0xC000000 = faces Gooch 0x4000000 | edges Gooch 0x8000000.
    /// </summary>
    TKO_Interp_Lighting_Gooch = 0xC000000U,
    TKO_Rendo_Transparency_Depth_Writing = 0x10000000U,
    TKO_Rendo_Vertex_Decimation = 0x20000000U,
    TKO_Rendo_Vertex_Displacement = 0x40000000U,
    /// <summary>
    /// Same value 0x80000000 as TKO_Rendo_Extended.
    /// </summary>
    TKO_Rendo_Extended2 = 0x80000000U,
    /// <summary>tk_rendering_extended2</summary>
    TKO_Rendo_Forced_Lock = 0x1U,
    TKO_Rendo_Frame_Buffer_Effects = 0x2U,
    TKO_Rendo_Scaled_Displacement = 0x4U,
    TKO_Rendo_Contour_Options = 0x8U,
    TKO_Rendo_Isoline_Options = 0x10U,
    TKO_Rendo_Diffuse_Texture_Tint = 0x20U,
    TKO_Rendo_Diffuse_Color_Tint = 0x40U,
    TKO_Rendo_Edge_Join_Cutoff_Angle = 0x80U,
    TKO_Rendo_Bump_Mapping_Parallax = 0x100U,
    TKO_Rendo_Randomize_Vertices = 0x200U,
    TKO_Rendo_Model_Compare = 0x400U,
    TKO_Rendo_Screen_Range_Offsets = 0x800U,
    TKO_Rendo_Eye_Dome_Lighting_Back_Color = 0x1000U,
    TKO_Rendo_Marker_Fastest = 0x2000U,
    TKO_Rendo_Override_Internal_Color = 0x4000U,
    TKO_Rendo_Glyph_Rotation = 0x8000U,
    TKO_Rendo_Text_Hardware_Acceleration = 0x10000U,
    /// <summary>
    /// HSR algorithm codes run from 0x0 to 0x9 and are compared by equality, not tested as bits:
    /// 0x3 equals 0x1 | 0x2 yet is its own code. For v = 0x95, v &amp; TKO_HSR_Mask gives 0x5.
    /// </summary>
    TKO_HSR_Hardware = 0x0U,
    TKO_HSR_SZB = 0x1U,
    TKO_HSR_Painters = 0x2U,
    TKO_HSR_Z_Sort_Only = 0x3U,
    TKO_HSR_Priority = 0x4U,
    TKO_HSR_Spider_Web = 0x5U,
    TKO_HSR_Hidden_Line = 0x6U,
    TKO_HSR_None = 0x7U,
    TKO_HSR_Fast_Hidden_Line = 0x8U,
    TKO_HSR_Depth_Peeling = 0x9U,
    TKO_HSR_Mask = 0xFU,
    /// <summary>
    /// Same four-bit width one nibble higher: 0x95 &amp; 0xF0 gives 0x90.
    /// </summary>
    TKO_THSR_Mask = 0xF0U,
    /// <summary>
    /// Two codes, 0 and 1.
    /// </summary>
    TKO_Peeling_Buffer = 0x0U,
    TKO_Peeling_Pixel = 0x1U,
    /// <summary>
    /// Style codes 0 to 2 sit under TKO_Transparency_Style_Mask 0xF; the members from 0x10 to 0x80
    /// are single bits above that nibble.
    /// </summary>
    TKO_Transparency_None = 0x0U,
    TKO_Transparency_Blending = 0x1U,
    TKO_Transparency_Screen_Door = 0x2U,
    TKO_Transparency_Style_Mask = 0xFU,
    TKO_Transparency_Peeling_Layers = 0x10U,
    TKO_Transparency_Peeling_Min_Area = 0x20U,
    TKO_Transparency_Peeling_Algorithm = 0x40U,
    TKO_Transparency_Extended = 0x80U,
    /// <summary>
    /// Mask and shift describe the second byte: (0x400 &amp; 0xFF00) &gt;&gt; 8 = 0x4 for
    /// TKO_Transparency_Peeling_Fast, and the four ZSort and Peeling members all fall inside it.
    /// </summary>
    TKO_Transparency_Extended_Mask = 0xFF00U,
    TKO_Transparency_Extended_Shift = 0x8U,
    TKO_Transparency_ZSort_Fast = 0x100U,
    TKO_Transparency_ZSort_Nice = 0x200U,
    TKO_Transparency_Peeling_Fast = 0x400U,
    TKO_Transparency_Peeling_Nice = 0x800U,
    TKO_FBE_None = 0x0U,
    TKO_FBE_Ambient_Occlusion = 0x1U,
    TKO_FBE_Bloom = 0x2U,
    TKO_FBE_Depth_of_Field = 0x4U,
    TKO_FBE_Eye_Dome_Lighting = 0x8U,
    TKO_FBE_Fast_Silhouettes = 0x10U,
    /// <summary>
    /// 0x1F is the OR of the five effect bits 0x1 to 0x10; TKO_FBE_None is 0, with no bit set.
    /// </summary>
    TKO_FBE_All = 0x1FU,
    TKO_Cut_Geometry_Level = 0x1U,
    TKO_Cut_Geometry_Tolerance = 0x2U,
    TKO_Cut_Geometry_Match_Color = 0x4U,
    TKO_Cut_Geometry_Edge_Weight = 0x8U,
    TKO_Cut_Geometry_Edge_Pattern = 0x10U,
    TKO_Cut_Geometry_Usage = 0x20U,
    /// <summary>
    /// The level, match color and usage values are small codes from 0 to 3, and they reuse the
    /// numbers of the Cut_Geometry flags just above.
    /// </summary>
    TKO_Cut_Geometry_Level_Entity = 0x0U,
    TKO_Cut_Geometry_Level_Segment = 0x1U,
    TKO_Cut_Geometry_Level_Segment_Tree = 0x2U,
    TKO_Cut_Geometry_Match_Color_Off = 0x0U,
    TKO_Cut_Geometry_Match_Color_Current = 0x1U,
    TKO_Cut_Geometry_Match_Color_First = 0x2U,
    TKO_Cut_Geometry_Match_Color_Last = 0x3U,
    TKO_Cut_Geometry_Usage_Off = 0x0U,
    TKO_Cut_Geometry_Usage_On = 0x1U,
    TKO_Cut_Geometry_Usage_Visibility = 0x2U,
    /// <summary>
    /// Level codes 0, 1 and 2, the same numbers as the cut geometry levels.
    /// </summary>
    TKO_Display_List_Level_Entity = 0x0U,
    TKO_Display_List_Level_Segment = 0x1U,
    TKO_Display_List_Level_Segment_Tree = 0x2U,
    /// <summary>
    /// On and Off have separate bits, so a value can carry neither, one or both.
    /// </summary>
    TKO_Simple_Shadow_On = 0x1U,
    TKO_Simple_Shadow_Off = 0x2U,
    TKO_Simple_Shadow_Plane = 0x4U,
    TKO_Simple_Shadow_Light_Direction = 0x8U,
    TKO_Simple_Shadow_Color = 0x10U,
    TKO_Simple_Shadow_Resolution = 0x20U,
    TKO_Simple_Shadow_Blur = 0x40U,
    TKO_Simple_Shadow_Extended = 0x80U,
    /// <summary>
    /// Mask 0xFF00 with shift 8 covers the second byte; (0x8000 &amp; 0xFF00) &gt;&gt; 8 = 0x80, so
    /// TKO_Simple_Shadow_Extended2 lands where TKO_Simple_Shadow_Extended sits in the low byte.
    /// </summary>
    TKO_Simple_Shadow_Extended_Mask = 0xFF00U,
    TKO_Simple_Shadow_Extended_Shift = 0x8U,
    TKO_Simple_Shadow_Auto = 0x100U,
    TKO_Simple_Shadow_Opacity = 0x200U,
    TKO_Simple_Shadow_Ignore_Transparency = 0x400U,
    TKO_Simple_Shadow_Use_Transparency = 0x800U,
    TKO_Simple_Shadow_Extended2 = 0x8000U,
    TKO_Shadow_Map_On = 0x1U,
    TKO_Shadow_Map_Off = 0x2U,
    TKO_Shadow_Map_Resolution = 0x4U,
    TKO_Shadow_Map_Samples = 0x8U,
    TKO_Shadow_Map_Jitter_On = 0x10U,
    TKO_Shadow_Map_Jitter_Off = 0x20U,
    TKO_Shadow_Map_Extended = 0x80U,
    TKO_Shadow_Map_View_Depedent_On = 0x100U,
    TKO_Shadow_Map_View_Depedent_Off = 0x200U,
    /// <summary>
    /// No shift member goes with this mask; 0x100, 0x200 and 0x8000 lie inside 0xFF00.
    /// </summary>
    TKO_Shadow_Map_Extended_Mask = 0xFF00U,
    TKO_Shadow_Map_Extended2 = 0x8000U,
    TKO_Simple_Reflection_On = 0x1U,
    TKO_Simple_Reflection_Off = 0x2U,
    TKO_Simple_Reflection_Plane = 0x4U,
    TKO_Simple_Reflection_Opacity = 0x8U,
    TKO_Simple_Reflection_Fading_On = 0x10U,
    TKO_Simple_Reflection_Fading_Off = 0x20U,
    TKO_Simple_Reflection_Blur = 0x40U,
    TKO_Simple_Reflection_Extended = 0x80U,
    /// <summary>
    /// Same layout as the simple shadow extension: (0x200 &amp; 0xFF00) &gt;&gt; 8 = 0x2 for
    /// visibility.
    /// </summary>
    TKO_Simple_Reflection_Extended_Mask = 0xFF00U,
    TKO_Simple_Reflection_Extended_Shift = 0x8U,
    TKO_Simple_Reflection_Attenuation = 0x100U,
    TKO_Simple_Reflection_Visibility = 0x200U,
    TKO_Simple_Reflection_Extended2 = 0x8000U,
    TKO_Mask_None = 0x0U,
    TKO_Mask_Camera_Rotation = 0x1U,
    TKO_Mask_Camera_Scale = 0x2U,
    TKO_Mask_Camera_Translation = 0x4U,
    TKO_Mask_Camera_Perspective = 0x8U,
    TKO_Mask_Model_Rotation = 0x10U,
    TKO_Mask_Model_Scale = 0x20U,
    TKO_Mask_Model_Translation = 0x40U,
    /// <summary>
    /// Camera 0xF = 0x1 | 0x2 | 0x4 | 0x8, model 0x70 = 0x10 | 0x20 | 0x40, and TKO_Mask_All 0x7F
    /// joins them; 0x80 lies outside All.
    /// </summary>
    TKO_Mask_Camera = 0xFU,
    TKO_Mask_Model = 0x70U,
    TKO_Mask_All = 0x7FU,
    TKO_Mask_Extended = 0x80U,
    TKO_Mask_Extended_Mask = 0xFF00U,
    TKO_Mask_Extended_Shift = 0x8U,
    /// <summary>
    /// Second-byte members: (0x400 &amp; 0xFF00) &gt;&gt; 8 = 0x4 for camera projection.
    /// </summary>
    TKO_Mask_Camera_Offset = 0x100U,
    TKO_Mask_Model_Offset = 0x200U,
    TKO_Mask_Camera_Projection = 0x400U,
    TKO_Technology_Standard = 0x1U,
    TKO_Technology_Soft_Frame_Buffer = 0x2U,
    TKO_Technology_Radiosity = 0x4U,
    TKO_Technology_Ray_Trace = 0x8U,
    /// <summary>
    /// 0xF covers the four technology bits 0x1 to 0x8; TKO_Quantization_Mask 0xF0 covers the
    /// quantization bits 0x10 to 0x40 one nibble up.
    /// </summary>
    TKO_Technology_Mask = 0xFU,
    TKO_Quantization_Threshold = 0x10U,
    TKO_Quantization_Dither = 0x20U,
    TKO_Quantization_Error_Diffusion = 0x40U,
    TKO_Quantization_Mask = 0xF0U,
    TKO_Buffer_Size_Limit = 0x1U,
    TKO_Buffer_Retention = 0x2U,
    TKO_Buffer_Color_Depth_Match = 0x4U,
    TKO_Buffer_Color_Depth_Full = 0x8U,
    TKO_Antialias_Screen_On = 0x1U,
    TKO_Antialias_Lines_On = 0x2U,
    TKO_Antialias_Text_On = 0x4U,
    TKO_Antialias_All_On = 0x7U,
    /// <summary>
    /// Each Off bit is its On bit shifted left by four, so 0x1 becomes 0x10, and
    /// TKO_Antialias_All_Off 0x70 mirrors TKO_Antialias_All_On 0x7.
    /// </summary>
    TKO_Antialias_Screen_Off = 0x10U,
    TKO_Antialias_Lines_Off = 0x20U,
    TKO_Antialias_Text_Off = 0x40U,
    TKO_Antialias_All_Off = 0x70U,
    TKO_Hidden_Line_Visibility_On = 0x1U,
    TKO_Hidden_Line_Visibility_Off = 0x2U,
    TKO_Hidden_Line_Pattern = 0x4U,
    TKO_Hidden_Line_Face_Displacement = 0x8U,
    TKO_Hidden_Line_Dim_Factor = 0x10U,
    TKO_Hidden_Line_Render_Faces_On = 0x20U,
    TKO_Hidden_Line_Render_Faces_Off = 0x40U,
    TKO_Hidden_Line_Extended = 0x80U,
    /// <summary>
    /// This mask spans everything above the low byte, including the Extended2 range; with shift 8,
    /// 0x100 (silhouette cleanup on) becomes 0x1.
    /// </summary>
    TKO_Hidden_Line_Extended_Mask = 0xFFFFFF00U,
    TKO_Hidden_Line_Extended_Shift = 0x8U,
    TKO_Hidden_Line_Silhouette_Cleanup_On = 0x100U,
    TKO_Hidden_Line_Silhouette_Cleanup_Off = 0x200U,
    TKO_Hidden_Line_Extended2 = 0x8000U,
    /// <summary>
    /// Covers the upper half only: with shift 0x10, TKO_Hidden_Line_Color 0x10000 becomes 0x1 and
    /// TKO_Hidden_Line_Sort_Threshold 0x10000000 becomes 0x1000. TKO_Hidden_Line_Extended2 at
    /// 0x8000 lies below this mask but inside 0xFFFFFF00.
    /// </summary>
    TKO_Hidden_Line_Extended2_Mask = 0xFFFF0000U,
    TKO_Hidden_Line_Extended2_Shift = 0x10U,
    TKO_Hidden_Line_Color = 0x10000U,
    TKO_Hidden_Line_Weight = 0x20000U,
    TKO_Hidden_Line_Image_Outline_On = 0x40000U,
    TKO_Hidden_Line_Image_Outline_Off = 0x80000U,
    TKO_Hidden_Line_HSR_Algorithm = 0x100000U,
    TKO_Hidden_Line_Render_Text_On = 0x200000U,
    TKO_Hidden_Line_Render_Text_Off = 0x400000U,
    TKO_Hidden_Line_Transparency_Cutoff = 0x800000U,
    TKO_Hidden_Line_Remove_Duplicates_On = 0x1000000U,
    TKO_Hidden_Line_Remove_Duplicates_Off = 0x2000000U,
    TKO_Hidden_Line_Sort_Output_On = 0x4000000U,
    TKO_Hidden_Line_Sort_Output_Off = 0x8000000U,
    TKO_Hidden_Line_Sort_Threshold = 0x10000000U,
    TKO_Contour_Face_Visibility_On = 0x1U,
    TKO_Contour_Face_Visibility_Off = 0x2U,
    TKO_Contour_Isoline_Visibility_On = 0x4U,
    TKO_Contour_Isoline_Visibility_Off = 0x8U,
    /// <summary>
    /// 0xF covers the four visibility on/off bits; TKO_Contour_Value_Adjustment 0x10 is outside it.
    /// </summary>
    TKO_Contour_Visibility_Mask = 0xFU,
    TKO_Contour_Value_Adjustment = 0x10U,
    /// <summary>
    /// Adjustment codes 0, 1 and 2.
    /// </summary>
    TKO_Contour_Adjustment_None = 0x0U,
    TKO_Contour_Adjustment_Normalized = 0x1U,
    TKO_Contour_Adjustment_Explicit = 0x2U,
    TKO_Isoline_Positions = 0x1U,
    TKO_Isoline_Colors = 0x2U,
    TKO_Isoline_Patterns = 0x4U,
    TKO_Isoline_Weights = 0x8U,
    TKO_Isoline_Lighting_On = 0x10U,
    TKO_Isoline_Lighting_Off = 0x20U,
    /// <summary>
    /// Position codes 0, 1 and 2, reusing the numbers of the isoline flags above.
    /// </summary>
    TKO_Isoline_Positions_Default = 0x0U,
    TKO_Isoline_Positions_Repeat = 0x1U,
    TKO_Isoline_Positions_Explicit = 0x2U,
    TKO_Tint_On = 0x1U,
    TKO_Tint_Off = 0x2U,
    TKO_Tint_Range = 0x4U,
    TKO_Tint_Color = 0x8U,
    TKO_Tint_Effect = 0x10U,
    /// <summary>
    /// Effect codes 1 to 4 that restart after the tint flags and share their numbers.
    /// </summary>
    TKO_Tint_Effect_Grayscale = 0x1U,
    TKO_Tint_Effect_Modulate = 0x2U,
    TKO_Tint_Effect_Modulate_Gray = 0x3U,
    TKO_Tint_Effect_Tone = 0x4U,
    TKO_LOD_Conserve_Memory = 0x1U,
    TKO_LOD_Screen_Space = 0x2U,
    TKO_LOD_Physical = 0x4U,
    TKO_LOD_Tolerance_FRU = 0x8U,
    TKO_LOD_Tolerance_ORU = 0x10U,
    TKO_LOD_Preprocess = 0x20U,
    TKO_LOD_Bounding_Current = 0x40U,
    TKO_LOD_Bounding_Explicit = 0x80U,
    TKO_LOD_Ratio = 0x100U,
    TKO_LOD_Threshold = 0x200U,
    TKO_LOD_Min_Triangle_Count = 0x400U,
    TKO_LOD_Clamp = 0x800U,
    TKO_LOD_Num_Levels = 0x1000U,
    TKO_LOD_Max_Degree = 0x2000U,
    TKO_LOD_Tolerance = 0x4000U,
    TKO_LOD_Usefulness_Heuristic = 0x8000U,
    TKO_LOD_Calculation_Cutoff = 0x10000U,
    TKO_LOD_Fallback = 0x20000U,
    TKO_LOD_Collapse_Vertices = 0x40000U,
    TKO_LOD_Algorithm = 0x80000U,
    TKO_LOD_Mode_Segment = 0x100000U,
    /// <summary>
    /// Threshold codes 1 to 4, compared by equality.
    /// </summary>
    TKO_LOD_Threshold_Tris_Per_Pix_Sq = 0x1U,
    TKO_LOD_Threshold_Tris_Per_CM_Sq = 0x2U,
    TKO_LOD_Threshold_Percent_Area = 0x3U,
    TKO_LOD_Threshold_Distance = 0x4U,
    TKO_LOD_Algorithm_Fast = 0x1U,
    TKO_LOD_Algorithm_Nice = 0x2U,
    /// <summary>
    /// The Is members are bits and the Heur members below are their ORs: TKO_LOD_Heur_Tri_Vol_Ratio
    /// 0x7 = per triangle 0x1 | ratio 0x2 | volume 0x4. TKO_LOD_Heur_Diag 0x0 has none of these
    /// bits set, which matches TKO_LOD_Heur_Is_Diagonal.
    /// </summary>
    TKO_LOD_Heur_Is_Diagonal = 0x0U,
    TKO_LOD_Heur_Is_Per_Triangle = 0x1U,
    TKO_LOD_Heur_Is_Ratio = 0x2U,
    TKO_LOD_Heur_Is_Volume = 0x4U,
    TKO_LOD_Heur_Triangle_Size = 0x8U,
    TKO_LOD_Heur_Diag = 0x0U,
    TKO_LOD_Heur_Tri_Diag = 0x1U,
    TKO_LOD_Heur_Diag_Ratio = 0x2U,
    TKO_LOD_Heur_Tri_Diag_Ratio = 0x3U,
    TKO_LOD_Heur_Vol = 0x4U,
    TKO_LOD_Heur_Tri_Vol = 0x5U,
    TKO_LOD_Heur_Vol_Ratio = 0x6U,
    TKO_LOD_Heur_Tri_Vol_Ratio = 0x7U,
    /// <summary>
    /// Fallback codes run from 0 to 5 and are compared by equality.
    /// </summary>
    TKO_LOD_Fallback_None = 0x0U,
    TKO_LOD_Fallback_Bounding = 0x1U,
    TKO_LOD_Fallback_Coarsest = 0x2U,
    TKO_LOD_Fallback_Coarsest_None = 0x3U,
    TKO_LOD_Fallback_Coarsest_Bounding = 0x4U,
    TKO_LOD_Fallback_Bounding_None = 0x5U,
    TKO_NURBS_Curve_Budget = 0x1U,
    TKO_NURBS_Curve_Continued_Budget = 0x2U,
    TKO_NURBS_Curve_View_Dependent = 0x4U,
    TKO_NURBS_Curve_Max_Deviation = 0x8U,
    TKO_NURBS_Surface_Budget = 0x10U,
    TKO_NURBS_Surface_Trim_Budget = 0x20U,
    TKO_NURBS_Surface_Max_Facet_Width = 0x40U,
    /// <summary>
    /// These two curve members sit at 0x1000 and 0x2000, above the extended byte's surface members
    /// 0x100 to 0x400.
    /// </summary>
    TKO_NURBS_Curve_Max_Angle = 0x1000U,
    TKO_NURBS_Curve_Max_Length = 0x2000U,
    TKO_NURBS_Extended = 0x80U,
    TKO_NURBS_Extended_Mask = 0xFF00U,
    /// <summary>
    /// With shift 8, TKO_NURBS_Surface_Max_Facet_Angle 0x100 becomes 0x1.
    /// </summary>
    TKO_NURBS_Extended_Shift = 0x8U,
    TKO_NURBS_Surface_Max_Facet_Angle = 0x100U,
    TKO_NURBS_Surface_Max_Facet_Deviation = 0x200U,
    TKO_NURBS_Surface_Max_Trim_Curve_Deviation = 0x400U,
    /// <summary>
    /// 0xF00F covers the curve bits 0x1 to 0x8 and 0x1000 to 0x8000. TKO_NURBS_Surface_Mask 0xFF0
    /// covers 0x10 to 0x800, including the extended bit 0x80. The two masks share no bit, since
    /// 0xF00F &amp; 0xFF0 = 0.
    /// </summary>
    TKO_NURBS_Curve_Mask = 0xF00FU,
    TKO_NURBS_Surface_Mask = 0xFF0U,
    TKO_Tessellation_Cylinder = 0x1U,
    TKO_Tessellation_Sphere = 0x2U,
    TKO_Geometry_Options_Dihedral = 0x1U,
    TKO_Geometry_Options_Reverse_PolyCylinder_Radii = 0x2U,
    /// <summary>
    /// Reverse and No_Reverse use separate bits, as do FEA nodes on and off, so both members of a
    /// pair can be clear.
    /// </summary>
    TKO_Geometry_Options_No_Reverse_PolyCylinder_Radii = 0x4U,
    TKO_Geometry_Options_Reverse_PolyCylinder_Colors = 0x8U,
    TKO_Geometry_Options_No_Reverse_PolyCylinder_Colors = 0x10U,
    TKO_Geometry_Options_FEA_Nodes_On = 0x20U,
    TKO_Geometry_Options_FEA_Nodes_Off = 0x40U,
    TKO_Geometry_Options_Extended = 0x80U
}
