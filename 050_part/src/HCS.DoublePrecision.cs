public partial class HCS
{
  public static double DCompute_Matrix_Determinant(double[] matrix) {
    return HCSPINVOKE.DCompute_Matrix_Determinant(matrix);
  }

  public static bool DCompute_Matrix_Inverse(double[] matrix, double[] out_matrix) {
    return HCSPINVOKE.DCompute_Matrix_Inverse(matrix, out_matrix);
  }

  public static void DCompute_Matrix_Product(double[] matrix1, double[] matrix2, double[] out_matrix) {
    HCSPINVOKE.DCompute_Matrix_Product(matrix1, matrix2, out_matrix);
  }

  public static bool DCompute_Normalized_Matrix(double[] matrix, double[] out_matrix) {
    return HCSPINVOKE.DCompute_Normalized_Matrix(matrix, out_matrix);
  }

  public static bool DCompute_Normalized_Vector(double[] vector, double[] out_vector) {
    return HCSPINVOKE.DCompute_Normalized_Vector(vector, out_vector);
  }

  /// <summary>
  /// Hands the five values to HCSPINVOKE.DCompute_Offaxis_Rotation in the same positions. The four
  /// doubles share one type, so a swapped argument would still compile; keep x, y, z before theta.
  /// out_matrix is filled in place rather than returned, so the caller creates it and keeps
  /// ownership.
  /// </summary>
  public static void DCompute_Offaxis_Rotation(double x, double y, double z, double theta, double[] out_matrix) {
    HCSPINVOKE.DCompute_Offaxis_Rotation(x, y, z, theta, out_matrix);
  }

  /// <summary>
  /// The six doubles are forwarded in the order alpha, beta, theta, x, y, z. This is the opposite
  /// grouping to DCompute_Offaxis_Rotation just above, which takes the coordinates first. Callers
  /// moving between the two must reorder their arguments, because the compiler cannot catch a
  /// mix-up between same-typed doubles.
  /// </summary>
  public static void DCompute_Offcenter_Rotation(double alpha, double beta, double theta, double x, double y, double z, double[] out_matrix) {
    HCSPINVOKE.DCompute_Offcenter_Rotation(alpha, beta, theta, x, y, z, out_matrix);
  }

  /// <summary>
  /// Forwards twelve arguments in order, with no validation at this level. new_pcount and
  /// new_flist_length are C# out parameters, so they always hold a value set by HCSPINVOKE when the
  /// call returns normally. new_points, new_face_list and both mapping arrays are passed as the
  /// caller allocated them and are never resized here. Their capacity must already suit whatever
  /// HCSPINVOKE writes into them. Note that normals is float[] while points is double[].
  /// </summary>
  public static void DCompute_Optimized_Shell(int pcount, double[] points, float[] normals, int flist_length, int[] face_list, string options, out int new_pcount, double[] new_points, out int new_flist_length, int[] new_face_list, int[] point_mapping_list, int[] face_mapping_list) {
    HCSPINVOKE.DCompute_Optimized_Shell(pcount, points, normals, flist_length, face_list, options, out new_pcount, new_points, out new_flist_length, new_face_list, point_mapping_list, face_mapping_list);
  }

  /// <summary>
  /// Returns nothing directly; the only result is pcount, which the language guarantees HCSPINVOKE
  /// assigns before a normal return. It can serve to size the points array before calling
  /// DCompute_Polyline_From_Curve with the same key and options.
  /// </summary>
  public static void DCompute_Pline_From_Crv_Size(int key, string options, out int pcount) {
    HCSPINVOKE.DCompute_Pline_From_Crv_Size(key, options, out pcount);
  }

  /// <summary>
  /// point_count and face_list_length travel beside their arrays and are never compared with the
  /// arrays' real lengths here. Keeping each count consistent with its array is up to the caller.
  /// The bool comes straight back from HCSPINVOKE.
  /// </summary>
  public static bool DCompute_Point_Inside_Shell(double[] test_point, int point_count, double[] points, int face_list_length, int[] face_list) {
    return HCSPINVOKE.DCompute_Point_Inside_Shell(test_point, point_count, points, face_list_length, face_list);
  }

  public static bool DCompute_Point_On_Shell(double[] test_point, double tolerance, int point_count, double[] points, int face_list_length, int[] face_list) {
    return HCSPINVOKE.DCompute_Point_On_Shell(test_point, tolerance, point_count, points, face_list_length, face_list);
  }

  /// <summary>
  /// Forwards ten arguments in order and returns HCSPINVOKE's int unchanged. results and
  /// face_results are caller-owned buffers that are passed through without allocation. They are
  /// sized only by what the caller chose, since this method does nothing with test_pcount.
  /// </summary>
  public static int DCompute_Points_Distance_FS2(int test_pcount, double[] test_pt, double tolerance, int point_count1, double[] points1, int face_list_length1, int[] face_list1, string options, double[] results, int[] face_results) {
    return HCSPINVOKE.DCompute_Points_Distance_FS2(test_pcount, test_pt, tolerance, point_count1, points1, face_list_length1, face_list1, options, results, face_results);
  }

  public static int DCompute_Points_Distance_F_S(int test_point_count, double[] test_points, double tolerance, int point_count, double[] points, int face_list_length, int[] face_list, string options, double[] results) {
    return HCSPINVOKE.DCompute_Points_Distance_F_S(test_point_count, test_points, tolerance, point_count, points, face_list_length, face_list, options, results);
  }

  /// <summary>
  /// Unlike its neighbours, this method returns nothing. Anything produced is therefore visible
  /// only through the caller's results array, which is passed by reference and is not allocated
  /// here. test_points_vectors is forwarded as given, null included, because no argument is
  /// inspected.
  /// </summary>
  public static void DCompute_Points_Inside_Shell(int test_point_count, double[] test_points, double[] test_points_vectors, int point_count, double[] points, int face_list_length, int[] face_list, string options, int[] results) {
    HCSPINVOKE.DCompute_Points_Inside_Shell(test_point_count, test_points, test_points_vectors, point_count, points, face_list_length, face_list, options, results);
  }

  public static int DCompute_Points_On_Shell(int test_point_count, double[] test_points, double tolerance, int point_count, double[] points, int face_list_length, int[] face_list, int[] results) {
    return HCSPINVOKE.DCompute_Points_On_Shell(test_point_count, test_points, tolerance, point_count, points, face_list_length, face_list, results);
  }

  /// <summary>
  /// The hand string is forwarded verbatim, with no trimming, case folding or null check, so its
  /// accepted spellings are decided past this call. out_vector belongs to the caller. A false
  /// return leaves this method silent: no exception is raised.
  /// </summary>
  public static bool DCompute_Polygon_Normal(int count, double[] points, string hand, double[] out_vector) {
    return HCSPINVOKE.DCompute_Polygon_Normal(count, points, hand, out_vector);
  }

  public static bool DCompute_Polygon_Plane(int count, double[] points, string hand, double[] out_plane) {
    return HCSPINVOKE.DCompute_Polygon_Plane(count, points, hand, out_plane);
  }

  /// <summary>
  /// pcount is an out parameter assigned by HCSPINVOKE, while points is a caller-sized buffer.
  /// Sizing points first, for example from the pcount that DCompute_Pline_From_Crv_Size reports for
  /// the same key and options, keeps the two calls in step.
  /// </summary>
  public static bool DCompute_Polyline_From_Curve(int key, string options, out int pcount, double[] points) {
    return HCSPINVOKE.DCompute_Polyline_From_Curve(key, options, out pcount, points);
  }

  /// <summary>
  /// Same angle order as DCompute_Offcenter_Rotation (alpha, beta, theta) but without the
  /// coordinates. The result is written into the caller's out_matrix.
  /// </summary>
  public static void DCompute_Rotation_Matrix(double alpha, double beta, double theta, double[] out_matrix) {
    HCSPINVOKE.DCompute_Rotation_Matrix(alpha, beta, theta, out_matrix);
  }

  public static void DCompute_Scale_Matrix(double x, double y, double z, double[] out_matrix) {
    HCSPINVOKE.DCompute_Scale_Matrix(x, y, z, out_matrix);
  }

  /// <summary>
  /// The action and start_seg strings go through unchanged and the int from HCSPINVOKE is returned
  /// as is. The matrix array is forwarded by reference, so any change HCSPINVOKE makes to it is
  /// seen by the caller.
  /// </summary>
  public static int DCompute_Selection_By_Key(string action, string start_seg, int key, double[] matrix) {
    return HCSPINVOKE.DCompute_Selection_By_Key(action, start_seg, key, matrix);
  }

  public static int DCompute_Selection_By_Ray(string action, string start_seg, double[] start_point, double[] direction) {
    return HCSPINVOKE.DCompute_Selection_By_Ray(action, start_seg, start_point, direction);
  }

  /// <summary>
  /// Same as DCompute_Selection_By_Shell below, plus a trailing options string. Both forward
  /// point_count and face_list_length next to their arrays without checking them against the array
  /// lengths.
  /// </summary>
  public static int DCompute_Selection_By_Sh_W_O(string action, string start_seg, int point_count, double[] points, int face_list_length, int[] face_list, string options) {
    return HCSPINVOKE.DCompute_Selection_By_Sh_W_O(action, start_seg, point_count, points, face_list_length, face_list, options);
  }

  public static int DCompute_Selection_By_Shell(string action, string start_seg, int point_count, double[] points, int face_list_length, int[] face_list) {
    return HCSPINVOKE.DCompute_Selection_By_Shell(action, start_seg, point_count, points, face_list_length, face_list);
  }

  /// <summary>
  /// Differs from DCompute_Selection_By_Swpt_S only by the extra bounding_box array and the name of
  /// the count parameter. sweepcount and the length of matrices are not tied together here, so the
  /// caller must keep them consistent.
  /// </summary>
  public static int DCompute_Selection_By_Swpt_2(string action, string start_seg, int shellkey, int sweepcount, double[] matrices, string options, double[] bounding_box) {
    return HCSPINVOKE.DCompute_Selection_By_Swpt_2(action, start_seg, shellkey, sweepcount, matrices, options, bounding_box);
  }

  public static int DCompute_Selection_By_Swpt_S(string action, string start_seg, int shellkey, int number_of_sweeps, double[] matrices, string options) {
    return HCSPINVOKE.DCompute_Selection_By_Swpt_S(action, start_seg, shellkey, number_of_sweeps, matrices, options);
  }

  /// <summary>
  /// The only method in this group that returns a double instead of an int. The value comes
  /// straight from HCSPINVOKE.
  /// </summary>
  public static double DCompute_Selection_Dist_By_S(string action, string start_segment, int pcount, double[] points, int flist_length, int[] faces, string options) {
    return HCSPINVOKE.DCompute_Selection_Dist_By_S(action, start_segment, pcount, points, flist_length, faces, options);
  }

  /// <summary>
  /// The two shells' point and face arguments are forwarded in a fixed order: all of the first
  /// shell, then all of the second. Swapping the groups still compiles, since the types match.
  /// result is a StringBuilder whose capacity is left as the caller made it.
  /// </summary>
  public static void DCompute_Shell_Enclosure(int point_count1, double[] points1, int face_list_length1, int[] face_list1, int point_count2, double[] points2, int face_list_length2, int[] face_list2, System.Text.StringBuilder result) {
    HCSPINVOKE.DCompute_Shell_Enclosure(point_count1, points1, face_list_length1, face_list1, point_count2, points2, face_list_length2, face_list2, result);
  }

  /// <summary>
  /// front_key, back_key and side_key are out parameters and so always hold HCSPINVOKE's values
  /// after a normal return. The int result is forwarded unchanged as well. direction_in is the
  /// caller's array, passed without copying.
  /// </summary>
  public static int DCompute_Swept_Shell(int shellkey, double[] direction_in, out int front_key, out int back_key, out int side_key, string options) {
    return HCSPINVOKE.DCompute_Swept_Shell(shellkey, direction_in, out front_key, out back_key, out side_key, options);
  }

  public static void DCompute_Swept_Shell_Along_P(int shellkey, int number_of_sweeps, double[] matrices, string options) {
    HCSPINVOKE.DCompute_Swept_Shell_Along_P(shellkey, number_of_sweeps, matrices, options);
  }

  /// <summary>
  /// in_system and out_system are both strings in adjacent positions, so reversing them compiles
  /// silently and forwards the opposite order. matrix is a caller-owned array given to HCSPINVOKE,
  /// and the bool is returned as is.
  /// </summary>
  public static bool DCompute_Transform(string segment, string in_system, string out_system, double[] matrix) {
    return HCSPINVOKE.DCompute_Transform(segment, in_system, out_system, matrix);
  }

  /// <summary>
  /// count and keys are passed independently. No check here ensures keys holds count entries.
  /// </summary>
  public static bool DCompute_Transform_By_Path(int count, int[] keys, string in_system, string out_system, double[] matrix) {
    return HCSPINVOKE.DCompute_Transform_By_Path(count, keys, in_system, out_system, matrix);
  }

  /// <summary>
  /// Single-plane counterpart of DCompute_Transformed_Planes below, which takes an extra count.
  /// Both pass out_plane or out_planes as caller-allocated arrays.
  /// </summary>
  public static bool DCompute_Transformed_Plane(double[] plane, double[] matrix, double[] out_plane) {
    return HCSPINVOKE.DCompute_Transformed_Plane(plane, matrix, out_plane);
  }

  public static bool DCompute_Transformed_Planes(int count, double[] planes, double[] matrix, double[] out_planes) {
    return HCSPINVOKE.DCompute_Transformed_Planes(count, planes, matrix, out_planes);
  }

  /// <summary>
  /// Returns void, so nothing signals failure at this level. out_points is caller-sized and must
  /// already be large enough for count points in whatever layout HCSPINVOKE uses.
  /// </summary>
  public static void DCompute_Transformed_Points(int count, double[] points, double[] matrix, double[] out_points) {
    HCSPINVOKE.DCompute_Transformed_Points(count, points, matrix, out_points);
  }

  public static void DCompute_Translation_Matrix(double x, double y, double z, double[] out_matrix) {
    HCSPINVOKE.DCompute_Translation_Matrix(x, y, z, out_matrix);
  }

  /// <summary>
  /// Returns HCSPINVOKE's double for the two arrays without normalising or validating them first.
  /// </summary>
  public static double DCompute_Vector_Angle(double[] vector, double[] vector2) {
    return HCSPINVOKE.DCompute_Vector_Angle(vector, vector2);
  }

  public static double DCompute_Vector_Length(double[] vector) {
    return HCSPINVOKE.DCompute_Vector_Length(vector);
  }

  /// <summary>
  /// Takes no key or segment argument; only the three doubles are forwarded. Whatever target
  /// HCSPINVOKE applies them to is chosen past this call.
  /// </summary>
  public static void DDolly_Camera(double x, double y, double z) {
    HCSPINVOKE.DDolly_Camera(x, y, z);
  }

  /// <summary>
  /// The key identifies what is edited and is passed through unchanged. The three point arrays are
  /// forwarded by reference in the order point1, point2, point3. DEdit_Circular_Arc,
  /// DEdit_Circular_Chord and DEdit_Circular_Wedge below share this exact signature, so a call to
  /// the wrong one of them still compiles.
  /// </summary>
  public static void DEdit_Circle(int key, double[] point1, double[] point2, double[] point3) {
    HCSPINVOKE.DEdit_Circle(key, point1, point2, point3);
  }

  public static void DEdit_Circle_By_Radius(int key, double[] center, double radius, double[] vector) {
    HCSPINVOKE.DEdit_Circle_By_Radius(key, center, radius, vector);
  }

  public static void DEdit_Circular_Arc(int key, double[] point1, double[] point2, double[] point3) {
    HCSPINVOKE.DEdit_Circular_Arc(key, point1, point2, point3);
  }

  public static void DEdit_Circular_Chord(int key, double[] point1, double[] point2, double[] point3) {
    HCSPINVOKE.DEdit_Circular_Chord(key, point1, point2, point3);
  }

  public static void DEdit_Circular_Wedge(int key, double[] point1, double[] point2, double[] point3) {
    HCSPINVOKE.DEdit_Circular_Wedge(key, point1, point2, point3);
  }

  public static void DEdit_Cutting_Plane(int key, double a, double b, double c, double d) {
    HCSPINVOKE.DEdit_Cutting_Plane(key, a, b, c, d);
  }

  /// <summary>
  /// ioffset, ndelete and insert are three ints in a row, so reordering them is not caught by the
  /// compiler. iplanes is forwarded without any check that it matches insert.
  /// </summary>
  public static void DEdit_Cutting_Section(int key, int ioffset, int ndelete, int insert, double[] iplanes) {
    HCSPINVOKE.DEdit_Cutting_Section(key, ioffset, ndelete, insert, iplanes);
  }

  public static void DEdit_Cylinder(int key, double[] p1, double[] p2, double radius, string cap) {
    HCSPINVOKE.DEdit_Cylinder(key, p1, p2, radius, cap);
  }

  public static void DEdit_Ellipse(int key, double[] center, double[] major, double[] minor) {
    HCSPINVOKE.DEdit_Ellipse(key, center, major, minor);
  }

  public static void DEdit_Elliptical_Arc(int key, double[] center, double[] major, double[] minor, double start, double end) {
    HCSPINVOKE.DEdit_Elliptical_Arc(key, center, major, minor, start, end);
  }

  public static void DEdit_Grid(int key, string type, double[] origin, double[] ref1, double[] ref2, int count1, int count2) {
    HCSPINVOKE.DEdit_Grid(key, type, origin, ref1, ref2, count1, count2);
  }

  /// <summary>
  /// Six bare doubles follow the key, grouped as xa, ya, za then xb, yb, zb. DEdit_Infinite_Ray and
  /// DEdit_Line below share this signature.
  /// </summary>
  public static void DEdit_Infinite_Line(int key, double xa, double ya, double za, double xb, double yb, double zb) {
    HCSPINVOKE.DEdit_Infinite_Line(key, xa, ya, za, xb, yb, zb);
  }

  public static void DEdit_Infinite_Ray(int key, double xa, double ya, double za, double xb, double yb, double zb) {
    HCSPINVOKE.DEdit_Infinite_Ray(key, xa, ya, za, xb, yb, zb);
  }

  public static void DEdit_Line(int key, double xa, double ya, double za, double xb, double yb, double zb) {
    HCSPINVOKE.DEdit_Line(key, xa, ya, za, xb, yb, zb);
  }

  public static void DEdit_Marker(int key, double x, double y, double z) {
    HCSPINVOKE.DEdit_Marker(key, x, y, z);
  }

  /// <summary>
  /// The offsets and counts are four consecutive ints, forwarded as row_offset, column_offset,
  /// row_count, column_count. No bounds arithmetic on points happens here.
  /// </summary>
  public static void DEdit_Mesh(int key, int row_offset, int column_offset, int row_count, int column_count, double[] points) {
    HCSPINVOKE.DEdit_Mesh(key, row_offset, column_offset, row_count, column_count, points);
  }

  /// <summary>
  /// control_points is double[] while weights and knots are float[]. The mixed precision is fixed
  /// by these signatures, so callers holding double weights or knots must convert them before the
  /// call.
  /// </summary>
  public static void DEdit_NURBS_Curve(int key, int cp_offset, int knot_offset, int cp_count, int knot_count, double[] control_points, float[] weights, float[] knots) {
    HCSPINVOKE.DEdit_NURBS_Curve(key, cp_offset, knot_offset, cp_count, knot_count, control_points, weights, knots);
  }

  /// <summary>
  /// Thirteen arguments forwarded strictly by position: four offsets, then four replace counts,
  /// then four arrays. Offsets and counts are all ints, so any slip in order compiles. Only points
  /// is double[]; the other three arrays are float[].
  /// </summary>
  public static void DEdit_NURBS_Surface(int key, int cp_offset, int weights_offset, int u_knot_offset, int v_knot_offset, int cp_replace_count, int weights_replace_count, int u_knot_replace_count, int v_knot_replace_count, double[] points, float[] weights, float[] u_knots, float[] v_knots) {
    HCSPINVOKE.DEdit_NURBS_Surface(key, cp_offset, weights_offset, u_knot_offset, v_knot_offset, cp_replace_count, weights_replace_count, u_knot_replace_count, v_knot_replace_count, points, weights, u_knots, v_knots);
  }

  public static void DEdit_NURBS_Surface_Points(int key, int cp_offset, int cp_replace_count, double[] points) {
    HCSPINVOKE.DEdit_NURBS_Surface_Points(key, cp_offset, cp_replace_count, points);
  }

  /// <summary>
  /// p_count and r_count are forwarded separately from pts and radii, and nothing here relates a
  /// count to its array's length.
  /// </summary>
  public static void DEdit_PolyCylinder(int key, int p_count, double[] pts, int r_count, double[] radii, string capping) {
    HCSPINVOKE.DEdit_PolyCylinder(key, p_count, pts, r_count, radii, capping);
  }

  /// <summary>
  /// DEdit_PolyCylinder_Points and DEdit_PolyCylinder_Radii share one signature shape: key, offset,
  /// delete_count, insert_count, array. Only the method name decides which list is edited.
  /// </summary>
  public static void DEdit_PolyCylinder_Points(int key, int offset, int delete_count, int insert_count, double[] points) {
    HCSPINVOKE.DEdit_PolyCylinder_Points(key, offset, delete_count, insert_count, points);
  }

  public static void DEdit_PolyCylinder_Radii(int key, int offset, int delete_count, int insert_count, double[] radii) {
    HCSPINVOKE.DEdit_PolyCylinder_Radii(key, offset, delete_count, insert_count, radii);
  }

  public static void DEdit_PolyCylinder_With_Basis(int key, int p_count, double[] pts, int r_count, double[] radii, string capping, double[] basis) {
    HCSPINVOKE.DEdit_PolyCylinder_With_Basis(key, p_count, pts, r_count, radii, capping, basis);
  }

  /// <summary>
  /// DEdit_Polygon, DEdit_Polyline and DEdit_Shell_Points share the same offset, delete and insert
  /// int triple. In each, the array is passed by reference without any check against insert.
  /// </summary>
  public static void DEdit_Polygon(int key, int offset, int ndelete, int insert, double[] points) {
    HCSPINVOKE.DEdit_Polygon(key, offset, ndelete, insert, points);
  }

  public static void DEdit_Polyline(int key, int offset, int ndelete, int insert, double[] points) {
    HCSPINVOKE.DEdit_Polyline(key, offset, ndelete, insert, points);
  }

  public static void DEdit_Shell_Points(int key, int ioffset, int ndelete, int insert, double[] points) {
    HCSPINVOKE.DEdit_Shell_Points(key, ioffset, ndelete, insert, points);
  }

  /// <summary>
  /// axis and ortho are two double[] arguments side by side, so passing them the wrong way round
  /// still compiles.
  /// </summary>
  public static void DEdit_Sphere(int key, double[] center, double radius, double[] axis, double[] ortho) {
    HCSPINVOKE.DEdit_Sphere(key, center, radius, axis, ortho);
  }

  public static void DEdit_Text_Leader(int key, double x, double y, double z, string options) {
    HCSPINVOKE.DEdit_Text_Leader(key, x, y, z, options);
  }

  /// <summary>
  /// min and max are caller-owned arrays handed to HCSPINVOKE. The bool is returned without
  /// throwing, so check it before reading min and max.
  /// </summary>
  public static bool DFilter_Circumcuboid(string segment, string options, double[] min, double[] max) {
    return HCSPINVOKE.DFilter_Circumcuboid(segment, options, min, max);
  }

  /// <summary>
  /// Same as DFilter_Circumcuboid except that the segment is given by an int key instead of a
  /// string.
  /// </summary>
  public static bool DFilter_Circumcuboid_By_Key(int segKey, string options, double[] min, double[] max) {
    return HCSPINVOKE.DFilter_Circumcuboid_By_Key(segKey, options, min, max);
  }

  public static bool DFilter_Circumcuboid_By_Path(int count, int[] keys, string options, double[] min, double[] max) {
    return HCSPINVOKE.DFilter_Circumcuboid_By_Path(count, keys, options, min, max);
  }

  /// <summary>
  /// radius is an out parameter, so it is always assigned by HCSPINVOKE on normal return even when
  /// the bool is false. Read the bool before trusting radius or center.
  /// </summary>
  public static bool DFilter_Circumsphere(string segment, string options, double[] center, out double radius) {
    return HCSPINVOKE.DFilter_Circumsphere(segment, options, center, out radius);
  }

  public static bool DFilter_Circumsphere_By_Key(int segKey, string options, double[] center, out double radius) {
    return HCSPINVOKE.DFilter_Circumsphere_By_Key(segKey, options, center, out radius);
  }

  /// <summary>
  /// The path form takes count and keys separately, with no check that keys has count entries.
  /// </summary>
  public static bool DFilter_Circumsphere_By_Path(int count, int[] keys, string options, double[] center, out double radius) {
    return HCSPINVOKE.DFilter_Circumsphere_By_Path(count, keys, options, center, out radius);
  }

  /// <summary>
  /// Every DInsert method here returns HCSPINVOKE's int as is. The wrapper neither stores nor
  /// validates it, so keeping the value is up to the caller.
  /// </summary>
  public static int DInsert_Area_Light(int count, double[] points, string listptr) {
    return HCSPINVOKE.DInsert_Area_Light(count, points, listptr);
  }

  public static int DInsert_Circle(double[] point1, double[] point2, double[] point3) {
    return HCSPINVOKE.DInsert_Circle(point1, point2, point3);
  }

  public static int DInsert_Circle_By_Radius(double[] center, double radius, double[] normal) {
    return HCSPINVOKE.DInsert_Circle_By_Radius(center, radius, normal);
  }

  public static int DInsert_Circular_Arc(double[] point1, double[] point2, double[] point3) {
    return HCSPINVOKE.DInsert_Circular_Arc(point1, point2, point3);
  }

  public static int DInsert_Circular_Chord(double[] point1, double[] point2, double[] point3) {
    return HCSPINVOKE.DInsert_Circular_Chord(point1, point2, point3);
  }

  public static int DInsert_Circular_Wedge(double[] point1, double[] point2, double[] point3) {
    return HCSPINVOKE.DInsert_Circular_Wedge(point1, point2, point3);
  }

  /// <summary>
  /// size is passed next to data without being compared with data.Length. width, height and size
  /// are three adjacent ints, so their order must be kept by hand.
  /// </summary>
  public static int DInsert_Compressed_Image(double x, double y, double z, string format, int width, int height, int size, byte[] data) {
    return HCSPINVOKE.DInsert_Compressed_Image(x, y, z, format, width, height, size, data);
  }

  public static int DInsert_Cutting_Plane(double a, double b, double c, double d) {
    return HCSPINVOKE.DInsert_Cutting_Plane(a, b, c, d);
  }

  public static int DInsert_Cutting_Section(int count, double[] planes) {
    return HCSPINVOKE.DInsert_Cutting_Section(count, planes);
  }

  public static int DInsert_Cylinder(double[] center_point_1, double[] center_point_2, double radius, string cap) {
    return HCSPINVOKE.DInsert_Cylinder(center_point_1, center_point_2, radius, cap);
  }

  public static int DInsert_Ellipse(double[] center, double[] major, double[] minor) {
    return HCSPINVOKE.DInsert_Ellipse(center, major, minor);
  }

  public static int DInsert_Elliptical_Arc(double[] center, double[] major, double[] minor, double start, double end) {
    return HCSPINVOKE.DInsert_Elliptical_Arc(center, major, minor, start, end);
  }

  public static int DInsert_Grid(string type, double[] origin, double[] ref1, double[] ref2, int count1, int count2) {
    return HCSPINVOKE.DInsert_Grid(type, origin, ref1, ref2, count1, count2);
  }

  public static int DInsert_Image(double x, double y, double z, string format, int width, int height, byte[] data) {
    return HCSPINVOKE.DInsert_Image(x, y, z, format, width, height, data);
  }

  /// <summary>
  /// Identical in signature to DInsert_Image; only the called HCSPINVOKE method differs. The data
  /// array is passed by reference in both.
  /// </summary>
  public static int DInsert_Image_By_Ref(double x, double y, double z, string format, int width, int height, byte[] data) {
    return HCSPINVOKE.DInsert_Image_By_Ref(x, y, z, format, width, height, data);
  }

  public static int DInsert_Infinite_Line(double xa, double ya, double za, double xb, double yb, double zb) {
    return HCSPINVOKE.DInsert_Infinite_Line(xa, ya, za, xb, yb, zb);
  }

  public static int DInsert_Infinite_Ray(double xa, double ya, double za, double xb, double yb, double zb) {
    return HCSPINVOKE.DInsert_Infinite_Ray(xa, ya, za, xb, yb, zb);
  }

  public static int DInsert_Ink(double x, double y, double z) {
    return HCSPINVOKE.DInsert_Ink(x, y, z);
  }

  public static int DInsert_Line(double xa, double ya, double za, double xb, double yb, double zb) {
    return HCSPINVOKE.DInsert_Line(xa, ya, za, xb, yb, zb);
  }

  public static int DInsert_Local_Light(double x, double y, double z) {
    return HCSPINVOKE.DInsert_Local_Light(x, y, z);
  }

  public static int DInsert_Marker(double x, double y, double z) {
    return HCSPINVOKE.DInsert_Marker(x, y, z);
  }

  /// <summary>
  /// DInsert_Mesh_By_Ref just below takes the same rows, columns and points. Which HCSPINVOKE
  /// method runs is the only difference.
  /// </summary>
  public static int DInsert_Mesh(int rows, int columns, double[] points) {
    return HCSPINVOKE.DInsert_Mesh(rows, columns, points);
  }

  public static int DInsert_Mesh_By_Ref(int rows, int columns, double[] points) {
    return HCSPINVOKE.DInsert_Mesh_By_Ref(rows, columns, points);
  }

  /// <summary>
  /// weights and knots are float[] while control_points and the u range are double.
  /// </summary>
  public static int DInsert_NURBS_Curve(int degree, int cpcount, double[] control_points, float[] weights, float[] knots, double start_u, double end_u) {
    return HCSPINVOKE.DInsert_NURBS_Curve(degree, cpcount, control_points, weights, knots, start_u, end_u);
  }

  public static int DInsert_NURBS_Surface(int u_degree, int v_degree, int u_count, int v_count, double[] points, float[] weights, float[] u_knots, float[] v_knots) {
    return HCSPINVOKE.DInsert_NURBS_Surface(u_degree, v_degree, u_count, v_count, points, weights, u_knots, v_knots);
  }

  public static int DInsert_PolyCylinder(int p_count, double[] pts, int r_count, double[] radii, string capping) {
    return HCSPINVOKE.DInsert_PolyCylinder(p_count, pts, r_count, radii, capping);
  }

  public static int DInsert_Polygon(int count, double[] points) {
    return HCSPINVOKE.DInsert_Polygon(count, points);
  }

  public static int DInsert_Polyline(int count, double[] points) {
    return HCSPINVOKE.DInsert_Polyline(count, points);
  }

  public static int DInsert_Shell(int point_count, double[] points, int face_list_length, int[] face_list) {
    return HCSPINVOKE.DInsert_Shell(point_count, points, face_list_length, face_list);
  }

  public static int DInsert_Shell_By_Ref(int pcount, double[] points, int flist_length, int[] face_list) {
    return HCSPINVOKE.DInsert_Shell_By_Ref(pcount, points, flist_length, face_list);
  }

  /// <summary>
  /// Two count and array pairs are forwarded, tristrips with tristrips_length and face_indices with
  /// face_indices_length. Neither count is checked against its array here.
  /// </summary>
  public static int DInsert_Shell_By_Tristrips(int pcount, double[] points, int tristrips_length, int[] tristrips, int face_indices_length, int[] face_indices) {
    return HCSPINVOKE.DInsert_Shell_By_Tristrips(pcount, points, tristrips_length, tristrips, face_indices_length, face_indices);
  }

  public static int DInsert_Sphere(double[] center, double radius, double[] axis, double[] ortho) {
    return HCSPINVOKE.DInsert_Sphere(center, radius, axis, ortho);
  }

  public static int DInsert_Spot_Light(double[] position, double[] target, string list) {
    return HCSPINVOKE.DInsert_Spot_Light(position, target, list);
  }

  public static int DInsert_Text(double x, double y, double z, string text) {
    return HCSPINVOKE.DInsert_Text(x, y, z, text);
  }

  public static int DInsert_Text_Leader(int ownerkey, double x, double y, double z, string options) {
    return HCSPINVOKE.DInsert_Text_Leader(ownerkey, x, y, z, options);
  }

  /// <summary>
  /// The text arrives as bytes rather than a string, with encoding as a separate string. No
  /// conversion happens here; both go through unchanged.
  /// </summary>
  public static int DInsert_Text_With_Encoding(double x, double y, double z, string encoding, byte[] text) {
    return HCSPINVOKE.DInsert_Text_With_Encoding(x, y, z, encoding, text);
  }

  public static void DMove_Image(int key, double x, double y, double z) {
    HCSPINVOKE.DMove_Image(key, x, y, z);
  }

  public static void DOrbit_Camera(double horiz, double vert) {
    HCSPINVOKE.DOrbit_Camera(horiz, vert);
  }

  /// <summary>
  /// width and height are out parameters set by HCSPINVOKE. projection is a StringBuilder with
  /// whatever capacity the caller chose, and position, target and up are caller arrays passed by
  /// reference. The int result is returned unchanged.
  /// </summary>
  public static int DPShow_Net_Camera(int key_count, int[] path_keys, double[] position, double[] target, double[] up, out double width, out double height, System.Text.StringBuilder projection) {
    return HCSPINVOKE.DPShow_Net_Camera(key_count, path_keys, position, target, up, out width, out height, projection);
  }

  public static int DPShow_Net_Camera_By_Volume(int count, int[] keys, System.Text.StringBuilder proj, out double xmin, out double xmax, out double ymin, out double ymax) {
    return HCSPINVOKE.DPShow_Net_Camera_By_Volume(count, keys, proj, out xmin, out xmax, out ymin, out ymax);
  }

  public static int DPShow_Net_Camera_Field(int key_count, int[] path_keys, out double width, out double height) {
    return HCSPINVOKE.DPShow_Net_Camera_Field(key_count, path_keys, out width, out height);
  }

  public static int DPShow_Net_Camera_Position(int key_count, int[] path_keys, out double x, out double y, out double z) {
    return HCSPINVOKE.DPShow_Net_Camera_Position(key_count, path_keys, out x, out y, out z);
  }

  public static int DPShow_Net_Camera_Target(int key_count, int[] path_keys, out double x, out double y, out double z) {
    return HCSPINVOKE.DPShow_Net_Camera_Target(key_count, path_keys, out x, out y, out z);
  }

  public static int DPShow_Net_Camera_Up_Vector(int key_count, int[] path_keys, out double x, out double y, out double z) {
    return HCSPINVOKE.DPShow_Net_Camera_Up_Vector(key_count, path_keys, out x, out y, out z);
  }

  /// <summary>
  /// loopCount is an out parameter, while loopSizeArray and points are caller-sized buffers.
  /// DPShow_Net_Clip_Region_Size below has the same key arguments and reports loopCount and
  /// totalPointCount through out parameters, which can size those buffers for a call with the same
  /// keys.
  /// </summary>
  public static int DPShow_Net_Clip_Region(int count, int[] keys, out int loopCount, int[] loopSizeArray, double[] points, System.Text.StringBuilder spec) {
    return HCSPINVOKE.DPShow_Net_Clip_Region(count, keys, out loopCount, loopSizeArray, points, spec);
  }

  public static int DPShow_Net_Clip_Region_Size(int count, int[] keys, out int loopCount, out int totalPointCount, System.Text.StringBuilder spec) {
    return HCSPINVOKE.DPShow_Net_Clip_Region_Size(count, keys, out loopCount, out totalPointCount, spec);
  }

  /// <summary>
  /// key_count and path_keys follow the same pattern as the other DPShow_Net methods. matrix
  /// belongs to the caller.
  /// </summary>
  public static int DPShow_Net_Modelling_Matrix(int key_count, int[] path_keys, double[] matrix) {
    return HCSPINVOKE.DPShow_Net_Modelling_Matrix(key_count, path_keys, matrix);
  }

  public static void DPan_Camera(double horiz, double vert) {
    HCSPINVOKE.DPan_Camera(horiz, vert);
  }

  public static void DRoll_Camera(double angle) {
    HCSPINVOKE.DRoll_Camera(angle);
  }

  /// <summary>
  /// The three angles are forwarded as theta, phi, psi. That differs from
  /// DCompute_Rotation_Matrix's alpha, beta, theta naming, though both pass three doubles in order.
  /// </summary>
  public static void DRotate_Object(double theta, double phi, double psi) {
    HCSPINVOKE.DRotate_Object(theta, phi, psi);
  }

  public static void DRotate_Object_Offaxis(double x, double y, double z, double theta) {
    HCSPINVOKE.DRotate_Object_Offaxis(x, y, z, theta);
  }

  public static void DScale_Object(double x, double y, double z) {
    HCSPINVOKE.DScale_Object(x, y, z);
  }

  public static void DSet_Bounding_Cuboid(double[] min, double[] max) {
    HCSPINVOKE.DSet_Bounding_Cuboid(min, max);
  }

  public static void DSet_Bounding_Sphere(double[] center, double radius) {
    HCSPINVOKE.DSet_Bounding_Sphere(center, radius);
  }

  /// <summary>
  /// position, target and up are three double[] in a row, followed by width and height as two
  /// doubles. Any swap within either group compiles silently.
  /// </summary>
  public static void DSet_Camera(double[] position, double[] target, double[] up, double width, double height, string projection) {
    HCSPINVOKE.DSet_Camera(position, target, up, width, height, projection);
  }

  /// <summary>
  /// proj comes first here as a string, whereas DShow_Camera_By_Volume reads it back into a
  /// StringBuilder, also first.
  /// </summary>
  public static void DSet_Camera_By_Volume(string proj, double xmin, double xmax, double ymin, double ymax) {
    HCSPINVOKE.DSet_Camera_By_Volume(proj, xmin, xmax, ymin, ymax);
  }

  public static void DSet_Camera_Field(double width, double height) {
    HCSPINVOKE.DSet_Camera_Field(width, height);
  }

  public static void DSet_Camera_Position(double x, double y, double z) {
    HCSPINVOKE.DSet_Camera_Position(x, y, z);
  }

  public static void DSet_Camera_Target(double x, double y, double z) {
    HCSPINVOKE.DSet_Camera_Target(x, y, z);
  }

  public static void DSet_Camera_Up_Vector(double x, double y, double z) {
    HCSPINVOKE.DSet_Camera_Up_Vector(x, y, z);
  }

  public static void DSet_Circular_Center(double x, double y, double z) {
    HCSPINVOKE.DSet_Circular_Center(x, y, z);
  }

  public static void DSet_Circular_Center_By_Key(int key, double x, double y, double z) {
    HCSPINVOKE.DSet_Circular_Center_By_Key(key, x, y, z);
  }

  /// <summary>
  /// loops, lengths and points are forwarded as given. Keeping lengths with loops entries whose sum
  /// matches the points passed is the caller's task, since nothing is checked here.
  /// </summary>
  public static void DSet_Complex_Clip_Region(int loops, int[] lengths, double[] points, string options) {
    HCSPINVOKE.DSet_Complex_Clip_Region(loops, lengths, points, options);
  }

  public static void DSet_Modelling_Matrix(double[] matrix) {
    HCSPINVOKE.DSet_Modelling_Matrix(matrix);
  }

  public static void DSet_Polygonal_Clip_Region(int count, double[] points, string options) {
    HCSPINVOKE.DSet_Polygonal_Clip_Region(count, points, options);
  }

  public static void DSet_Text_Region(int pCount, double[] points, string options) {
    HCSPINVOKE.DSet_Text_Region(pCount, points, options);
  }

  /// <summary>
  /// ucount is an out parameter, while upoints and listptr are caller-allocated. listptr's capacity
  /// is not adjusted here.
  /// </summary>
  public static void DShow_Area_Light(int key, out int ucount, double[] upoints, System.Text.StringBuilder listptr) {
    HCSPINVOKE.DShow_Area_Light(key, out ucount, upoints, listptr);
  }

  public static bool DShow_Bounding_Cuboid(double[] min, double[] max) {
    return HCSPINVOKE.DShow_Bounding_Cuboid(min, max);
  }

  public static bool DShow_Bounding_Cuboid_By_Key(int key, double[] min, double[] max) {
    return HCSPINVOKE.DShow_Bounding_Cuboid_By_Key(key, min, max);
  }

  /// <summary>
  /// radius is always assigned by HCSPINVOKE on normal return, because it is an out parameter. The
  /// bool tells whether the values can be used.
  /// </summary>
  public static bool DShow_Bounding_Sphere(double[] center, out double radius) {
    return HCSPINVOKE.DShow_Bounding_Sphere(center, out radius);
  }

  public static bool DShow_Bounding_Sphere_By_Key(int key, double[] center, out double radius) {
    return HCSPINVOKE.DShow_Bounding_Sphere_By_Key(key, center, out radius);
  }

  /// <summary>
  /// Mirror of DSet_Camera: the same array order for position, target and up. width and height come
  /// back as out parameters, and projection is written into the caller's StringBuilder.
  /// </summary>
  public static void DShow_Camera(double[] position, double[] target, double[] up, out double width, out double height, System.Text.StringBuilder projection) {
    HCSPINVOKE.DShow_Camera(position, target, up, out width, out height, projection);
  }

  public static void DShow_Camera_By_Volume(System.Text.StringBuilder proj, out double xmin, out double xmax, out double ymin, out double ymax) {
    HCSPINVOKE.DShow_Camera_By_Volume(proj, out xmin, out xmax, out ymin, out ymax);
  }

  public static void DShow_Camera_Field(out double width, out double height) {
    HCSPINVOKE.DShow_Camera_Field(out width, out height);
  }

  /// <summary>
  /// All three coordinates are out parameters and so are assigned by HCSPINVOKE before a normal
  /// return. No bool reports whether the values are meaningful.
  /// </summary>
  public static void DShow_Camera_Position(out double x, out double y, out double z) {
    HCSPINVOKE.DShow_Camera_Position(out x, out y, out z);
  }

  public static void DShow_Camera_Target(out double x, out double y, out double z) {
    HCSPINVOKE.DShow_Camera_Target(out x, out y, out z);
  }

  public static void DShow_Camera_Up_Vector(out double x, out double y, out double z) {
    HCSPINVOKE.DShow_Camera_Up_Vector(out x, out y, out z);
  }

  public static void DShow_Circle(int key, double[] point1, double[] point2, double[] point3) {
    HCSPINVOKE.DShow_Circle(key, point1, point2, point3);
  }

  /// <summary>
  /// Pairs with DInsert_Circle_By_Radius's center, radius and normal order, but here radius is an
  /// out parameter and center and normal are caller arrays.
  /// </summary>
  public static void DShow_Circle_By_Radius(int key, double[] center, out double radius, double[] normal) {
    HCSPINVOKE.DShow_Circle_By_Radius(key, center, out radius, normal);
  }

  public static void DShow_Circular_Arc(int key, double[] point1, double[] point2, double[] point3) {
    HCSPINVOKE.DShow_Circular_Arc(key, point1, point2, point3);
  }

  /// <summary>
  /// Returns HCSPINVOKE's bool while x, y and z are out parameters. They hold values after the call
  /// even when the bool is false.
  /// </summary>
  public static bool DShow_Circular_Center(int key, out double x, out double y, out double z) {
    return HCSPINVOKE.DShow_Circular_Center(key, out x, out y, out z);
  }

  /// <summary>
  /// Same shape as DShow_Circle and DShow_Circular_Arc: a key plus three caller-owned point arrays.
  /// Only the HCSPINVOKE method that is called differs.
  /// </summary>
  public static void DShow_Circular_Chord(int key, double[] point1, double[] point2, double[] point3) {
    HCSPINVOKE.DShow_Circular_Chord(key, point1, point2, point3);
  }

}
