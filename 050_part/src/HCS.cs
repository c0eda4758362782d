public partial class HCS {
  /// <summary>
  /// Passes the message straight to HCSPINVOKE.Abort_Program. Like every wrapper in this class, it
  /// does no checking and catches nothing, so a null argument or an exception from HCSPINVOKE
  /// reaches the caller unchanged.
  /// </summary>
  public static void Abort_Program(string message) {
    HCSPINVOKE.Abort_Program(message);
  }

  /// <summary>
  /// The array reference is handed over as is. This wrapper makes no copy and checks no length, so
  /// the length HCSPINVOKE expects is the caller's responsibility.
  /// </summary>
  public static void Append_Modelling_Matrix(float[] array) {
    HCSPINVOKE.Append_Modelling_Matrix(array);
  }

  /// <summary>
  /// Same pass-through as Append_Modelling_Matrix, but sent to the texture-matrix entry point of
  /// HCSPINVOKE.
  /// </summary>
  public static void Append_Texture_Matrix(float[] array) {
    HCSPINVOKE.Append_Texture_Matrix(array);
  }

  /// <summary>
  /// Forwards an integer key and a filter string in that order. Nothing here checks that the key is
  /// valid.
  /// </summary>
  public static void Apply_Attribute_Filter(int key, string filter) {
    HCSPINVOKE.Apply_Attribute_Filter(key, filter);
  }

  public static void Begin_Alias_Search() {
    HCSPINVOKE.Begin_Alias_Search();
  }

  /// <summary>
  /// This is the only Begin_ wrapper here that returns a value. The int from HCSPINVOKE comes back
  /// unchanged. The four doubles follow the left, right, bottom, top order also used by
  /// Collect_Area_Samples and Control_Update_Area.
  /// </summary>
  public static int Begin_Buffered_Selection(string start_name, double left, double right, double bottom, double top, string options) {
    return HCSPINVOKE.Begin_Buffered_Selection(start_name, left, right, bottom, top, options);
  }

  public static void Begin_Callback_Name_Search() {
    HCSPINVOKE.Begin_Callback_Name_Search();
  }

  public static void Begin_Color_Name_Search() {
    HCSPINVOKE.Begin_Color_Name_Search();
  }

  /// <summary>
  /// Takes two strings, segment then filter, and passes them in that order. Because both are
  /// strings, the compiler will not catch swapped arguments.
  /// </summary>
  public static void Begin_Contents_Search(string segment, string filter) {
    HCSPINVOKE.Begin_Contents_Search(segment, filter);
  }

  public static void Begin_Decimate_Shell(int key) {
    HCSPINVOKE.Begin_Decimate_Shell(key);
  }

  public static void Begin_Error_Handler_Search() {
    HCSPINVOKE.Begin_Error_Handler_Search();
  }

  public static void Begin_Exit_Handler_Search() {
    HCSPINVOKE.Begin_Exit_Handler_Search();
  }

  /// <summary>
  /// Takes display then filter as two plain strings, so swapped arguments will not be flagged by
  /// the compiler.
  /// </summary>
  public static void Begin_Font_Search(string display, string filter) {
    HCSPINVOKE.Begin_Font_Search(display, filter);
  }

  public static void Begin_Glyph_Search() {
    HCSPINVOKE.Begin_Glyph_Search();
  }

  /// <summary>
  /// The count and the keys array travel as separate arguments. No check here ties count to
  /// keys.Length, so the caller must keep them consistent.
  /// </summary>
  public static void Begin_Highlight_Search(int count, int[] keys, string list) {
    HCSPINVOKE.Begin_Highlight_Search(count, keys, list);
  }

  public static void Begin_Line_Style_Search() {
    HCSPINVOKE.Begin_Line_Style_Search();
  }

  public static void Begin_Local_Texture_Search() {
    HCSPINVOKE.Begin_Local_Texture_Search();
  }

  public static void Begin_Named_Style_Search() {
    HCSPINVOKE.Begin_Named_Style_Search();
  }

  public static void Begin_Open_Item_Search() {
    HCSPINVOKE.Begin_Open_Item_Search();
  }

  public static void Begin_Open_Segment_Search() {
    HCSPINVOKE.Begin_Open_Segment_Search();
  }

  public static void Begin_Segment_Search(string segspec) {
    HCSPINVOKE.Begin_Segment_Search(segspec);
  }

  public static void Begin_Shader_Search(string search) {
    HCSPINVOKE.Begin_Shader_Search(search);
  }

  public static void Begin_Shape_Search() {
    HCSPINVOKE.Begin_Shape_Search();
  }

  public static void Begin_Shell_Selection() {
    HCSPINVOKE.Begin_Shell_Selection();
  }

  public static void Begin_Texture_Search() {
    HCSPINVOKE.Begin_Texture_Search();
  }

  public static void Bring_To_Front(string segment) {
    HCSPINVOKE.Bring_To_Front(segment);
  }

  public static void Bring_To_Front_By_Key(int key) {
    HCSPINVOKE.Bring_To_Front_By_Key(key);
  }

  /// <summary>
  /// Returns the bool from HCSPINVOKE.Check_Double_Precision unchanged. The options string is
  /// forwarded with no parsing.
  /// </summary>
  public static bool Check_Double_Precision(int key, string options) {
    return HCSPINVOKE.Check_Double_Precision(key, options);
  }

  public static void Close_Edge() {
    HCSPINVOKE.Close_Edge();
  }

  public static void Close_Face() {
    HCSPINVOKE.Close_Face();
  }

  public static void Close_Geometry() {
    HCSPINVOKE.Close_Geometry();
  }

  public static void Close_LOD() {
    HCSPINVOKE.Close_LOD();
  }

  public static void Close_Region() {
    HCSPINVOKE.Close_Region();
  }

  public static void Close_Segment() {
    HCSPINVOKE.Close_Segment();
  }

  public static void Close_Trim() {
    HCSPINVOKE.Close_Trim();
  }

  public static void Close_Vertex() {
    HCSPINVOKE.Close_Vertex();
  }

  /// <summary>
  /// Returns the int from HCSPINVOKE unchanged. The bounds are doubles in left, right, bottom, top
  /// order, the same order as Begin_Buffered_Selection.
  /// </summary>
  public static int Collect_Area_Samples(double left, double right, double bottom, double top) {
    return HCSPINVOKE.Collect_Area_Samples(left, right, bottom, top);
  }

  public static void Commit_Proxy(int key, string options) {
    HCSPINVOKE.Commit_Proxy(key, options);
  }

  /// <summary>
  /// The int key_count is passed separately from the path_keys array. The wrapper does not compare
  /// them, so a count larger than the array is not caught here.
  /// </summary>
  public static bool Compile_Shader(int key_count, int[] path_keys, string options) {
    return HCSPINVOKE.Compile_Shader(key_count, path_keys, options);
  }

  /// <summary>
  /// Target and tool shells each arrive as a point count, a point array, a normal array, a
  /// face-list length and a face list. All five go out in that order, followed by options. The int
  /// result is returned unchanged.
  /// </summary>
  public static int Compute_Boolean_Shell(int target_pcount, float[] target_points, float[] target_normals, int target_flist_length, int[] target_face_list, int tool_pcount, float[] tool_points, float[] tool_normals, int tool_flist_length, int[] tool_face_list, string options) {
    return HCSPINVOKE.Compute_Boolean_Shell(target_pcount, target_points, target_normals, target_flist_length, target_face_list, tool_pcount, tool_points, tool_normals, tool_flist_length, tool_face_list, options);
  }

  /// <summary>
  /// Takes the same ten shell arguments as Compute_Boolean_Shell, plus two float colour arrays and
  /// two byte visibility arrays. Those extras are appended after option_string, not beside their
  /// shell.
  /// </summary>
  public static int Compute_Boolean_Shell2(int in_pt_count_target, float[] in_pts_target, float[] in_normals_target, int in_flist_len_target, int[] in_flist_target, int in_pt_count_tool, float[] in_pts_tool, float[] in_normals_tool, int in_flist_len_tool, int[] in_flist_tool, string option_string, float[] in_color1, float[] in_color2, byte[] in_vis1, byte[] in_vis2) {
    return HCSPINVOKE.Compute_Boolean_Shell2(in_pt_count_target, in_pts_target, in_normals_target, in_flist_len_target, in_flist_target, in_pt_count_tool, in_pts_tool, in_normals_tool, in_flist_len_tool, in_flist_tool, option_string, in_color1, in_color2, in_vis1, in_vis2);
  }

  /// <summary>
  /// Passes a count, an int array and a float plane array in order. The count is not checked
  /// against shell_list.Length.
  /// </summary>
  public static int Compute_Capping_Shell(int shell_count, int[] shell_list, float[] plane) {
    return HCSPINVOKE.Compute_Capping_Shell(shell_count, shell_list, plane);
  }

  /// <summary>
  /// min and max are caller-owned arrays. This wrapper allocates nothing, so anything HCSPINVOKE
  /// writes lands in those arrays. The bool result is returned as is.
  /// </summary>
  public static bool Compute_Circumcuboid(string segment, float[] min, float[] max) {
    return HCSPINVOKE.Compute_Circumcuboid(segment, min, max);
  }

  /// <summary>
  /// Same shape as Compute_Circumcuboid, but an int key replaces the segment string.
  /// </summary>
  public static bool Compute_Circumcuboid_By_Key(int key, float[] min, float[] max) {
    return HCSPINVOKE.Compute_Circumcuboid_By_Key(key, min, max);
  }

  /// <summary>
  /// center is a caller-supplied array, while radius is an out float. C# requires the callee to
  /// assign radius, so it always holds whatever HCSPINVOKE set when the call returns.
  /// </summary>
  public static bool Compute_Circumsphere(string segment, float[] center, out float radius) {
    return HCSPINVOKE.Compute_Circumsphere(segment, center, out radius);
  }

  /// <summary>
  /// Same as Compute_Circumsphere with an int key in place of the segment string. radius is still
  /// an out parameter the callee must assign.
  /// </summary>
  public static bool Compute_Circumsphere_By_Key(int key, float[] center, out float radius) {
    return HCSPINVOKE.Compute_Circumsphere_By_Key(key, center, out radius);
  }

  /// <summary>
  /// out_value is an ordinary float array rather than an out parameter. Any result is therefore
  /// written into the caller's array, with no new array created here.
  /// </summary>
  public static bool Compute_Color(string name, string out_type, float[] out_value) {
    return HCSPINVOKE.Compute_Color(name, out_type, out_value);
  }

  /// <summary>
  /// Converts by value: an input type string and array, then an output type string and array. The
  /// wrapper does not check that the two arrays differ in identity or length.
  /// </summary>
  public static bool Compute_Color_By_Value(string in_type, float[] in_value, string out_type, float[] out_value) {
    return HCSPINVOKE.Compute_Color_By_Value(in_type, in_value, out_type, out_value);
  }

  /// <summary>
  /// The face count comes back through the out fcount, while face_list is a caller-allocated
  /// buffer. The wrapper does not size face_list from pcount.
  /// </summary>
  public static void Compute_Convex_Hull(int pcount, float[] points, out int fcount, int[] face_list) {
    HCSPINVOKE.Compute_Convex_Hull(pcount, points, out fcount, face_list);
  }

  /// <summary>
  /// Takes two system strings and two float arrays, ordered in-system, in-position, out-system,
  /// out-position. Swapping either string pair compiles without complaint.
  /// </summary>
  public static bool Compute_Coordinates(string segment, string in_system, float[] in_position, string out_system, float[] out_position) {
    return HCSPINVOKE.Compute_Coordinates(segment, in_system, in_position, out_system, out_position);
  }

  /// <summary>
  /// Same as Compute_Coordinates, with a count and key array in place of the segment string. count
  /// is not checked against keys.Length.
  /// </summary>
  public static bool Compute_Coordinates_By_Path(int count, int[] keys, string in_system, float[] in_position, string out_system, float[] out_position) {
    return HCSPINVOKE.Compute_Coordinates_By_Path(count, keys, in_system, in_position, out_system, out_position);
  }

  /// <summary>
  /// Returns nothing. The result can reach the caller only through the out_vector array the caller
  /// passes in.
  /// </summary>
  public static void Compute_Cross_Product(float[] vector1, float[] vector2, float[] out_vector) {
    HCSPINVOKE.Compute_Cross_Product(vector1, vector2, out_vector);
  }

  /// <summary>
  /// Takes two float arrays but returns a double. The value from HCSPINVOKE is passed back without
  /// any narrowing to float.
  /// </summary>
  public static double Compute_Dot_Product(float[] vector1, float[] vector2) {
    return HCSPINVOKE.Compute_Dot_Product(vector1, vector2);
  }

  /// <summary>
  /// count is an out int and neighbors is a caller buffer. This wrapper does not relate the two, so
  /// the buffer length is the caller's concern.
  /// </summary>
  public static void Compute_Face_Neighborhood(int shell_key, int face_index, out int count, int[] neighbors) {
    HCSPINVOKE.Compute_Face_Neighborhood(shell_key, face_index, out count, neighbors);
  }

  /// <summary>
  /// Takes the same shell_key and face_index as Compute_Face_Neighborhood but no neighbors array.
  /// Only the out count is reported.
  /// </summary>
  public static void Compute_Face_Neighborhood_Si(int shell_key, int face_index, out int count) {
    HCSPINVOKE.Compute_Face_Neighborhood_Si(shell_key, face_index, out count);
  }

  /// <summary>
  /// Writes into the caller's out_matrix array, since nothing is returned and no array is created
  /// here.
  /// </summary>
  public static void Compute_Identity_Matrix(float[] out_matrix) {
    HCSPINVOKE.Compute_Identity_Matrix(out_matrix);
  }

  /// <summary>
  /// Reports results three ways: the int return, the two out counts polyline_count and
  /// polyline_points_count, and the caller's polyline_lengths and polyline_points buffers. None of
  /// the buffers is allocated here.
  /// </summary>
  public static int Compute_Intersect_Polyline(int pcount1, float[] points1, int flist_length1, int[] face_list1, int pcount2, float[] points2, int flist_length2, int[] face_list2, out int polyline_count, int[] polyline_lengths, out int polyline_points_count, float[] polyline_points) {
    return HCSPINVOKE.Compute_Intersect_Polyline(pcount1, points1, flist_length1, face_list1, pcount2, points2, flist_length2, face_list2, out polyline_count, polyline_lengths, out polyline_points_count, polyline_points);
  }

  public static void Compute_Matrix_Adjoint(float[] matrix, float[] out_matrix) {
    HCSPINVOKE.Compute_Matrix_Adjoint(matrix, out_matrix);
  }

  /// <summary>
  /// Takes a float array and returns a double unchanged, as Compute_Dot_Product does.
  /// </summary>
  public static double Compute_Matrix_Determinant(float[] matrix) {
    return HCSPINVOKE.Compute_Matrix_Determinant(matrix);
  }

  /// <summary>
  /// The bool result and the out_matrix buffer both come straight from HCSPINVOKE. The wrapper
  /// neither inspects nor clears out_matrix when the result is false.
  /// </summary>
  public static bool Compute_Matrix_Inverse(float[] matrix, float[] out_matrix) {
    return HCSPINVOKE.Compute_Matrix_Inverse(matrix, out_matrix);
  }

  public static void Compute_Matrix_Product(float[] matrix1, float[] matrix2, float[] out_matrix) {
    HCSPINVOKE.Compute_Matrix_Product(matrix1, matrix2, out_matrix);
  }

  /// <summary>
  /// Input and output shells are separate parameters. The new point and face-list counts arrive as
  /// out ints, while out_points, out_face_list, vertex_mapping and face_mapping are caller buffers
  /// that this wrapper never sizes.
  /// </summary>
  public static void Compute_Minimized_Shell(int in_point_count, float[] in_points, int in_face_list_length, int[] in_face_list, string option_string, out int out_point_count, float[] out_points, out int out_face_list_length, int[] out_face_list, int[] vertex_mapping, int[] face_mapping) {
    HCSPINVOKE.Compute_Minimized_Shell(in_point_count, in_points, in_face_list_length, in_face_list, option_string, out out_point_count, out_points, out out_face_list_length, out_face_list, vertex_mapping, face_mapping);
  }

  public static bool Compute_Normalized_Matrix(float[] matrix, float[] out_matrix) {
    return HCSPINVOKE.Compute_Normalized_Matrix(matrix, out_matrix);
  }

  public static bool Compute_Normalized_Vector(float[] vector, float[] out_vector) {
    return HCSPINVOKE.Compute_Normalized_Vector(vector, out_vector);
  }

  /// <summary>
  /// x, y, z and theta are doubles, but the matrix result goes into a float array supplied by the
  /// caller.
  /// </summary>
  public static void Compute_Offaxis_Rotation(double x, double y, double z, double theta, float[] out_matrix) {
    HCSPINVOKE.Compute_Offaxis_Rotation(x, y, z, theta, out_matrix);
  }

  /// <summary>
  /// Six doubles, three angles then three coordinates, precede the caller's float out_matrix.
  /// Keeping this argument order matters, since all six share one type.
  /// </summary>
  public static void Compute_Offcenter_Rotation(double alpha, double beta, double theta, double x, double y, double z, float[] out_matrix) {
    HCSPINVOKE.Compute_Offcenter_Rotation(alpha, beta, theta, x, y, z, out_matrix);
  }

  /// <summary>
  /// Differs from Compute_Minimized_Shell by also taking a normals array. Its outputs are the out
  /// ints new_pcount and new_flist_length plus four caller-owned buffers.
  /// </summary>
  public static void Compute_Optimized_Shell(int pcount, float[] points, float[] normals, int flist_length, int[] face_list, string options, out int new_pcount, float[] new_points, out int new_flist_length, int[] new_face_list, int[] point_mapping_list, int[] face_mapping_list) {
    HCSPINVOKE.Compute_Optimized_Shell(pcount, points, normals, flist_length, face_list, options, out new_pcount, new_points, out new_flist_length, new_face_list, point_mapping_list, face_mapping_list);
  }

  /// <summary>
  /// Takes the same key and options as Compute_Polyline_From_Curve, but no points array. Only the
  /// out pcount is returned.
  /// </summary>
  public static void Compute_Pline_From_Crv_Size(int key, string options, out int pcount) {
    HCSPINVOKE.Compute_Pline_From_Crv_Size(key, options, out pcount);
  }

  /// <summary>
  /// Passes the test point, point count, points, face-list length and face list in order. The bool
  /// from HCSPINVOKE is returned as is.
  /// </summary>
  public static bool Compute_Point_Inside_Shell(float[] test_point, int point_count, float[] points, int face_list_length, int[] face_list) {
    return HCSPINVOKE.Compute_Point_Inside_Shell(test_point, point_count, points, face_list_length, face_list);
  }

  /// <summary>
  /// Adds a double tolerance between the test point and the shell data, compared with
  /// Compute_Point_Inside_Shell.
  /// </summary>
  public static bool Compute_Point_On_Shell(float[] test_point, double tolerance, int point_count, float[] points, int face_list_length, int[] face_list) {
    return HCSPINVOKE.Compute_Point_On_Shell(test_point, tolerance, point_count, points, face_list_length, face_list);
  }

  /// <summary>
  /// Compared with Compute_Points_Distance_F_Sh, adds an int face_results buffer after results.
  /// Both buffers come from the caller, and the int return passes through.
  /// </summary>
  public static int Compute_Points_Distance_F_S2(int test_pcount, float[] test_pt, double tolerance, int point_count1, float[] points1, int face_list_length1, int[] face_list1, string options, float[] results, int[] face_results) {
    return HCSPINVOKE.Compute_Points_Distance_F_S2(test_pcount, test_pt, tolerance, point_count1, points1, face_list_length1, face_list1, options, results, face_results);
  }

  /// <summary>
  /// results is a caller float buffer. The wrapper does not check that it holds test_point_count
  /// entries.
  /// </summary>
  public static int Compute_Points_Distance_F_Sh(int test_point_count, float[] test_points, double tolerance, int point_count, float[] points, int face_list_length, int[] face_list, string options, float[] results) {
    return HCSPINVOKE.Compute_Points_Distance_F_Sh(test_point_count, test_points, tolerance, point_count, points, face_list_length, face_list, options, results);
  }

  /// <summary>
  /// Returns void, so the caller's int results array is the only output channel.
  /// test_points_vectors is an extra float array placed after test_points.
  /// </summary>
  public static void Compute_Points_Inside_Shell(int test_point_count, float[] test_points, float[] test_points_vectors, int point_count, float[] points, int face_list_length, int[] face_list, string options, int[] results) {
    HCSPINVOKE.Compute_Points_Inside_Shell(test_point_count, test_points, test_points_vectors, point_count, points, face_list_length, face_list, options, results);
  }

  /// <summary>
  /// Same inputs as Compute_Point_On_Shell, generalised to test_point_count points. Output goes to
  /// the caller's int results array, and an int is also returned.
  /// </summary>
  public static int Compute_Points_On_Shell(int test_point_count, float[] test_points, double tolerance, int point_count, float[] points, int face_list_length, int[] face_list, int[] results) {
    return HCSPINVOKE.Compute_Points_On_Shell(test_point_count, test_points, tolerance, point_count, points, face_list_length, face_list, results);
  }

  /// <summary>
  /// The hand string is forwarded untouched between the point data and out_vector. The bool result
  /// is returned unchanged.
  /// </summary>
  public static bool Compute_Polygon_Normal(int count, float[] points, string hand, float[] out_vector) {
    return HCSPINVOKE.Compute_Polygon_Normal(count, points, hand, out_vector);
  }

  public static bool Compute_Polygon_Plane(int count, float[] points, string hand, float[] out_plane) {
    return HCSPINVOKE.Compute_Polygon_Plane(count, points, hand, out_plane);
  }

  /// <summary>
  /// pcount is out and points is a caller buffer. Compute_Pline_From_Crv_Size reports the same
  /// count without needing the buffer.
  /// </summary>
  public static bool Compute_Polyline_From_Curve(int key, string options, out int pcount, float[] points) {
    return HCSPINVOKE.Compute_Polyline_From_Curve(key, options, out pcount, points);
  }

  public static void Compute_Rotation_Matrix(double alpha, double beta, double theta, float[] out_matrix) {
    HCSPINVOKE.Compute_Rotation_Matrix(alpha, beta, theta, out_matrix);
  }

  public static void Compute_Scale_Matrix(double x, double y, double z, float[] out_matrix) {
    HCSPINVOKE.Compute_Scale_Matrix(x, y, z, out_matrix);
  }

  /// <summary>
  /// All four extents are out floats, so each is assigned by HCSPINVOKE before this returns.
  /// </summary>
  public static void Compute_Screen_Extent(string segment, string options, out float left, out float right, out float bottom, out float top) {
    HCSPINVOKE.Compute_Screen_Extent(segment, options, out left, out right, out bottom, out top);
  }

  /// <summary>
  /// Same as Compute_Screen_Extent, with an int segKey in place of the segment string.
  /// </summary>
  public static void Compute_Screen_Extent_By_Key(int segKey, string options, out float left, out float right, out float bottom, out float top) {
    HCSPINVOKE.Compute_Screen_Extent_By_Key(segKey, options, out left, out right, out bottom, out top);
  }

  /// <summary>
  /// Takes a key path, given as a count and an array, in place of a single segment. The four
  /// extents are still out floats.
  /// </summary>
  public static void Compute_Screen_Extent_By_Pat(int count, int[] keys, string options, out float left, out float right, out float bottom, out float top) {
    HCSPINVOKE.Compute_Screen_Extent_By_Pat(count, keys, options, out left, out right, out bottom, out top);
  }

  /// <summary>
  /// Argument order here is display, start_seg, action. Compute_Selection_By_Key, By_Ray, By_Shell
  /// and the swept variants instead put action first. Since these are all strings, a mix-up
  /// compiles.
  /// </summary>
  public static int Compute_Selection(string display, string start_seg, string action, double x, double y) {
    return HCSPINVOKE.Compute_Selection(display, start_seg, action, x, y);
  }

  public static int Compute_Selection_By_Area(string display, string start_seg, string action, double left, double right, double bottom, double top) {
    return HCSPINVOKE.Compute_Selection_By_Area(display, start_seg, action, left, right, bottom, top);
  }

  /// <summary>
  /// Here action comes before start_seg, the reverse of Compute_Selection. The matrix is a float
  /// array passed by reference.
  /// </summary>
  public static int Compute_Selection_By_Key(string action, string start_seg, int key, float[] matrix) {
    return HCSPINVOKE.Compute_Selection_By_Key(action, start_seg, key, matrix);
  }

  /// <summary>
  /// Uses display-first ordering like Compute_Selection. pcount is not checked against
  /// points.Length.
  /// </summary>
  public static int Compute_Selection_By_Polygon(string display, string start_seg, string action, int pcount, float[] points) {
    return HCSPINVOKE.Compute_Selection_By_Polygon(display, start_seg, action, pcount, points);
  }

  public static int Compute_Selection_By_Polylin(string display, string start_seg, string action, int pcount, float[] points) {
    return HCSPINVOKE.Compute_Selection_By_Polylin(display, start_seg, action, pcount, points);
  }

  /// <summary>
  /// Action-first ordering. start_point and direction are float arrays handed over unchanged.
  /// </summary>
  public static int Compute_Selection_By_Ray(string action, string start_seg, float[] start_point, float[] direction) {
    return HCSPINVOKE.Compute_Selection_By_Ray(action, start_seg, start_point, direction);
  }

  /// <summary>
  /// Same as Compute_Selection_By_Shell, with an options string appended.
  /// </summary>
  public static int Compute_Selection_By_Sh_W_Op(string action, string start_seg, int point_count, float[] points, int face_list_length, int[] face_list, string options) {
    return HCSPINVOKE.Compute_Selection_By_Sh_W_Op(action, start_seg, point_count, points, face_list_length, face_list, options);
  }

  public static int Compute_Selection_By_Shell(string action, string start_seg, int point_count, float[] points, int face_list_length, int[] face_list) {
    return HCSPINVOKE.Compute_Selection_By_Shell(action, start_seg, point_count, points, face_list_length, face_list);
  }

  /// <summary>
  /// Same as Compute_Selection_By_Swept_S plus a trailing bounding_box float array. sweepcount is
  /// not checked against the matrices array.
  /// </summary>
  public static int Compute_Selection_By_Swept_2(string action, string start_seg, int shellkey, int sweepcount, float[] matrices, string options, float[] bounding_box) {
    return HCSPINVOKE.Compute_Selection_By_Swept_2(action, start_seg, shellkey, sweepcount, matrices, options, bounding_box);
  }

  public static int Compute_Selection_By_Swept_S(string action, string start_seg, int shellkey, int number_of_sweeps, float[] matrices, string options) {
    return HCSPINVOKE.Compute_Selection_By_Swept_S(action, start_seg, shellkey, number_of_sweeps, matrices, options);
  }

  /// <summary>
  /// Display-first ordering like Compute_Selection_By_Area, with hither and yon doubles added after
  /// top.
  /// </summary>
  public static int Compute_Selection_By_Volume(string display, string start_seg, string action, double left, double right, double bottom, double top, double hither, double yon) {
    return HCSPINVOKE.Compute_Selection_By_Volume(display, start_seg, action, left, right, bottom, top, hither, yon);
  }

  /// <summary>
  /// This selection wrapper returns a float rather than an int, passed back unchanged.
  /// </summary>
  public static float Compute_Selection_Dist_By_Sh(string action, string start_segment, int pcount, float[] points, int flist_length, int[] faces, string options) {
    return HCSPINVOKE.Compute_Selection_Dist_By_Sh(action, start_segment, pcount, points, flist_length, faces, options);
  }

  /// <summary>
  /// Returns void. Text output can come only through the caller's StringBuilder, which is passed by
  /// reference and not cleared here.
  /// </summary>
  public static void Compute_Shell_Enclosure(int point_count1, float[] points1, int face_list_length1, int[] face_list1, int point_count2, float[] points2, int face_list_length2, int[] face_list2, System.Text.StringBuilder result) {
    HCSPINVOKE.Compute_Shell_Enclosure(point_count1, points1, face_list_length1, face_list1, point_count2, points2, face_list_length2, face_list2, result);
  }

  /// <summary>
  /// keep_pts1 and keep_pts2 share one count, keep_pcount. face_map and pts_map are caller arrays,
  /// and the int result passes through.
  /// </summary>
  public static int Compute_Subshell(int source, int keep_fcount, int[] keep_faces, int keep_pcount, int[] keep_pts1, int[] keep_pts2, int[] face_map, int[] pts_map) {
    return HCSPINVOKE.Compute_Subshell(source, keep_fcount, keep_faces, keep_pcount, keep_pts1, keep_pts2, face_map, pts_map);
  }

  /// <summary>
  /// front_key, back_key and side_key are out ints that HCSPINVOKE must assign. The int return is
  /// separate from them.
  /// </summary>
  public static int Compute_Swept_Shell(int shellkey, float[] direction_in, out int front_key, out int back_key, out int side_key, string options) {
    return HCSPINVOKE.Compute_Swept_Shell(shellkey, direction_in, out front_key, out back_key, out side_key, options);
  }

  public static void Compute_Swept_Shell_Along_P(int shellkey, int number_of_sweeps, float[] matrices, string options) {
    HCSPINVOKE.Compute_Swept_Shell_Along_P(shellkey, number_of_sweeps, matrices, options);
  }

  /// <summary>
  /// The caller supplies the ushort buffer. outcount is out and is not compared with
  /// outtext16.Length here.
  /// </summary>
  public static void Compute_Text16_From_Text(string intext, string encoding, out int outcount, ushort[] outtext16) {
    HCSPINVOKE.Compute_Text16_From_Text(intext, encoding, out outcount, outtext16);
  }

  /// <summary>
  /// xsize and ysize are out floats. The bool result is returned unchanged.
  /// </summary>
  public static bool Compute_Text_Extent(string segment, string text, out float xsize, out float ysize) {
    return HCSPINVOKE.Compute_Text_Extent(segment, text, out xsize, out ysize);
  }

  public static bool Compute_Text_Extent_By_Key(int key, out float xfrac, out float yfrac) {
    return HCSPINVOKE.Compute_Text_Extent_By_Key(key, out xfrac, out yfrac);
  }

  public static bool Compute_Text_Extent_By_Path(int count, int[] keys, string text, out float xfrac, out float yfrac) {
    return HCSPINVOKE.Compute_Text_Extent_By_Path(count, keys, text, out xfrac, out yfrac);
  }

  /// <summary>
  /// Forwards six positional arguments as named. The last two are out floats, and arg3 is a byte
  /// array passed by reference.
  /// </summary>
  public static void Compute_Text_Extent_Enc_Path(int arg0, int[] arg1, string arg2, byte[] arg3, out float arg4, out float arg5) {
    HCSPINVOKE.Compute_Text_Extent_Enc_Path(arg0, arg1, arg2, arg3, out arg4, out arg5);
  }

  public static void Compute_Text_Extent_With_Enc(string arg0, string arg1, byte[] arg2, out float arg3, out float arg4) {
    HCSPINVOKE.Compute_Text_Extent_With_Enc(arg0, arg1, arg2, out arg3, out arg4);
  }

  /// <summary>
  /// Writes into the caller's StringBuilder. incount is passed separately and not checked against
  /// intext16.Length.
  /// </summary>
  public static void Compute_Text_From_Text16(int incount, ushort[] intext16, string encoding, System.Text.StringBuilder outtext) {
    HCSPINVOKE.Compute_Text_From_Text16(incount, intext16, encoding, outtext);
  }

  /// <summary>
  /// Both keys and size are out ints even though keys is plural. values is a caller float buffer.
  /// </summary>
  public static bool Compute_Text_Metrics(int count, out int keys, string encoding, byte[] text, string options, out int size, float[] values) {
    return HCSPINVOKE.Compute_Text_Metrics(count, out keys, encoding, text, options, out size, values);
  }

  /// <summary>
  /// Same as Compute_Text_Metrics without the values buffer, so only the out keys and size come
  /// back.
  /// </summary>
  public static bool Compute_Text_Metrics_Size(int count, out int keys, string encoding, byte[] text, string options, out int size) {
    return HCSPINVOKE.Compute_Text_Metrics_Size(count, out keys, encoding, text, options, out size);
  }

  /// <summary>
  /// Outline counts arrive as out ints, while points and face_list are caller buffers.
  /// Compute_Text_Outline_Size takes the same segment and text and fills only the counts.
  /// </summary>
  public static void Compute_Text_Outline(string segment, string text, out int pcount, float[] points, out int flist_length, int[] face_list) {
    HCSPINVOKE.Compute_Text_Outline(segment, text, out pcount, points, out flist_length, face_list);
  }

  public static void Compute_Text_Outline_By_Key(int key, out int pcount, float[] points, out int flist_length, int[] face_list) {
    HCSPINVOKE.Compute_Text_Outline_By_Key(key, out pcount, points, out flist_length, face_list);
  }

  public static void Compute_Text_Outline_By_Path(int count, int[] keys, string text, out int pcount, float[] points, out int flist_length, int[] face_list) {
    HCSPINVOKE.Compute_Text_Outline_By_Path(count, keys, text, out pcount, points, out flist_length, face_list);
  }

  /// <summary>
  /// Same inputs as Compute_Text_Outline but no arrays. Only the out pcount and flist_length are
  /// reported.
  /// </summary>
  public static void Compute_Text_Outline_Size(string segment, string text, out int pcount, out int flist_length) {
    HCSPINVOKE.Compute_Text_Outline_Size(segment, text, out pcount, out flist_length);
  }

  public static void Compute_Text_Outline_Size_By(int key, out int pcount, out int flist_length) {
    HCSPINVOKE.Compute_Text_Outline_Size_By(key, out pcount, out flist_length);
  }

  public static void Compute_Text_Outline_Size_Pa(int count, int[] keys, string text, out int pcount, out int flist_length) {
    HCSPINVOKE.Compute_Text_Outline_Size_Pa(count, keys, text, out pcount, out flist_length);
  }

  /// <summary>
  /// Mirrors Compute_Text_Outline_With_En without its points and face_list buffers, reporting only
  /// the two out counts.
  /// </summary>
  public static void Compute_Text_Outline_Size_Wi(string segment, string encoding, byte[] etext, out int pcount, out int flist_length) {
    HCSPINVOKE.Compute_Text_Outline_Size_Wi(segment, encoding, etext, out pcount, out flist_length);
  }

  public static void Compute_Text_Outline_With_En(string segment, string encoding, byte[] etext, out int pcount, float[] points, out int flist_length, int[] face_list) {
    HCSPINVOKE.Compute_Text_Outline_With_En(segment, encoding, etext, out pcount, points, out flist_length, face_list);
  }

  /// <summary>
  /// matrix is a caller float array. The wrapper does not check its length, and the bool result
  /// passes through.
  /// </summary>
  public static bool Compute_Transform(string segment, string in_system, string out_system, float[] matrix) {
    return HCSPINVOKE.Compute_Transform(segment, in_system, out_system, matrix);
  }

  public static bool Compute_Transform_By_Path(int count, int[] keys, string in_system, string out_system, float[] matrix) {
    return HCSPINVOKE.Compute_Transform_By_Path(count, keys, in_system, out_system, matrix);
  }

  public static bool Compute_Transformed_Plane(float[] plane, float[] matrix, float[] out_plane) {
    return HCSPINVOKE.Compute_Transformed_Plane(plane, matrix, out_plane);
  }

  /// <summary>
  /// count and planes are independent arguments. out_planes must be supplied by the caller because
  /// nothing is allocated here.
  /// </summary>
  public static bool Compute_Transformed_Planes(int count, float[] planes, float[] matrix, float[] out_planes) {
    return HCSPINVOKE.Compute_Transformed_Planes(count, planes, matrix, out_planes);
  }

  /// <summary>
  /// Returns void, so the transformed points can reach the caller only through out_points.
  /// </summary>
  public static void Compute_Transformed_Points(int count, float[] points, float[] matrix, float[] out_points) {
    HCSPINVOKE.Compute_Transformed_Points(count, points, matrix, out_points);
  }

  public static void Compute_Translation_Matrix(double x, double y, double z, float[] out_matrix) {
    HCSPINVOKE.Compute_Translation_Matrix(x, y, z, out_matrix);
  }

  /// <summary>
  /// tlist_length is out and triangle_list is a caller buffer. Compute_Triangulation_Size takes the
  /// same inputs minus that buffer.
  /// </summary>
  public static void Compute_Triangulation(float[] points, int flist_length, int[] face_list, out int tlist_length, int[] triangle_list) {
    HCSPINVOKE.Compute_Triangulation(points, flist_length, face_list, out tlist_length, triangle_list);
  }

  public static void Compute_Triangulation_Size(float[] points, int flist_length, int[] face_list, out int tlist_length) {
    HCSPINVOKE.Compute_Triangulation_Size(points, flist_length, face_list, out tlist_length);
  }

  /// <summary>
  /// Both inputs are float arrays, but the double result is returned without narrowing.
  /// </summary>
  public static double Compute_Vector_Angle(float[] vector, float[] vector2) {
    return HCSPINVOKE.Compute_Vector_Angle(vector, vector2);
  }

  public static double Compute_Vector_Length(float[] vector) {
    return HCSPINVOKE.Compute_Vector_Length(vector);
  }

  public static int Conditional_Include(string include, string condition) {
    return HCSPINVOKE.Conditional_Include(include, condition);
  }

  public static int Conditional_Include_By_Key(int seg_key, string condition) {
    return HCSPINVOKE.Conditional_Include_By_Key(seg_key, condition);
  }

  /// <summary>
  /// Takes key, condition, includer_key in that order. The two ints sit apart, yet swapping them
  /// still compiles.
  /// </summary>
  public static int Conditional_Include_Key_By_Ke(int key, string condition, int includer_key) {
    return HCSPINVOKE.Conditional_Include_Key_By_Ke(key, condition, includer_key);
  }

  public static int Conditional_Named_Style(string style_name, string condition) {
    return HCSPINVOKE.Conditional_Named_Style(style_name, condition);
  }

  /// <summary>
  /// The int target_segment comes first, then style_name and condition as two strings in that
  /// order.
  /// </summary>
  public static int Conditional_Named_Style_By_Key(int target_segment, string style_name, string condition) {
    return HCSPINVOKE.Conditional_Named_Style_By_Key(target_segment, style_name, condition);
  }

  public static int Conditional_Reference(string segname, string condition) {
    return HCSPINVOKE.Conditional_Reference(segname, condition);
  }

  public static int Conditional_Reference_By_Key(int geom_key, string condition) {
    return HCSPINVOKE.Conditional_Reference_By_Key(geom_key, condition);
  }

  public static int Conditional_Style(string style, string conditions) {
    return HCSPINVOKE.Conditional_Style(style, conditions);
  }

  public static int Conditional_Style_By_Key(int seg_key, string conditions) {
    return HCSPINVOKE.Conditional_Style_By_Key(seg_key, conditions);
  }

  public static void Control_Update(string segment, string options) {
    HCSPINVOKE.Control_Update(segment, options);
  }

  /// <summary>
  /// Same as Control_Update with the four area bounds inserted between segment and options.
  /// </summary>
  public static void Control_Update_Area(string segment, double left, double right, double bottom, double top, string options) {
    HCSPINVOKE.Control_Update_Area(segment, left, right, bottom, top, options);
  }

  /// <summary>
  /// Same as Control_Update_Area with an int key in place of the segment string.
  /// </summary>
  public static void Control_Update_Area_By_Key(int key, double left, double right, double bottom, double top, string options) {
    HCSPINVOKE.Control_Update_Area_By_Key(key, left, right, bottom, top, options);
  }

  public static void Control_Update_By_Key(int key, string options) {
    HCSPINVOKE.Control_Update_By_Key(key, options);
  }

  public static bool Convert_Precision(int key, string options) {
    return HCSPINVOKE.Convert_Precision(key, options);
  }

  public static int Copy_Geometry(int key, string segment) {
    return HCSPINVOKE.Copy_Geometry(key, segment);
  }

  public static int Copy_Segment(string old_seg_name, string new_seg_name) {
    return HCSPINVOKE.Copy_Segment(old_seg_name, new_seg_name);
  }

  /// <summary>
  /// count is passed alongside both interesting_keys and copied_keys. No check here ties it to
  /// either array's length.
  /// </summary>
  public static int Copy_Segment_With_Mapping(string source_seg, string destination, int count, int[] interesting_keys, int[] copied_keys) {
    return HCSPINVOKE.Copy_Segment_With_Mapping(source_seg, destination, count, interesting_keys, copied_keys);
  }

  public static int Create_Proxy(int key) {
    return HCSPINVOKE.Create_Proxy(key);
  }

  public static int Create_Segment(string segment) {
    return HCSPINVOKE.Create_Segment(segment);
  }

  /// <summary>
  /// The parent is an int key and the child a name string. The int returned by HCSPINVOKE passes
  /// through.
  /// </summary>
  public static int Create_Segment_Key_By_Key(int parent_segment, string child_segment_name) {
    return HCSPINVOKE.Create_Segment_Key_By_Key(parent_segment, child_segment_name);
  }

  public static void Create_Trim_Collection() {
    HCSPINVOKE.Create_Trim_Collection();
  }

  /// <summary>
  /// Same pass-through as Append_Modelling_Matrix but with a double array, so no float conversion
  /// happens in this wrapper.
  /// </summary>
  public static void DAppend_Modelling_Matrix(double[] array) {
    HCSPINVOKE.DAppend_Modelling_Matrix(array);
  }

  /// <summary>
  /// Points are double arrays here, but normals and colours stay float arrays as in
  /// Compute_Boolean_Shell2. Only the points change precision.
  /// </summary>
  public static int DCompute_Boolean_Shell(int in_pt_count_target, double[] in_pts_target, float[] in_normals_target, int in_flist_len_target, int[] in_flist_target, int in_pt_count_tool, double[] in_pts_tool, float[] in_normals_tool, int in_flist_len_tool, int[] in_flist_tool, string option_string, float[] in_color1, float[] in_color2, byte[] in_vis1, byte[] in_vis2) {
    return HCSPINVOKE.DCompute_Boolean_Shell(in_pt_count_target, in_pts_target, in_normals_target, in_flist_len_target, in_flist_target, in_pt_count_tool, in_pts_tool, in_normals_tool, in_flist_len_tool, in_flist_tool, option_string, in_color1, in_color2, in_vis1, in_vis2);
  }

  /// <summary>
  /// The double-array counterpart of Compute_Circumcuboid. min and max are still caller-owned
  /// buffers.
  /// </summary>
  public static bool DCompute_Circumcuboid(string segment, double[] min, double[] max) {
    return HCSPINVOKE.DCompute_Circumcuboid(segment, min, max);
  }

  public static bool DCompute_Circumcuboid_By_Key(int key, double[] min, double[] max) {
    return HCSPINVOKE.DCompute_Circumcuboid_By_Key(key, min, max);
  }

  /// <summary>
  /// Double version of Compute_Circumsphere. radius is an out double that HCSPINVOKE must assign.
  /// </summary>
  public static bool DCompute_Circumsphere(string segment, double[] center, out double radius) {
    return HCSPINVOKE.DCompute_Circumsphere(segment, center, out radius);
  }

  public static bool DCompute_Circumsphere_By_Key(int key, double[] center, out double radius) {
    return HCSPINVOKE.DCompute_Circumsphere_By_Key(key, center, out radius);
  }

  /// <summary>
  /// Double version of Compute_Coordinates, with the same in-system, in-position, out-system,
  /// out-position order.
  /// </summary>
  public static bool DCompute_Coordinates(string segment, string in_system, double[] in_position, string out_system, double[] out_position) {
    return HCSPINVOKE.DCompute_Coordinates(segment, in_system, in_position, out_system, out_position);
  }

  public static bool DCompute_Coordinates_By_Path(int count, int[] keys, string in_system, double[] in_position, string out_system, double[] out_position) {
    return HCSPINVOKE.DCompute_Coordinates_By_Path(count, keys, in_system, in_position, out_system, out_position);
  }

  /// <summary>
  /// Double version of Compute_Cross_Product. The result reaches the caller only via out_vector.
  /// </summary>
  public static void DCompute_Cross_Product(double[] vector1, double[] vector2, double[] out_vector) {
    HCSPINVOKE.DCompute_Cross_Product(vector1, vector2, out_vector);
  }

  public static double DCompute_Dot_Product(double[] vector1, double[] vector2) {
    return HCSPINVOKE.DCompute_Dot_Product(vector1, vector2);
  }

  public static void DCompute_Identity_Matrix(double[] out_matrix) {
    HCSPINVOKE.DCompute_Identity_Matrix(out_matrix);
  }

  /// <summary>
  /// Double version of Compute_Intersect_Polyline. polyline_points becomes a double buffer, while
  /// the lengths and counts stay ints.
  /// </summary>
  public static int DCompute_Intersect_Polyline(int pcount1, double[] points1, int flist_length1, int[] face_list1, int pcount2, double[] points2, int flist_length2, int[] face_list2, out int polyline_count, int[] polyline_lengths, out int polyline_points_count, double[] polyline_points) {
    return HCSPINVOKE.DCompute_Intersect_Polyline(pcount1, points1, flist_length1, face_list1, pcount2, points2, flist_length2, face_list2, out polyline_count, polyline_lengths, out polyline_points_count, polyline_points);
  }

  /// <summary>
  /// Double version of Compute_Matrix_Adjoint. Both matrices are double arrays passed by reference,
  /// with nothing allocated here.
  /// </summary>
  public static void DCompute_Matrix_Adjoint(double[] matrix, double[] out_matrix) {
    HCSPINVOKE.DCompute_Matrix_Adjoint(matrix, out_matrix);
  }
}
