/*
 * Each public static method of HCS here forwards its arguments, in the same order and unchanged,
 * to the HCSPINVOKE member of the same name, and returns that member's result when it has one. No
 * method adds checks, state or allocation of its own. Query methods report through out parameters
 * or fill arrays, StringBuilder objects and byte or ushort buffers that the caller creates.
 * Several queries come in pairs: one call fills buffers, and a Count, Coun or Size call takes the
 * same leading inputs, reports the same lengths and needs no buffers. The UnSet_ and UnDefine_
 * calls, the matching Enable_ and Disable_ event calls, and the Queue_ calls only pass inputs
 * along.
 */
using System.Runtime.InteropServices;

public partial class HCS {
  /// <summary>
  /// The vertex1, vertex2 and faces arrays are handed on as they are, with no null or length check
  /// here. Their sizes must already suit what HCSPINVOKE writes into them, while key and count come
  /// back as out values beside them.
  /// </summary>
  public static void Show_Selection_Elements(out int key, out int count, int[] vertex1, int[] vertex2, int[] faces) {
    HCSPINVOKE.Show_Selection_Elements(out key, out count, vertex1, vertex2, faces);
  }

  /// <summary>
  /// Reports the same key and count out values as Show_Selection_Elements but takes none of its
  /// three arrays, so it needs no buffers.
  /// </summary>
  public static void Show_Selection_Elements_Coun(out int key, out int count) {
    HCSPINVOKE.Show_Selection_Elements_Coun(out key, out count);
  }

  /// <summary>
  /// Only out ints cross this call, so the caller allocates nothing.
  /// </summary>
  public static void Show_Selection_Item(out int key, out int offset1, out int offset2) {
    HCSPINVOKE.Show_Selection_Item(out key, out offset1, out offset2);
  }

  /// <summary>
  /// The keys array is the caller's and is passed on without checks. Show_Selection_Keys_Count
  /// below reports the same count with no array.
  /// </summary>
  public static void Show_Selection_Keys(out int count, int[] keys) {
    HCSPINVOKE.Show_Selection_Keys(out count, keys);
  }

  public static void Show_Selection_Keys_Count(out int count) {
    HCSPINVOKE.Show_Selection_Keys_Count(out count);
  }

  /// <summary>
  /// The two window floats and three camera floats share one type. Reordering them at a call site
  /// would still compile and silently swap coordinates, so keep the xw, yw, xc, yc, zc order.
  /// </summary>
  public static void Show_Selection_Location(out float xw, out float yw, out float xc, out float yc, out float zc) {
    HCSPINVOKE.Show_Selection_Location(out xw, out yw, out xc, out yc, out zc);
  }

  /// <summary>
  /// A single key comes back; the plural form below also takes an int array.
  /// </summary>
  public static void Show_Selection_Original_Key(out int key) {
    HCSPINVOKE.Show_Selection_Original_Key(out key);
  }

  public static void Show_Selection_Original_Keys(out int count, int[] key) {
    HCSPINVOKE.Show_Selection_Original_Keys(out count, key);
  }

  /// <summary>
  /// The caller owns this StringBuilder. The wrapper neither clears it nor grows it, so its
  /// capacity is whatever the caller gave it.
  /// </summary>
  public static void Show_Selection_Pathname(System.Text.StringBuilder segment) {
    HCSPINVOKE.Show_Selection_Pathname(segment);
  }

  /// <summary>
  /// Unlike Show_Selection_Location, this reports three window and three camera floats and also
  /// returns an int. The returnValue local only carries that int back unchanged.
  /// </summary>
  public static int Show_Selection_Position(out float window_x, out float window_y, out float window_z, out float camera_x, out float camera_y, out float camera_z) {
    int returnValue = HCSPINVOKE.Show_Selection_Position(out window_x, out window_y, out window_z, out camera_x, out camera_y, out camera_z);
    return returnValue;
  }

  /// <summary>
  /// Three StringBuilder buffers and an out status. None of the buffers is created here, and a null
  /// reference is passed on as it is.
  /// </summary>
  public static void Show_Selection_Source(System.Text.StringBuilder locater, System.Text.StringBuilder picture, System.Text.StringBuilder action, out int status) {
    HCSPINVOKE.Show_Selection_Source(locater, picture, action, out status);
  }

  /// <summary>
  /// hit_location is a float array filled in place, while vertex, edge and face return as out ints.
  /// </summary>
  public static void Show_Selection_Source_Elem(out int vertex, out int edge, out int face, float[] hit_location) {
    HCSPINVOKE.Show_Selection_Source_Elem(out vertex, out edge, out face, hit_location);
  }

  /// <summary>
  /// Returns HCSPINVOKE's bool unchanged. The compiler treats vertex and pixel as assigned after
  /// the call whether that bool is true or false.
  /// </summary>
  public static bool Show_Shader(string target, out int vertex, out int pixel) {
    bool returnValue = HCSPINVOKE.Show_Shader(target, out vertex, out pixel);
    return returnValue;
  }

  /// <summary>
  /// The shader is found by its name string; definition and shader_source come back in the caller's
  /// StringBuilders.
  /// </summary>
  public static void Show_Shader_Definition(string name, System.Text.StringBuilder definition, System.Text.StringBuilder shader_source) {
    HCSPINVOKE.Show_Shader_Definition(name, definition, shader_source);
  }

  /// <summary>
  /// Counterpart of Show_Shader_Definition that selects the shader by shader_key and also fills a
  /// stage buffer.
  /// </summary>
  public static void Show_Shader_Definition_By_Key(int shader_key, System.Text.StringBuilder name, System.Text.StringBuilder stage, System.Text.StringBuilder shader_source) {
    HCSPINVOKE.Show_Shader_Definition_By_Key(shader_key, name, stage, shader_source);
  }

  /// <summary>
  /// Reports only a size for shader_key, with no buffer, beside the source text that
  /// Show_Shader_Definition_By_Key writes.
  /// </summary>
  public static void Show_Shader_Definition_Source_Size(int shader_key, out int size) {
    HCSPINVOKE.Show_Shader_Definition_Source_Size(shader_key, out size);
  }

  /// <summary>
  /// Pairs with Show_Shader_Inputs_Size: both take shader_key and report size, and only this one
  /// also fills inputs. Both return HCSPINVOKE's bool as is.
  /// </summary>
  public static bool Show_Shader_Inputs(int shader_key, out int size, System.Text.StringBuilder inputs) {
    bool returnValue = HCSPINVOKE.Show_Shader_Inputs(shader_key, out size, inputs);
    return returnValue;
  }

  public static bool Show_Shader_Inputs_Size(int shader_key, out int size) {
    bool returnValue = HCSPINVOKE.Show_Shader_Inputs_Size(shader_key, out size);
    return returnValue;
  }

  /// <summary>
  /// Same shape as Show_Shader_Inputs, applied to outputs: shader_key in, size out, text into the
  /// outputs builder.
  /// </summary>
  public static bool Show_Shader_Outputs(int shader_key, out int size, System.Text.StringBuilder outputs) {
    bool returnValue = HCSPINVOKE.Show_Shader_Outputs(shader_key, out size, outputs);
    return returnValue;
  }

  public static bool Show_Shader_Outputs_Size(int shader_key, out int size) {
    bool returnValue = HCSPINVOKE.Show_Shader_Outputs_Size(shader_key, out size);
    return returnValue;
  }

  /// <summary>
  /// Keyed by sampler_key rather than shader_key; it pairs with Show_Shader_Sampler_Def_Size, which
  /// reports size without a definition buffer.
  /// </summary>
  public static bool Show_Shader_Sampler_Def(int sampler_key, out int size, System.Text.StringBuilder definition) {
    bool returnValue = HCSPINVOKE.Show_Shader_Sampler_Def(sampler_key, out size, definition);
    return returnValue;
  }

  public static bool Show_Shader_Sampler_Def_Size(int sampler_key, out int size) {
    bool returnValue = HCSPINVOKE.Show_Shader_Sampler_Def_Size(sampler_key, out size);
    return returnValue;
  }

  /// <summary>
  /// The fourteen parameters pair each out size with the buffer after it: name_size with name,
  /// format_size with format, options_size with options, and data_slice_size with the data byte
  /// array. width, height, depth, array_size and mipmap_levels are plain out ints.
  /// </summary>
  public static bool Show_Shader_Texture_Def(int texture_key, out int name_size, System.Text.StringBuilder name, out int width, out int height, out int depth, out int array_size, out int mipmap_levels, out int format_size, System.Text.StringBuilder format, out int options_size, System.Text.StringBuilder options, out int data_slice_size, byte[] data) {
    bool returnValue = HCSPINVOKE.Show_Shader_Texture_Def(texture_key, out name_size, name, out width, out height, out depth, out array_size, out mipmap_levels, out format_size, format, out options_size, options, out data_slice_size, data);
    return returnValue;
  }

  /// <summary>
  /// Reports name_size, width, height, depth, array_size, format_size, options_size and
  /// data_slice_size, the same values Show_Shader_Texture_Def reports, without any buffer. Unlike
  /// that call, it has no mipmap_levels out.
  /// </summary>
  public static bool Show_Shader_Texture_Def_Size(int texture_key, out int name_size, out int width, out int height, out int depth, out int array_size, out int format_size, out int options_size, out int data_slice_size) {
    bool returnValue = HCSPINVOKE.Show_Shader_Texture_Def_Size(texture_key, out name_size, out width, out height, out depth, out array_size, out format_size, out options_size, out data_slice_size);
    return returnValue;
  }

  /// <summary>
  /// count, texture_keys and sampler_keys all return as single out ints, not arrays.
  /// </summary>
  public static bool Show_Shader_Textures(int shader_key, out int count, out int texture_keys, out int sampler_keys) {
    bool returnValue = HCSPINVOKE.Show_Shader_Textures(shader_key, out count, out texture_keys, out sampler_keys);
    return returnValue;
  }

  /// <summary>
  /// Reports only the count for shader_key and takes no other arguments.
  /// </summary>
  public static bool Show_Shader_Textures_Count(int shader_key, out int count) {
    bool returnValue = HCSPINVOKE.Show_Shader_Textures_Count(shader_key, out count);
    return returnValue;
  }

  /// <summary>
  /// Fills uniforms as text. The two Show_Shader_Uniforms_Data calls further on return raw bytes
  /// instead.
  /// </summary>
  public static bool Show_Shader_Uniforms(int shader_key, out int size, System.Text.StringBuilder uniforms) {
    bool returnValue = HCSPINVOKE.Show_Shader_Uniforms(shader_key, out size, uniforms);
    return returnValue;
  }

  /// <summary>
  /// Unlike Show_Shader_Uniforms, this takes a target string as well as shader_key and fills a byte
  /// array. Its size partner takes the same target and key.
  /// </summary>
  public static bool Show_Shader_Uniforms_Data(string target, int shader_key, out int size, byte[] data) {
    bool returnValue = HCSPINVOKE.Show_Shader_Uniforms_Data(target, shader_key, out size, data);
    return returnValue;
  }

  public static bool Show_Shader_Uniforms_Data_Size(string target, int shader_key, out int size) {
    bool returnValue = HCSPINVOKE.Show_Shader_Uniforms_Data_Size(target, shader_key, out size);
    return returnValue;
  }

  /// <summary>
  /// Counterpart of Show_Shader_Uniforms that reports size with no StringBuilder.
  /// </summary>
  public static bool Show_Shader_Uniforms_Size(int shader_key, out int size) {
    bool returnValue = HCSPINVOKE.Show_Shader_Uniforms_Size(shader_key, out size);
    return returnValue;
  }

  /// <summary>
  /// The result is one out float, named data. Show_Shape_Size and Show_Shape_Count below report
  /// integer sizes and counts.
  /// </summary>
  public static void Show_Shape(string name, out float data) {
    HCSPINVOKE.Show_Shape(name, out data);
  }

  public static void Show_Shape_Count(out int count) {
    HCSPINVOKE.Show_Shape_Count(out count);
  }

  public static void Show_Shape_Size(string name, out int data_size) {
    HCSPINVOKE.Show_Shape_Size(name, out data_size);
  }

  /// <summary>
  /// points and face_list are filled in place, while pcount and flist_length come back as out ints.
  /// Show_Shell_Size reports those same two ints for the key with no arrays.
  /// </summary>
  public static void Show_Shell(int key, out int pcount, float[] points, out int flist_length, int[] face_list) {
    HCSPINVOKE.Show_Shell(key, out pcount, points, out flist_length, face_list);
  }

  /// <summary>
  /// Tristrip form of Show_Shell that fills three arrays. Show_Shell_By_Tristrips_Size reports
  /// pcount, tristrips_length and face_indices_length for the same key without them.
  /// </summary>
  public static void Show_Shell_By_Tristrips(int key, out int pcount, float[] points, out int tristrips_length, int[] tristrips, out int face_indices_length, int[] face_indices) {
    HCSPINVOKE.Show_Shell_By_Tristrips(key, out pcount, points, out tristrips_length, tristrips, out face_indices_length, face_indices);
  }

  public static void Show_Shell_By_Tristrips_Size(int key, out int pcount, out int tristrips_length, out int face_indices_length) {
    HCSPINVOKE.Show_Shell_By_Tristrips_Size(key, out pcount, out tristrips_length, out face_indices_length);
  }

  /// <summary>
  /// A single out count for the key; no arrays are involved.
  /// </summary>
  public static void Show_Shell_Face_Count(int key, out int face_count) {
    HCSPINVOKE.Show_Shell_Face_Count(key, out face_count);
  }

  public static void Show_Shell_Size(int key, out int pcount, out int flist_length) {
    HCSPINVOKE.Show_Shell_Size(key, out pcount, out flist_length);
  }

  public static void Show_Shell_Tristrip_Count(int key, out int tristrip_count) {
    HCSPINVOKE.Show_Shell_Tristrip_Count(key, out tristrip_count);
  }

  /// <summary>
  /// image_data is a caller-supplied byte array passed on unchecked, and width and height return as
  /// out ints. The bool result is returned as is.
  /// </summary>
  public static bool Show_Snapshot(string display, out int width, out int height, byte[] image_data) {
    bool returnValue = HCSPINVOKE.Show_Snapshot(display, out width, out height, image_data);
    return returnValue;
  }

  /// <summary>
  /// center, axis and ortho are float arrays filled in place, while radius is a single out float.
  /// </summary>
  public static void Show_Sphere(int key, float[] center, out float radius, float[] axis, float[] ortho) {
    HCSPINVOKE.Show_Sphere(key, center, out radius, axis, ortho);
  }

  /// <summary>
  /// position and target are float arrays and list is a StringBuilder, all owned by the caller.
  /// </summary>
  public static void Show_Spot_Light(int key, float[] position, float[] target, System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Spot_Light(key, position, target, list);
  }

  public static void Show_Streaming_Mode(System.Text.StringBuilder flag) {
    HCSPINVOKE.Show_Streaming_Mode(flag);
  }

  /// <summary>
  /// Text goes into the caller's StringBuilder. Show_String_Count and Show_String_Length report
  /// ints with no buffer.
  /// </summary>
  public static void Show_String(System.Text.StringBuilder text) {
    HCSPINVOKE.Show_String(text);
  }

  public static void Show_String_Count(out int count) {
    HCSPINVOKE.Show_String_Count(out count);
  }

  /// <summary>
  /// key goes in; text_key, row and col all come back as out ints.
  /// </summary>
  public static void Show_String_Cursor(int key, out int text_key, out int row, out int col) {
    HCSPINVOKE.Show_String_Cursor(key, out text_key, out row, out col);
  }

  public static void Show_String_Length(out int length) {
    HCSPINVOKE.Show_String_Length(out length);
  }

  /// <summary>
  /// keyboard is filled as text, and cursor_key returns as an out int.
  /// </summary>
  public static void Show_String_Source(System.Text.StringBuilder keyboard, out int cursor_key) {
    HCSPINVOKE.Show_String_Source(keyboard, out cursor_key);
  }

  /// <summary>
  /// Byte form of Show_String: an encoding name goes into one buffer and the raw text into the byte
  /// array.
  /// </summary>
  public static void Show_String_With_Encoding(System.Text.StringBuilder encoding, byte[] text) {
    HCSPINVOKE.Show_String_With_Encoding(encoding, text);
  }

  /// <summary>
  /// Returns HCSPINVOKE's int and also fills pathname, so a caller gets two results from one call.
  /// </summary>
  public static int Show_Style_Segment(int key, System.Text.StringBuilder pathname) {
    int returnValue = HCSPINVOKE.Show_Style_Segment(key, pathname);
    return returnValue;
  }

  /// <summary>
  /// type is an input string and value an output buffer; the bool comes back unchanged.
  /// </summary>
  public static bool Show_System_Info(string type, System.Text.StringBuilder value) {
    bool returnValue = HCSPINVOKE.Show_System_Info(type, value);
    return returnValue;
  }

  public static void Show_System_Options(System.Text.StringBuilder list) {
    HCSPINVOKE.Show_System_Options(list);
  }

  /// <summary>
  /// Show_Text, Show_Text_With_Encoding and Show_Unicode_Text share key plus out x, y and z. They
  /// differ only in how the text returns: a StringBuilder, an encoding buffer with a byte array, or
  /// a ushort array.
  /// </summary>
  public static void Show_Text(int key, out float x, out float y, out float z, System.Text.StringBuilder text) {
    HCSPINVOKE.Show_Text(key, out x, out y, out z, text);
  }

  public static void Show_Text_Alignment(System.Text.StringBuilder locater) {
    HCSPINVOKE.Show_Text_Alignment(locater);
  }

  /// <summary>
  /// Count and length for a text item are separate key-based out ints, read without any text
  /// buffer.
  /// </summary>
  public static void Show_Text_Count(int key, out int count) {
    HCSPINVOKE.Show_Text_Count(key, out count);
  }

  public static void Show_Text_Encoding(int key, System.Text.StringBuilder encoding) {
    HCSPINVOKE.Show_Text_Encoding(key, encoding);
  }

  public static void Show_Text_Font(System.Text.StringBuilder options) {
    HCSPINVOKE.Show_Text_Font(options);
  }

  /// <summary>
  /// Same key and x, y, z out pattern as Show_Text, but the buffer receives options rather than
  /// text.
  /// </summary>
  public static void Show_Text_Leader(int key, out float x, out float y, out float z, System.Text.StringBuilder options) {
    HCSPINVOKE.Show_Text_Leader(key, out x, out y, out z, options);
  }

  public static void Show_Text_Length(int key, out int length) {
    HCSPINVOKE.Show_Text_Length(key, out length);
  }

  public static void Show_Text_Path(out float x, out float y, out float z) {
    HCSPINVOKE.Show_Text_Path(out x, out y, out z);
  }

  /// <summary>
  /// points is a float array filled in place, and Show_Text_Region_Count reports count alone with
  /// no array.
  /// </summary>
  public static void Show_Text_Region(out int count, float[] points, System.Text.StringBuilder options) {
    HCSPINVOKE.Show_Text_Region(out count, points, options);
  }

  public static void Show_Text_Region_Count(out int count) {
    HCSPINVOKE.Show_Text_Region_Count(out count);
  }

  public static void Show_Text_Size(out float value) {
    HCSPINVOKE.Show_Text_Size(out value);
  }

  public static void Show_Text_Spacing(out float spacing) {
    HCSPINVOKE.Show_Text_Spacing(out spacing);
  }

  public static void Show_Text_With_Encoding(int key, out float x, out float y, out float z, System.Text.StringBuilder encoding, byte[] text) {
    HCSPINVOKE.Show_Text_With_Encoding(key, out x, out y, out z, encoding, text);
  }

  public static void Show_Texture(string texture, System.Text.StringBuilder definition) {
    HCSPINVOKE.Show_Texture(texture, definition);
  }

  public static void Show_Texture_Count(out int count) {
    HCSPINVOKE.Show_Texture_Count(out count);
  }

  /// <summary>
  /// matrix is filled in place with no length check here, so its size is the caller's to choose.
  /// </summary>
  public static void Show_Texture_Matrix(float[] matrix) {
    HCSPINVOKE.Show_Texture_Matrix(matrix);
  }

  public static void Show_Time(out float time) {
    HCSPINVOKE.Show_Time(out time);
  }

  public static void Show_Trim_Count(out int count) {
    HCSPINVOKE.Show_Trim_Count(out count);
  }

  /// <summary>
  /// Keyed by an index. Show_Trim_Curve_Count reports degree, cp_count, w_count and knot_count for
  /// that index, the counts behind the points, weights and knots arrays filled here.
  /// </summary>
  public static void Show_Trim_Curve(int index, out int degree, out int cp_count, float[] points, float[] weights, float[] knots, out float start_u, out float end_u) {
    HCSPINVOKE.Show_Trim_Curve(index, out degree, out cp_count, points, weights, knots, out start_u, out end_u);
  }

  public static void Show_Trim_Curve_Count(int index, out int degree, out int cp_count, out int w_count, out int knot_count) {
    HCSPINVOKE.Show_Trim_Curve_Count(index, out degree, out cp_count, out w_count, out knot_count);
  }

  public static void Show_Trim_Operation(int index, System.Text.StringBuilder operation) {
    HCSPINVOKE.Show_Trim_Operation(index, operation);
  }

  /// <summary>
  /// Show_Trim_Poly_Count reports count for the same index without the points array.
  /// </summary>
  public static void Show_Trim_Poly(int index, out int count, float[] points) {
    HCSPINVOKE.Show_Trim_Poly(index, out count, points);
  }

  public static void Show_Trim_Poly_Count(int index, out int count) {
    HCSPINVOKE.Show_Trim_Poly_Count(index, out count);
  }

  public static void Show_Trim_Type(int index, System.Text.StringBuilder trim_type) {
    HCSPINVOKE.Show_Trim_Type(index, trim_type);
  }

  /// <summary>
  /// The MarshalAs attribute sits on this managed method's parameter. How the text actually crosses
  /// the call is set by the HCSPINVOKE declaration it forwards to.
  /// </summary>
  public static void Show_Unicode_Options([MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder options) {
    HCSPINVOKE.Show_Unicode_Options(options);
  }

  public static void Show_Unicode_Options_Length(out int length) {
    HCSPINVOKE.Show_Unicode_Options_Length(out length);
  }

  /// <summary>
  /// Text returns as ushort values, so each element is a 16-bit unit rather than a byte or a char.
  /// </summary>
  public static void Show_Unicode_Text(int key, out float x, out float y, out float z, ushort[] text) {
    HCSPINVOKE.Show_Unicode_Text(key, out x, out y, out z, text);
  }

  /// <summary>
  /// The array and its count are both passed in, and the wrapper does not check that
  /// data_indices_count matches the array's length. The int result comes back unchanged.
  /// </summary>
  public static int Show_User_Data_Indices(int[] data_indices, int data_indices_count) {
    int returnValue = HCSPINVOKE.Show_User_Data_Indices(data_indices, data_indices_count);
    return returnValue;
  }

  public static void Show_User_Index_Count(out int count) {
    HCSPINVOKE.Show_User_Index_Count(out count);
  }

  /// <summary>
  /// count, indices and values are all caller arrays, and count is an int array rather than an out
  /// value.
  /// </summary>
  public static void Show_User_Indices(int[] count, int[] indices, byte[] values) {
    HCSPINVOKE.Show_User_Indices(count, indices, values);
  }

  public static void Show_User_Options_Length(out int length) {
    HCSPINVOKE.Show_User_Options_Length(out length);
  }

  public static void Show_User_Value(out int data) {
    HCSPINVOKE.Show_User_Value(out data);
  }

  /// <summary>
  /// This and the next three queries take only a caller StringBuilder and return nothing else.
  /// </summary>
  public static void Show_Variable_Edge_Weight(System.Text.StringBuilder weight) {
    HCSPINVOKE.Show_Variable_Edge_Weight(weight);
  }

  public static void Show_Variable_Line_Weight(System.Text.StringBuilder weight) {
    HCSPINVOKE.Show_Variable_Line_Weight(weight);
  }

  public static void Show_Variable_Marker_Size(System.Text.StringBuilder size) {
    HCSPINVOKE.Show_Variable_Marker_Size(size);
  }

  public static void Show_Visibility(System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Visibility(list);
  }

  public static void Show_Wakeup(out float time) {
    HCSPINVOKE.Show_Wakeup(out time);
  }

  /// <summary>
  /// Four out floats in left, right, bottom, top order. Show_Window_With_Options adds a list buffer
  /// after the same four.
  /// </summary>
  public static void Show_Window(out float left, out float right, out float bottom, out float top) {
    HCSPINVOKE.Show_Window(out left, out right, out bottom, out top);
  }

  public static void Show_Window_Frame(System.Text.StringBuilder flag) {
    HCSPINVOKE.Show_Window_Frame(flag);
  }

  public static void Show_Window_Pattern(System.Text.StringBuilder pattern) {
    HCSPINVOKE.Show_Window_Pattern(pattern);
  }

  public static void Show_Window_With_Options(out float left, out float right, out float bottom, out float top, System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Window_With_Options(out left, out right, out bottom, out top, list);
  }

  /// <summary>
  /// The three Style_Segment calls each return an int from HCSPINVOKE. They differ in input: a
  /// style string, one segment key, or a target segment and a style segment key.
  /// </summary>
  public static int Style_Segment(string style) {
    int returnValue = HCSPINVOKE.Style_Segment(style);
    return returnValue;
  }

  public static int Style_Segment_By_Key(int seg_key) {
    int returnValue = HCSPINVOKE.Style_Segment_By_Key(seg_key);
    return returnValue;
  }

  public static int Style_Segment_Key_By_Key(int target_segment, int style_segment) {
    int returnValue = HCSPINVOKE.Style_Segment_Key_By_Key(target_segment, style_segment);
    return returnValue;
  }

  /// <summary>
  /// Takes doubles although most queries in this class return floats, and passes them on unchanged.
  /// </summary>
  public static void Translate_Object(double x, double y, double z) {
    HCSPINVOKE.Translate_Object(x, y, z);
  }

  public static void Translate_Texture(double u, double v, double w) {
    HCSPINVOKE.Translate_Texture(u, v, w);
  }

  /// <summary>
  /// Mirrors the Show_Trim_Curve layout with degree, point count, control_points, weights and
  /// knots. The start_u and end_u range is taken as doubles here, where Show_Trim_Curve returns
  /// floats.
  /// </summary>
  public static void Trim_NURBS_Surface_By_Curve(int degree, int cpcount, float[] control_points, float[] weights, float[] knots, double start_u, double end_u) {
    HCSPINVOKE.Trim_NURBS_Surface_By_Curve(degree, cpcount, control_points, weights, knots, start_u, end_u);
  }

  /// <summary>
  /// cpcount and the points array go in together, and their agreement is not checked here.
  /// </summary>
  public static void Trim_NURBS_Surface_By_Poly(int cpcount, float[] points) {
    HCSPINVOKE.Trim_NURBS_Surface_By_Poly(cpcount, points);
  }

  public static void UnDefine_Alias(string name) {
    HCSPINVOKE.UnDefine_Alias(name);
  }

  public static void UnDefine_Color_Name(string name) {
    HCSPINVOKE.UnDefine_Color_Name(name);
  }

  public static void UnDefine_Font(string name) {
    HCSPINVOKE.UnDefine_Font(name);
  }

  /// <summary>
  /// Takes the same count, keys, style and options as UnDefine_Highlight. It adds elements_count
  /// and three offset arrays, and returns HCSPINVOKE's int.
  /// </summary>
  public static int UnDefine_Geometry_Highlight(int count, int[] keys, string style, string options, int elements_count, int[] offset1, int[] offset2, int[] offset3) {
    int returnValue = HCSPINVOKE.UnDefine_Geometry_Highlight(count, keys, style, options, elements_count, offset1, offset2, offset3);
    return returnValue;
  }

  public static void UnDefine_Glyph(string name) {
    HCSPINVOKE.UnDefine_Glyph(name);
  }

  public static int UnDefine_Highlight(int count, int[] keys, string style, string options) {
    int returnValue = HCSPINVOKE.UnDefine_Highlight(count, keys, style, options);
    return returnValue;
  }

  public static void UnDefine_Line_Style(string name) {
    HCSPINVOKE.UnDefine_Line_Style(name);
  }

  public static void UnDefine_Local_Texture(string texture_name) {
    HCSPINVOKE.UnDefine_Local_Texture(texture_name);
  }

  public static void UnDefine_Named_Style(string style_name) {
    HCSPINVOKE.UnDefine_Named_Style(style_name);
  }

  public static void UnDefine_Shader(string iname) {
    HCSPINVOKE.UnDefine_Shader(iname);
  }

  public static void UnDefine_Shape(string name) {
    HCSPINVOKE.UnDefine_Shape(name);
  }

  public static void UnDefine_Texture(string texture_name) {
    HCSPINVOKE.UnDefine_Texture(texture_name);
  }

  /// <summary>
  /// The UnSet_ calls from here on are one-line forwards with no arguments. The exceptions are the
  /// UnSet_One_ calls with a name or index, UnSet_Priority with a key, UnSet_Shader with a target,
  /// and the UnSet_Shader_ calls with a shader_key.
  /// </summary>
  public static void UnSet_Bounding_Volume() {
    HCSPINVOKE.UnSet_Bounding_Volume();
  }

  public static void UnSet_Callback() {
    HCSPINVOKE.UnSet_Callback();
  }

  public static void UnSet_Camera() {
    HCSPINVOKE.UnSet_Camera();
  }

  public static void UnSet_Camera_Near_Limit() {
    HCSPINVOKE.UnSet_Camera_Near_Limit();
  }

  public static void UnSet_Clip_Region() {
    HCSPINVOKE.UnSet_Clip_Region();
  }

  public static void UnSet_Color() {
    HCSPINVOKE.UnSet_Color();
  }

  public static void UnSet_Color_Map() {
    HCSPINVOKE.UnSet_Color_Map();
  }

  public static void UnSet_Conditional_Actions() {
    HCSPINVOKE.UnSet_Conditional_Actions();
  }

  public static void UnSet_Conditions() {
    HCSPINVOKE.UnSet_Conditions();
  }

  public static void UnSet_Driver_Options() {
    HCSPINVOKE.UnSet_Driver_Options();
  }

  public static void UnSet_Edge_Pattern() {
    HCSPINVOKE.UnSet_Edge_Pattern();
  }

  public static void UnSet_Edge_Weight() {
    HCSPINVOKE.UnSet_Edge_Weight();
  }

  public static void UnSet_Face_Pattern() {
    HCSPINVOKE.UnSet_Face_Pattern();
  }

  public static void UnSet_Handedness() {
    HCSPINVOKE.UnSet_Handedness();
  }

  public static void UnSet_Heuristics() {
    HCSPINVOKE.UnSet_Heuristics();
  }

  public static void UnSet_Line_Pattern() {
    HCSPINVOKE.UnSet_Line_Pattern();
  }

  public static void UnSet_Line_Weight() {
    HCSPINVOKE.UnSet_Line_Weight();
  }

  public static void UnSet_Marker_Size() {
    HCSPINVOKE.UnSet_Marker_Size();
  }

  public static void UnSet_Marker_Symbol() {
    HCSPINVOKE.UnSet_Marker_Symbol();
  }

  public static void UnSet_Modelling_Matrix() {
    HCSPINVOKE.UnSet_Modelling_Matrix();
  }

  public static void UnSet_Normal() {
    HCSPINVOKE.UnSet_Normal();
  }

  /// <summary>
  /// The UnSet_One_ calls pass one name or index, while the matching plural UnSet_ calls take none.
  /// </summary>
  public static void UnSet_One_Callback(string callback) {
    HCSPINVOKE.UnSet_One_Callback(callback);
  }

  public static void UnSet_One_Color(string which) {
    HCSPINVOKE.UnSet_One_Color(which);
  }

  public static void UnSet_One_Condition(string condition) {
    HCSPINVOKE.UnSet_One_Condition(condition);
  }

  public static void UnSet_One_Conditional_Action(string which) {
    HCSPINVOKE.UnSet_One_Conditional_Action(which);
  }

  public static void UnSet_One_Driver_Option(string which) {
    HCSPINVOKE.UnSet_One_Driver_Option(which);
  }

  public static void UnSet_One_Heuristic(string which) {
    HCSPINVOKE.UnSet_One_Heuristic(which);
  }

  public static void UnSet_One_Rendering_Option(string which) {
    HCSPINVOKE.UnSet_One_Rendering_Option(which);
  }

  public static void UnSet_One_Selectability(string which) {
    HCSPINVOKE.UnSet_One_Selectability(which);
  }

  public static void UnSet_One_Text_Font(string which) {
    HCSPINVOKE.UnSet_One_Text_Font(which);
  }

  /// <summary>
  /// As with Show_Unicode_Options, the MarshalAs attribute here does not change how HCSPINVOKE
  /// declares its own parameter.
  /// </summary>
  public static void UnSet_One_Unicode_Option([MarshalAs(UnmanagedType.LPWStr)] string which) {
    HCSPINVOKE.UnSet_One_Unicode_Option(which);
  }

  /// <summary>
  /// User data and user indices are removed by int index, not by name.
  /// </summary>
  public static void UnSet_One_User_Data(int index) {
    HCSPINVOKE.UnSet_One_User_Data(index);
  }

  public static void UnSet_One_User_Index(int index) {
    HCSPINVOKE.UnSet_One_User_Index(index);
  }

  public static void UnSet_One_User_Option(string which) {
    HCSPINVOKE.UnSet_One_User_Option(which);
  }

  public static void UnSet_One_Visibility(string which) {
    HCSPINVOKE.UnSet_One_Visibility(which);
  }

  public static void UnSet_PBR_Material() {
    HCSPINVOKE.UnSet_PBR_Material();
  }

  public static void UnSet_Parameter() {
    HCSPINVOKE.UnSet_Parameter();
  }

  public static void UnSet_Priority(int key) {
    HCSPINVOKE.UnSet_Priority(key);
  }

  public static void UnSet_Rendering_Options() {
    HCSPINVOKE.UnSet_Rendering_Options();
  }

  public static void UnSet_Selectability() {
    HCSPINVOKE.UnSet_Selectability();
  }

  public static void UnSet_Shader(string target) {
    HCSPINVOKE.UnSet_Shader(target);
  }

  /// <summary>
  /// Each of these four takes only a shader_key, matching the key the Show_Shader_ queries above
  /// accept.
  /// </summary>
  public static void UnSet_Shader_Inputs(int shader_key) {
    HCSPINVOKE.UnSet_Shader_Inputs(shader_key);
  }

  public static void UnSet_Shader_Outputs(int shader_key) {
    HCSPINVOKE.UnSet_Shader_Outputs(shader_key);
  }

  public static void UnSet_Shader_Textures(int shader_key) {
    HCSPINVOKE.UnSet_Shader_Textures(shader_key);
  }

  public static void UnSet_Shader_Uniforms(int shader_key) {
    HCSPINVOKE.UnSet_Shader_Uniforms(shader_key);
  }

  public static void UnSet_Streaming_Mode() {
    HCSPINVOKE.UnSet_Streaming_Mode();
  }

  public static void UnSet_Text_Alignment() {
    HCSPINVOKE.UnSet_Text_Alignment();
  }

  public static void UnSet_Text_Font() {
    HCSPINVOKE.UnSet_Text_Font();
  }

  public static void UnSet_Text_Path() {
    HCSPINVOKE.UnSet_Text_Path();
  }

  public static void UnSet_Text_Region() {
    HCSPINVOKE.UnSet_Text_Region();
  }

  public static void UnSet_Text_Spacing() {
    HCSPINVOKE.UnSet_Text_Spacing();
  }

  public static void UnSet_Texture_Matrix() {
    HCSPINVOKE.UnSet_Texture_Matrix();
  }

  public static void UnSet_Unicode_Options() {
    HCSPINVOKE.UnSet_Unicode_Options();
  }

  public static void UnSet_User_Data() {
    HCSPINVOKE.UnSet_User_Data();
  }

  public static void UnSet_User_Indices() {
    HCSPINVOKE.UnSet_User_Indices();
  }

  public static void UnSet_User_Options() {
    HCSPINVOKE.UnSet_User_Options();
  }

  public static void UnSet_User_Value() {
    HCSPINVOKE.UnSet_User_Value();
  }

  public static void UnSet_Visibility() {
    HCSPINVOKE.UnSet_Visibility();
  }

  public static void UnSet_Window() {
    HCSPINVOKE.UnSet_Window();
  }

  public static void UnSet_Window_Frame() {
    HCSPINVOKE.UnSet_Window_Frame();
  }

  public static void UnSet_Window_Pattern() {
    HCSPINVOKE.UnSet_Window_Pattern();
  }

  /// <summary>
  /// Returns HCSPINVOKE's bool unchanged. The _Timed variants add a double time, and the _One_
  /// variants name a single segment.
  /// </summary>
  public static bool Update_Display() {
    bool returnValue = HCSPINVOKE.Update_Display();
    return returnValue;
  }

  public static bool Update_Display_Timed(double time) {
    bool returnValue = HCSPINVOKE.Update_Display_Timed(time);
    return returnValue;
  }

  public static bool Update_One_Display(string segment) {
    bool returnValue = HCSPINVOKE.Update_One_Display(segment);
    return returnValue;
  }

  public static bool Update_One_Display_Timed(string segment, double time) {
    bool returnValue = HCSPINVOKE.Update_One_Display_Timed(segment, time);
    return returnValue;
  }

  /// <summary>
  /// Three input strings and a bool result, passed straight through.
  /// </summary>
  public static bool Write_Metafile(string segment, string file, string options) {
    bool returnValue = HCSPINVOKE.Write_Metafile(segment, file, options);
    return returnValue;
  }

  /// <summary>
  /// The zoom factor is a double forwarded unchanged; no range check is made here.
  /// </summary>
  public static void Zoom_Camera(double zoom) {
    HCSPINVOKE.Zoom_Camera(zoom);
  }

  /// <summary>
  /// Fills type with text. Check_For_Events below returns an int and takes no buffer.
  /// </summary>
  public static void Await_Event(System.Text.StringBuilder type) {
    HCSPINVOKE.Await_Event(type);
  }

  public static int Check_For_Events() {
    int returnValue = HCSPINVOKE.Check_For_Events();
    return returnValue;
  }

  /// <summary>
  /// Each Disable_ call takes exactly the same parameter list as its Enable_ counterpart below:
  /// button, location, selection, string and wakeup.
  /// </summary>
  public static void Disable_Button_Events(string keyboardnam, string buttonnam) {
    HCSPINVOKE.Disable_Button_Events(keyboardnam, buttonnam);
  }

  public static void Disable_Location_Events(string locaternam, string targetnam, string action) {
    HCSPINVOKE.Disable_Location_Events(locaternam, targetnam, action);
  }

  public static void Disable_Selection_Events(string locaternam, string targetnam) {
    HCSPINVOKE.Disable_Selection_Events(locaternam, targetnam);
  }

  public static void Disable_String_Events(string keyboardnam, int cursorkey) {
    HCSPINVOKE.Disable_String_Events(keyboardnam, cursorkey);
  }

  public static void Disable_Wakeup_Events(double req_interval) {
    HCSPINVOKE.Disable_Wakeup_Events(req_interval);
  }

  /// <summary>
  /// Enable_ counterparts of the Disable_ calls above, with identical parameters.
  /// </summary>
  public static void Enable_Button_Events(string keyboardnam, string buttonnam) {
    HCSPINVOKE.Enable_Button_Events(keyboardnam, buttonnam);
  }

  public static void Enable_Location_Events(string locaternam, string targetnam, string action) {
    HCSPINVOKE.Enable_Location_Events(locaternam, targetnam, action);
  }

  public static void Enable_Selection_Events(string locaternam, string targetnam) {
    HCSPINVOKE.Enable_Selection_Events(locaternam, targetnam);
  }

  public static void Enable_String_Events(string keyboardnam, int cursorkey) {
    HCSPINVOKE.Enable_String_Events(keyboardnam, cursorkey);
  }

  public static void Enable_Wakeup_Events(double req_interval) {
    HCSPINVOKE.Enable_Wakeup_Events(req_interval);
  }

  /// <summary>
  /// Takes no arguments and returns nothing.
  /// </summary>
  public static void Flush_All_Events() {
    HCSPINVOKE.Flush_All_Events();
  }

  /// <summary>
  /// Get_Button, Get_Selection and Get_String fill caller StringBuilders, while Get_Location
  /// returns two out floats.
  /// </summary>
  public static void Get_Button(System.Text.StringBuilder name) {
    HCSPINVOKE.Get_Button(name);
  }

  public static void Get_Location(out float x, out float y) {
    HCSPINVOKE.Get_Location(out x, out y);
  }

  public static void Get_Selection(System.Text.StringBuilder name) {
    HCSPINVOKE.Get_Selection(name);
  }

  public static void Get_String(string context, System.Text.StringBuilder arg1) {
    HCSPINVOKE.Get_String(context, arg1);
  }

  /// <summary>
  /// Byte form of Get_String: a context and encoding name go in, and arg2 is a caller byte array.
  /// </summary>
  public static void Get_String_With_Encoding(string context, string encoding, byte[] arg2) {
    HCSPINVOKE.Get_String_With_Encoding(context, encoding, arg2);
  }

  /// <summary>
  /// seconds is an input double only; nothing is returned.
  /// </summary>
  public static void Get_Wakeup(double seconds) {
    HCSPINVOKE.Get_Wakeup(seconds);
  }

  public static void Queue_Button_Event(string keyboard_name, string button_name, int status) {
    HCSPINVOKE.Queue_Button_Event(keyboard_name, button_name, status);
  }

  /// <summary>
  /// x and y are doubles here, while Get_Location returns floats.
  /// </summary>
  public static void Queue_Location_Event(string locater_name, string display_name, double x, double y, string action_name, int status) {
    HCSPINVOKE.Queue_Location_Event(locater_name, display_name, x, y, action_name, status);
  }

  /// <summary>
  /// Its parameters match the tail of Queue_Selection_Event's list, from segment_name through zc,
  /// in the same order.
  /// </summary>
  public static void Queue_Related_Selection(string segment_name, int item_key, int offset1, int offset2, int offset3, double xw, double yw, double zw, double xc, double yc, double zc) {
    HCSPINVOKE.Queue_Related_Selection(segment_name, item_key, offset1, offset2, offset3, xw, yw, zw, xc, yc, zc);
  }

  /// <summary>
  /// Fifteen positional parameters, with six adjacent doubles for window and camera coordinates. A
  /// swapped pair would still compile, so keep the xw, yw, zw, xc, yc, zc order.
  /// </summary>
  public static void Queue_Selection_Event(string locater_name, string display_name, string action_name, int status, string segment_name, int item_key, int offset1, int offset2, int offset3, double xw, double yw, double zw, double xc, double yc, double zc) {
    HCSPINVOKE.Queue_Selection_Event(locater_name, display_name, action_name, status, segment_name, item_key, offset1, offset2, offset3, xw, yw, zw, xc, yc, zc);
  }

  public static void Queue_Special_Event(string type, string value) {
    HCSPINVOKE.Queue_Special_Event(type, value);
  }

  public static void Queue_String_Event(string keyboard_name, string arg1, int cursor_key) {
    HCSPINVOKE.Queue_String_Event(keyboard_name, arg1, cursor_key);
  }

  public static void Queue_Wakeup_Event(double req_interval) {
    HCSPINVOKE.Queue_Wakeup_Event(req_interval);
  }

  /// <summary>
  /// Takes no arguments, so which event it acts on is decided wholly by HCSPINVOKE.
  /// </summary>
  public static void Requeue_Event() {
    HCSPINVOKE.Requeue_Event();
  }

  public static void Show_Event(System.Text.StringBuilder type) {
    HCSPINVOKE.Show_Event(type);
  }

  /// <summary>
  /// Both type and value are caller buffers; Queue_Special_Event above takes the same pair as input
  /// strings.
  /// </summary>
  public static void Show_Special_Event(System.Text.StringBuilder type, System.Text.StringBuilder value) {
    HCSPINVOKE.Show_Special_Event(type, value);
  }

  /// <summary>
  /// Set_User_Options takes a string and Show_User_Options fills a StringBuilder, both with the
  /// MarshalAs attribute. Show_User_Options_Length above reports a length without any buffer.
  /// </summary>
  public static void Set_User_Options([MarshalAs(UnmanagedType.LPWStr)] string list) {
    HCSPINVOKE.Set_User_Options(list);
  }

  public static void Show_User_Options([MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder list) {
    HCSPINVOKE.Show_User_Options(list);
  }

}
