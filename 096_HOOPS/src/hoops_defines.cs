/// <summary>
/// Names the integer codes and bit masks used for sizes, line, fill and marker styles, text
/// alignment, geometry attributes, fonts, images, lights and rendering heuristics. The types hold
/// only constants and no logic. Plain codes are compared for equality, while the uint flag enums
/// are ORed together and read back with their Mask and Shift members. Several enums give two names
/// one value, either because separate groups restart at zero or because one bit position is reused
/// under another name. So a value's meaning depends on which group it is read as.
/// </summary>
public enum TKO_Generic_Size_Units
{
    TKO_Generic_Size_Object = 0,
    TKO_Generic_Size_Screen = 1,
    TKO_Generic_Size_Window = 2,
    TKO_Generic_Size_Points = 3,
    TKO_Generic_Size_Pixels = 4,
    TKO_Generic_Size_Percent = 5,
    TKO_Generic_Size_World = 6,
    /// <summary>
    /// Unspecified is the highest code, 7, after the seven concrete units 0 to 6.
    /// </summary>
    TKO_Generic_Size_Unspecified = 7
}

/// <summary>
/// Independent code groups share this enum and each restarts at 0, so 3 is Dotted, Right, Circle_X
/// or Lower_Right depending on the group. Compare values only within one group. Because names share
/// values, Enum.ToString on a raw value may return a name from the wrong group.
/// </summary>
public enum TKO_Enumerations
{
    TKO_Line_Pattern_Solid = 0,
    TKO_Line_Pattern_Dash_Dot = 1,
    TKO_Line_Pattern_Dashed = 2,
    TKO_Line_Pattern_Dotted = 3,
    TKO_Line_Pattern_Dash_2Dot = 4,
    TKO_Line_Pattern_Dash_3Dot = 5,
    TKO_Line_Pattern_Long_Dash = 6,
    TKO_Line_Pattern_Center = 7,
    TKO_Line_Pattern_Phantom = 8,
    TKO_Line_Pattern_Find_Dots = 9,

    TKO_Fill_Pattern_Hash = 0,
    TKO_Fill_Pattern_Vertical = 1,
    TKO_Fill_Pattern_Horizontal = 2,
    TKO_Fill_Pattern_Right = 3,
    TKO_Fill_Pattern_Left = 4,
    TKO_Fill_Pattern_Diamond = 5,
    TKO_Fill_Pattern_Dots = 6,
    TKO_Fill_Pattern_Boxes = 7,
    TKO_Fill_Pattern_Solid = 8,
    TKO_Fill_Pattern_Clear = 9,
    TKO_Fill_Pattern_Gradient_N = 10,
    TKO_Fill_Pattern_Gradient_NE = 11,
    TKO_Fill_Pattern_Gradient_E = 12,
    TKO_Fill_Pattern_Gradient_SE = 13,
    TKO_Fill_Pattern_Gradient_S = 14,
    TKO_Fill_Pattern_Gradient_SW = 15,
    TKO_Fill_Pattern_Gradient_W = 16,
    TKO_Fill_Pattern_Gradient_NW = 17,
    TKO_Fill_Pattern_Blend = 18,
    TKO_Fill_Pattern_Invisible = 19,

    TKO_Marker_Circle = 0,
    TKO_Marker_Circle_Dot = 1,
    TKO_Marker_Circle_Plus = 2,
    TKO_Marker_Circle_X = 3,
    TKO_Marker_Circle_Circle = 4,
    TKO_Marker_Circle_Filled = 5,
    TKO_Marker_Dot = 6,
    TKO_Marker_Plus = 7,
    TKO_Marker_X = 8,
    TKO_Marker_Star = 9,
    TKO_Marker_Box = 10,
    TKO_Marker_Box_Dot = 11,
    TKO_Marker_Box_X = 12,
    TKO_Marker_Box_Filled = 13,
    TKO_Marker_Diamond = 14,
    TKO_Marker_Diamond_Dot = 15,
    TKO_Marker_Diamond_Plus = 16,
    TKO_Marker_Diamond_Filled = 17,
    TKO_Marker_Triangle_Up = 18,
    TKO_Marker_Triangle_Up_Vertex = 19,
    TKO_Marker_Triangle_Up_Dot = 20,
    TKO_Marker_Triangle_Up_Filled = 21,
    TKO_Marker_Triangle_Up_Filled_Vertex = 22,
    TKO_Marker_Triangle_Down = 23,
    TKO_Marker_Triangle_Down_Vertex = 24,
    TKO_Marker_Triangle_Down_Dot = 25,
    TKO_Marker_Triangle_Down_Filled = 26,
    TKO_Marker_Triangle_Down_Filled_Vertex = 27,
    TKO_Marker_Triangle_Right = 28,
    TKO_Marker_Triangle_Right_Vertex = 29,
    TKO_Marker_Triangle_Right_Dot = 30,
    TKO_Marker_Triangle_Right_Filled = 31,
    TKO_Marker_Triangle_Right_Filled_Vertex = 32,
    TKO_Marker_Triangle_Left = 33,
    TKO_Marker_Triangle_Left_Vertex = 34,
    TKO_Marker_Triangle_Left_Dot = 35,
    TKO_Marker_Triangle_Left_Filled = 36,
    TKO_Marker_Triangle_Left_Filled_Vertex = 37,
    TKO_Marker_Hash = 38,
    TKO_Marker_Wide_Plus = 39,
    TKO_Marker_Open_Arrow = 40,
    TKO_Marker_Closed_Arrow = 41,
    TKO_Marker_Vertical_Bar = 42,
    TKO_Marker_Half_Arrow_Left = 43,
    TKO_Marker_Half_Arrow_Right = 44,
    TKO_Marker_Wide_Arrow = 45,
    TKO_Marker_Double_Arrow = 46,
    TKO_Marker_Y = 47,
    TKO_Marker_Z = 48,

    TKO_Text_Alignment_Lower_Left = 0,
    TKO_Text_Alignment_Upper_Left = 1,
    TKO_Text_Alignment_Middle_Left = 2,
    TKO_Text_Alignment_Lower_Right = 3,
    TKO_Text_Alignment_Upper_Right = 4,
    TKO_Text_Alignment_Middle_Right = 5,
    TKO_Text_Alignment_Lower_Center = 6,
    TKO_Text_Alignment_Upper_Center = 7,
    TKO_Text_Alignment_Middle_Center = 8,
    TKO_Text_Alignment_Insertion_Left = 9,
    TKO_Text_Alignment_Insertion_Right = 10,
    TKO_Text_Alignment_Insertion_Center = 11,
    /// <summary>
    /// Insertion has the same value as Insertion_Left (9).
    /// </summary>
    TKO_Text_Alignment_Insertion = 9,
    TKO_Text_Justification_Unspecified = 0,
    TKO_Text_Justification_Left = 1,
    TKO_Text_Justification_Center = 2,
    TKO_Text_Justification_Right = 3,
    /// <summary>
    /// From here the values are bit flags for the new alignment layout. Left, Right, Bottom, Top
    /// and Point occupy bits 0 to 4, and Unspecified (31) sets all five. Justification lives in
    /// bits 5 and 6, and (value &amp; Justification_Mask) &gt;&gt; Justification_Shift gives the 0
    /// to 3 Justification codes. Example: Top|Left is 9, Right justification is 3 &lt;&lt; 5 = 96,
    /// and adding New_Format (128) gives 233. Then 233 &amp; 96 = 96, and shifting right by 5 gives
    /// 3.
    /// </summary>
    TKO_Text_Alignment_Center = 0,
    TKO_Text_Alignment_Left = 1,
    TKO_Text_Alignment_Right = 2,
    TKO_Text_Alignment_Bottom = 4,
    TKO_Text_Alignment_Top = 8,
    TKO_Text_Alignment_Point = 16,
    TKO_Text_Alignment_Unspecified = 31,
    TKO_Text_Justification_Mask = 96,
    TKO_Text_Justification_Shift = 5,
    TKO_Text_Alignment_New_Format = 128,

    TKO_Window_Frame_Off = 0,
    TKO_Window_Frame_On = 1,
    TKO_Handedness_Left = 0,
    TKO_Handedness_Right = 1
}

public enum TKO_Geometry_Bits : uint
{
    /// <summary>
    /// The low byte holds per-geometry bits. Later members reuse bit positions under other names:
    /// 256 is both Ambient_Up and String_Cursor, and 128 is both Extended and Isoline. A value
    /// therefore means different things depending on which set of names it is read against.
    /// </summary>
    TKO_Geo_Face = 1,
    TKO_Geo_Edge = 2,
    TKO_Geo_Line = 4,
    TKO_Geo_Marker = 8,
    TKO_Geo_Text = 16,
    TKO_Geo_Window = 32,
    TKO_Geo_Image = 64,
    /// <summary>
    /// Extended (bit 7), Extended_Colors (bit 15) and Extended2 (bit 23) each take the top bit of a
    /// byte. Each matching Mask keeps every bit from the next byte upward, and its Shift moves them
    /// down. For example, (Back &amp; Extended_Mask) &gt;&gt; 8 is 8192 &gt;&gt; 8 = 32.
    /// </summary>
    TKO_Geo_Extended = 128,
    TKO_Geo_Extended_Mask = 4294967040,
    TKO_Geo_Extended_Shift = 8,
    TKO_Geo_Ambient_Up = 256,
    TKO_Geo_Light = 512,
    TKO_Geo_Face_Contrast = 1024,
    TKO_Geo_Window_Contrast = 2048,
    TKO_Geo_Front = 4096,
    TKO_Geo_Back = 8192,
    TKO_Geo_Vertex = 16384,
    /// <summary>
    /// Geom_Colors 28703 is Face|Edge|Line|Marker|Text (31) plus Front (4096), Back (8192) and
    /// Vertex (16384).
    /// </summary>
    TKO_Geo_Geom_Colors = 28703,
    TKO_Geo_Every_Colors = 29631,
    TKO_Geo_Extended_Colors = 32768,
    TKO_Geo_Extended_Colors_Mask = 4294901760,
    TKO_Geo_Extended_Colors_Shift = 16,
    TKO_Geo_Edge_Contrast = 65536,
    TKO_Geo_Line_Contrast = 131072,
    TKO_Geo_Marker_Contrast = 262144,
    TKO_Geo_Vertex_Contrast = 524288,
    TKO_Geo_Cut_Edge = 1048576,
    TKO_Geo_Simple_Reflection = 2097152,
    TKO_Geo_Cut_Face = 4194304,
    TKO_Geo_Extended2 = 8388608,
    TKO_Geo_Extended2_Mask = 4278190080,
    TKO_Geo_Extended2_Shift = 24,
    TKO_Geo_Text_Contrast = 16777216,
    TKO_Geo_Ambient_Down = 33554432,
    TKO_Geo_Cut_Face_Contrast = 67108864,
    /// <summary>
    /// Ambient is Ambient_Down|Ambient_Up (33554432 + 256).
    /// </summary>
    TKO_Geo_Ambient = 33554688,
    /// <summary>
    /// All_Colors (0x077F7F7F) sets every color bit named above except the three Extended bits 128,
    /// 32768 and 8388608, so ANDing with it clears those three bits.
    /// </summary>
    TKO_Geo_All_Colors = 125796223,
    TKO_Geo_String_Cursor = 256,
    TKO_Geo_Text_Leader = 67108864,
    TKO_Geo_Isoline = 128,
    TKO_Geo_Geom_Selects = 67126111,
    /// <summary>
    /// All_Selects is Geom_Selects plus Window (32) and Isoline (128): 67126111 + 160.
    /// </summary>
    TKO_Geo_All_Selects = 67126271,
    TKO_Geo_Face_Lighting = 512,
    TKO_Geo_Edge_Lighting = 1024,
    TKO_Geo_Marker_Lighting = 2048,
    /// <summary>
    /// Light_Visibles 3584 is Face_Lighting|Edge_Lighting|Marker_Lighting (512 + 1024 + 2048).
    /// </summary>
    TKO_Geo_Light_Visibles = 3584,
    TKO_Geo_Silhouette_Edge = 4096,
    TKO_Geo_Perimeter_Edge = 8192,
    TKO_Geo_Mesh_Quad = 16384,
    TKO_Geo_Hard_Edge = 32768,
    TKO_Geo_Cutting_Plane = 65536,
    TKO_Geo_Shadow_Emit = 131072,
    TKO_Geo_Shadow_Cast = 262144,
    TKO_Geo_Shadow_Receive = 524288,
    /// <summary>
    /// Shadow_Visibles 917504 is Shadow_Emit|Shadow_Cast|Shadow_Receive (131072 + 262144 + 524288).
    /// </summary>
    TKO_Geo_Shadow_Visibles = 917504,
    TKO_Geo_Vertex_Vis = 2097152,
    /// <summary>
    /// Cut_Geometry 5242880 is Cut_Face|Cut_Edge (4194304 + 1048576).
    /// </summary>
    TKO_Geo_Cut_Geometry = 5242880,
    TKO_Geo_Adjacent_Edge = 16777216,
    TKO_Geo_NonCulled_Edge = 33554432,
    /// <summary>
    /// Edge_Visibles joins Edge (2) and the Silhouette, Perimeter, Mesh_Quad and Hard edge bits
    /// (61440) with Adjacent_Edge and NonCulled_Edge.
    /// </summary>
    TKO_Geo_Edge_Visibles = 50393090,
    TKO_Geo_Geom_Visibles = 117571583,
    TKO_Geo_All_Visibles = 125828991
}

public enum TKO_Font_Greeking_Modes
{
    TKO_Font_Greeking_Mode_None = 0,
    TKO_Font_Greeking_Mode_Lines = 1,
    TKO_Font_Greeking_Mode_Box = 2
}

public enum TKO_Font_Options : uint
{
    TKO_Font_Names = 1,
    TKO_Font_Size = 2,
    TKO_Font_Size_Tolerance = 4,
    TKO_Font_Transforms = 8,
    TKO_Font_Rotation = 16,
    TKO_Font_Slant = 32,
    TKO_Font_Width_Scale = 64,
    /// <summary>
    /// Font options use the same byte layout as the geometry bits: Extended at bit 7 and Extended2
    /// at bit 15, each paired with a Mask and Shift for the bits above it.
    /// </summary>
    TKO_Font_Extended = 128,
    TKO_Font_Extended_Mask = 4294967040,
    TKO_Font_Extended_Shift = 8,
    TKO_Font_Extra_Space = 256,
    TKO_Font_Line_Spacing = 512,
    TKO_Font_Outline = 1024,
    TKO_Font_Underline = 2048,
    TKO_Font_Strikethrough = 4096,
    TKO_Font_Overline = 8192,
    TKO_Font_Uniform_Spacing = 16384,
    TKO_Font_Extended2 = 32768,
    TKO_Font_Extended2_Mask = 4294901760,
    TKO_Font_Extended2_Shift = 16,
    TKO_Font_Greeking_Limit = 65536,
    TKO_Font_Fill_Edges = 131072,
    TKO_Font_Bold = 262144,
    TKO_Font_Italic = 524288,
    TKO_Font_Renderer = 1048576,
    TKO_Font_Greeking_Mode = 2097152,
    TKO_Font_Preference = 4194304,
    TKO_Font_Layout = 8388608,
    TKO_Font_Style = 16777216,
    TKO_Font_Background = 33554432,
    TKO_Font_Shape = 67108864,
    TKO_Font_Margins = 134217728
}

public enum TKO_Font_Type
{
    TKO_Font_HOOPS_Stroked = 0
}

public enum TKO_Font_Renderers
{
    /// <summary>
    /// Undefined is -1, separate from Default (0), so the two can be told apart.
    /// </summary>
    TKO_Font_Renderer_Undefined = -1,
    TKO_Font_Renderer_Default = 0,
    TKO_Font_Renderer_Driver = 1,
    TKO_Font_Renderer_Truetype = 2,
    TKO_Font_Renderer_Defined = 3
}

public enum TKO_Font_Preferences
{
    TKO_Font_Preference_Undefined = -1,
    TKO_Font_Preference_Default = 0,
    TKO_Font_Preference_Bitmap = 1,
    TKO_Font_Preference_Outline = 2,
    TKO_Font_Preference_Exterior = 3
}

public enum TKO_Custom_Shader_Texture_Option_Bits
{
    TKO_Custom_Shader_Texture_Options = 1
}

public enum TKO_Map_Format
{
    TKO_Map_RGB_Values = 0,
    TKO_Map_String = 1
}

public enum TKO_Image_Formats : uint
{
    TKO_Image_Mapped = 0,
    TKO_Image_Mapped_16 = 1,
    TKO_Image_RGB = 2,
    TKO_Image_RGBA = 3,
    TKO_Image_BGRA = 4,
    TKO_Image_DEPTH = 5,
    TKO_Image_LUMINANCE8 = 6,
    TKO_Image_JPEG = 7,
    TKO_Image_DXT1 = 8,
    TKO_Image_DXT3 = 9,
    TKO_Image_DXT5 = 10,
    TKO_Image_TARGA = 11,
    TKO_Image_PNG = 12,
    /// <summary>
    /// Format codes 0 to 12 fit in the low four bits, so value &amp; Format_Mask recovers the
    /// format while higher bits carry options. Example: PNG|Is_Named is 12 | 128 = 140, and 140
    /// &amp; 15 = 12.
    /// </summary>
    TKO_Image_Format_Mask = 15,
    TKO_Image_Explicit_Size = 16,
    TKO_Image_Local_Texture = 32,
    TKO_Image_Is_Named = 128,
    TKO_Image_Compression_Quality = 256,
    TKO_Image_Discard = 512,
    /// <summary>
    /// Options_Mask (0xFFFFFFF0) is the bitwise complement of Format_Mask and keeps only the option
    /// bits.
    /// </summary>
    TKO_Image_Options_Mask = 4294967280,
    /// <summary>
    /// Invalid (255) matches no format code; its low four bits alone give 15.
    /// </summary>
    TKO_Image_Invalid = 255
}

public enum TKO_Light_Options
{
    TKO_Light_Camera_Relative = 1
}

public enum TKO_Heuristic_Bits : uint
{
    TKO_Heuristic_Hidden_Surfaces = 1,
    TKO_Heuristic_Backplane_Cull = 2,
    TKO_Heuristic_Polygon_Handedness = 4,
    TKO_Heuristic_Quick_Moves = 8,
    TKO_Heuristic_Partial_Erase = 16,
    TKO_Heuristic_Memory_Purge = 32,
    TKO_Heuristic_Related_Select_Limit = 64,
    TKO_Heuristic_Internal_Shell_Limit = 128,
    TKO_Heuristic_Clipping = 256,
    TKO_Heuristic_Transformations = 512,
    TKO_Heuristic_Intersecting_Polygons = 1024,
    TKO_Heuristic_Polygon_Crossings = 2048,
    TKO_Heuristic_Concave_Polygons = 4096,
    TKO_Heuristic_Incremental_Updates = 8192,
    TKO_Heuristic_Selection_Sorting = 16384,
    TKO_Heuristic_Extended = 32768,
    /// <summary>
    /// Extended_Shift moves bits 16 and up down to bit 0, so Culling (65536) &gt;&gt; 16 = 1.
    /// </summary>
    TKO_Heuristic_Extended_Shift = 16,
    TKO_Heuristic_Culling = 65536,
    TKO_Heuristic_Exclude_Bounding = 131072,
    TKO_Heuristic_Detail_Selection = 262144,
    TKO_Heuristic_Ordered_Drawing = 524288,
    TKO_Heuristic_Ordered_Unit = 1048576,
    TKO_Heuristic_Ordered_Weights = 2097152,
    TKO_Heuristic_Internal_Polyline_Limit = 4194304,
    TKO_Heuristic_Ordered_Grid = 8388608,
    TKO_Heuristic_Selection_Level = 16777216,
    TKO_Heuristic_Static = 33554432,
    TKO_Heuristic_Force_Defer = 67108864,
    TKO_Heuristic_Model_Type = 134217728,
    TKO_Heuristic_Selection_Culling = 268435456,
    TKO_Heuristic_Selection_Bias = 536870912,
    TKO_Heuristic_Static_Options = 1073741824,
    /// <summary>
    /// Extended2 is bit 31 (2147483648), which does not fit a positive int; this is why the enum is
    /// uint.
    /// </summary>
    TKO_Heuristic_Extended2 = 2147483648,
    /// <summary>
    /// From here, members are sub-option codes that reuse small values, so Frontplane_Cull shares 1
    /// with Hidden_Surfaces.
    /// </summary>
    TKO_Heuristic_Frontplane_Cull = 1,
    /// <summary>
    /// Internal_Select_Limit 4194432 is Internal_Polyline_Limit (4194304) | Internal_Shell_Limit
    /// (128).
    /// </summary>
    TKO_Heuristic_Internal_Select_Limit = 4194432,
    /// <summary>
    /// Extras (12) is Polygon_Handedness (4) | Quick_Moves (8).
    /// </summary>
    TKO_Heuristic_Extras = 12,
    TKO_Heur_Extra_Left_Handed_Polys = 1,
    TKO_Heur_Extra_Quick_Move_Spriting = 2,
    /// <summary>
    /// Each of the first three Off flags is its On flag shifted left by 4: 1 becomes 16, 2 becomes
    /// 32 and 4 becomes 64.
    /// </summary>
    TKO_Heur_View_Frustum_Culling = 1,
    TKO_Heur_Obscuration_Culling = 2,
    TKO_Heur_Extent_Culling = 4,
    TKO_Heur_View_Frustum_Culling_Off = 16,
    TKO_Heur_Obscuration_Culling_Off = 32,
    TKO_Heur_Extent_Culling_Off = 64,
    /// <summary>
    /// Culling_Extended (bit 7) and Culling_Extended2 (bit 15) repeat the Mask and Shift byte
    /// layout used by the geometry bits.
    /// </summary>
    TKO_Heur_Culling_Extended = 128,
    TKO_Heur_Culling_Extended_Mask = 4294967040,
    TKO_Heur_Culling_Extended_Shift = 8,
    TKO_Heur_Obscuration_Use_Octree = 256,
    TKO_Heur_Maximum_Extent_Mode = 512,
    TKO_Heur_Vector_Culling = 1024,
    TKO_Heur_Vector_Tolerance = 2048,
    TKO_Heur_Vector_Culling_Off = 4096,
    TKO_Heur_Vector_Tolerance_Off = 8192,
    TKO_Heur_Hard_Extent_Culling = 16384,
    TKO_Heur_Culling_Extended2 = 32768,
    TKO_Heur_Culling_Extended2_Mask = 4294901760,
    TKO_Heur_Culling_Extended2_Shift = 16,
    TKO_Heur_Maximum_Extent_Level = 65536,
    TKO_Heur_Hard_Extent_Culling_Off = 131072,
    TKO_Heur_Extent_Culling_Detail_On = 262144,
    TKO_Heur_Extent_Culling_Detail_Off = 524288,
    TKO_Heur_Max_Distance_Culling = 1048576,
    TKO_Heur_Max_Distance_Culling_Off = 2097152,
    TKO_Heur_View_Volume_Culling = 4194304,
    TKO_Heur_View_Volume_Culling_Off = 8388608,
    TKO_Heur_Cutting_Plane_Culling_On = 16777216,
    TKO_Heur_Cutting_Plane_Culling_Off = 33554432,
    TKO_Heur_Selection_Bias_Lines_On = 1,
    TKO_Heur_Selection_Bias_Lines_Off = 1,
    TKO_Heur_Selection_Bias_Markers_On = 2,
    TKO_Heur_Selection_Bias_Markers_Off = 2,
    TKO_Heur_Max_Extent_Mode_None = 0,
    TKO_Heur_Max_Extent_Mode_Dot = 1,
    TKO_Heur_Max_Extent_Mode_Bounding = 2,
    TKO_Heur_Max_Extent_Mode_Defer = 3,
    TKO_Heur_Max_Extent_Level_None = 0,
    TKO_Heur_Max_Extent_Level_Segment = 1,
    TKO_Heur_Max_Extent_Level_Geometry = 2,
    TKO_Heur_Max_Extent_Level_Primitive = 4,
    /// <summary>
    /// Level_All (7) is Segment|Geometry|Primitive (1 | 2 | 4), whereas the Mode values 0 to 3
    /// above are plain codes, not flags.
    /// </summary>
    TKO_Heur_Max_Extent_Level_All = 7,
    TKO_Heur_Order_World_Volume = 0,
    TKO_Heur_Order_Screen_Extent = 1,
    TKO_Heur_Order_Distance = 2,
    TKO_Heur_Order_Divergence = 3,
    TKO_Heur_Order_Density = 4,
    TKO_Heur_Order_Priority = 5,
    /// <summary>
    /// Order_Count (6) equals the number of order kinds listed before it, 0 through 5.
    /// </summary>
    TKO_Heur_Order_Count = 6,
    TKO_Heur_Selection_Level_Entity = 0,
    TKO_Heur_Selection_Level_Segment = 1,
    TKO_Heur_Selection_Level_Segment_Tree = 2,
    TKO_Heur_Selection_Sorting_Off = 0,
    TKO_Heur_Selection_Sorting_Proximity = 1,
    TKO_Heur_Selection_Sorting_ZSort = 2,
    TKO_Heur_Selection_Sorting_Default = 3,
    TKO_Heur_Static_Conditions_Independent = 1,
    TKO_Heur_Static_Conditions_Single = 2,
    TKO_Heur_Static_Conditions_Multiple = 3,
    /// <summary>
    /// Static_Conditions_Mask (3) keeps the two low bits, which cover the codes Independent, Single
    /// and Multiple (1 to 3).
    /// </summary>
    TKO_Heur_Static_Conditions_Mask = 3,
    TKO_Heur_Model_Type_Default = 0,
    TKO_Heur_Model_Type_LMV = 1
}
