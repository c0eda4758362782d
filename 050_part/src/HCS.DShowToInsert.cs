public partial class HCS {
  public static void DShow_Circular_Wedge(int key, double[] point1, double[] point2, double[] point3) {
    HCSPINVOKE.DShow_Circular_Wedge(key, point1, point2, point3);
  }

  /// <summary>
  /// Passes loopCount as an out value and the caller's loopSizeArray and points arrays straight to
  /// the HCSPINVOKE method of the same name. Nothing is allocated or length-checked here, so the
  /// arrays reach that call exactly as the caller sized them, null included.
  /// </summary>
  public static void DShow_Clip_Region(out int loopCount, int[] loopSizeArray, double[] points, System.Text.StringBuilder options) {
    HCSPINVOKE.DShow_Clip_Region(out loopCount, loopSizeArray, points, options);
  }

  /// <summary>
  /// Takes no array arguments, unlike DShow_Clip_Region above, and reports only two counts through
  /// out parameters. It can therefore be called before any loop-size or point array exists. The
  /// options builder is the same StringBuilder instance the caller passed.
  /// </summary>
  public static void DShow_Clip_Region_Size(out int loopCount, out int totalPointCount, System.Text.StringBuilder options) {
    HCSPINVOKE.DShow_Clip_Region_Size(out loopCount, out totalPointCount, options);
  }

  /// <summary>
  /// Differs from DShow_Image in one way: an extra out size sits between height and data. The data
  /// array comes from the caller and is forwarded as is. C# requires every out value (x, y, z,
  /// width, height, size) to be assigned before the HCSPINVOKE call returns normally.
  /// </summary>
  public static void DShow_Compressed_Image(int key, out double x, out double y, out double z, System.Text.StringBuilder format, out int width, out int height, out int size, byte[] data) {
    HCSPINVOKE.DShow_Compressed_Image(key, out x, out y, out z, format, out width, out height, out size, data);
  }

  /// <summary>
  /// Returns the four plane coefficients a, b, c, d through out doubles, in that order. If the
  /// HCSPINVOKE call throws, none of them count as assigned in the caller.
  /// </summary>
  public static void DShow_Cutting_Plane(int key, out double a, out double b, out double c, out double d) {
    HCSPINVOKE.DShow_Cutting_Plane(key, out a, out b, out c, out d);
  }

  /// <summary>
  /// count is produced by the call, while planes is a caller array passed unchanged. This method
  /// never compares count against planes.Length.
  /// </summary>
  public static void DShow_Cutting_Section(int key, out int count, double[] planes) {
    HCSPINVOKE.DShow_Cutting_Section(key, out count, planes);
  }

  /// <summary>
  /// The two end points arrive in caller-supplied double arrays, and radius comes back as an out
  /// double. The cap text travels in a StringBuilder instead of a string, so the same builder
  /// instance is handed on to HCSPINVOKE.
  /// </summary>
  public static void DShow_Cylinder(int key, double[] p1, double[] p2, out double radius, System.Text.StringBuilder cap) {
    HCSPINVOKE.DShow_Cylinder(key, p1, p2, out radius, cap);
  }

  public static void DShow_Ellipse(int key, double[] center, double[] major, double[] minor) {
    HCSPINVOKE.DShow_Ellipse(key, center, major, minor);
  }

  /// <summary>
  /// center, major and minor use double arrays, but start and end come back as float.
  /// Edit_Elliptical_Arc and Insert_Elliptical_Arc below take start and end as double, so a value
  /// read here widens from float when written back.
  /// </summary>
  public static void DShow_Elliptical_Arc(int key, double[] center, double[] major, double[] minor, out float start, out float end) {
    HCSPINVOKE.DShow_Elliptical_Arc(key, center, major, minor, out start, out end);
  }

  public static void DShow_Grid(int key, System.Text.StringBuilder type, double[] origin, double[] ref1, double[] ref2, out int count1, out int count2) {
    HCSPINVOKE.DShow_Grid(key, type, origin, ref1, ref2, out count1, out count2);
  }

  /// <summary>
  /// The parameter list matches DShow_Image_Size except for the trailing caller-owned data array,
  /// which is forwarded without any size check against width or height.
  /// </summary>
  public static void DShow_Image(int key, out double x, out double y, out double z, System.Text.StringBuilder format, out int width, out int height, byte[] data) {
    HCSPINVOKE.DShow_Image(key, out x, out y, out z, format, out width, out height, data);
  }

  /// <summary>
  /// Same outputs as DShow_Image but with no data array, so position, format, width and height can
  /// be obtained without supplying a pixel array.
  /// </summary>
  public static void DShow_Image_Size(int key, out double x, out double y, out double z, System.Text.StringBuilder format, out int width, out int height) {
    HCSPINVOKE.DShow_Image_Size(key, out x, out y, out z, format, out width, out height);
  }

  /// <summary>
  /// Six out doubles give the two defining points in order: xa, ya, za, then xb, yb, zb.
  /// DShow_Infinite_Ray and DShow_Line share this exact shape.
  /// </summary>
  public static void DShow_Infinite_Line(int key, out double xa, out double ya, out double za, out double xb, out double yb, out double zb) {
    HCSPINVOKE.DShow_Infinite_Line(key, out xa, out ya, out za, out xb, out yb, out zb);
  }

  public static void DShow_Infinite_Ray(int key, out double xa, out double ya, out double za, out double xb, out double yb, out double zb) {
    HCSPINVOKE.DShow_Infinite_Ray(key, out xa, out ya, out za, out xb, out yb, out zb);
  }

  /// <summary>
  /// Takes no key and works on two explicit point and face sets, each with its own count (pcount1,
  /// flist_length1 and pcount2, flist_length2). Those counts are passed separately from the arrays
  /// and are never checked against their lengths here. The int result of HCSPINVOKE is returned
  /// unchanged, along with the two out counts.
  /// </summary>
  public static int DShow_Intersect_Polyline_Size(int pcount1, double[] points1, int flist_length1, int[] face_list1, int pcount2, double[] points2, int flist_length2, int[] face_list2, out int polyline_count, out int polyline_points_count) {
    return HCSPINVOKE.DShow_Intersect_Polyline_Size(pcount1, points1, flist_length1, face_list1, pcount2, points2, flist_length2, face_list2, out polyline_count, out polyline_points_count);
  }

  public static void DShow_Line(int key, out double xa, out double ya, out double za, out double xb, out double yb, out double zb) {
    HCSPINVOKE.DShow_Line(key, out xa, out ya, out za, out xb, out yb, out zb);
  }

  public static void DShow_Local_Light(int key, out double x, out double y, out double z) {
    HCSPINVOKE.DShow_Local_Light(key, out x, out y, out z);
  }

  public static void DShow_Marker(int key, out double x, out double y, out double z) {
    HCSPINVOKE.DShow_Marker(key, out x, out y, out z);
  }

  /// <summary>
  /// rows and columns are out values, while points is the caller's double array. The array length
  /// is not tied to rows times columns by this code.
  /// </summary>
  public static void DShow_Mesh(int key, out int rows, out int columns, double[] points) {
    HCSPINVOKE.DShow_Mesh(key, out rows, out columns, points);
  }

  /// <summary>
  /// The only method in this group that has neither a key nor out parameters: a single
  /// caller-supplied double array goes to HCSPINVOKE.
  /// </summary>
  public static void DShow_Modelling_Matrix(double[] matrix) {
    HCSPINVOKE.DShow_Modelling_Matrix(matrix);
  }

  /// <summary>
  /// The precision is mixed here: points is a double array, but weights and knots are float arrays.
  /// degree, cp_count, start_u and end_u are all out values.
  /// </summary>
  public static void DShow_NURBS_Curve(int key, out int degree, out int cp_count, double[] points, float[] weights, float[] knots, out float start_u, out float end_u) {
    HCSPINVOKE.DShow_NURBS_Curve(key, out degree, out cp_count, points, weights, knots, out start_u, out end_u);
  }

  /// <summary>
  /// Four out counts and degrees (u_degree, v_degree, u_count, v_count) come back alongside four
  /// caller arrays. points is double, while weights and both knot arrays are float.
  /// </summary>
  public static void DShow_NURBS_Surface(int key, out int u_degree, out int v_degree, out int u_count, out int v_count, double[] points, float[] weights, float[] u_knots, float[] v_knots) {
    HCSPINVOKE.DShow_NURBS_Surface(key, out u_degree, out v_degree, out u_count, out v_count, points, weights, u_knots, v_knots);
  }

  /// <summary>
  /// The row and column offsets and counts are inputs passed by value, unlike DShow_Mesh, where
  /// rows and columns are outputs. The caller chooses the window and supplies points for it.
  /// </summary>
  public static void DShow_Partial_Mesh(int key, int row_offset, int col_offset, int row_count, int col_count, double[] points) {
    HCSPINVOKE.DShow_Partial_Mesh(key, row_offset, col_offset, row_count, col_count, points);
  }

  /// <summary>
  /// offset and request are inputs, whereas DShow_Polygon returns its count as an out value.
  /// DShow_Partial_Polyline below has the identical shape.
  /// </summary>
  public static void DShow_Partial_Polygon(int key, int offset, int request, double[] points) {
    HCSPINVOKE.DShow_Partial_Polygon(key, offset, request, points);
  }

  public static void DShow_Partial_Polyline(int key, int offset, int request, double[] points) {
    HCSPINVOKE.DShow_Partial_Polyline(key, offset, request, points);
  }

  /// <summary>
  /// The vertex window (voffset, vcnt) and face window (foffset, fcnt) are inputs. Only
  /// flist_length is an out value, and face_list is the caller's int array.
  /// </summary>
  public static void DShow_Partial_Shell(int key, int voffset, int vcnt, double[] points, int foffset, int fcnt, out int flist_length, int[] face_list) {
    HCSPINVOKE.DShow_Partial_Shell(key, voffset, vcnt, points, foffset, fcnt, out flist_length, face_list);
  }

  /// <summary>
  /// Both p_count and r_count come back as out values, with pts and radii as separate caller
  /// arrays. The capping text goes through the same StringBuilder the caller passed.
  /// </summary>
  public static void DShow_PolyCylinder(int key, out int p_count, double[] pts, out int r_count, double[] radii, System.Text.StringBuilder capping) {
    HCSPINVOKE.DShow_PolyCylinder(key, out p_count, pts, out r_count, radii, capping);
  }

  public static void DShow_Polygon(int key, out int count, double[] points) {
    HCSPINVOKE.DShow_Polygon(key, out count, points);
  }

  public static void DShow_Polyline(int key, out int count, double[] points) {
    HCSPINVOKE.DShow_Polyline(key, out count, points);
  }

  /// <summary>
  /// Takes no key. The window position returns as three floats and the camera position as three
  /// doubles, and the int from HCSPINVOKE is returned as is.
  /// </summary>
  public static int DShow_Selection_Position(out float window_x, out float window_y, out float window_z, out double camera_x, out double camera_y, out double camera_z) {
    return HCSPINVOKE.DShow_Selection_Position(out window_x, out window_y, out window_z, out camera_x, out camera_y, out camera_z);
  }

  /// <summary>
  /// vertex, edge and face are separate int outs. hit_location is a caller double array, forwarded
  /// unchanged.
  /// </summary>
  public static void DShow_Selection_Source_Elem(out int vertex, out int edge, out int face, double[] hit_location) {
    HCSPINVOKE.DShow_Selection_Source_Elem(out vertex, out edge, out face, hit_location);
  }

  /// <summary>
  /// The point count and face list length both come back as out values. points and face_list remain
  /// caller-owned arrays.
  /// </summary>
  public static void DShow_Shell(int key, out int point_countp, double[] points, out int face_list_lengthp, int[] face_list) {
    HCSPINVOKE.DShow_Shell(key, out point_countp, points, out face_list_lengthp, face_list);
  }

  /// <summary>
  /// Three out lengths pair with three caller arrays, in the order points, tristrip_list,
  /// face_indices. None of the lengths are checked against the arrays here.
  /// </summary>
  public static void DShow_Shell_By_Tristrips(int key, out int point_countp, double[] points, out int tristrip_list_lengthp, int[] tristrip_list, out int face_indices_lengthp, int[] face_indices) {
    HCSPINVOKE.DShow_Shell_By_Tristrips(key, out point_countp, points, out tristrip_list_lengthp, tristrip_list, out face_indices_lengthp, face_indices);
  }

  /// <summary>
  /// center, axis and ortho are caller double arrays, and radius is the only scalar output.
  /// </summary>
  public static void DShow_Sphere(int key, double[] center, out double radius, double[] axis, double[] ortho) {
    HCSPINVOKE.DShow_Sphere(key, center, out radius, axis, ortho);
  }

  /// <summary>
  /// Unlike the other DShow methods that take a key, this one has no out parameters: position and
  /// target are caller arrays, and list is a StringBuilder.
  /// </summary>
  public static void DShow_Spot_Light(int key, double[] position, double[] target, System.Text.StringBuilder list) {
    HCSPINVOKE.DShow_Spot_Light(key, position, target, list);
  }

  /// <summary>
  /// The position comes back through three out doubles, and the text goes through the caller's
  /// StringBuilder. DShow_Text_With_Encoding instead uses a byte array for the text.
  /// </summary>
  public static void DShow_Text(int key, out double x, out double y, out double z, System.Text.StringBuilder text) {
    HCSPINVOKE.DShow_Text(key, out x, out y, out z, text);
  }

  public static void DShow_Text_Leader(int key, out double x, out double y, out double z, System.Text.StringBuilder options) {
    HCSPINVOKE.DShow_Text_Leader(key, out x, out y, out z, options);
  }

  /// <summary>
  /// Takes no key. count is an out value, points is a caller array, and options is a StringBuilder.
  /// </summary>
  public static void DShow_Text_Region(out int count, double[] points, System.Text.StringBuilder options) {
    HCSPINVOKE.DShow_Text_Region(out count, points, options);
  }

  /// <summary>
  /// The encoding name comes through a StringBuilder, while the text itself goes through a raw byte
  /// array, so this method does no character conversion of its own.
  /// </summary>
  public static void DShow_Text_With_Encoding(int key, out double x, out double y, out double z, System.Text.StringBuilder encoding, byte[] text) {
    HCSPINVOKE.DShow_Text_With_Encoding(key, out x, out y, out z, encoding, text);
  }

  /// <summary>
  /// Takes three double offsets and no key, passing them straight on.
  /// </summary>
  public static void DTranslate_Object(double x, double y, double z) {
    HCSPINVOKE.DTranslate_Object(x, y, z);
  }

  public static void DZoom_Camera(double zoom) {
    HCSPINVOKE.DZoom_Camera(zoom);
  }

  /// <summary>
  /// The int returned by HCSPINVOKE is passed back as is; quality_percent is not range-checked
  /// here.
  /// </summary>
  public static int Decimate_Shell(int quality_percent, string options) {
    return HCSPINVOKE.Decimate_Shell(quality_percent, options);
  }

  public static void Define_Alias(string name, string expansion) {
    HCSPINVOKE.Define_Alias(name, expansion);
  }

  public static void Define_Color_Name(string name, string er_name, string ish_name, string definition) {
    HCSPINVOKE.Define_Color_Name(name, er_name, ish_name, definition);
  }

  public static void Define_Driver_Config(string driver, string id, string version, string config) {
    HCSPINVOKE.Define_Driver_Config(driver, id, version, config);
  }

  /// <summary>
  /// data_length is passed separately from data and is not compared with data.Length.
  /// Define_Font_By_Reference below has the identical signature and also forwards its arguments
  /// unchanged.
  /// </summary>
  public static void Define_Font(string name, string options, int data_length, byte[] data) {
    HCSPINVOKE.Define_Font(name, options, data_length, data);
  }

  public static void Define_Font_By_Reference(string name, string options, int data_length, byte[] data) {
    HCSPINVOKE.Define_Font_By_Reference(name, options, data_length, data);
  }

  /// <summary>
  /// The parallel arrays keys, offset1, offset2 and offset3 go through with two independent counts,
  /// count and elements_count, and no length checks.
  /// </summary>
  public static void Define_Geometry_Highlight(int count, int[] keys, string style, string options, int elements_count, int[] offset1, int[] offset2, int[] offset3) {
    HCSPINVOKE.Define_Geometry_Highlight(count, keys, style, options, elements_count, offset1, offset2, offset3);
  }

  /// <summary>
  /// The names arg0, arg1 and arg2 are kept as declared. This is the only Define method here that
  /// takes a signed sbyte array rather than byte.
  /// </summary>
  public static void Define_Glyph(string arg0, int arg1, sbyte[] arg2) {
    HCSPINVOKE.Define_Glyph(arg0, arg1, arg2);
  }

  /// <summary>
  /// count is passed alongside keys without checking keys.Length.
  /// </summary>
  public static void Define_Highlight(int count, int[] keys, string style, string options) {
    HCSPINVOKE.Define_Highlight(count, keys, style, options);
  }

  public static void Define_Image_Glyph(string name, string definition) {
    HCSPINVOKE.Define_Image_Glyph(name, definition);
  }

  public static void Define_Line_Style(string name, string definition) {
    HCSPINVOKE.Define_Line_Style(name, definition);
  }

  public static void Define_Local_Texture(string texture_name, string definition) {
    HCSPINVOKE.Define_Local_Texture(texture_name, definition);
  }

  public static void Define_Named_Style(string style_name, string source_segment) {
    HCSPINVOKE.Define_Named_Style(style_name, source_segment);
  }

  public static void Define_Named_Style_By_Key(string style_name, int style_segment_key) {
    HCSPINVOKE.Define_Named_Style_By_Key(style_name, style_segment_key);
  }

  /// <summary>
  /// Returns HCSPINVOKE's int result directly. Define_Shader_Sampler and Define_Shader_Texture
  /// below do the same.
  /// </summary>
  public static int Define_Shader(string name, string options, string shader_source) {
    return HCSPINVOKE.Define_Shader(name, options, shader_source);
  }

  public static int Define_Shader_Sampler(string name, string options) {
    return HCSPINVOKE.Define_Shader_Sampler(name, options);
  }

  /// <summary>
  /// All six size and level arguments are forwarded as given, with no check that data is large
  /// enough for width, height, depth, array_size or mipmap_levels.
  /// </summary>
  public static int Define_Shader_Texture(string name, int width, int height, int depth, int array_size, int mipmap_levels, string format, string options, byte[] data) {
    return HCSPINVOKE.Define_Shader_Texture(name, width, height, depth, array_size, mipmap_levels, format, options, data);
  }

  /// <summary>
  /// The shape data is a float array sized by data_size, which is passed separately and never
  /// checked.
  /// </summary>
  public static void Define_Shape(string name, int data_size, float[] data) {
    HCSPINVOKE.Define_Shape(name, data_size, data);
  }

  public static void Define_System_Options(string list) {
    HCSPINVOKE.Define_System_Options(list);
  }

  public static void Define_Texture(string texture_name, string definition) {
    HCSPINVOKE.Define_Texture(texture_name, definition);
  }

  public static void Delete_By_Key(int key) {
    HCSPINVOKE.Delete_By_Key(key);
  }

  public static void Delete_Segment(string segment) {
    HCSPINVOKE.Delete_Segment(segment);
  }

  /// <summary>
  /// count and indices go through unchanged, so a count larger than indices.Length is not caught
  /// here. Delete_Specific_Shell_Points has the same form.
  /// </summary>
  public static void Delete_Specific_Shell_Faces(int key, int count, int[] indices) {
    HCSPINVOKE.Delete_Specific_Shell_Faces(key, count, indices);
  }

  public static void Delete_Specific_Shell_Points(int key, int count, int[] indices) {
    HCSPINVOKE.Delete_Specific_Shell_Points(key, count, indices);
  }

  public static void Delete_Trim(int index) {
    HCSPINVOKE.Delete_Trim(index);
  }

  /// <summary>
  /// The caller supplies the results int array next to keys, and count sets how many entries are
  /// meant. No lengths are checked.
  /// </summary>
  public static void Determine_Highlight_Status(int count, int[] keys, int[] results, string list) {
    HCSPINVOKE.Determine_Highlight_Status(count, keys, results, list);
  }

  /// <summary>
  /// The third parameter keeps its name arg2 as declared and is forwarded like right and up.
  /// </summary>
  public static void Dolly_Camera(double right, double up, double arg2) {
    HCSPINVOKE.Dolly_Camera(right, up, arg2);
  }

  /// <summary>
  /// Returns the int from HCSPINVOKE unchanged.
  /// </summary>
  public static int Dump_Memory_Profile(string which) {
    return HCSPINVOKE.Dump_Memory_Profile(which);
  }

  /// <summary>
  /// Edit methods take float arrays, while the matching DShow methods take double arrays. Values
  /// read with a DShow method and written back here narrow from double to float.
  /// </summary>
  public static void Edit_Circle(int key, float[] point1, float[] point2, float[] point3) {
    HCSPINVOKE.Edit_Circle(key, point1, point2, point3);
  }

  /// <summary>
  /// Mixed precision: radius is double, but center and vector are float arrays.
  /// </summary>
  public static void Edit_Circle_By_Radius(int key, float[] center, double radius, float[] vector) {
    HCSPINVOKE.Edit_Circle_By_Radius(key, center, radius, vector);
  }

  public static void Edit_Circular_Arc(int key, float[] point1, float[] point2, float[] point3) {
    HCSPINVOKE.Edit_Circular_Arc(key, point1, point2, point3);
  }

  public static void Edit_Circular_Chord(int key, float[] point1, float[] point2, float[] point3) {
    HCSPINVOKE.Edit_Circular_Chord(key, point1, point2, point3);
  }

  public static void Edit_Circular_Wedge(int key, float[] point1, float[] point2, float[] point3) {
    HCSPINVOKE.Edit_Circular_Wedge(key, point1, point2, point3);
  }

  public static void Edit_Cutting_Plane(int key, double a, double b, double c, double d) {
    HCSPINVOKE.Edit_Cutting_Plane(key, a, b, c, d);
  }

  /// <summary>
  /// ioffset, ndelete and insert are plain counts. iplanes is not checked against insert here.
  /// </summary>
  public static void Edit_Cutting_Section(int key, int ioffset, int ndelete, int insert, float[] iplanes) {
    HCSPINVOKE.Edit_Cutting_Section(key, ioffset, ndelete, insert, iplanes);
  }

  public static void Edit_Cylinder(int key, float[] p1, float[] p2, double radius, string cap) {
    HCSPINVOKE.Edit_Cylinder(key, p1, p2, radius, cap);
  }

  public static void Edit_Ellipse(int key, float[] center, float[] major, float[] minor) {
    HCSPINVOKE.Edit_Ellipse(key, center, major, minor);
  }

  /// <summary>
  /// start and end are double, while DShow_Elliptical_Arc reports them as float.
  /// </summary>
  public static void Edit_Elliptical_Arc(int key, float[] center, float[] major, float[] minor, double start, double end) {
    HCSPINVOKE.Edit_Elliptical_Arc(key, center, major, minor, start, end);
  }

  public static void Edit_Grid(int key, string type, float[] origin, float[] ref1, float[] ref2, int count1, int count2) {
    HCSPINVOKE.Edit_Grid(key, type, origin, ref1, ref2, count1, count2);
  }

  /// <summary>
  /// The rectangle given by xoffset, yoffset, xcount and ycount is forwarded with data unchanged.
  /// No size check is done against the data length.
  /// </summary>
  public static void Edit_Image(int key, int xoffset, int yoffset, int xcount, int ycount, byte[] data) {
    HCSPINVOKE.Edit_Image(key, xoffset, yoffset, xcount, ycount, data);
  }

  public static void Edit_Image_Options(int image_key, string options) {
    HCSPINVOKE.Edit_Image_Options(image_key, options);
  }

  public static void Edit_Infinite_Line(int key, double xa, double ya, double za, double xb, double yb, double zb) {
    HCSPINVOKE.Edit_Infinite_Line(key, xa, ya, za, xb, yb, zb);
  }

  public static void Edit_Infinite_Ray(int key, double xa, double ya, double za, double xb, double yb, double zb) {
    HCSPINVOKE.Edit_Infinite_Ray(key, xa, ya, za, xb, yb, zb);
  }

  public static void Edit_Line(int key, double xa, double ya, double za, double xb, double yb, double zb) {
    HCSPINVOKE.Edit_Line(key, xa, ya, za, xb, yb, zb);
  }

  public static void Edit_Marker(int key, double x, double y, double z) {
    HCSPINVOKE.Edit_Marker(key, x, y, z);
  }

  /// <summary>
  /// The row and column window uses the same four-integer layout as DShow_Partial_Mesh, but with a
  /// float points array.
  /// </summary>
  public static void Edit_Mesh(int key, int row_offset, int column_offset, int row_count, int column_count, float[] points) {
    HCSPINVOKE.Edit_Mesh(key, row_offset, column_offset, row_count, column_count, points);
  }

  public static void Edit_NURBS_Curve(int key, int cp_offset, int knot_offset, int cp_count, int knot_count, float[] control_points, float[] weights, float[] knots) {
    HCSPINVOKE.Edit_NURBS_Curve(key, cp_offset, knot_offset, cp_count, knot_count, control_points, weights, knots);
  }

  /// <summary>
  /// Four offsets and four replace counts are given in the same order as the four arrays (points,
  /// weights, u_knots, v_knots). Edit_NURBS_Surface_Knots, _Points and _Weights forward a subset of
  /// these.
  /// </summary>
  public static void Edit_NURBS_Surface(int key, int cp_offset, int weights_offset, int u_knot_offset, int v_knot_offset, int cp_replace_count, int weights_replace_count, int u_knot_replace_count, int v_knot_replace_count, float[] points, float[] weights, float[] u_knots, float[] v_knots) {
    HCSPINVOKE.Edit_NURBS_Surface(key, cp_offset, weights_offset, u_knot_offset, v_knot_offset, cp_replace_count, weights_replace_count, u_knot_replace_count, v_knot_replace_count, points, weights, u_knots, v_knots);
  }

  public static void Edit_NURBS_Surface_Knots(int key, int u_knot_offset, int v_knot_offset, int u_knot_replace_count, int v_knot_replace_count, float[] u_knots, float[] v_knots) {
    HCSPINVOKE.Edit_NURBS_Surface_Knots(key, u_knot_offset, v_knot_offset, u_knot_replace_count, v_knot_replace_count, u_knots, v_knots);
  }

  public static void Edit_NURBS_Surface_Points(int key, int cp_offset, int cp_replace_count, float[] points) {
    HCSPINVOKE.Edit_NURBS_Surface_Points(key, cp_offset, cp_replace_count, points);
  }

  public static void Edit_NURBS_Surface_Weights(int key, int weights_offset, int weights_replace_count, float[] weights) {
    HCSPINVOKE.Edit_NURBS_Surface_Weights(key, weights_offset, weights_replace_count, weights);
  }

  public static void Edit_PolyCylinder(int key, int p_count, float[] pts, int r_count, float[] radii, string capping) {
    HCSPINVOKE.Edit_PolyCylinder(key, p_count, pts, r_count, radii, capping);
  }

  /// <summary>
  /// Uses an offset, delete_count, insert_count pattern. Edit_PolyCylinder_Radii below applies the
  /// same pattern to radii.
  /// </summary>
  public static void Edit_PolyCylinder_Points(int key, int offset, int delete_count, int insert_count, float[] points) {
    HCSPINVOKE.Edit_PolyCylinder_Points(key, offset, delete_count, insert_count, points);
  }

  public static void Edit_PolyCylinder_Radii(int key, int offset, int delete_count, int insert_count, float[] radii) {
    HCSPINVOKE.Edit_PolyCylinder_Radii(key, offset, delete_count, insert_count, radii);
  }

  /// <summary>
  /// Takes the same arguments as Edit_PolyCylinder plus a trailing basis float array.
  /// </summary>
  public static void Edit_PolyCylinder_With_Basis(int key, int p_count, float[] pts, int r_count, float[] radii, string capping, float[] basis) {
    HCSPINVOKE.Edit_PolyCylinder_With_Basis(key, p_count, pts, r_count, radii, capping, basis);
  }

  /// <summary>
  /// offset, ndelete and insert go through as given. Edit_Polyline and Edit_Shell_Points share this
  /// shape.
  /// </summary>
  public static void Edit_Polygon(int key, int offset, int ndelete, int insert, float[] points) {
    HCSPINVOKE.Edit_Polygon(key, offset, ndelete, insert, points);
  }

  public static void Edit_Polyline(int key, int offset, int ndelete, int insert, float[] points) {
    HCSPINVOKE.Edit_Polyline(key, offset, ndelete, insert, points);
  }

  /// <summary>
  /// ilist_length, not a point count, describes insert_list, which is an int array instead of float
  /// points.
  /// </summary>
  public static void Edit_Shell_Faces(int key, int offset, int ndelete, int ilist_length, int[] insert_list) {
    HCSPINVOKE.Edit_Shell_Faces(key, offset, ndelete, ilist_length, insert_list);
  }

  public static void Edit_Shell_Points(int key, int offset, int ndelete, int insert, float[] points) {
    HCSPINVOKE.Edit_Shell_Points(key, offset, ndelete, insert, points);
  }

  public static void Edit_Sphere(int key, float[] center, double radius, float[] axis, float[] ortho) {
    HCSPINVOKE.Edit_Sphere(key, center, radius, axis, ortho);
  }

  /// <summary>
  /// row, column, erase and ndelete are forwarded as plain ints, and new_text as a string.
  /// </summary>
  public static void Edit_Text(int key, int row, int column, int erase, int ndelete, string new_text) {
    HCSPINVOKE.Edit_Text(key, row, column, erase, ndelete, new_text);
  }

  public static void Edit_Text_Leader(int key, double x, double y, double z, string options) {
    HCSPINVOKE.Edit_Text_Leader(key, x, y, z, options);
  }

  /// <summary>
  /// The End methods take no arguments and store nothing in this class; each one is a single
  /// forwarding call.
  /// </summary>
  public static void End_Alias_Search() {
    HCSPINVOKE.End_Alias_Search();
  }

  public static void End_Buffered_Selection() {
    HCSPINVOKE.End_Buffered_Selection();
  }

  public static void End_Callback_Name_Search() {
    HCSPINVOKE.End_Callback_Name_Search();
  }

  public static void End_Color_Name_Search() {
    HCSPINVOKE.End_Color_Name_Search();
  }

  public static void End_Contents_Search() {
    HCSPINVOKE.End_Contents_Search();
  }

  public static void End_Decimate_Shell() {
    HCSPINVOKE.End_Decimate_Shell();
  }

  public static void End_Error_Handler_Search() {
    HCSPINVOKE.End_Error_Handler_Search();
  }

  public static void End_Exit_Handler_Search() {
    HCSPINVOKE.End_Exit_Handler_Search();
  }

  public static void End_Font_Search() {
    HCSPINVOKE.End_Font_Search();
  }

  public static void End_Glyph_Search() {
    HCSPINVOKE.End_Glyph_Search();
  }

  public static void End_Highlight_Search() {
    HCSPINVOKE.End_Highlight_Search();
  }

  public static void End_Line_Style_Search() {
    HCSPINVOKE.End_Line_Style_Search();
  }

  public static void End_Named_Style_Search() {
    HCSPINVOKE.End_Named_Style_Search();
  }

  public static void End_Open_Item_Search() {
    HCSPINVOKE.End_Open_Item_Search();
  }

  public static void End_Open_Segment_Search() {
    HCSPINVOKE.End_Open_Segment_Search();
  }

  public static void End_Segment_Search() {
    HCSPINVOKE.End_Segment_Search();
  }

  public static void End_Shader_Search() {
    HCSPINVOKE.End_Shader_Search();
  }

  public static void End_Shape_Search() {
    HCSPINVOKE.End_Shape_Search();
  }

  public static void End_Shell_Selection() {
    HCSPINVOKE.End_Shell_Selection();
  }

  public static void End_Texture_Search() {
    HCSPINVOKE.End_Texture_Search();
  }

  /// <summary>
  /// Returns HCSPINVOKE's bool result unchanged.
  /// </summary>
  public static bool Evaluate_Condition(string expression, string conditions) {
    return HCSPINVOKE.Evaluate_Condition(expression, conditions);
  }

  public static void Exit_Program() {
    HCSPINVOKE.Exit_Program();
  }

  /// <summary>
  /// Three variants select the target by segment name, by segKey, or by a count and keys path. Each
  /// returns HCSPINVOKE's bool and passes min and max as caller float arrays.
  /// </summary>
  public static bool Filter_Circumcuboid(string segment, string options, float[] min, float[] max) {
    return HCSPINVOKE.Filter_Circumcuboid(segment, options, min, max);
  }

  public static bool Filter_Circumcuboid_By_Key(int segKey, string options, float[] min, float[] max) {
    return HCSPINVOKE.Filter_Circumcuboid_By_Key(segKey, options, min, max);
  }

  public static bool Filter_Circumcuboid_By_Path(int count, int[] keys, string options, float[] min, float[] max) {
    return HCSPINVOKE.Filter_Circumcuboid_By_Path(count, keys, options, min, max);
  }

  /// <summary>
  /// center is a caller float array, and radius comes back as an out float next to the bool result.
  /// The _By_Key and _By_Path forms below differ only in how the target is named.
  /// </summary>
  public static bool Filter_Circumsphere(string segment, string options, float[] center, out float radius) {
    return HCSPINVOKE.Filter_Circumsphere(segment, options, center, out radius);
  }

  public static bool Filter_Circumsphere_By_Key(int segKey, string options, float[] center, out float radius) {
    return HCSPINVOKE.Filter_Circumsphere_By_Key(segKey, options, center, out radius);
  }

  public static bool Filter_Circumsphere_By_Path(int count, int[] keys, string options, float[] center, out float radius) {
    return HCSPINVOKE.Filter_Circumsphere_By_Path(count, keys, options, center, out radius);
  }

  /// <summary>
  /// Every Find method returns HCSPINVOKE's bool directly and passes the caller's StringBuilder
  /// instances on, with no state kept here between calls.
  /// </summary>
  public static bool Find_Alias(System.Text.StringBuilder alias) {
    return HCSPINVOKE.Find_Alias(alias);
  }

  public static bool Find_Callback_Name(System.Text.StringBuilder name) {
    return HCSPINVOKE.Find_Callback_Name(name);
  }

  public static bool Find_Color_Name(System.Text.StringBuilder name, System.Text.StringBuilder er_name, System.Text.StringBuilder ish_name) {
    return HCSPINVOKE.Find_Color_Name(name, er_name, ish_name);
  }

  /// <summary>
  /// Same signature as Find_Contents_Original_Key: type is a StringBuilder and key is an out int.
  /// </summary>
  public static bool Find_Contents(System.Text.StringBuilder type, out int key) {
    return HCSPINVOKE.Find_Contents(type, out key);
  }

  public static bool Find_Contents_Original_Key(System.Text.StringBuilder type, out int key) {
    return HCSPINVOKE.Find_Contents_Original_Key(type, out key);
  }

  /// <summary>
  /// The only method that does not forward its argument directly: getCPtr turns the
  /// SWIGTYPE_p_Void_Routine wrapper into the value HCSPINVOKE takes.
  /// </summary>
  public static bool Find_Exit_Handler(SWIGTYPE_p_Void_Routine handler) {
    return HCSPINVOKE.Find_Exit_Handler(SWIGTYPE_p_Void_Routine.getCPtr(handler));
  }

  public static bool Find_Font(System.Text.StringBuilder name) {
    return HCSPINVOKE.Find_Font(name);
  }

  public static bool Find_Glyph(System.Text.StringBuilder name) {
    return HCSPINVOKE.Find_Glyph(name);
  }

  /// <summary>
  /// count and keys come back together with options, and keys is a caller array of whatever length
  /// the caller chose.
  /// </summary>
  public static bool Find_Highlight(out int count, int[] keys, System.Text.StringBuilder options) {
    return HCSPINVOKE.Find_Highlight(out count, keys, options);
  }

  public static bool Find_Line_Style(System.Text.StringBuilder name) {
    return HCSPINVOKE.Find_Line_Style(name);
  }

  public static bool Find_Named_Style(System.Text.StringBuilder style_name) {
    return HCSPINVOKE.Find_Named_Style(style_name);
  }

  /// <summary>
  /// Returns the bool from HCSPINVOKE along with key_count, the caller's keys array, and three
  /// offset outs.
  /// </summary>
  public static bool Find_Next_Sample(out int key_count, int[] keys, out int offset1, out int offset2, out int offset3) {
    return HCSPINVOKE.Find_Next_Sample(out key_count, keys, out offset1, out offset2, out offset3);
  }

  public static bool Find_Open_Item(out int key, System.Text.StringBuilder type, out int offset1, out int offset2) {
    return HCSPINVOKE.Find_Open_Item(out key, type, out offset1, out offset2);
  }

  public static bool Find_Open_Segment(System.Text.StringBuilder segment) {
    return HCSPINVOKE.Find_Open_Segment(segment);
  }

  /// <summary>
  /// Takes no arguments and returns HCSPINVOKE's bool.
  /// </summary>
  public static bool Find_Related_Selection() {
    return HCSPINVOKE.Find_Related_Selection();
  }

  public static bool Find_Segment(System.Text.StringBuilder segment) {
    return HCSPINVOKE.Find_Segment(segment);
  }

  /// <summary>
  /// sname is a StringBuilder and skey is an out int.
  /// </summary>
  public static bool Find_Shader(System.Text.StringBuilder sname, out int skey) {
    return HCSPINVOKE.Find_Shader(sname, out skey);
  }

  public static bool Find_Shape(System.Text.StringBuilder name) {
    return HCSPINVOKE.Find_Shape(name);
  }

  public static bool Find_Texture(System.Text.StringBuilder name) {
    return HCSPINVOKE.Find_Texture(name);
  }

  public static void Flush_Attributes(string segment) {
    HCSPINVOKE.Flush_Attributes(segment);
  }

  public static void Flush_By_Key(int key) {
    HCSPINVOKE.Flush_By_Key(key);
  }

  /// <summary>
  /// Both segment and filter are passed as given strings.
  /// </summary>
  public static void Flush_Contents(string segment, string filter) {
    HCSPINVOKE.Flush_Contents(segment, filter);
  }

  public static void Flush_Geometry(string segment) {
    HCSPINVOKE.Flush_Geometry(segment);
  }

  /// <summary>
  /// path_keys is sized by key_count, which is passed separately and not checked.
  /// </summary>
  public static int Gather_Capping_Geometry(int key_count, int[] path_keys, int cut_key, string options) {
    return HCSPINVOKE.Gather_Capping_Geometry(key_count, path_keys, cut_key, options);
  }

  /// <summary>
  /// geom is an int key, and the int result is returned unchanged, as in both
  /// Generate_*_From_Geometry methods below.
  /// </summary>
  public static int Generate_Edges(int geom, string options) {
    return HCSPINVOKE.Generate_Edges(geom, options);
  }

  /// <summary>
  /// level, category and specific are forwarded as three ints, followed by three strings.
  /// </summary>
  public static void Generate_Error(int level, int category, int specific, string buf1, string buf2, string buf3) {
    HCSPINVOKE.Generate_Error(level, category, specific, buf1, buf2, buf3);
  }

  public static int Generate_Poly_From_Geometry(int geom, string options) {
    return HCSPINVOKE.Generate_Poly_From_Geometry(geom, options);
  }

  public static int Generate_Shell_From_Geometry(int geom, string options) {
    return HCSPINVOKE.Generate_Shell_From_Geometry(geom, options);
  }

  /// <summary>
  /// Returns HCSPINVOKE's int result. The two forms below take keys instead of a name.
  /// </summary>
  public static int Include_Segment(string include) {
    return HCSPINVOKE.Include_Segment(include);
  }

  public static int Include_Segment_By_Key(int seg_key) {
    return HCSPINVOKE.Include_Segment_By_Key(seg_key);
  }

  public static int Include_Segment_Key_By_Key(int key, int includer_key) {
    return HCSPINVOKE.Include_Segment_Key_By_Key(key, includer_key);
  }

  /// <summary>
  /// Each Insert method returns the int from its HCSPINVOKE counterpart. count is not checked
  /// against points here.
  /// </summary>
  public static int Insert_Area_Light(int count, float[] points, string listptr) {
    return HCSPINVOKE.Insert_Area_Light(count, points, listptr);
  }

  public static int Insert_Circle(float[] point1, float[] point2, float[] point3) {
    return HCSPINVOKE.Insert_Circle(point1, point2, point3);
  }

  /// <summary>
  /// radius is double, while center and normal are float arrays.
  /// </summary>
  public static int Insert_Circle_By_Radius(float[] center, double radius, float[] normal) {
    return HCSPINVOKE.Insert_Circle_By_Radius(center, radius, normal);
  }

  public static int Insert_Circular_Arc(float[] point1, float[] point2, float[] point3) {
    return HCSPINVOKE.Insert_Circular_Arc(point1, point2, point3);
  }

  public static int Insert_Circular_Chord(float[] point1, float[] point2, float[] point3) {
    return HCSPINVOKE.Insert_Circular_Chord(point1, point2, point3);
  }

  public static int Insert_Circular_Wedge(float[] point1, float[] point2, float[] point3) {
    return HCSPINVOKE.Insert_Circular_Wedge(point1, point2, point3);
  }

  /// <summary>
  /// size is passed alongside width and height, which Insert_Image below does not take.
  /// </summary>
  public static int Insert_Compressed_Image(double x, double y, double z, string format, int width, int height, int size, byte[] data) {
    return HCSPINVOKE.Insert_Compressed_Image(x, y, z, format, width, height, size, data);
  }

  public static int Insert_Cutting_Plane(double a, double b, double c, double d) {
    return HCSPINVOKE.Insert_Cutting_Plane(a, b, c, d);
  }

  public static int Insert_Cutting_Section(int count, float[] planes) {
    return HCSPINVOKE.Insert_Cutting_Section(count, planes);
  }

  public static int Insert_Cylinder(float[] center_point_1, float[] center_point_2, double radius, string cap) {
    return HCSPINVOKE.Insert_Cylinder(center_point_1, center_point_2, radius, cap);
  }

  public static int Insert_Distant_Light(double di, double dj, double dk) {
    return HCSPINVOKE.Insert_Distant_Light(di, dj, dk);
  }

  public static int Insert_Ellipse(float[] center, float[] major, float[] minor) {
    return HCSPINVOKE.Insert_Ellipse(center, major, minor);
  }

  public static int Insert_Elliptical_Arc(float[] center, float[] major, float[] minor, double start, double end) {
    return HCSPINVOKE.Insert_Elliptical_Arc(center, major, minor, start, end);
  }

  public static int Insert_Grid(string type, float[] origin, float[] ref1, float[] ref2, int count1, int count2) {
    return HCSPINVOKE.Insert_Grid(type, origin, ref1, ref2, count1, count2);
  }

  public static int Insert_Image(double x, double y, double z, string format, int width, int height, byte[] data) {
    return HCSPINVOKE.Insert_Image(x, y, z, format, width, height, data);
  }

  /// <summary>
  /// Same signature as Insert_Image, and both forward data unchanged.
  /// </summary>
  public static int Insert_Image_By_Ref(double x, double y, double z, string format, int width, int height, byte[] data) {
    return HCSPINVOKE.Insert_Image_By_Ref(x, y, z, format, width, height, data);
  }

  /// <summary>
  /// Six doubles give the two points in order xa, ya, za, then xb, yb, zb. Insert_Infinite_Ray
  /// below uses the identical layout.
  /// </summary>
  public static int Insert_Infinite_Line(double xa, double ya, double za, double xb, double yb, double zb) {
    return HCSPINVOKE.Insert_Infinite_Line(xa, ya, za, xb, yb, zb);
  }

  public static int Insert_Infinite_Ray(double xa, double ya, double za, double xb, double yb, double zb) {
    return HCSPINVOKE.Insert_Infinite_Ray(xa, ya, za, xb, yb, zb);
  }
}
