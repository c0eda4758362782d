/*
 * Exposes a flat set of static entry points on the partial class HCS. Each one passes its
 * arguments, in the same order and unchanged, to the HCSPINVOKE member of the same name, then
 * returns that member's bool or int result, or returns nothing when it is void. Nothing here keeps
 * state, and no argument is checked, converted or defaulted, so every rule on ranges, buffer sizes
 * and call order belongs to the callee. Queries hand data back through out parameters,
 * caller-allocated arrays and StringBuilder instances, while setters take scalars, strings and
 * arrays. Several queries come in pairs, where one yields an int for the same inputs that another
 * uses to fill a buffer.
 */
using System.Runtime.InteropServices;

public partial class HCS {
  /// <summary>
  /// count and keys are forwarded as a pair without comparing count to keys.Length, so the caller
  /// keeps them consistent, as with every count-and-array pair in this class. The same definition
  /// instance reaches the callee, so its capacity is whatever the caller gave it beforehand, and
  /// the bool result is passed back untouched.
  /// </summary>
  public static bool PShow_Net_Line_Style(int count, int[] keys, string name, System.Text.StringBuilder definition) {
    return HCSPINVOKE.PShow_Net_Line_Style(count, keys, name, definition);
  }

  /// <summary>
  /// Takes exactly the inputs of PShow_Net_Line_Style but reports an int through size instead of
  /// filling a builder. Being an out parameter, size counts as assigned after the call whatever the
  /// bool result says.
  /// </summary>
  public static bool PShow_Net_Line_Style_Size(int count, int[] keys, string name, out int size) {
    return HCSPINVOKE.PShow_Net_Line_Style_Size(count, keys, name, out size);
  }

  /// <summary>
  /// weight comes back as a float, while Set_Line_Weight takes a double, so a value read here
  /// widens to double without loss when it is passed back; for example 2.5f arrives as 2.5.
  /// </summary>
  public static bool PShow_Net_Line_Weight(int key_count, int[] path_keys, out float weight) {
    return HCSPINVOKE.PShow_Net_Line_Weight(key_count, path_keys, out weight);
  }

  public static bool PShow_Net_Marker_Size(int key_count, int[] path_keys, out float size) {
    return HCSPINVOKE.PShow_Net_Marker_Size(key_count, path_keys, out size);
  }

  /// <summary>
  /// symbol is the caller's StringBuilder passed on as is, and this text query pairs with
  /// Set_Marker_Symbol, which takes the same kind of value as a plain string.
  /// </summary>
  public static bool PShow_Net_Marker_Symbol(int key_count, int[] path_keys, System.Text.StringBuilder symbol) {
    return HCSPINVOKE.PShow_Net_Marker_Symbol(key_count, path_keys, symbol);
  }

  /// <summary>
  /// Returns the int from HCSPINVOKE directly, whereas PShow_Net_Texture_Matrix returns bool.
  /// matrix is a float array the caller allocates and the callee receives by reference, and its
  /// length is not checked here.
  /// </summary>
  public static int PShow_Net_Modelling_Matrix(int key_count, int[] path_keys, float[] matrix) {
    return HCSPINVOKE.PShow_Net_Modelling_Matrix(key_count, path_keys, matrix);
  }

  /// <summary>
  /// The only text query in this group returning int rather than bool; style_name goes in as a
  /// string and style_segment_name is the builder handed over for output.
  /// </summary>
  public static int PShow_Net_Named_Style(int count, int[] path_keys, string style_name, System.Text.StringBuilder style_segment_name) {
    return HCSPINVOKE.PShow_Net_Named_Style(count, path_keys, style_name, style_segment_name);
  }

  /// <summary>
  /// The eighteen arguments are forwarded positionally, and many neighbours share a type, so
  /// swapping two StringBuilder or float outputs in either list would still compile. The six map
  /// strings and options come back in builders, three channel numbers and five factors through out
  /// parameters, and base_color_factor through a caller-allocated array. From base_color_map on,
  /// the order matches Set_PBR_Material's sixteen parameters one for one, so values read here can
  /// be passed straight back.
  /// </summary>
  public static bool PShow_Net_PBR_Material(int count, out int keys, System.Text.StringBuilder base_color_map, System.Text.StringBuilder normal_map, System.Text.StringBuilder emissive_map, System.Text.StringBuilder metalness_map, out int metalness_map_channel, System.Text.StringBuilder roughness_map, out int roughness_map_channel, System.Text.StringBuilder occlusion_map, out int occlusion_map_channel, float[] base_color_factor, out float normal_factor, out float metalness_factor, out float roughness_factor, out float occlusion_factor, out float alpha_factor, System.Text.StringBuilder options) {
    return HCSPINVOKE.PShow_Net_PBR_Material(count, out keys, base_color_map, normal_map, emissive_map, metalness_map, out metalness_map_channel, roughness_map, out roughness_map_channel, occlusion_map, out occlusion_map_channel, base_color_factor, out normal_factor, out metalness_factor, out roughness_factor, out occlusion_factor, out alpha_factor, options);
  }

  /// <summary>
  /// list is the output builder, and it pairs with Set_Rendering_Options, which takes the same
  /// settings as one string.
  /// </summary>
  public static bool PShow_Net_Rendering_Options(int key_count, int[] path_keys, System.Text.StringBuilder list) {
    return HCSPINVOKE.PShow_Net_Rendering_Options(key_count, path_keys, list);
  }

  /// <summary>
  /// Uses the same key_count, path_keys and output-builder shape as the rendering options query,
  /// paired with Set_Selectability.
  /// </summary>
  public static bool PShow_Net_Selectability(int key_count, int[] path_keys, System.Text.StringBuilder list) {
    return HCSPINVOKE.PShow_Net_Selectability(key_count, path_keys, list);
  }

  /// <summary>
  /// name selects what is queried, and two separate builders, output and shader_source, are filled
  /// in place; each needs its own capacity from the caller.
  /// </summary>
  public static bool PShow_Net_Shader(int count, int[] keys, string name, System.Text.StringBuilder output, System.Text.StringBuilder shader_source) {
    return HCSPINVOKE.PShow_Net_Shader(count, keys, name, output, shader_source);
  }

  /// <summary>
  /// The two out ints come back in the same order, vertex then pixel, that Set_Shader takes them
  /// after target, so the pair can be passed back without reordering.
  /// </summary>
  public static bool PShow_Net_Shaders(int count, int[] keys, string target, out int out_vertex_shader_definition, out int out_pixel_shader_definition) {
    return HCSPINVOKE.PShow_Net_Shaders(count, keys, target, out out_vertex_shader_definition, out out_pixel_shader_definition);
  }

  /// <summary>
  /// definition is a single out float here rather than an array, and PShow_Net_Shape_Size takes the
  /// same count, keys and name.
  /// </summary>
  public static bool PShow_Net_Shape(int count, int[] keys, string name, out float definition) {
    return HCSPINVOKE.PShow_Net_Shape(count, keys, name, out definition);
  }

  /// <summary>
  /// Shares PShow_Net_Shape's inputs and yields an int through size.
  /// </summary>
  public static bool PShow_Net_Shape_Size(int count, int[] keys, string name, out int size) {
    return HCSPINVOKE.PShow_Net_Shape_Size(count, keys, name, out size);
  }

  /// <summary>
  /// locater is the output builder, the text counterpart of the string that Set_Text_Alignment
  /// takes.
  /// </summary>
  public static bool PShow_Net_Text_Alignment(int key_count, int[] path_keys, System.Text.StringBuilder locater) {
    return HCSPINVOKE.PShow_Net_Text_Alignment(key_count, path_keys, locater);
  }

  public static bool PShow_Net_Text_Font(int key_count, int[] path_keys, System.Text.StringBuilder options) {
    return HCSPINVOKE.PShow_Net_Text_Font(key_count, path_keys, options);
  }

  /// <summary>
  /// x, y and z come back as floats, while Set_Text_Path takes doubles in the same order, so a read
  /// value such as (1, 0, 0) passes back unchanged after widening.
  /// </summary>
  public static bool PShow_Net_Text_Path(int key_count, int[] path_keys, out float x, out float y, out float z) {
    return HCSPINVOKE.PShow_Net_Text_Path(key_count, path_keys, out x, out y, out z);
  }

  /// <summary>
  /// spacing is an out float mirrored by Set_Text_Spacing's double parameter.
  /// </summary>
  public static bool PShow_Net_Text_Spacing(int key_count, int[] path_keys, out float spacing) {
    return HCSPINVOKE.PShow_Net_Text_Spacing(key_count, path_keys, out spacing);
  }

  /// <summary>
  /// output is a builder filled for the named entry, and out_image is an int returned beside it in
  /// the same call.
  /// </summary>
  public static bool PShow_Net_Texture(int count, int[] keys, string name, System.Text.StringBuilder output, out int out_image) {
    return HCSPINVOKE.PShow_Net_Texture(count, keys, name, output, out out_image);
  }

  /// <summary>
  /// Unlike PShow_Net_Modelling_Matrix, this returns bool; the caller-allocated float array is the
  /// same kind Set_Texture_Matrix accepts.
  /// </summary>
  public static bool PShow_Net_Texture_Matrix(int key_count, int[] path_keys, float[] matrix) {
    return HCSPINVOKE.PShow_Net_Texture_Matrix(key_count, path_keys, matrix);
  }

  /// <summary>
  /// Yields an int through length for the same key_count and path_keys that
  /// PShow_Net_Unicode_Options takes.
  /// </summary>
  public static bool PShow_Net_Unicode_Opt_Length(int key_count, int[] path_keys, out int length) {
    return HCSPINVOKE.PShow_Net_Unicode_Opt_Length(key_count, path_keys, out length);
  }

  /// <summary>
  /// options carries a MarshalAs LPWStr attribute like the other Unicode members here, and the
  /// builder instance itself is passed on unchanged.
  /// </summary>
  public static bool PShow_Net_Unicode_Options(int key_count, int[] path_keys, [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder options) {
    return HCSPINVOKE.PShow_Net_Unicode_Options(key_count, path_keys, options);
  }

  /// <summary>
  /// Here the key array is named keys rather than path_keys, but it is forwarded in the same
  /// position as in the neighbouring queries.
  /// </summary>
  public static bool PShow_Net_User_Index_Count(int key_count, int[] keys, out int count) {
    return HCSPINVOKE.PShow_Net_User_Index_Count(key_count, keys, out count);
  }

  /// <summary>
  /// count and indices are single out ints and values is a caller-allocated byte array; all three
  /// are forwarded in the order declared.
  /// </summary>
  public static bool PShow_Net_User_Indices(int key_count, int[] path_keys, out int count, out int indices, byte[] values) {
    return HCSPINVOKE.PShow_Net_User_Indices(key_count, path_keys, out count, out indices, values);
  }

  /// <summary>
  /// Returns an int through length for the same inputs that PShow_Net_User_Options uses.
  /// </summary>
  public static bool PShow_Net_User_Opt_Length(int key_count, int[] path_keys, out int length) {
    return HCSPINVOKE.PShow_Net_User_Opt_Length(key_count, path_keys, out length);
  }

  public static bool PShow_Net_User_Options(int key_count, int[] path_keys, System.Text.StringBuilder list) {
    return HCSPINVOKE.PShow_Net_User_Options(key_count, path_keys, list);
  }

  /// <summary>
  /// data is an out int, the read side of Set_User_Value's single int argument.
  /// </summary>
  public static bool PShow_Net_User_Value(int key_count, int[] path_keys, out int data) {
    return HCSPINVOKE.PShow_Net_User_Value(key_count, path_keys, out data);
  }

  /// <summary>
  /// The weight comes back as text in a builder rather than as a number, matching
  /// Set_Variable_Edge_Weight, which takes a string.
  /// </summary>
  public static bool PShow_Net_Var_Edge_Weight(int count, int[] keys, System.Text.StringBuilder weight) {
    return HCSPINVOKE.PShow_Net_Var_Edge_Weight(count, keys, weight);
  }

  /// <summary>
  /// Text form again, paired with Set_Variable_Line_Weight.
  /// </summary>
  public static bool PShow_Net_Var_Line_Weight(int count, int[] keys, System.Text.StringBuilder weight) {
    return HCSPINVOKE.PShow_Net_Var_Line_Weight(count, keys, weight);
  }

  /// <summary>
  /// Text form of the size, paired with Set_Variable_Marker_Size's string argument.
  /// </summary>
  public static bool PShow_Net_Var_Marker_Size(int count, int[] keys, System.Text.StringBuilder size) {
    return HCSPINVOKE.PShow_Net_Var_Marker_Size(count, keys, size);
  }

  /// <summary>
  /// list is the output builder, matching the string that Set_Visibility takes.
  /// </summary>
  public static bool PShow_Net_Visibility(int key_count, int[] path_keys, System.Text.StringBuilder list) {
    return HCSPINVOKE.PShow_Net_Visibility(key_count, path_keys, list);
  }

  /// <summary>
  /// The out order of left, right, bottom and top matches Set_Window's parameter order. A window
  /// read as -1, 1, -0.75, 0.75 goes back into Set_Window as those four values in that sequence,
  /// widened from float to double.
  /// </summary>
  public static bool PShow_Net_Window(int key_count, int[] path_keys, out float left, out float right, out float bottom, out float top) {
    return HCSPINVOKE.PShow_Net_Window(key_count, path_keys, out left, out right, out bottom, out top);
  }

  /// <summary>
  /// flag is a builder here but a plain string in Set_Window_Frame.
  /// </summary>
  public static bool PShow_Net_Window_Frame(int key_count, int[] path_keys, System.Text.StringBuilder flag) {
    return HCSPINVOKE.PShow_Net_Window_Frame(key_count, path_keys, flag);
  }

  public static bool PShow_Net_Window_Pattern(int key_count, int[] path_keys, System.Text.StringBuilder pattern) {
    return HCSPINVOKE.PShow_Net_Window_Pattern(key_count, path_keys, pattern);
  }

  /// <summary>
  /// Combines the four extents of PShow_Net_Window with an options builder, in the same order
  /// Set_Window_With_Options takes them.
  /// </summary>
  public static bool PShow_Net_Window_With_Options(int key_count, int[] path_keys, out float left, out float right, out float bottom, out float top, System.Text.StringBuilder list) {
    return HCSPINVOKE.PShow_Net_Window_With_Options(key_count, path_keys, out left, out right, out bottom, out top, list);
  }

  /// <summary>
  /// callback_point picks which entry to read, and its text comes back in callback_name.
  /// </summary>
  public static bool PShow_One_Net_Callback(int count, int[] keys, string callback_point, System.Text.StringBuilder callback_name) {
    return HCSPINVOKE.PShow_One_Net_Callback(count, keys, callback_point, callback_name);
  }

  /// <summary>
  /// Adds a caller-allocated byte array, data, to the single-callback query; this is the read side
  /// of Set_Callback_With_Data.
  /// </summary>
  public static bool PShow_One_Net_Callback_WD(int count, int[] keys, string callback_point, System.Text.StringBuilder callback, byte[] data) {
    return HCSPINVOKE.PShow_One_Net_Callback_WD(count, keys, callback_point, callback, data);
  }

  /// <summary>
  /// type selects the entry, and the colour text is written to the caller's builder.
  /// </summary>
  public static bool PShow_One_Net_Color(int count, int[] keys, string type, System.Text.StringBuilder color) {
    return HCSPINVOKE.PShow_One_Net_Color(count, keys, type, color);
  }

  /// <summary>
  /// Same count, keys and type inputs as the text colour query, but reports an int through index.
  /// </summary>
  public static bool PShow_One_Net_Color_By_Index(int count, int[] keys, string type, out int index) {
    return HCSPINVOKE.PShow_One_Net_Color_By_Index(count, keys, type, out index);
  }

  /// <summary>
  /// color_space comes back as text beside three out floats a, b and c. Set_Color_By_Value takes
  /// types, colorspace and a, b, c as doubles in that order, so one reading feeds the setter
  /// without reordering.
  /// </summary>
  public static bool PShow_One_Net_Color_By_Value(int count, int[] keys, string type, System.Text.StringBuilder color_space, out float a, out float b, out float c) {
    return HCSPINVOKE.PShow_One_Net_Color_By_Value(count, keys, type, color_space, out a, out b, out c);
  }

  /// <summary>
  /// offset is an int position forwarded as is; no range check happens here.
  /// </summary>
  public static bool PShow_One_Net_Color_Map(int count, int[] keys, int offset, System.Text.StringBuilder color) {
    return HCSPINVOKE.PShow_One_Net_Color_Map(count, keys, offset, color);
  }

  /// <summary>
  /// The map form of the by-value query: an offset in, then a colour-space builder and three out
  /// floats named x, y and z.
  /// </summary>
  public static bool PShow_One_Net_Color_Map_By_V(int count, int[] keys, int offset, System.Text.StringBuilder color_space, out float x, out float y, out float z) {
    return HCSPINVOKE.PShow_One_Net_Color_Map_By_V(count, keys, offset, color_space, out x, out y, out z);
  }

  /// <summary>
  /// condition selects the entry, and its text is written to options.
  /// </summary>
  public static bool PShow_One_Net_Condition(int count, int[] keys, string condition, System.Text.StringBuilder options) {
    return HCSPINVOKE.PShow_One_Net_Condition(count, keys, condition, options);
  }

  public static bool PShow_One_Net_Driver_Option(int count, int[] keys, string type, System.Text.StringBuilder value) {
    return HCSPINVOKE.PShow_One_Net_Driver_Option(count, keys, type, value);
  }

  public static bool PShow_One_Net_Heuristic(int count, int[] keys, string type, System.Text.StringBuilder value) {
    return HCSPINVOKE.PShow_One_Net_Heuristic(count, keys, type, value);
  }

  public static bool PShow_One_Net_Rendering_Opti(int count, int[] keys, string type, System.Text.StringBuilder value) {
    return HCSPINVOKE.PShow_One_Net_Rendering_Opti(count, keys, type, value);
  }

  public static bool PShow_One_Net_Selectability(int count, int[] keys, string type, System.Text.StringBuilder value) {
    return HCSPINVOKE.PShow_One_Net_Selectability(count, keys, type, value);
  }

  /// <summary>
  /// Both name and opt are inputs that narrow the query, and output is the single builder handed
  /// back.
  /// </summary>
  public static bool PShow_One_Net_Shader_Option(int count, int[] keys, string name, string opt, System.Text.StringBuilder output) {
    return HCSPINVOKE.PShow_One_Net_Shader_Option(count, keys, name, opt, output);
  }

  public static bool PShow_One_Net_Text_Font(int count, int[] keys, string type, System.Text.StringBuilder value) {
    return HCSPINVOKE.PShow_One_Net_Text_Font(count, keys, type, value);
  }

  /// <summary>
  /// Takes name and opt in the same shape as the shader option query, filling output.
  /// </summary>
  public static bool PShow_One_Net_Texture(int count, int[] keys, string name, string opt, System.Text.StringBuilder output) {
    return HCSPINVOKE.PShow_One_Net_Texture(count, keys, name, opt, output);
  }

  /// <summary>
  /// which carries LPWStr marshalling metadata here, and length is an out int for that one option.
  /// </summary>
  public static bool PShow_One_Net_Uni_Opt_Len(int count, int[] keys, [MarshalAs(UnmanagedType.LPWStr)] string which, out int length) {
    return HCSPINVOKE.PShow_One_Net_Uni_Opt_Len(count, keys, which, out length);
  }

  /// <summary>
  /// Both the requested option and the output builder carry the LPWStr attribute, unlike
  /// PShow_One_Net_User_Option's plain parameters.
  /// </summary>
  public static bool PShow_One_Net_Unicode_Opt(int key_count, int[] keys, [MarshalAs(UnmanagedType.LPWStr)] string requested_option, [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder options) {
    return HCSPINVOKE.PShow_One_Net_Unicode_Opt(key_count, keys, requested_option, options);
  }

  /// <summary>
  /// Returns int, not bool. data_length travels separately from the data array and is not compared
  /// with data.Length, so the caller keeps it within the array's size. The index, data and
  /// data_length trio matches Set_User_Data.
  /// </summary>
  public static int PShow_One_Net_User_Data(int count, int[] keys, int index, byte[] data, int data_length) {
    return HCSPINVOKE.PShow_One_Net_User_Data(count, keys, index, data, data_length);
  }

  /// <summary>
  /// value is a caller-allocated byte array read for a single index.
  /// </summary>
  public static bool PShow_One_Net_User_Index(int count, int[] keys, int index, byte[] value) {
    return HCSPINVOKE.PShow_One_Net_User_Index(count, keys, index, value);
  }

  /// <summary>
  /// The plain-string counterpart of PShow_One_Net_Uni_Opt_Len, with which passed without
  /// marshalling attributes.
  /// </summary>
  public static bool PShow_One_Net_User_Opt_Len(int count, int[] keys, string which, out int length) {
    return HCSPINVOKE.PShow_One_Net_User_Opt_Len(count, keys, which, out length);
  }

  public static bool PShow_One_Net_User_Option(int count, int[] keys, string type, System.Text.StringBuilder value) {
    return HCSPINVOKE.PShow_One_Net_User_Option(count, keys, type, value);
  }

  public static bool PShow_One_Net_Visibility(int count, int[] keys, string type, System.Text.StringBuilder value) {
    return HCSPINVOKE.PShow_One_Net_Visibility(count, keys, type, value);
  }

  public static void Pan_Camera(double theta, double phi) {
    HCSPINVOKE.Pan_Camera(theta, phi);
  }

  /// <summary>
  /// offset is an int forwarded with arg0 and delimiter, and the bool result comes straight back
  /// from the callee with the token builder.
  /// </summary>
  public static bool Parse_String(string arg0, string delimiter, int offset, System.Text.StringBuilder token) {
    return HCSPINVOKE.Parse_String(arg0, delimiter, offset, token);
  }

  public static void Pause() {
    HCSPINVOKE.Pause();
  }

  public static void Print_Version() {
    HCSPINVOKE.Print_Version();
  }

  /// <summary>
  /// Returns the callee's int unchanged, taking segment and filter as plain strings.
  /// </summary>
  public static int QShow_Existence(string segment, string filter) {
    return HCSPINVOKE.QShow_Existence(segment, filter);
  }

  /// <summary>
  /// Only filter carries the LPWStr attribute; segment stays a plain string as in QShow_Existence.
  /// </summary>
  public static int QShow_Existence_Unicode(string segment, [MarshalAs(UnmanagedType.LPWStr)] string filter) {
    return HCSPINVOKE.QShow_Existence_Unicode(segment, filter);
  }

  public static bool Read_Metafile(string file, string segment, string options) {
    return HCSPINVOKE.Read_Metafile(file, segment, options);
  }

  public static void Record_Instance_Handle(byte[] handle) {
    HCSPINVOKE.Record_Instance_Handle(handle);
  }

  public static void Record_Profile_Source(string section, string filename) {
    HCSPINVOKE.Record_Profile_Source(section, filename);
  }

  /// <summary>
  /// Returns the int produced by the callee; the by-key variants below take ints in place of
  /// segname.
  /// </summary>
  public static int Reference_Geometry(string segname) {
    return HCSPINVOKE.Reference_Geometry(segname);
  }

  public static int Reference_Geometry_By_Key(int geom_key) {
    return HCSPINVOKE.Reference_Geometry_By_Key(geom_key);
  }

  /// <summary>
  /// target_segment and reference_key are both ints, so swapping them compiles silently.
  /// </summary>
  public static int Reference_Geometry_Key_By_Ke(int target_segment, int reference_key) {
    return HCSPINVOKE.Reference_Geometry_Key_By_Ke(target_segment, reference_key);
  }

  public static void Regenerate_LOD(string segment, string options) {
    HCSPINVOKE.Regenerate_LOD(segment, options);
  }

  public static void Regenerate_LOD_By_Key(int segKey, string options) {
    HCSPINVOKE.Regenerate_LOD_By_Key(segKey, options);
  }

  public static void Relinquish_Memory() {
    HCSPINVOKE.Relinquish_Memory();
  }

  public static void Rename_Segment(string old_seg_name, string new_seg_name) {
    HCSPINVOKE.Rename_Segment(old_seg_name, new_seg_name);
  }

  public static void Rename_Segment_By_Key(int key, string new_seg_name) {
    HCSPINVOKE.Rename_Segment_By_Key(key, new_seg_name);
  }

  /// <summary>
  /// Forwards oldkey, newkey and scope in that order and returns the callee's int.
  /// </summary>
  public static int Renumber_Key(int oldkey, int newkey, string scope) {
    return HCSPINVOKE.Renumber_Key(oldkey, newkey, scope);
  }

  /// <summary>
  /// Carries two independent count-and-array pairs, msgc with msgv and stack_c with stack_v;
  /// neither count is compared with its array's length here.
  /// </summary>
  public static void Report_Error(int category, int specific, int severity, int msgc, string[] msgv, int stack_c, string[] stack_v) {
    HCSPINVOKE.Report_Error(category, specific, severity, msgc, msgv, stack_c, stack_v);
  }

  public static void Reset_System() {
    HCSPINVOKE.Reset_System();
  }

  public static void Restart_Ink() {
    HCSPINVOKE.Restart_Ink();
  }

  public static void Reverse_Contents_Search() {
    HCSPINVOKE.Reverse_Contents_Search();
  }

  public static void Roll_Camera(double theta) {
    HCSPINVOKE.Roll_Camera(theta);
  }

  /// <summary>
  /// count is forwarded without any range check.
  /// </summary>
  public static void Rollback_Ink(int count) {
    HCSPINVOKE.Rollback_Ink(count);
  }

  /// <summary>
  /// The three angles go in as theta, phi and psi, the same order Rotate_Texture uses.
  /// </summary>
  public static void Rotate_Object(double theta, double phi, double psi) {
    HCSPINVOKE.Rotate_Object(theta, phi, psi);
  }

  /// <summary>
  /// The axis components come first and the angle last, the same layout as Rotate_Texture_Offaxis.
  /// </summary>
  public static void Rotate_Object_Offaxis(double x, double y, double z, double theta) {
    HCSPINVOKE.Rotate_Object_Offaxis(x, y, z, theta);
  }

  public static void Rotate_Texture(double theta, double phi, double psi) {
    HCSPINVOKE.Rotate_Texture(theta, phi, psi);
  }

  public static void Rotate_Texture_Offaxis(double x, double y, double z, double theta) {
    HCSPINVOKE.Rotate_Texture_Offaxis(x, y, z, theta);
  }

  public static void Scale_Object(double x, double y, double z) {
    HCSPINVOKE.Scale_Object(x, y, z);
  }

  public static void Scale_Texture(double u, double v, double w) {
    HCSPINVOKE.Scale_Texture(u, v, w);
  }

  public static void Scroll_Text(int key, int left_scroll, int up_scroll) {
    HCSPINVOKE.Scroll_Text(key, left_scroll, up_scroll);
  }

  /// <summary>
  /// min and max are float arrays of the same kind Show_Bounding_Cuboid fills, so one pair of
  /// arrays can serve both calls.
  /// </summary>
  public static void Set_Bounding_Cuboid(float[] min, float[] max) {
    HCSPINVOKE.Set_Bounding_Cuboid(min, max);
  }

  public static void Set_Bounding_Sphere(float[] center, double radius) {
    HCSPINVOKE.Set_Bounding_Sphere(center, radius);
  }

  public static void Set_Callback(string callbacks) {
    HCSPINVOKE.Set_Callback(callbacks);
  }

  public static void Set_Callback_With_Data(string callback, byte[] data) {
    HCSPINVOKE.Set_Callback_With_Data(callback, data);
  }

  /// <summary>
  /// Three float arrays carry position, target and up, followed by two doubles and the projection
  /// string, all forwarded in the declared order.
  /// </summary>
  public static void Set_Camera(float[] position, float[] target, float[] up, double width, double height, string projection) {
    HCSPINVOKE.Set_Camera(position, target, up, width, height, projection);
  }

  /// <summary>
  /// projection leads here, whereas in Set_Camera it comes last.
  /// </summary>
  public static void Set_Camera_By_Volume(string projection, double xmin, double xmax, double ymin, double ymax) {
    HCSPINVOKE.Set_Camera_By_Volume(projection, xmin, xmax, ymin, ymax);
  }

  public static void Set_Camera_Field(double width, double height) {
    HCSPINVOKE.Set_Camera_Field(width, height);
  }

  public static void Set_Camera_Near_Limit(double wlimit) {
    HCSPINVOKE.Set_Camera_Near_Limit(wlimit);
  }

  public static void Set_Camera_Position(double x, double y, double z) {
    HCSPINVOKE.Set_Camera_Position(x, y, z);
  }

  public static void Set_Camera_Projection(string type) {
    HCSPINVOKE.Set_Camera_Projection(type);
  }

  public static void Set_Camera_Target(double x, double y, double z) {
    HCSPINVOKE.Set_Camera_Target(x, y, z);
  }

  public static void Set_Camera_Up_Vector(double x, double y, double z) {
    HCSPINVOKE.Set_Camera_Up_Vector(x, y, z);
  }

  public static void Set_Circular_Center(double x, double y, double z) {
    HCSPINVOKE.Set_Circular_Center(x, y, z);
  }

  public static void Set_Circular_Center_By_Key(int key, double x, double y, double z) {
    HCSPINVOKE.Set_Circular_Center_By_Key(key, x, y, z);
  }

  public static void Set_Color(string color_spec) {
    HCSPINVOKE.Set_Color(color_spec);
  }

  public static void Set_Color_By_FIndex(string types, double findex) {
    HCSPINVOKE.Set_Color_By_FIndex(types, findex);
  }

  public static void Set_Color_By_Index(string types, int index) {
    HCSPINVOKE.Set_Color_By_Index(types, index);
  }

  public static void Set_Color_By_Value(string types, string colorspace, double a, double b, double c) {
    HCSPINVOKE.Set_Color_By_Value(types, colorspace, a, b, c);
  }

  public static void Set_Color_Map(string colors) {
    HCSPINVOKE.Set_Color_Map(colors);
  }

  /// <summary>
  /// count is forwarded separately from values, and nothing here checks that values holds enough
  /// entries for it.
  /// </summary>
  public static void Set_Color_Map_By_Value(string color_space, int count, float[] values) {
    HCSPINVOKE.Set_Color_Map_By_Value(color_space, count, values);
  }

  /// <summary>
  /// lengths and points both go on unchecked against loops, so the caller keeps all three
  /// consistent.
  /// </summary>
  public static void Set_Complex_Clip_Region(int loops, int[] lengths, float[] points, string options) {
    HCSPINVOKE.Set_Complex_Clip_Region(loops, lengths, points, options);
  }

  public static void Set_Conditional_Action(string options, string condition) {
    HCSPINVOKE.Set_Conditional_Action(options, condition);
  }

  public static void Set_Conditions(string list) {
    HCSPINVOKE.Set_Conditions(list);
  }

  public static void Set_Default_Glyphs() {
    HCSPINVOKE.Set_Default_Glyphs();
  }

  public static void Set_Default_Glyphs_By_Key(int target_segment) {
    HCSPINVOKE.Set_Default_Glyphs_By_Key(target_segment);
  }

  public static void Set_Default_Line_Styles() {
    HCSPINVOKE.Set_Default_Line_Styles();
  }

  public static void Set_Default_Line_Styles_By_K(int target_segment) {
    HCSPINVOKE.Set_Default_Line_Styles_By_K(target_segment);
  }

  public static void Set_Default_Shapes() {
    HCSPINVOKE.Set_Default_Shapes();
  }

  public static void Set_Default_Shapes_By_Key(int target_segment) {
    HCSPINVOKE.Set_Default_Shapes_By_Key(target_segment);
  }

  public static void Set_Driver_Options(string list) {
    HCSPINVOKE.Set_Driver_Options(list);
  }

  public static void Set_Edge_Pattern(string pattern) {
    HCSPINVOKE.Set_Edge_Pattern(pattern);
  }

  public static void Set_Edge_Pattern_Explicit(string pattern) {
    HCSPINVOKE.Set_Edge_Pattern_Explicit(pattern);
  }

  public static void Set_Edge_Weight(double weight) {
    HCSPINVOKE.Set_Edge_Weight(weight);
  }

  public static void Set_Explicit_Color(string type, string channel, float[] rgb, string texture, string options) {
    HCSPINVOKE.Set_Explicit_Color(type, channel, rgb, texture, options);
  }

  public static void Set_Face_Pattern(string pattern) {
    HCSPINVOKE.Set_Face_Pattern(pattern);
  }

  public static void Set_Faces(int first_face, int face_count) {
    HCSPINVOKE.Set_Faces(first_face, face_count);
  }

  public static void Set_Geometry_Options(int key, string list) {
    HCSPINVOKE.Set_Geometry_Options(key, list);
  }

  public static void Set_Handedness(string value) {
    HCSPINVOKE.Set_Handedness(value);
  }

  public static void Set_Heuristics(string list) {
    HCSPINVOKE.Set_Heuristics(list);
  }

  public static void Set_Line_Pattern(string pattern) {
    HCSPINVOKE.Set_Line_Pattern(pattern);
  }

  public static void Set_Line_Pattern_Explicit(string pattern) {
    HCSPINVOKE.Set_Line_Pattern_Explicit(pattern);
  }

  public static void Set_Line_Weight(double weight) {
    HCSPINVOKE.Set_Line_Weight(weight);
  }

  public static void Set_Marker_Size(double weight) {
    HCSPINVOKE.Set_Marker_Size(weight);
  }

  public static void Set_Marker_Symbol(string symbol) {
    HCSPINVOKE.Set_Marker_Symbol(symbol);
  }

  public static void Set_Modelling_Matrix(float[] matrix) {
    HCSPINVOKE.Set_Modelling_Matrix(matrix);
  }

  public static void Set_Normal(double x, double y, double z) {
    HCSPINVOKE.Set_Normal(x, y, z);
  }

  public static void Set_PBR_Material(string base_color_map, string normal_map, string emissive_map, string metalness_map, int metalness_map_channel, string roughness_map, int roughness_map_channel, string occlusion_map, int occlusion_map_channel, float[] base_color_factor, float normal_factor, float metalness_factor, float roughness_factor, float occlusion_factor, float alpha_factor, string options) {
    HCSPINVOKE.Set_PBR_Material(base_color_map, normal_map, emissive_map, metalness_map, metalness_map_channel, roughness_map, roughness_map_channel, occlusion_map, occlusion_map_channel, base_color_factor, normal_factor, metalness_factor, roughness_factor, occlusion_factor, alpha_factor, options);
  }

  public static void Set_Parameter(int number, float[] parameters) {
    HCSPINVOKE.Set_Parameter(number, parameters);
  }

  /// <summary>
  /// count and points are forwarded without comparing them.
  /// </summary>
  public static void Set_Polygonal_Clip_Region(int count, float[] points, string options) {
    HCSPINVOKE.Set_Polygonal_Clip_Region(count, points, options);
  }

  public static void Set_Priority(int key, int priority) {
    HCSPINVOKE.Set_Priority(key, priority);
  }

  public static void Set_Region(int region) {
    HCSPINVOKE.Set_Region(region);
  }

  public static void Set_Rendering_Options(string list) {
    HCSPINVOKE.Set_Rendering_Options(list);
  }

  public static void Set_Selectability(string list) {
    HCSPINVOKE.Set_Selectability(list);
  }

  public static void Set_Shader(string target, int vertex_shader, int pixel_shader) {
    HCSPINVOKE.Set_Shader(target, vertex_shader, pixel_shader);
  }

  public static void Set_Shader_Inputs(int shader_key, string inputs) {
    HCSPINVOKE.Set_Shader_Inputs(shader_key, inputs);
  }

  public static void Set_Shader_Outputs(int shader_key, string outputs) {
    HCSPINVOKE.Set_Shader_Outputs(shader_key, outputs);
  }

  /// <summary>
  /// A setter that still returns data: texture_keys and sampler_keys are out ints written by the
  /// call.
  /// </summary>
  public static void Set_Shader_Textures(int shader_key, int count, out int texture_keys, out int sampler_keys) {
    HCSPINVOKE.Set_Shader_Textures(shader_key, count, out texture_keys, out sampler_keys);
  }

  public static void Set_Shader_Uniforms(int shader_key, string uniforms) {
    HCSPINVOKE.Set_Shader_Uniforms(shader_key, uniforms);
  }

  /// <summary>
  /// The only Set_ method in this class that returns a value: the callee's bool passes straight
  /// back. data_size is forwarded unchecked against data.Length.
  /// </summary>
  public static bool Set_Shader_Uniforms_Data(string target, int shader_key, int data_size, byte[] data) {
    return HCSPINVOKE.Set_Shader_Uniforms_Data(target, shader_key, data_size, data);
  }

  public static void Set_Streaming_Mode(string flag) {
    HCSPINVOKE.Set_Streaming_Mode(flag);
  }

  public static void Set_Text_Alignment(string locater) {
    HCSPINVOKE.Set_Text_Alignment(locater);
  }

  public static void Set_Text_Font(string list) {
    HCSPINVOKE.Set_Text_Font(list);
  }

  public static void Set_Text_Path(double x, double y, double z) {
    HCSPINVOKE.Set_Text_Path(x, y, z);
  }

  /// <summary>
  /// pCount and points follow the same unchecked count-and-array pattern as the clip-region
  /// setters.
  /// </summary>
  public static void Set_Text_Region(int pCount, float[] points, string options) {
    HCSPINVOKE.Set_Text_Region(pCount, points, options);
  }

  public static void Set_Text_Size(double ivalue) {
    HCSPINVOKE.Set_Text_Size(ivalue);
  }

  public static void Set_Text_Spacing(double spacing) {
    HCSPINVOKE.Set_Text_Spacing(spacing);
  }

  public static void Set_Texture_Matrix(float[] matrix) {
    HCSPINVOKE.Set_Texture_Matrix(matrix);
  }

  public static void Set_Trim_Operation(int index, string operation) {
    HCSPINVOKE.Set_Trim_Operation(index, operation);
  }

  public static void Set_Unicode_Options([MarshalAs(UnmanagedType.LPWStr)] string options) {
    HCSPINVOKE.Set_Unicode_Options(options);
  }

  /// <summary>
  /// Writes the same index, data and data_length trio that PShow_One_Net_User_Data reads;
  /// data_length is not compared with data.Length here.
  /// </summary>
  public static void Set_User_Data(int index, byte[] data, int data_length) {
    HCSPINVOKE.Set_User_Data(index, data, data_length);
  }

  /// <summary>
  /// arg0 and arg1 are forwarded in their declared order.
  /// </summary>
  public static void Set_User_Index(int arg0, int arg1) {
    HCSPINVOKE.Set_User_Index(arg0, arg1);
  }

  public static void Set_User_Value(int data) {
    HCSPINVOKE.Set_User_Value(data);
  }

  public static void Set_Variable_Edge_Weight(string weight) {
    HCSPINVOKE.Set_Variable_Edge_Weight(weight);
  }

  public static void Set_Variable_Line_Weight(string weight) {
    HCSPINVOKE.Set_Variable_Line_Weight(weight);
  }

  public static void Set_Variable_Marker_Size(string size) {
    HCSPINVOKE.Set_Variable_Marker_Size(size);
  }

  public static void Set_Visibility(string list) {
    HCSPINVOKE.Set_Visibility(list);
  }

  public static void Set_Window(double left, double right, double bottom, double top) {
    HCSPINVOKE.Set_Window(left, right, bottom, top);
  }

  public static void Set_Window_Frame(string flag) {
    HCSPINVOKE.Set_Window_Frame(flag);
  }

  public static void Set_Window_Pattern(string pattern) {
    HCSPINVOKE.Set_Window_Pattern(pattern);
  }

  public static void Set_Window_With_Options(double left, double right, double bottom, double top, string list) {
    HCSPINVOKE.Set_Window_With_Options(left, right, bottom, top, list);
  }

  /// <summary>
  /// Returns nothing, so the builder's contents are the only result the caller gets.
  /// </summary>
  public static void Show_Alias(string alias, System.Text.StringBuilder expansion) {
    HCSPINVOKE.Show_Alias(alias, expansion);
  }

  /// <summary>
  /// count is an out int and takes no inputs, unlike Show_Alias, which needs an alias name.
  /// </summary>
  public static void Show_Alias_Count(out int count) {
    HCSPINVOKE.Show_Alias_Count(out count);
  }

  /// <summary>
  /// ucount is an out int, while upoints and listptr are caller-supplied buffers passed on as is.
  /// </summary>
  public static void Show_Area_Light(int key, out int ucount, float[] upoints, System.Text.StringBuilder listptr) {
    HCSPINVOKE.Show_Area_Light(key, out ucount, upoints, listptr);
  }

  /// <summary>
  /// Takes the same key and listptr as Show_Area_Light but reports an int through count instead of
  /// filling upoints.
  /// </summary>
  public static void Show_Area_Light_Count(int key, out int count, System.Text.StringBuilder listptr) {
    HCSPINVOKE.Show_Area_Light_Count(key, out count, listptr);
  }

  public static bool Show_Attribute_Filter(int key, System.Text.StringBuilder filter) {
    return HCSPINVOKE.Show_Attribute_Filter(key, filter);
  }

  /// <summary>
  /// Takes the same key as Show_Attribute_Filter and yields an int through filter_length.
  /// </summary>
  public static bool Show_Attribute_Filter_Length(int key, out int filter_length) {
    return HCSPINVOKE.Show_Attribute_Filter_Length(key, out filter_length);
  }

  public static bool Show_Bounding_Cuboid(float[] min, float[] max) {
    return HCSPINVOKE.Show_Bounding_Cuboid(min, max);
  }

  public static bool Show_Bounding_Cuboid_By_Key(int key, float[] min, float[] max) {
    return HCSPINVOKE.Show_Bounding_Cuboid_By_Key(key, min, max);
  }

  public static void Show_Bounding_Info(System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Bounding_Info(list);
  }

  public static void Show_Bounding_Info_By_Key(int key, System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Bounding_Info_By_Key(key, list);
  }

  /// <summary>
  /// center is a caller-allocated float array and radius an out float; the setter takes radius as a
  /// double.
  /// </summary>
  public static bool Show_Bounding_Sphere(float[] center, out float radius) {
    return HCSPINVOKE.Show_Bounding_Sphere(center, out radius);
  }

  public static bool Show_Bounding_Sphere_By_Key(int key, float[] center, out float radius) {
    return HCSPINVOKE.Show_Bounding_Sphere_By_Key(key, center, out radius);
  }

  public static void Show_Button(System.Text.StringBuilder button) {
    HCSPINVOKE.Show_Button(button);
  }

  /// <summary>
  /// Two builders and an out int are forwarded together, keyboard first, then button, then status.
  /// </summary>
  public static void Show_Button_Source(System.Text.StringBuilder keyboard, System.Text.StringBuilder button, out int status) {
    HCSPINVOKE.Show_Button_Source(keyboard, button, out status);
  }

  /// <summary>
  /// The read side of Set_Callback, but through a StringBuilder the caller sizes.
  /// </summary>
  public static void Show_Callback(System.Text.StringBuilder callbacks) {
    HCSPINVOKE.Show_Callback(callbacks);
  }
}
