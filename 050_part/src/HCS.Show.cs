public partial class HCS {
  public static void Show_Callback_Name_Count(out int count) {
    HCSPINVOKE.Show_Callback_Name_Count(out count);
  }

  /// <summary>
  /// The three float arrays and the projection StringBuilder are the caller's own objects, passed
  /// by reference, so anything HCSPINVOKE writes into them is visible after return. Width and
  /// height come back as out values. This method creates no arrays and checks no lengths, so the
  /// caller must allocate every array before the call.
  /// </summary>
  public static void Show_Camera(float[] position, float[] target, float[] up, out float width, out float height, System.Text.StringBuilder projection) {
    HCSPINVOKE.Show_Camera(position, target, up, out width, out height, projection);
  }

  /// <summary>
  /// The argument order differs from Show_Camera: the projection buffer comes first and is followed
  /// by the four out bounds. They are forwarded to HCSPINVOKE in exactly that order.
  /// </summary>
  public static void Show_Camera_By_Volume(System.Text.StringBuilder projection, out float xmin, out float xmax, out float ymin, out float ymax) {
    HCSPINVOKE.Show_Camera_By_Volume(projection, out xmin, out xmax, out ymin, out ymax);
  }

  /// <summary>
  /// Both outputs are out floats, so the caller's variables count as assigned after the call and
  /// need no starting value.
  /// </summary>
  public static void Show_Camera_Field(out float width, out float height) {
    HCSPINVOKE.Show_Camera_Field(out width, out height);
  }

  /// <summary>
  /// The bool from HCSPINVOKE is returned unchanged. Because limit is an out argument, the caller
  /// may read it after a normal return whichever value the bool has.
  /// </summary>
  public static bool Show_Camera_Near_Limit(out float limit) {
    return HCSPINVOKE.Show_Camera_Near_Limit(out limit);
  }

  /// <summary>
  /// Unlike Show_Camera, which takes position as a float[], this returns the coordinates as three
  /// separate out floats. Show_Camera_Target and Show_Camera_Up_Vector below use the same x, y, z
  /// out form.
  /// </summary>
  public static void Show_Camera_Position(out float x, out float y, out float z) {
    HCSPINVOKE.Show_Camera_Position(out x, out y, out z);
  }

  public static void Show_Camera_Projection(System.Text.StringBuilder projection) {
    HCSPINVOKE.Show_Camera_Projection(projection);
  }

  public static void Show_Camera_Target(out float x, out float y, out float z) {
    HCSPINVOKE.Show_Camera_Target(out x, out y, out z);
  }

  public static void Show_Camera_Up_Vector(out float x, out float y, out float z) {
    HCSPINVOKE.Show_Camera_Up_Vector(out x, out y, out z);
  }

  /// <summary>
  /// The name is kept as it stands. The method takes a key as input and returns count through an
  /// out argument, with nothing computed in between.
  /// </summary>
  public static void Show_Character_Attribute_Cou(int key, out int count) {
    HCSPINVOKE.Show_Character_Attribute_Cou(key, out count);
  }

  /// <summary>
  /// The key is an input value, and point1 to point3 are caller-owned arrays handed straight
  /// through. Show_Circular_Arc, Show_Circular_Chord and Show_Circular_Wedge below have this same
  /// four-argument shape and differ only in which HCSPINVOKE entry they call.
  /// </summary>
  public static void Show_Circle(int key, float[] point1, float[] point2, float[] point3) {
    HCSPINVOKE.Show_Circle(key, point1, point2, point3);
  }

  /// <summary>
  /// This mixes arrays with an out scalar: center and normal are passed as arrays, while radius
  /// comes back through out.
  /// </summary>
  public static void Show_Circle_By_Radius(int key, float[] center, out float radius, float[] normal) {
    HCSPINVOKE.Show_Circle_By_Radius(key, center, out radius, normal);
  }

  public static void Show_Circular_Arc(int key, float[] point1, float[] point2, float[] point3) {
    HCSPINVOKE.Show_Circular_Arc(key, point1, point2, point3);
  }

  /// <summary>
  /// The bool from HCSPINVOKE is returned directly, together with three out coordinates for the
  /// given key.
  /// </summary>
  public static bool Show_Circular_Center(int key, out float x, out float y, out float z) {
    return HCSPINVOKE.Show_Circular_Center(key, out x, out y, out z);
  }

  public static void Show_Circular_Chord(int key, float[] point1, float[] point2, float[] point3) {
    HCSPINVOKE.Show_Circular_Chord(key, point1, point2, point3);
  }

  public static void Show_Circular_Wedge(int key, float[] point1, float[] point2, float[] point3) {
    HCSPINVOKE.Show_Circular_Wedge(key, point1, point2, point3);
  }

  /// <summary>
  /// No allocation happens here, so loopSizeArray and points must exist before the call.
  /// Show_Clip_Region_Size below takes the same options buffer but no arrays, and reports loopCount
  /// and totalPointCount through out instead.
  /// </summary>
  public static void Show_Clip_Region(out int loopCount, int[] loopSizeArray, float[] points, System.Text.StringBuilder options) {
    HCSPINVOKE.Show_Clip_Region(out loopCount, loopSizeArray, points, options);
  }

  public static void Show_Clip_Region_Size(out int loopCount, out int totalPointCount, System.Text.StringBuilder options) {
    HCSPINVOKE.Show_Clip_Region_Size(out loopCount, out totalPointCount, options);
  }

  public static void Show_Color(System.Text.StringBuilder color_spec) {
    HCSPINVOKE.Show_Color(color_spec);
  }

  /// <summary>
  /// The types argument is a StringBuilder rather than a string, so HCSPINVOKE receives the
  /// caller's mutable buffer. The index comes back via out.
  /// </summary>
  public static void Show_Color_By_Index(System.Text.StringBuilder types, out int index) {
    HCSPINVOKE.Show_Color_By_Index(types, out index);
  }

  /// <summary>
  /// This method has five outputs: two caller buffers (types and colorspace) and three out floats
  /// a, b and c.
  /// </summary>
  public static void Show_Color_By_Value(System.Text.StringBuilder types, System.Text.StringBuilder colorspace, out float a, out float b, out float c) {
    HCSPINVOKE.Show_Color_By_Value(types, colorspace, out a, out b, out c);
  }

  public static void Show_Color_Map(System.Text.StringBuilder colors) {
    HCSPINVOKE.Show_Color_Map(colors);
  }

  /// <summary>
  /// The count comes back through out, and values is a caller-supplied array of unchecked length.
  /// Show_Color_Map_Count and Show_Color_Map_Length below take no array and return only a single
  /// out int.
  /// </summary>
  public static void Show_Color_Map_By_Value(System.Text.StringBuilder color_space, out int count, float[] values) {
    HCSPINVOKE.Show_Color_Map_By_Value(color_space, out count, values);
  }

  public static void Show_Color_Map_Count(out int count) {
    HCSPINVOKE.Show_Color_Map_Count(out count);
  }

  public static void Show_Color_Map_Length(out int value) {
    HCSPINVOKE.Show_Color_Map_Length(out value);
  }

  /// <summary>
  /// The color argument is an immutable string input. Of the objects passed here, only definition
  /// is a mutable StringBuilder.
  /// </summary>
  public static void Show_Color_Name(string color, System.Text.StringBuilder definition) {
    HCSPINVOKE.Show_Color_Name(color, definition);
  }

  public static void Show_Color_Name_Count(out int count) {
    HCSPINVOKE.Show_Color_Name_Count(out count);
  }

  /// <summary>
  /// Source and errors each pair a StringBuilder with an out int size.
  /// Show_Compilation_Results_Size takes the same stage and primitive strings and returns only
  /// those two sizes, without any buffers.
  /// </summary>
  public static void Show_Compilation_Results(string stage, string primitive, out int shader_key, out int source_size, System.Text.StringBuilder source, out int errors_size, System.Text.StringBuilder errors) {
    HCSPINVOKE.Show_Compilation_Results(stage, primitive, out shader_key, out source_size, source, out errors_size, errors);
  }

  public static void Show_Compilation_Results_Size(string stage, string primitive, out int source_size, out int errors_size) {
    HCSPINVOKE.Show_Compilation_Results_Size(stage, primitive, out source_size, out errors_size);
  }

  /// <summary>
  /// The data argument is a caller-supplied byte[], and size is returned separately through out;
  /// this method never compares size with data.Length. Show_Compressed_Image_Size shares the key,
  /// format, width, height and size parameters but has no position outputs and no data array.
  /// </summary>
  public static void Show_Compressed_Image(int key, out float x, out float y, out float z, System.Text.StringBuilder format, out int width, out int height, out int size, byte[] data) {
    HCSPINVOKE.Show_Compressed_Image(key, out x, out y, out z, format, out width, out height, out size, data);
  }

  public static void Show_Compressed_Image_Size(int key, System.Text.StringBuilder format, out int width, out int height, out int size) {
    HCSPINVOKE.Show_Compressed_Image_Size(key, format, out width, out height, out size);
  }

  public static void Show_Cond_Action_Types(System.Text.StringBuilder action_types) {
    HCSPINVOKE.Show_Cond_Action_Types(action_types);
  }

  public static void Show_Conditional_Include(int key, System.Text.StringBuilder pathname, System.Text.StringBuilder conditions) {
    HCSPINVOKE.Show_Conditional_Include(key, pathname, conditions);
  }

  public static void Show_Conditional_Named_Style(int style_key, System.Text.StringBuilder style_name, System.Text.StringBuilder condition) {
    HCSPINVOKE.Show_Conditional_Named_Style(style_key, style_name, condition);
  }

  /// <summary>
  /// The int produced by HCSPINVOKE is returned unchanged. The conditions buffer is the only other
  /// argument the caller hands over.
  /// </summary>
  public static int Show_Conditional_Reference(int reference_key, System.Text.StringBuilder conditions) {
    return HCSPINVOKE.Show_Conditional_Reference(reference_key, conditions);
  }

  public static void Show_Conditional_Style(int key, System.Text.StringBuilder pathname, System.Text.StringBuilder conditions) {
    HCSPINVOKE.Show_Conditional_Style(key, pathname, conditions);
  }

  public static void Show_Conditions(System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Conditions(list);
  }

  public static void Show_Conditions_Length(out int length) {
    HCSPINVOKE.Show_Conditions_Length(out length);
  }

  public static void Show_Contents_Count(out int count) {
    HCSPINVOKE.Show_Contents_Count(out count);
  }

  /// <summary>
  /// The key selects the item, and the four out floats a to d are assigned in the order they are
  /// declared.
  /// </summary>
  public static void Show_Cutting_Plane(int key, out float a, out float b, out float c, out float d) {
    HCSPINVOKE.Show_Cutting_Plane(key, out a, out b, out c, out d);
  }

  /// <summary>
  /// The planes array is supplied and owned by the caller, and count returns via out.
  /// Show_Cutting_Section_Count takes the same key but no array.
  /// </summary>
  public static void Show_Cutting_Section(int key, out int count, float[] planes) {
    HCSPINVOKE.Show_Cutting_Section(key, out count, planes);
  }

  public static void Show_Cutting_Section_Count(int key, out int count) {
    HCSPINVOKE.Show_Cutting_Section_Count(key, out count);
  }

  /// <summary>
  /// The endpoints p1 and p2 are arrays, radius is an out float, and cap is a caller buffer.
  /// </summary>
  public static void Show_Cylinder(int key, float[] p1, float[] p2, out float radius, System.Text.StringBuilder cap) {
    HCSPINVOKE.Show_Cylinder(key, p1, p2, out radius, cap);
  }

  /// <summary>
  /// Both driver and item are plain strings, so data is the only mutable argument.
  /// </summary>
  public static void Show_Device_Info(string driver, string item, System.Text.StringBuilder data) {
    HCSPINVOKE.Show_Device_Info(driver, item, data);
  }

  /// <summary>
  /// This matches Show_Device_Info except that the first argument is an int key rather than a
  /// driver string.
  /// </summary>
  public static void Show_Device_Info_By_Key(int key, string item, System.Text.StringBuilder data) {
    HCSPINVOKE.Show_Device_Info_By_Key(key, item, data);
  }

  public static void Show_Distant_Light(int key, out float di, out float dj, out float dk) {
    HCSPINVOKE.Show_Distant_Light(key, out di, out dj, out dk);
  }

  public static void Show_Driver_Options(System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Driver_Options(list);
  }

  public static void Show_Edge_Pattern(System.Text.StringBuilder pattern) {
    HCSPINVOKE.Show_Edge_Pattern(pattern);
  }

  public static void Show_Edge_Pattern_Explicit(System.Text.StringBuilder pattern) {
    HCSPINVOKE.Show_Edge_Pattern_Explicit(pattern);
  }

  public static void Show_Edge_Weight(out float weight) {
    HCSPINVOKE.Show_Edge_Weight(out weight);
  }

  public static void Show_Ellipse(int key, float[] center, float[] major, float[] minor) {
    HCSPINVOKE.Show_Ellipse(key, center, major, minor);
  }

  public static void Show_Elliptical_Arc(int key, float[] center, float[] major, float[] minor, out float start, out float end) {
    HCSPINVOKE.Show_Elliptical_Arc(key, center, major, minor, out start, out end);
  }

  /// <summary>
  /// The bool result is returned unchanged, and value is the caller's buffer.
  /// </summary>
  public static bool Show_Environment(string variable, System.Text.StringBuilder value) {
    return HCSPINVOKE.Show_Environment(variable, value);
  }

  /// <summary>
  /// Here severity is a StringBuilder, separate from the out int severity_level. The arguments go
  /// to HCSPINVOKE as severity, category, severity_level, and the bool result passes straight back.
  /// </summary>
  public static bool Show_Error(System.Text.StringBuilder severity, out int category, out int severity_level) {
    return HCSPINVOKE.Show_Error(severity, out category, out severity_level);
  }

  public static void Show_Error_Handler_Count(out int count) {
    HCSPINVOKE.Show_Error_Handler_Count(out count);
  }

  /// <summary>
  /// This takes only a filter string and returns HCSPINVOKE's int without change.
  /// Show_Existence_By_Key adds a leading key.
  /// </summary>
  public static int Show_Existence(string filter) {
    return HCSPINVOKE.Show_Existence(filter);
  }

  public static int Show_Existence_By_Key(int key, string filter) {
    return HCSPINVOKE.Show_Existence_By_Key(key, filter);
  }

  /// <summary>
  /// The MarshalAs(LPWStr) attribute on this managed parameter does not alter the call to
  /// HCSPINVOKE. The filter travels as an ordinary .NET string, and any wide-character conversion
  /// depends on HCSPINVOKE's own declaration.
  /// </summary>
  public static int Show_Existence_Unicode([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string filter) {
    return HCSPINVOKE.Show_Existence_Unicode(filter);
  }

  /// <summary>
  /// This is the key-taking form of Show_Existence_Unicode, with the same attribute on filter and
  /// the same int passed back.
  /// </summary>
  public static int Show_Existence_Unicode_By_K(int key, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string filter) {
    return HCSPINVOKE.Show_Existence_Unicode_By_K(key, filter);
  }

  public static void Show_Exit_Handler_Count(out int count) {
    HCSPINVOKE.Show_Exit_Handler_Count(out count);
  }

  /// <summary>
  /// Type and channel are read-only strings, rgb is a float array, and texture and options are two
  /// caller buffers.
  /// </summary>
  public static void Show_Explicit_Color(string type, string channel, float[] rgb, System.Text.StringBuilder texture, System.Text.StringBuilder options) {
    HCSPINVOKE.Show_Explicit_Color(type, channel, rgb, texture, options);
  }

  public static void Show_Face_Pattern(System.Text.StringBuilder pattern) {
    HCSPINVOKE.Show_Face_Pattern(pattern);
  }

  /// <summary>
  /// The faces array comes from the caller, and face_count returns through out. Show_Faces_Count
  /// takes no array.
  /// </summary>
  public static void Show_Faces(out int face_count, int[] faces) {
    HCSPINVOKE.Show_Faces(out face_count, faces);
  }

  public static void Show_Faces_Count(out int face_count) {
    HCSPINVOKE.Show_Faces_Count(out face_count);
  }

  /// <summary>
  /// Show_Font pairs an options buffer and a data buffer with an out data_length. Show_Font_Size
  /// takes the same name and options and returns only data_length.
  /// </summary>
  public static void Show_Font(string name, System.Text.StringBuilder options, out int data_length, System.Text.StringBuilder data) {
    HCSPINVOKE.Show_Font(name, options, out data_length, data);
  }

  public static void Show_Font_Count(out int count) {
    HCSPINVOKE.Show_Font_Count(out count);
  }

  public static void Show_Font_Info(string driver, string name, string item, System.Text.StringBuilder data) {
    HCSPINVOKE.Show_Font_Info(driver, name, item, data);
  }

  /// <summary>
  /// The count is passed separately from keys and is not compared with keys.Length here.
  /// </summary>
  public static void Show_Font_Info_By_Path(int count, int[] keys, string font, string item, System.Text.StringBuilder data) {
    HCSPINVOKE.Show_Font_Info_By_Path(count, keys, font, item, data);
  }

  public static void Show_Font_Size(string name, System.Text.StringBuilder options, out int data_length) {
    HCSPINVOKE.Show_Font_Size(name, options, out data_length);
  }

  public static void Show_Geometry_Options(int key, System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Geometry_Options(key, list);
  }

  /// <summary>
  /// The value argument is a raw byte array. Nothing here reads data_type; it is only forwarded.
  /// </summary>
  public static void Show_Geometry_Pointer(int key, string data_type, byte[] value) {
    HCSPINVOKE.Show_Geometry_Pointer(key, data_type, value);
  }

  /// <summary>
  /// The arg0 and arg1 names are kept as they stand. Unlike the byte[] parameters elsewhere in this
  /// class, arg1 is an sbyte[], so callers need a signed byte array.
  /// </summary>
  public static void Show_Glyph(string arg0, sbyte[] arg1) {
    HCSPINVOKE.Show_Glyph(arg0, arg1);
  }

  public static void Show_Glyph_Count(out int count) {
    HCSPINVOKE.Show_Glyph_Count(out count);
  }

  /// <summary>
  /// This returns data_size for a glyph name through out, and takes no data array.
  /// </summary>
  public static void Show_Glyph_Size(string name, out int data_size) {
    HCSPINVOKE.Show_Glyph_Size(name, out data_size);
  }

  /// <summary>
  /// The type buffer and three arrays (origin, ref1, ref2) are followed by two out counts, in the
  /// order forwarded to HCSPINVOKE.
  /// </summary>
  public static void Show_Grid(int key, System.Text.StringBuilder type, float[] origin, float[] ref1, float[] ref2, out int count1, out int count2) {
    HCSPINVOKE.Show_Grid(key, type, origin, ref1, ref2, out count1, out count2);
  }

  public static void Show_Handedness(System.Text.StringBuilder value) {
    HCSPINVOKE.Show_Handedness(value);
  }

  public static void Show_Heuristics(System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Heuristics(list);
  }

  /// <summary>
  /// There are no inputs; two out ints, count and max_length, are returned together.
  /// </summary>
  public static void Show_Highlight_Count(out int count, out int max_length) {
    HCSPINVOKE.Show_Highlight_Count(out count, out max_length);
  }

  /// <summary>
  /// Show_Image_Size below has this same parameter list minus the trailing data array. Show_Image
  /// writes into a caller-owned byte[] whose length is not checked here.
  /// </summary>
  public static void Show_Image(int key, out float x, out float y, out float z, System.Text.StringBuilder format, out int width, out int height, byte[] data) {
    HCSPINVOKE.Show_Image(key, out x, out y, out z, format, out width, out height, data);
  }

  /// <summary>
  /// The int from HCSPINVOKE for the key is returned unchanged.
  /// </summary>
  public static int Show_Image_Bytes_Per_Pixel(int key) {
    return HCSPINVOKE.Show_Image_Bytes_Per_Pixel(key);
  }

  public static void Show_Image_Format(int key, System.Text.StringBuilder format) {
    HCSPINVOKE.Show_Image_Format(key, format);
  }

  public static void Show_Image_Name(int key, System.Text.StringBuilder name) {
    HCSPINVOKE.Show_Image_Name(key, name);
  }

  public static void Show_Image_Size(int key, out float x, out float y, out float z, System.Text.StringBuilder format, out int width, out int height) {
    HCSPINVOKE.Show_Image_Size(key, out x, out y, out z, format, out width, out height);
  }

  public static int Show_Include_Segment(int key, System.Text.StringBuilder pathname) {
    return HCSPINVOKE.Show_Include_Segment(key, pathname);
  }

  /// <summary>
  /// Show_Infinite_Ray and Show_Line have this same key plus six out floats signature, and differ
  /// only in the HCSPINVOKE entry they call.
  /// </summary>
  public static void Show_Infinite_Line(int key, out float xa, out float ya, out float za, out float xb, out float yb, out float zb) {
    HCSPINVOKE.Show_Infinite_Line(key, out xa, out ya, out za, out xb, out yb, out zb);
  }

  public static void Show_Infinite_Ray(int key, out float xa, out float ya, out float za, out float xb, out float yb, out float zb) {
    HCSPINVOKE.Show_Infinite_Ray(key, out xa, out ya, out za, out xb, out yb, out zb);
  }

  /// <summary>
  /// Two independent point and face-list sets are given, each with its own explicit count and
  /// length arguments. All are forwarded in their original order, and none of the counts is
  /// compared with its array's length. The int result comes back alongside the two out counts.
  /// </summary>
  public static int Show_Intersect_Polyline_Size(int pcount1, float[] points1, int flist_length1, int[] face_list1, int pcount2, float[] points2, int flist_length2, int[] face_list2, out int polyline_count, out int polyline_points_count) {
    return HCSPINVOKE.Show_Intersect_Polyline_Size(pcount1, points1, flist_length1, face_list1, pcount2, points2, flist_length2, face_list2, out polyline_count, out polyline_points_count);
  }

  public static void Show_Key_Status(int key, System.Text.StringBuilder status) {
    HCSPINVOKE.Show_Key_Status(key, status);
  }

  public static void Show_Key_Type(int key, System.Text.StringBuilder type) {
    HCSPINVOKE.Show_Key_Type(key, type);
  }

  public static void Show_LOD_Type(int key, int level, System.Text.StringBuilder type) {
    HCSPINVOKE.Show_LOD_Type(key, level, type);
  }

  public static void Show_Line(int key, out float xa, out float ya, out float za, out float xb, out float yb, out float zb) {
    HCSPINVOKE.Show_Line(key, out xa, out ya, out za, out xb, out yb, out zb);
  }

  public static void Show_Line_Pattern(System.Text.StringBuilder pattern) {
    HCSPINVOKE.Show_Line_Pattern(pattern);
  }

  public static void Show_Line_Pattern_Explicit(System.Text.StringBuilder pattern) {
    HCSPINVOKE.Show_Line_Pattern_Explicit(pattern);
  }

  /// <summary>
  /// The style is an input string, and definition is the caller's buffer. Show_Line_Style_Size
  /// takes the same style and returns size through out.
  /// </summary>
  public static void Show_Line_Style(string style, System.Text.StringBuilder definition) {
    HCSPINVOKE.Show_Line_Style(style, definition);
  }

  public static void Show_Line_Style_Count(out int count) {
    HCSPINVOKE.Show_Line_Style_Count(out count);
  }

  public static void Show_Line_Style_Size(string style, out int size) {
    HCSPINVOKE.Show_Line_Style_Size(style, out size);
  }

  public static void Show_Line_Weight(out float weight) {
    HCSPINVOKE.Show_Line_Weight(out weight);
  }

  public static void Show_Local_Light(int key, out float x, out float y, out float z) {
    HCSPINVOKE.Show_Local_Light(key, out x, out y, out z);
  }

  public static void Show_Local_Texture(string texture_name, System.Text.StringBuilder definition) {
    HCSPINVOKE.Show_Local_Texture(texture_name, definition);
  }

  /// <summary>
  /// There are only two outputs here, x and y, with no key and no z, unlike Show_Marker and
  /// Show_Local_Light.
  /// </summary>
  public static void Show_Location(out float x, out float y) {
    HCSPINVOKE.Show_Location(out x, out y);
  }

  /// <summary>
  /// Three caller buffers (locater, display, action) come first, then the out int status.
  /// </summary>
  public static void Show_Location_Source(System.Text.StringBuilder locater, System.Text.StringBuilder display, System.Text.StringBuilder action, out int status) {
    HCSPINVOKE.Show_Location_Source(locater, display, action, out status);
  }

  public static void Show_Marker(int key, out float x, out float y, out float z) {
    HCSPINVOKE.Show_Marker(key, out x, out y, out z);
  }

  public static void Show_Marker_Size(out float size) {
    HCSPINVOKE.Show_Marker_Size(out size);
  }

  public static void Show_Marker_Symbol(System.Text.StringBuilder symbol) {
    HCSPINVOKE.Show_Marker_Symbol(symbol);
  }

  /// <summary>
  /// No length argument accompanies value, so the byte array's own size is the only size this
  /// method passes.
  /// </summary>
  public static void Show_Memory_Statistics(string option, byte[] value) {
    HCSPINVOKE.Show_Memory_Statistics(option, value);
  }

  public static void Show_Memory_Usage(out int allocated, out int in_use) {
    HCSPINVOKE.Show_Memory_Usage(out allocated, out in_use);
  }

  /// <summary>
  /// Rows and columns return via out while points is caller-supplied. Show_Mesh_Size returns the
  /// same two counts without an array.
  /// </summary>
  public static void Show_Mesh(int key, out int rows, out int columns, float[] points) {
    HCSPINVOKE.Show_Mesh(key, out rows, out columns, points);
  }

  public static void Show_Mesh_Size(int key, out int rows, out int columns) {
    HCSPINVOKE.Show_Mesh_Size(key, out rows, out columns);
  }

  /// <summary>
  /// The only parameter is a caller-owned float array, with no count or size passed beside it.
  /// </summary>
  public static void Show_Modelling_Matrix(float[] matrix) {
    HCSPINVOKE.Show_Modelling_Matrix(matrix);
  }

  /// <summary>
  /// Degree and cp_count come back via out, points, weights and knots are caller arrays, and
  /// start_u and end_u are out floats. Show_NURBS_Curve_Size reports weight_count and knot_count in
  /// place of those arrays.
  /// </summary>
  public static void Show_NURBS_Curve(int key, out int degree, out int cp_count, float[] points, float[] weights, float[] knots, out float start_u, out float end_u) {
    HCSPINVOKE.Show_NURBS_Curve(key, out degree, out cp_count, points, weights, knots, out start_u, out end_u);
  }

  public static void Show_NURBS_Curve_Size(int key, out int degree, out int cp_count, out int weight_count, out int knot_count) {
    HCSPINVOKE.Show_NURBS_Curve_Size(key, out degree, out cp_count, out weight_count, out knot_count);
  }

  /// <summary>
  /// The four out ints come first, then four caller arrays. Show_NURBS_Surface_Size replaces the
  /// arrays with three further out counts: weights_count, u_knots_count and v_knots_count.
  /// </summary>
  public static void Show_NURBS_Surface(int key, out int u_degree, out int v_degree, out int u_count, out int v_count, float[] points, float[] weights, float[] u_knots, float[] v_knots) {
    HCSPINVOKE.Show_NURBS_Surface(key, out u_degree, out v_degree, out u_count, out v_count, points, weights, u_knots, v_knots);
  }

  public static void Show_NURBS_Surface_Size(int key, out int u_degree, out int v_degree, out int u_count, out int v_count, out int weights_count, out int u_knots_count, out int v_knots_count) {
    HCSPINVOKE.Show_NURBS_Surface_Size(key, out u_degree, out v_degree, out u_count, out v_count, out weights_count, out u_knots_count, out v_knots_count);
  }

  /// <summary>
  /// The int result is returned unchanged, with style_source as the output buffer.
  /// </summary>
  public static int Show_Named_Style(string style_name, System.Text.StringBuilder style_source) {
    return HCSPINVOKE.Show_Named_Style(style_name, style_source);
  }

  public static void Show_Named_Style_Count(out int count) {
    HCSPINVOKE.Show_Named_Style_Count(out count);
  }

  public static void Show_Named_Style_Segment(int style_key, System.Text.StringBuilder style_name) {
    HCSPINVOKE.Show_Named_Style_Segment(style_key, style_name);
  }

  public static void Show_Net_Normal(out float x, out float y, out float z) {
    HCSPINVOKE.Show_Net_Normal(out x, out y, out z);
  }

  public static void Show_Normal(out float x, out float y, out float z) {
    HCSPINVOKE.Show_Normal(out x, out y, out z);
  }

  public static void Show_One_Callback(string callback_point, System.Text.StringBuilder callback_name) {
    HCSPINVOKE.Show_One_Callback(callback_point, callback_name);
  }

  /// <summary>
  /// This matches Show_One_Callback but adds a raw byte[] that the caller allocates.
  /// </summary>
  public static void Show_One_Callback_With_Data(string callback_point, System.Text.StringBuilder callback, byte[] data) {
    HCSPINVOKE.Show_One_Callback_With_Data(callback_point, callback, data);
  }

  /// <summary>
  /// Key, offset and which are inputs, and options is the only buffer.
  /// </summary>
  public static void Show_One_Character_Attribute(int key, int offset, string which, System.Text.StringBuilder options) {
    HCSPINVOKE.Show_One_Character_Attribute(key, offset, which, options);
  }

  public static void Show_One_Color(string type, System.Text.StringBuilder color) {
    HCSPINVOKE.Show_One_Color(type, color);
  }

  public static void Show_One_Color_By_Index(string type, out int index) {
    HCSPINVOKE.Show_One_Color_By_Index(type, out index);
  }

  /// <summary>
  /// This is the only Show_One_Color variant here that returns a value: the bool from HCSPINVOKE,
  /// plus three out floats.
  /// </summary>
  public static bool Show_One_Color_By_Value(string type, System.Text.StringBuilder color_space, out float a, out float b, out float c) {
    return HCSPINVOKE.Show_One_Color_By_Value(type, color_space, out a, out b, out c);
  }

  public static void Show_One_Color_Map(int offset, System.Text.StringBuilder color) {
    HCSPINVOKE.Show_One_Color_Map(offset, color);
  }

  /// <summary>
  /// The int offset selects the entry, color_space is a buffer, and a, b and c come back via out.
  /// </summary>
  public static void Show_One_Color_Map_By_Value(int offset, System.Text.StringBuilder color_space, out float a, out float b, out float c) {
    HCSPINVOKE.Show_One_Color_Map_By_Value(offset, color_space, out a, out b, out c);
  }

  public static void Show_One_Condition(string condition, System.Text.StringBuilder value) {
    HCSPINVOKE.Show_One_Condition(condition, value);
  }

  public static void Show_One_Conditional_Action(string action_type, System.Text.StringBuilder options, System.Text.StringBuilder condition) {
    HCSPINVOKE.Show_One_Conditional_Action(action_type, options, condition);
  }

  public static void Show_One_Driver_Option(string type, System.Text.StringBuilder value) {
    HCSPINVOKE.Show_One_Driver_Option(type, value);
  }

  public static void Show_One_Heuristic(string type, System.Text.StringBuilder value) {
    HCSPINVOKE.Show_One_Heuristic(type, value);
  }

  public static void Show_One_Rendering_Option(string type, System.Text.StringBuilder value) {
    HCSPINVOKE.Show_One_Rendering_Option(type, value);
  }

  public static void Show_One_Selectability(string type, System.Text.StringBuilder value) {
    HCSPINVOKE.Show_One_Selectability(type, value);
  }

  public static void Show_One_System_Option(string type, System.Text.StringBuilder value) {
    HCSPINVOKE.Show_One_System_Option(type, value);
  }

  public static void Show_One_Text_Font(string type, System.Text.StringBuilder value) {
    HCSPINVOKE.Show_One_Text_Font(type, value);
  }

  /// <summary>
  /// The MarshalAs(LPWStr) attribute on text leaves this managed call unchanged, and length returns
  /// via out.
  /// </summary>
  public static void Show_One_Uni_Option_Length([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string text, out int length) {
    HCSPINVOKE.Show_One_Uni_Option_Length(text, out length);
  }

  /// <summary>
  /// Both parameters carry MarshalAs(LPWStr), including the StringBuilder. As with the other
  /// Unicode forms, the attribute does not change the managed call to HCSPINVOKE.
  /// </summary>
  public static void Show_One_Unicode_Option([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string requestedOption, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] System.Text.StringBuilder options) {
    HCSPINVOKE.Show_One_Unicode_Option(requestedOption, options);
  }

  /// <summary>
  /// Here data_length is passed separately from data and is not compared with data.Length. The int
  /// result is returned directly.
  /// </summary>
  public static int Show_One_User_Data(int index, byte[] data, int data_length) {
    return HCSPINVOKE.Show_One_User_Data(index, data, data_length);
  }

  /// <summary>
  /// The arg0 and arg1 names are kept as they stand: arg0 is an input, arg1 is an out int, and the
  /// bool result passes straight back.
  /// </summary>
  public static bool Show_One_User_Index(int arg0, out int arg1) {
    return HCSPINVOKE.Show_One_User_Index(arg0, out arg1);
  }

  public static void Show_One_User_Option_Length(string which, out int length) {
    HCSPINVOKE.Show_One_User_Option_Length(which, out length);
  }

  public static void Show_One_Visibility(string type, System.Text.StringBuilder value) {
    HCSPINVOKE.Show_One_Visibility(type, value);
  }

  public static void Show_Open_Item_Count(out int count) {
    HCSPINVOKE.Show_Open_Item_Count(out count);
  }

  public static void Show_Open_Segment_Count(out int count) {
    HCSPINVOKE.Show_Open_Segment_Count(out count);
  }

  /// <summary>
  /// Three int inputs (in_owner, in_key, in_region) are followed by three matching outs, after the
  /// two string selectors segname and direction.
  /// </summary>
  public static void Show_Optimized_Mapping(string segname, string direction, int in_owner, int in_key, int in_region, out int out_owner, out int out_key, out int out_region) {
    HCSPINVOKE.Show_Optimized_Mapping(segname, direction, in_owner, in_key, in_region, out out_owner, out out_key, out out_region);
  }

  /// <summary>
  /// One int key in, one int out, with nothing applied between the two. Show_Owner_Original_Key has
  /// the same shape.
  /// </summary>
  public static int Show_Original_Key(int key) {
    return HCSPINVOKE.Show_Original_Key(key);
  }

  /// <summary>
  /// The int result and the owner buffer both come back to the caller. Show_Owner_By_Key takes an
  /// int key in place of the segment string.
  /// </summary>
  public static int Show_Owner(string segment, System.Text.StringBuilder owner) {
    return HCSPINVOKE.Show_Owner(segment, owner);
  }

  public static int Show_Owner_By_Key(int key, System.Text.StringBuilder owner) {
    return HCSPINVOKE.Show_Owner_By_Key(key, owner);
  }

  public static int Show_Owner_Original_Key(int key) {
    return HCSPINVOKE.Show_Owner_Original_Key(key);
  }

  /// <summary>
  /// All sixteen arguments are forwarded in their declared order. Seven are StringBuilders (six
  /// maps plus options), and three out ints give channels, each placed right after the metalness,
  /// roughness and occlusion maps. The base_color_factor argument is a caller array, and five out
  /// floats follow it, from normal_factor to alpha_factor. The bool result is returned directly.
  /// </summary>
  public static bool Show_PBR_Material(System.Text.StringBuilder base_color_map, System.Text.StringBuilder normal_map, System.Text.StringBuilder emissive_map, System.Text.StringBuilder metalness_map, out int metalness_map_channel, System.Text.StringBuilder roughness_map, out int roughness_map_channel, System.Text.StringBuilder occlusion_map, out int occlusion_map_channel, float[] base_color_factor, out float normal_factor, out float metalness_factor, out float roughness_factor, out float occlusion_factor, out float alpha_factor, System.Text.StringBuilder options) {
    return HCSPINVOKE.Show_PBR_Material(base_color_map, normal_map, emissive_map, metalness_map, out metalness_map_channel, roughness_map, out roughness_map_channel, occlusion_map, out occlusion_map_channel, base_color_factor, out normal_factor, out metalness_factor, out roughness_factor, out occlusion_factor, out alpha_factor, options);
  }

  /// <summary>
  /// The size comes back via out and list is a caller array. Show_Parameter_Size returns size
  /// alone.
  /// </summary>
  public static void Show_Parameter(out int size, float[] list) {
    HCSPINVOKE.Show_Parameter(out size, list);
  }

  public static void Show_Parameter_Size(out int size) {
    HCSPINVOKE.Show_Parameter_Size(out size);
  }

  /// <summary>
  /// The pixel window is given as four ints (xpos, ypos, xlen, ylen), and data's length is not
  /// checked against them here.
  /// </summary>
  public static void Show_Partial_Image(int key, int xpos, int ypos, int xlen, int ylen, byte[] data) {
    HCSPINVOKE.Show_Partial_Image(key, xpos, ypos, xlen, ylen, data);
  }

  /// <summary>
  /// Row and column offsets and counts select a block, and points is a caller-owned float array of
  /// unchecked length.
  /// </summary>
  public static void Show_Partial_Mesh(int key, int row_offset, int col_offset, int row_count, int col_count, float[] points) {
    HCSPINVOKE.Show_Partial_Mesh(key, row_offset, col_offset, row_count, col_count, points);
  }

  /// <summary>
  /// Offset and request choose a range within the polygon. Show_Partial_Polyline below takes the
  /// identical argument list.
  /// </summary>
  public static void Show_Partial_Polygon(int key, int offset, int request, float[] points) {
    HCSPINVOKE.Show_Partial_Polygon(key, offset, request, points);
  }

  public static void Show_Partial_Polyline(int key, int offset, int request, float[] points) {
    HCSPINVOKE.Show_Partial_Polyline(key, offset, request, points);
  }

  /// <summary>
  /// A vertex range (voffset, vcnt) pairs with points, and a face range (foffset, fcnt) pairs with
  /// face_list, while flist_length returns via out. Show_Partial_Shell_Size takes only the face
  /// range.
  /// </summary>
  public static void Show_Partial_Shell(int key, int voffset, int vcnt, float[] points, int foffset, int fcnt, out int flist_length, int[] face_list) {
    HCSPINVOKE.Show_Partial_Shell(key, voffset, vcnt, points, foffset, fcnt, out flist_length, face_list);
  }

  public static void Show_Partial_Shell_Size(int key, int foffset, int fcnt, out int flist_length) {
    HCSPINVOKE.Show_Partial_Shell_Size(key, foffset, fcnt, out flist_length);
  }

  public static void Show_Pathname_Expansion(string pathname, System.Text.StringBuilder expansion) {
    HCSPINVOKE.Show_Pathname_Expansion(pathname, expansion);
  }

  /// <summary>
  /// Two out counts each follow the array they describe, pts and then radii, with capping as a
  /// buffer. Show_PolyCylinder_Counts drops the two arrays.
  /// </summary>
  public static void Show_PolyCylinder(int key, out int p_count, float[] pts, out int r_count, float[] radii, System.Text.StringBuilder capping) {
    HCSPINVOKE.Show_PolyCylinder(key, out p_count, pts, out r_count, radii, capping);
  }

  public static void Show_PolyCylinder_Counts(int key, out int p_count, out int r_count, System.Text.StringBuilder capping) {
    HCSPINVOKE.Show_PolyCylinder_Counts(key, out p_count, out r_count, capping);
  }

  /// <summary>
  /// The count returns via out and points comes from the caller. Show_Polyline has the same shape,
  /// and each has a _Count form without the array.
  /// </summary>
  public static void Show_Polygon(int key, out int count, float[] points) {
    HCSPINVOKE.Show_Polygon(key, out count, points);
  }

  public static void Show_Polygon_Count(int key, out int count) {
    HCSPINVOKE.Show_Polygon_Count(key, out count);
  }

  public static void Show_Polyline(int key, out int count, float[] points) {
    HCSPINVOKE.Show_Polyline(key, out count, points);
  }

  public static void Show_Polyline_Count(int key, out int count) {
    HCSPINVOKE.Show_Polyline_Count(key, out count);
  }

  /// <summary>
  /// The bool result is returned along with the out int priority. Show_Priority_Range returns low
  /// and high instead.
  /// </summary>
  public static bool Show_Priority(int key, out int priority) {
    return HCSPINVOKE.Show_Priority(key, out priority);
  }

  public static void Show_Priority_Range(int key, out int low, out int high) {
    HCSPINVOKE.Show_Priority_Range(key, out low, out high);
  }

  /// <summary>
  /// A single reference key goes in and HCSPINVOKE's int comes back unchanged.
  /// </summary>
  public static int Show_Reference_Geometry(int reference_key) {
    return HCSPINVOKE.Show_Reference_Geometry(reference_key);
  }

  public static void Show_Reference_Geometry_Filt(int key, System.Text.StringBuilder filter) {
    HCSPINVOKE.Show_Reference_Geometry_Filt(key, filter);
  }

  /// <summary>
  /// The keys array is supplied by the caller, and count returns via out. Show_Reference_Keys_Count
  /// omits the array.
  /// </summary>
  public static void Show_Reference_Keys(int key, out int count, int[] keys) {
    HCSPINVOKE.Show_Reference_Keys(key, out count, keys);
  }

  public static void Show_Reference_Keys_Count(int key, out int count) {
    HCSPINVOKE.Show_Reference_Keys_Count(key, out count);
  }

  /// <summary>
  /// The only argument is one int array, with no key and no count passed alongside it.
  /// </summary>
  public static void Show_Region(int[] region) {
    HCSPINVOKE.Show_Region(region);
  }

  public static void Show_Region_Range(int key, out int lowest, out int highest) {
    HCSPINVOKE.Show_Region_Range(key, out lowest, out highest);
  }

  public static void Show_Rendering_Options(System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Rendering_Options(list);
  }

  /// <summary>
  /// The int result plus a status buffer are returned for the given key.
  /// </summary>
  public static int Show_Renumbered_Key(int key, System.Text.StringBuilder status) {
    return HCSPINVOKE.Show_Renumbered_Key(key, status);
  }

  /// <summary>
  /// This takes no arguments and returns HCSPINVOKE's int directly.
  /// </summary>
  public static int Show_Sample_Max_Length() {
    return HCSPINVOKE.Show_Sample_Max_Length();
  }

  /// <summary>
  /// The int result passes straight through, with pathname as the buffer. Show_Segment_Name has the
  /// same shape, and Show_Segment_Name_Length takes only the key.
  /// </summary>
  public static int Show_Segment(int key, System.Text.StringBuilder pathname) {
    return HCSPINVOKE.Show_Segment(key, pathname);
  }

  public static void Show_Segment_Count(out int count) {
    HCSPINVOKE.Show_Segment_Count(out count);
  }

  public static int Show_Segment_Name(int key, System.Text.StringBuilder name) {
    return HCSPINVOKE.Show_Segment_Name(key, name);
  }

  public static int Show_Segment_Name_Length(int key) {
    return HCSPINVOKE.Show_Segment_Name_Length(key);
  }

  public static void Show_Selectability(System.Text.StringBuilder list) {
    HCSPINVOKE.Show_Selectability(list);
  }

  public static void Show_Selection(System.Text.StringBuilder segment) {
    HCSPINVOKE.Show_Selection(segment);
  }

  /// <summary>
  /// There are no inputs; four out ints are assigned in the order key, offset1, offset2, offset3.
  /// </summary>
  public static void Show_Selection_Element(out int key, out int offset1, out int offset2, out int offset3) {
    HCSPINVOKE.Show_Selection_Element(out key, out offset1, out offset2, out offset3);
  }

}
