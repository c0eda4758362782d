public partial class HCS {
  /// <summary>
  /// Forwards the three coordinates unchanged to HCSPINVOKE.Insert_Ink and returns its int result
  /// as is. This wrapper does no checks, conversion or error handling of its own, and every method
  /// below follows the same one-call pattern.
  /// </summary>
  public static int Insert_Ink(double x, double y, double z) {
    return HCSPINVOKE.Insert_Ink(x, y, z);
  }

  /// <summary>
  /// The two points go in as six separate doubles, all of a first and then all of b. All six have
  /// the same type, so a swapped argument compiles without warning and reaches the native call as
  /// given.
  /// </summary>
  public static int Insert_Line(double xa, double ya, double za, double xb, double yb, double zb) {
    return HCSPINVOKE.Insert_Line(xa, ya, za, xb, yb, zb);
  }

  public static int Insert_Local_Light(double x, double y, double z) {
    return HCSPINVOKE.Insert_Local_Light(x, y, z);
  }

  public static int Insert_Marker(double x, double y, double z) {
    return HCSPINVOKE.Insert_Marker(x, y, z);
  }

  /// <summary>
  /// rows, columns and the points array are forwarded with no check that the array length agrees
  /// with the counts. A mismatch can only be caught, if at all, inside HCSPINVOKE.Insert_Mesh.
  /// </summary>
  public static int Insert_Mesh(int rows, int columns, float[] points) {
    return HCSPINVOKE.Insert_Mesh(rows, columns, points);
  }

  /// <summary>
  /// Takes exactly the same arguments as Insert_Mesh and forwards them the same way. Any difference
  /// in how the points array is handled lies in HCSPINVOKE.Insert_Mesh_By_Ref, not here.
  /// </summary>
  public static int Insert_Mesh_By_Ref(int rows, int columns, float[] points) {
    return HCSPINVOKE.Insert_Mesh_By_Ref(rows, columns, points);
  }

  /// <summary>
  /// All seven arguments pass through in declaration order. This wrapper does not check cpcount,
  /// weights, knots or the start_u to end_u range against one another.
  /// </summary>
  public static int Insert_NURBS_Curve(int degree, int cpcount, float[] control_points, float[] weights, float[] knots, double start_u, double end_u) {
    return HCSPINVOKE.Insert_NURBS_Curve(degree, cpcount, control_points, weights, knots, start_u, end_u);
  }

  public static int Insert_NURBS_Surface(int u_degree, int v_degree, int u_count, int v_count, float[] points, float[] weights, float[] u_knots, float[] v_knots) {
    return HCSPINVOKE.Insert_NURBS_Surface(u_degree, v_degree, u_count, v_count, points, weights, u_knots, v_knots);
  }

  /// <summary>
  /// p_count and r_count are separate counts for pts and radii. Both are forwarded, with the
  /// capping string, exactly as supplied.
  /// </summary>
  public static int Insert_PolyCylinder(int p_count, float[] pts, int r_count, float[] radii, string capping) {
    return HCSPINVOKE.Insert_PolyCylinder(p_count, pts, r_count, radii, capping);
  }

  public static int Insert_Polygon(int count, float[] points) {
    return HCSPINVOKE.Insert_Polygon(count, points);
  }

  public static int Insert_Polyline(int count, float[] points) {
    return HCSPINVOKE.Insert_Polyline(count, points);
  }

  /// <summary>
  /// pcount and flist_length are passed next to points and face_list. The wrapper never reads
  /// either array's Length, so the counts are whatever the caller states.
  /// </summary>
  public static int Insert_Shell(int pcount, float[] points, int flist_length, int[] face_list) {
    return HCSPINVOKE.Insert_Shell(pcount, points, flist_length, face_list);
  }

  /// <summary>
  /// Has the same signature as Insert_Shell. The two wrappers differ only in which HCSPINVOKE entry
  /// they call.
  /// </summary>
  public static int Insert_Shell_By_Ref(int pcount, float[] points, int flist_length, int[] face_list) {
    return HCSPINVOKE.Insert_Shell_By_Ref(pcount, points, flist_length, face_list);
  }

  /// <summary>
  /// Forwards three arrays, each preceded by its own count, in this interleaved count-then-array
  /// order.
  /// </summary>
  public static int Insert_Shell_By_Tristrips(int pcount, float[] points, int tristrips_length, int[] tristrips, int face_indices_length, int[] face_indices) {
    return HCSPINVOKE.Insert_Shell_By_Tristrips(pcount, points, tristrips_length, tristrips, face_indices_length, face_indices);
  }

  /// <summary>
  /// Unlike the other Insert methods, this one starts from an existing key1 and a region number
  /// rather than raw coordinates. The options string is forwarded untouched.
  /// </summary>
  public static int Insert_Shell_From_Region(int key1, int region, string options) {
    return HCSPINVOKE.Insert_Shell_From_Region(key1, region, options);
  }

  /// <summary>
  /// center, axis and ortho are float arrays while radius is a double. The wrapper does no
  /// conversion between them.
  /// </summary>
  public static int Insert_Sphere(float[] center, double radius, float[] axis, float[] ortho) {
    return HCSPINVOKE.Insert_Sphere(center, radius, axis, ortho);
  }

  public static int Insert_Spot_Light(float[] position, float[] target, string list) {
    return HCSPINVOKE.Insert_Spot_Light(position, target, list);
  }

  public static int Insert_String_Cursor(int text_key, int row, int column) {
    return HCSPINVOKE.Insert_String_Cursor(text_key, row, column);
  }

  /// <summary>
  /// The text arrives here as a managed string. Insert_Text_With_Encoding and Insert_Unicode_Text
  /// take byte[] and ushort[] instead, for callers whose characters are already encoded.
  /// </summary>
  public static int Insert_Text(double x, double y, double z, string text) {
    return HCSPINVOKE.Insert_Text(x, y, z, text);
  }

  public static int Insert_Text_Leader(int ownerkey, double x, double y, double z, string options) {
    return HCSPINVOKE.Insert_Text_Leader(ownerkey, x, y, z, options);
  }

  /// <summary>
  /// The encoding name and the raw byte[] are passed separately. This wrapper neither decodes the
  /// bytes nor checks them against the encoding.
  /// </summary>
  public static int Insert_Text_With_Encoding(double x, double y, double z, string encoding, byte[] text) {
    return HCSPINVOKE.Insert_Text_With_Encoding(x, y, z, encoding, text);
  }

  public static int Insert_Unicode_Text(double x, double y, double z, ushort[] text) {
    return HCSPINVOKE.Insert_Unicode_Text(x, y, z, text);
  }

  /// <summary>
  /// out_keys is a caller-owned array and n_out_keys is a separate int passed beside it. The
  /// wrapper does not compare the two, and the int it returns is HCSPINVOKE's result, not
  /// recomputed here.
  /// </summary>
  public static int Inspect_Proxies(int[] out_keys, int n_out_keys) {
    return HCSPINVOKE.Inspect_Proxies(out_keys, n_out_keys);
  }

  /// <summary>
  /// MSet methods return nothing, and this wrapper neither returns a status nor catches exceptions.
  /// Any failure therefore has to surface inside HCSPINVOKE.
  /// </summary>
  public static void MSet_Character_Attributes(int key, int offset, int count, string options) {
    HCSPINVOKE.MSet_Character_Attributes(key, offset, count, options);
  }

  /// <summary>
  /// The argument order is key, type, offset, count, findices. offset and count are both int, so
  /// swapping them compiles silently.
  /// </summary>
  public static void MSet_Face_Colors_By_FIndex(int key, string type, int offset, int count, float[] findices) {
    HCSPINVOKE.MSet_Face_Colors_By_FIndex(key, type, offset, count, findices);
  }

  /// <summary>
  /// Here color_space sits between offset and count, while MSet_Spec_Face_Col_By_Value places it
  /// after indices. Each wrapper mirrors its own HCSPINVOKE call, so the two orders are not
  /// interchangeable.
  /// </summary>
  public static void MSet_Face_Colors_By_Value(int key, string type, int offset, string color_space, int count, float[] values) {
    HCSPINVOKE.MSet_Face_Colors_By_Value(key, type, offset, color_space, count, values);
  }

  public static void MSet_Face_Normals(int key, int offset, int count, float[] normals) {
    HCSPINVOKE.MSet_Face_Normals(key, offset, count, normals);
  }

  /// <summary>
  /// Uses first_face and face_count where the sibling methods use offset and count. The two ints
  /// are forwarded in that order.
  /// </summary>
  public static void MSet_Face_Regions(int key, int first_face, int face_count, int[] regions) {
    HCSPINVOKE.MSet_Face_Regions(key, first_face, face_count, regions);
  }

  public static void MSet_Face_Visibilities(int key, int offset, int count, byte[] settings) {
    HCSPINVOKE.MSet_Face_Visibilities(key, offset, count, settings);
  }

  /// <summary>
  /// Takes a region and a face range but no array, so the whole request is described by four ints.
  /// </summary>
  public static void MSet_Region_Faces(int key, int region, int first_face, int face_count) {
    HCSPINVOKE.MSet_Region_Faces(key, region, first_face, face_count);
  }

  /// <summary>
  /// Spec variants take an explicit indices array with a count instead of an offset. The wrapper
  /// forwards whatever index values the array holds.
  /// </summary>
  public static void MSet_Spec_Face_Col_By_FIndex(int key, int count, int[] indices, float[] findices) {
    HCSPINVOKE.MSet_Spec_Face_Col_By_FIndex(key, count, indices, findices);
  }

  public static void MSet_Spec_Face_Col_By_Value(int key, int count, int[] indices, string color_space, float[] values) {
    HCSPINVOKE.MSet_Spec_Face_Col_By_Value(key, count, indices, color_space, values);
  }

  /// <summary>
  /// offsets here is an int array, not the single int offset used by MSet_Vertex_Colors_By_FIndex.
  /// </summary>
  public static void MSet_Spec_Vert_Col_By_FIndex(int key, string types, int count, int[] offsets, float[] indices) {
    HCSPINVOKE.MSet_Spec_Vert_Col_By_FIndex(key, types, count, offsets, indices);
  }

  public static void MSet_Spec_Vert_Col_By_Value(int key, string types, int count, int[] offsets, string color_space, float[] values) {
    HCSPINVOKE.MSet_Spec_Vert_Col_By_Value(key, types, count, offsets, color_space, values);
  }

  /// <summary>
  /// number_parameters is forwarded alongside count. The wrapper does not check that
  /// user_parameters is large enough for either.
  /// </summary>
  public static void MSet_Spec_Vertex_Parameters(int key, int count, int[] indices, int number_parameters, float[] user_parameters) {
    HCSPINVOKE.MSet_Spec_Vertex_Parameters(key, count, indices, number_parameters, user_parameters);
  }

  /// <summary>
  /// indices1 and indices2 are two arrays passed together with a single count and the settings
  /// bytes.
  /// </summary>
  public static void MSet_Specific_Edge_Vis(int key, int count, int[] indices1, int[] indices2, byte[] settings) {
    HCSPINVOKE.MSet_Specific_Edge_Vis(key, count, indices1, indices2, settings);
  }

  public static void MSet_Specific_Face_Normals(int key, int count, int[] indices, float[] normals) {
    HCSPINVOKE.MSet_Specific_Face_Normals(key, count, indices, normals);
  }

  public static void MSet_Specific_Face_Vis(int key, int count, int[] indices, byte[] settings) {
    HCSPINVOKE.MSet_Specific_Face_Vis(key, count, indices, settings);
  }

  public static void MSet_Specific_Vertex_Normals(int key, int count, int[] indices, float[] normals) {
    HCSPINVOKE.MSet_Specific_Vertex_Normals(key, count, indices, normals);
  }

  public static void MSet_Specific_Vertex_Vis(int key, int count, int[] indices, byte[] settings) {
    HCSPINVOKE.MSet_Specific_Vertex_Vis(key, count, indices, settings);
  }

  public static void MSet_Vertex_Colors_By_FIndex(int key, string types, int offset, int count, float[] findices) {
    HCSPINVOKE.MSet_Vertex_Colors_By_FIndex(key, types, offset, count, findices);
  }

  public static void MSet_Vertex_Colors_By_Value(int key, string types, int offset, string color_space, int count, float[] values) {
    HCSPINVOKE.MSet_Vertex_Colors_By_Value(key, types, offset, color_space, count, values);
  }

  /// <summary>
  /// Has the same shape as MSet_Vertex_Colors_By_Value, except that the string parameter is named
  /// geometry and the call goes to the Value4 entry.
  /// </summary>
  public static void MSet_Vertex_Colors_By_Value4(int key, string geometry, int offset, string color_space, int count, float[] values) {
    HCSPINVOKE.MSet_Vertex_Colors_By_Value4(key, geometry, offset, color_space, count, values);
  }

  public static void MSet_Vertex_Normals(int key, int offset, int count, float[] normals) {
    HCSPINVOKE.MSet_Vertex_Normals(key, offset, count, normals);
  }

  /// <summary>
  /// pcount and number are adjacent ints. Callers must keep this order, since nothing here tells
  /// them apart.
  /// </summary>
  public static void MSet_Vertex_Parameters(int key, int offset, int pcount, int number, float[] parameters) {
    HCSPINVOKE.MSet_Vertex_Parameters(key, offset, pcount, number, parameters);
  }

  public static void MSet_Vertex_Visibilities(int key, int offset, int count, byte[] settings) {
    HCSPINVOKE.MSet_Vertex_Visibilities(key, offset, count, settings);
  }

  /// <summary>
  /// The StringBuilder is passed as given and the wrapper sets no capacity. Sizing it for whatever
  /// comes back is left to the caller.
  /// </summary>
  public static void MShow_Character_Attributes(int key, int offset, int count, System.Text.StringBuilder options) {
    HCSPINVOKE.MShow_Character_Attributes(key, offset, count, options);
  }

  /// <summary>
  /// MShow methods receive arrays that the caller allocates. This void wrapper returns nothing, so
  /// any result can only come back through those arrays.
  /// </summary>
  public static void MShow_Face_Colors_By_FIndex(int key, int offset, int count, float[] findices) {
    HCSPINVOKE.MShow_Face_Colors_By_FIndex(key, offset, count, findices);
  }

  public static void MShow_Face_Colors_By_Value(int key, int offset, int count, float[] rgb) {
    HCSPINVOKE.MShow_Face_Colors_By_Value(key, offset, count, rgb);
  }

  /// <summary>
  /// Returns HCSPINVOKE's int unchanged. The three arrays result_type, index_colors and rgb_colors
  /// are allocated by the caller and forwarded as is.
  /// </summary>
  public static int MShow_Face_Colors_With_Ex(int key, string geometry, int offset, int count, byte[] result_type, float[] index_colors, float[] rgb_colors) {
    return HCSPINVOKE.MShow_Face_Colors_With_Ex(key, geometry, offset, count, result_type, index_colors, rgb_colors);
  }

  public static void MShow_Face_Normals(int key, int offset, int count, float[] normals) {
    HCSPINVOKE.MShow_Face_Normals(key, offset, count, normals);
  }

  /// <summary>
  /// The _W_Ex form adds an existence byte array beside normals and returns an int, whereas
  /// MShow_Face_Normals returns nothing.
  /// </summary>
  public static int MShow_Face_Normals_W_Ex(int key, int offset, int count, byte[] existence, float[] normals) {
    return HCSPINVOKE.MShow_Face_Normals_W_Ex(key, offset, count, existence, normals);
  }

  /// <summary>
  /// face_count is an out parameter, so C# requires HCSPINVOKE to assign it. regions, by contrast,
  /// is an array the caller must already have allocated.
  /// </summary>
  public static void MShow_Face_Regions(int key, out int face_count, int[] regions) {
    HCSPINVOKE.MShow_Face_Regions(key, out face_count, regions);
  }

  /// <summary>
  /// Reports only face_count through out and takes no array.
  /// </summary>
  public static void MShow_Face_Regions_Count(int key, out int face_count) {
    HCSPINVOKE.MShow_Face_Regions_Count(key, out face_count);
  }

  public static int MShow_Face_Vis_W_Ex(int key, int offset, int count, byte[] existence, byte[] visibilities) {
    return HCSPINVOKE.MShow_Face_Vis_W_Ex(key, offset, count, existence, visibilities);
  }

  public static void MShow_Face_Visibilities(int key, int offset, int count, byte[] settings) {
    HCSPINVOKE.MShow_Face_Visibilities(key, offset, count, settings);
  }

  public static void MShow_Net_Face_Normals(int key, int offset, int count, float[] normals) {
    HCSPINVOKE.MShow_Net_Face_Normals(key, offset, count, normals);
  }

  public static void MShow_Net_Vertex_Normals(int key, int offset, int count, float[] normals) {
    HCSPINVOKE.MShow_Net_Vertex_Normals(key, offset, count, normals);
  }

  public static void MShow_Partial_Face_Regions(int key, int first_face, int face_count, int[] regions) {
    HCSPINVOKE.MShow_Partial_Face_Regions(key, first_face, face_count, regions);
  }

  /// <summary>
  /// face_count comes back through out while faces is a caller array, the same pairing
  /// MShow_Region_Faces_Count reduces to count only.
  /// </summary>
  public static void MShow_Region_Faces(int key, int region, out int face_count, int[] faces) {
    HCSPINVOKE.MShow_Region_Faces(key, region, out face_count, faces);
  }

  public static void MShow_Region_Faces_Count(int key, int region, out int face_count) {
    HCSPINVOKE.MShow_Region_Faces_Count(key, region, out face_count);
  }

  public static void MShow_Spec_Face_Col_By_FInd(int key, int count, int[] indices, float[] findices) {
    HCSPINVOKE.MShow_Spec_Face_Col_By_FInd(key, count, indices, findices);
  }

  public static void MShow_Spec_Face_Col_By_Value(int key, int count, int[] indices, float[] rgb) {
    HCSPINVOKE.MShow_Spec_Face_Col_By_Value(key, count, indices, rgb);
  }

  /// <summary>
  /// Takes the same output arrays as MShow_Face_Colors_With_Ex, but addresses faces through a faces
  /// array and count rather than offset and count.
  /// </summary>
  public static int MShow_Spec_Face_Colors_W_Ex(int key, string geometry, int count, int[] faces, byte[] result_type, float[] index_colors, float[] rgb_colors) {
    return HCSPINVOKE.MShow_Spec_Face_Colors_W_Ex(key, geometry, count, faces, result_type, index_colors, rgb_colors);
  }

  public static int MShow_Spec_Face_Normals_W_Ex(int key, int count, int[] indices, byte[] existence, float[] normals) {
    return HCSPINVOKE.MShow_Spec_Face_Normals_W_Ex(key, count, indices, existence, normals);
  }

  public static int MShow_Spec_Face_Vis_W_Ex(int key, int count, int[] indices, byte[] existence, byte[] visibilities) {
    return HCSPINVOKE.MShow_Spec_Face_Vis_W_Ex(key, count, indices, existence, visibilities);
  }

  public static void MShow_Spec_Vert_Col_By_FInd(int key, string type, int pcount, int[] offsets, float[] indices) {
    HCSPINVOKE.MShow_Spec_Vert_Col_By_FInd(key, type, pcount, offsets, indices);
  }

  public static void MShow_Spec_Vert_Col_By_Value(int key, string type, int count, int[] offsets, float[] rgb) {
    HCSPINVOKE.MShow_Spec_Vert_Col_By_Value(key, type, count, offsets, rgb);
  }

  /// <summary>
  /// Adds rgba_colors to the three output arrays the face variant uses, and forwards all four in
  /// the order shown.
  /// </summary>
  public static int MShow_Spec_Vert_Colors_W_Ex(int key, string geometry, int count, int[] vertices, byte[] result_type, float[] index_colors, float[] rgb_colors, float[] rgba_colors) {
    return HCSPINVOKE.MShow_Spec_Vert_Colors_W_Ex(key, geometry, count, vertices, result_type, index_colors, rgb_colors, rgba_colors);
  }

  public static int MShow_Spec_Vert_Normals_W_Ex(int key, int count, int[] indices, byte[] existence, float[] normals) {
    return HCSPINVOKE.MShow_Spec_Vert_Normals_W_Ex(key, count, indices, existence, normals);
  }

  /// <summary>
  /// number_parameters is an out value supplied by HCSPINVOKE, yet user_parameters must exist
  /// before the call. Its size therefore has to be chosen by the caller in advance.
  /// </summary>
  public static void MShow_Spec_Vertex_Parameters(int key, int count, int[] indices, out int number_parameters, float[] user_parameters) {
    HCSPINVOKE.MShow_Spec_Vertex_Parameters(key, count, indices, out number_parameters, user_parameters);
  }

  /// <summary>
  /// param_width is an out value, and the int result is passed back unchanged.
  /// </summary>
  public static int MShow_Spec_Vertex_Params_W_E(int key, int count, int[] specific_vertices, byte[] existence, out int param_width, float[] user_parameters) {
    return HCSPINVOKE.MShow_Spec_Vertex_Params_W_E(key, count, specific_vertices, existence, out param_width, user_parameters);
  }

  public static int MShow_Spec_Vertex_Vis_W_Ex(int key, int count, int[] indices, byte[] existence, byte[] visibilities) {
    return HCSPINVOKE.MShow_Spec_Vertex_Vis_W_Ex(key, count, indices, existence, visibilities);
  }

  /// <summary>
  /// Forwards indices1 and indices2 under one count, with the same shape as MSet_Specific_Edge_Vis.
  /// </summary>
  public static void MShow_Specific_Edge_Vis(int key, int count, int[] indices1, int[] indices2, byte[] settings) {
    HCSPINVOKE.MShow_Specific_Edge_Vis(key, count, indices1, indices2, settings);
  }

  public static void MShow_Specific_Face_Normals(int key, int count, int[] indices, float[] normals) {
    HCSPINVOKE.MShow_Specific_Face_Normals(key, count, indices, normals);
  }

  public static void MShow_Specific_Face_Vis(int key, int count, int[] indices, byte[] settings) {
    HCSPINVOKE.MShow_Specific_Face_Vis(key, count, indices, settings);
  }

  public static void MShow_Specific_Vert_Normals(int key, int count, int[] indices, float[] normals) {
    HCSPINVOKE.MShow_Specific_Vert_Normals(key, count, indices, normals);
  }

  public static void MShow_Specific_Vertex_Vis(int key, int count, int[] indices, byte[] settings) {
    HCSPINVOKE.MShow_Specific_Vertex_Vis(key, count, indices, settings);
  }

  /// <summary>
  /// pcount takes the place that count holds in the neighbouring methods: the name differs, but it
  /// sits in the same position after offset.
  /// </summary>
  public static void MShow_Vertex_Colors_By_FInd(int key, string type, int offset, int pcount, float[] indices) {
    HCSPINVOKE.MShow_Vertex_Colors_By_FInd(key, type, offset, pcount, indices);
  }

  public static void MShow_Vertex_Colors_By_Value(int key, string type, int offset, int count, float[] rgb) {
    HCSPINVOKE.MShow_Vertex_Colors_By_Value(key, type, offset, count, rgb);
  }

  /// <summary>
  /// The vertex form of the _With_Ex color query, with the extra rgba_colors array that
  /// MShow_Face_Colors_With_Ex does not take.
  /// </summary>
  public static int MShow_Vertex_Colors_With_Ex(int key, string geometry, int offset, int count, byte[] result_type, float[] index_colors, float[] rgb_colors, float[] rgba_colors) {
    return HCSPINVOKE.MShow_Vertex_Colors_With_Ex(key, geometry, offset, count, result_type, index_colors, rgb_colors, rgba_colors);
  }

  public static void MShow_Vertex_Normals(int key, int offset, int count, float[] normals) {
    HCSPINVOKE.MShow_Vertex_Normals(key, offset, count, normals);
  }

  public static int MShow_Vertex_Normals_W_Ex(int key, int offset, int count, byte[] existence, float[] normals) {
    return HCSPINVOKE.MShow_Vertex_Normals_W_Ex(key, offset, count, existence, normals);
  }

  /// <summary>
  /// Only an out int comes back, and no array is involved.
  /// </summary>
  public static void MShow_Vertex_Parameter_Size(int key, out int number) {
    HCSPINVOKE.MShow_Vertex_Parameter_Size(key, out number);
  }

  /// <summary>
  /// The array parameter is named arg4, and number is an out value assigned by HCSPINVOKE.
  /// </summary>
  public static void MShow_Vertex_Parameters(int key, int offset, int pcount, out int number, float[] arg4) {
    HCSPINVOKE.MShow_Vertex_Parameters(key, offset, pcount, out number, arg4);
  }

  public static int MShow_Vertex_Parameters_W_Ex(int key, int offset, int count, byte[] existence, out int param_width, float[] user_parameters) {
    return HCSPINVOKE.MShow_Vertex_Parameters_W_Ex(key, offset, count, existence, out param_width, user_parameters);
  }

  public static int MShow_Vertex_Vis_W_Ex(int key, int offset, int count, byte[] existence, byte[] visibilities) {
    return HCSPINVOKE.MShow_Vertex_Vis_W_Ex(key, offset, count, existence, visibilities);
  }

  public static void MShow_Vertex_Visibilities(int key, int offset, int count, byte[] settings) {
    HCSPINVOKE.MShow_Vertex_Visibilities(key, offset, count, settings);
  }

  /// <summary>
  /// MUnSet methods follow the argument shapes of their MSet counterparts, either key, offset and
  /// count or key, count and indices, but pass no values.
  /// </summary>
  public static void MUnSet_Character_Attributes(int key, int offset, int count, string options) {
    HCSPINVOKE.MUnSet_Character_Attributes(key, offset, count, options);
  }

  public static void MUnSet_Face_Colors(int key, int offset, int count) {
    HCSPINVOKE.MUnSet_Face_Colors(key, offset, count);
  }

  public static void MUnSet_Face_Normals(int key, int offset, int count) {
    HCSPINVOKE.MUnSet_Face_Normals(key, offset, count);
  }

  public static void MUnSet_Face_Visibilities(int key, int offset, int count) {
    HCSPINVOKE.MUnSet_Face_Visibilities(key, offset, count);
  }

  /// <summary>
  /// Here the index array is called faces, where the other Spec unset methods call it indices or
  /// offsets.
  /// </summary>
  public static void MUnSet_Spec_Face_Colors(int key, int count, int[] faces) {
    HCSPINVOKE.MUnSet_Spec_Face_Colors(key, count, faces);
  }

  public static void MUnSet_Spec_Vert_Parameters(int key, int count, int[] indices) {
    HCSPINVOKE.MUnSet_Spec_Vert_Parameters(key, count, indices);
  }

  public static void MUnSet_Spec_Vertex_Colors(int key, int count, int[] offsets) {
    HCSPINVOKE.MUnSet_Spec_Vertex_Colors(key, count, offsets);
  }

  /// <summary>
  /// The variants ending in 2 add a type string ahead of the index list or range. Otherwise they
  /// forward like the methods without it.
  /// </summary>
  public static void MUnSet_Spec_Vertex_Colors2(int key, string type, int count, int[] indices) {
    HCSPINVOKE.MUnSet_Spec_Vertex_Colors2(key, type, count, indices);
  }

  public static void MUnSet_Specific_Edge_Vis(int key, int count, int[] indices1, int[] indices2) {
    HCSPINVOKE.MUnSet_Specific_Edge_Vis(key, count, indices1, indices2);
  }

  public static void MUnSet_Specific_Face_Normals(int key, int count, int[] indices) {
    HCSPINVOKE.MUnSet_Specific_Face_Normals(key, count, indices);
  }

  public static void MUnSet_Specific_Face_Vis(int key, int count, int[] indices) {
    HCSPINVOKE.MUnSet_Specific_Face_Vis(key, count, indices);
  }

  public static void MUnSet_Specific_Vert_Normals(int key, int count, int[] indices) {
    HCSPINVOKE.MUnSet_Specific_Vert_Normals(key, count, indices);
  }

  public static void MUnSet_Specific_Vertex_Vis(int key, int count, int[] indices) {
    HCSPINVOKE.MUnSet_Specific_Vertex_Vis(key, count, indices);
  }

  public static void MUnSet_Vertex_Colors(int key, int offset, int count) {
    HCSPINVOKE.MUnSet_Vertex_Colors(key, offset, count);
  }

  public static void MUnSet_Vertex_Colors2(int key, string type, int offset, int count) {
    HCSPINVOKE.MUnSet_Vertex_Colors2(key, type, offset, count);
  }

  public static void MUnSet_Vertex_Normals(int key, int offset, int count) {
    HCSPINVOKE.MUnSet_Vertex_Normals(key, offset, count);
  }

  public static void MUnSet_Vertex_Parameters(int key, int offset, int count) {
    HCSPINVOKE.MUnSet_Vertex_Parameters(key, offset, count);
  }

  public static void MUnSet_Vertex_Visibilities(int key, int offset, int count) {
    HCSPINVOKE.MUnSet_Vertex_Visibilities(key, offset, count);
  }

  /// <summary>
  /// Returns HCSPINVOKE's int unchanged and forwards the which string as is.
  /// </summary>
  public static int Memory_Usage_By_Key(int key, string which) {
    return HCSPINVOKE.Memory_Usage_By_Key(key, which);
  }

  /// <summary>
  /// The colors go in as one string starting at offset. Modify_Color_Map_By_Value takes a
  /// color_space, a count and a float array instead.
  /// </summary>
  public static void Modify_Color_Map(int offset, string colors) {
    HCSPINVOKE.Modify_Color_Map(offset, colors);
  }

  public static void Modify_Color_Map_By_Value(int offset, string color_space, int count, float[] values) {
    HCSPINVOKE.Modify_Color_Map_By_Value(offset, color_space, count, values);
  }

  /// <summary>
  /// newowner is a string here, while Move_Key_By_Key takes the new owner as an int.
  /// </summary>
  public static void Move_By_Key(int key, string newowner) {
    HCSPINVOKE.Move_By_Key(key, newowner);
  }

  /// <summary>
  /// Takes three components di, dj, dk, while Move_Light_Position and Move_Light_Target take x, y,
  /// z.
  /// </summary>
  public static void Move_Distant_Light(int key, double di, double dj, double dk) {
    HCSPINVOKE.Move_Distant_Light(key, di, dj, dk);
  }

  public static void Move_Image(int key, double x, double y, double z) {
    HCSPINVOKE.Move_Image(key, x, y, z);
  }

  public static void Move_Key_By_Key(int key, int newowner) {
    HCSPINVOKE.Move_Key_By_Key(key, newowner);
  }

  public static void Move_Light_Position(int key, double x, double y, double z) {
    HCSPINVOKE.Move_Light_Position(key, x, y, z);
  }

  public static void Move_Light_Target(int key, double x, double y, double z) {
    HCSPINVOKE.Move_Light_Target(key, x, y, z);
  }

  /// <summary>
  /// Both arguments are strings, old then new, so reversing them compiles without complaint.
  /// </summary>
  public static void Move_Segment(string old_seg_name, string new_seg_name) {
    HCSPINVOKE.Move_Segment(old_seg_name, new_seg_name);
  }

  public static void Move_String_Cursor(int key, int row, int column) {
    HCSPINVOKE.Move_String_Cursor(key, row, column);
  }

  public static void Move_Text(int key, double x, double y, double z) {
    HCSPINVOKE.Move_Text(key, x, y, z);
  }

  /// <summary>
  /// Returns an int from HCSPINVOKE. The By_Key variant below additionally takes a target_segment
  /// int.
  /// </summary>
  public static int Named_Style_Segment(string style_name) {
    return HCSPINVOKE.Named_Style_Segment(style_name);
  }

  public static int Named_Style_Segment_By_Key(int target_segment, string style_name) {
    return HCSPINVOKE.Named_Style_Segment_By_Key(target_segment, style_name);
  }

  /// <summary>
  /// Most Open_ methods return void. Only Open_Segment and Open_Segment_Key_By_Key hand back an
  /// int.
  /// </summary>
  public static void Open_Edge(int offset1, int offset2) {
    HCSPINVOKE.Open_Edge(offset1, offset2);
  }

  public static void Open_Face(int id) {
    HCSPINVOKE.Open_Face(id);
  }

  public static void Open_Geometry(int key) {
    HCSPINVOKE.Open_Geometry(key);
  }

  public static void Open_LOD(int level) {
    HCSPINVOKE.Open_LOD(level);
  }

  public static void Open_Region(int region) {
    HCSPINVOKE.Open_Region(region);
  }

  /// <summary>
  /// Returns HCSPINVOKE's int, whereas Open_Segment_By_Key takes an int key and returns nothing.
  /// </summary>
  public static int Open_Segment(string segment) {
    return HCSPINVOKE.Open_Segment(segment);
  }

  public static void Open_Segment_By_Key(int key) {
    HCSPINVOKE.Open_Segment_By_Key(key);
  }

  /// <summary>
  /// Combines a parent int key with a child name and returns the int from HCSPINVOKE.
  /// </summary>
  public static int Open_Segment_Key_By_Key(int parent_segment, string child_segment_name) {
    return HCSPINVOKE.Open_Segment_Key_By_Key(parent_segment, child_segment_name);
  }

  public static void Open_Trim(int offset) {
    HCSPINVOKE.Open_Trim(offset);
  }

  public static void Open_Vertex(int offset) {
    HCSPINVOKE.Open_Vertex(offset);
  }

  /// <summary>
  /// The segname and segkey variants forward the same option_string, differing only in how the
  /// segment is named.
  /// </summary>
  public static void Optimize_Segment_Tree(string segname, string option_string) {
    HCSPINVOKE.Optimize_Segment_Tree(segname, option_string);
  }

  public static void Optimize_Segment_Tree_By_Key(int segkey, string option_string) {
    HCSPINVOKE.Optimize_Segment_Tree_By_Key(segkey, option_string);
  }

  /// <summary>
  /// Forwards theta and phi as doubles, in that order.
  /// </summary>
  public static void Orbit_Camera(double theta, double phi) {
    HCSPINVOKE.Orbit_Camera(theta, phi);
  }

  /// <summary>
  /// PShow_Net methods take a key count and a key array, and this wrapper does not check that the
  /// count matches the array's Length. The bool result is returned unchanged.
  /// </summary>
  public static bool PShow_Net_Callback(int key_count, int[] path_keys, System.Text.StringBuilder callbacks) {
    return HCSPINVOKE.PShow_Net_Callback(key_count, path_keys, callbacks);
  }

  /// <summary>
  /// position, target and up are caller arrays, width and height are out floats, and projection is
  /// a StringBuilder whose capacity the caller sets.
  /// </summary>
  public static int PShow_Net_Camera(int key_count, int[] path_keys, float[] position, float[] target, float[] up, out float width, out float height, System.Text.StringBuilder projection) {
    return HCSPINVOKE.PShow_Net_Camera(key_count, path_keys, position, target, up, out width, out height, projection);
  }

  /// <summary>
  /// The four out floats come back in xmin, xmax, ymin, ymax order.
  /// </summary>
  public static int PShow_Net_Camera_By_Volume(int count, int[] keys, System.Text.StringBuilder proj, out float xmin, out float xmax, out float ymin, out float ymax) {
    return HCSPINVOKE.PShow_Net_Camera_By_Volume(count, keys, proj, out xmin, out xmax, out ymin, out ymax);
  }

  public static int PShow_Net_Camera_Field(int key_count, int[] path_keys, out float width, out float height) {
    return HCSPINVOKE.PShow_Net_Camera_Field(key_count, path_keys, out width, out height);
  }

  /// <summary>
  /// Returns a bool and delivers limit through an out float.
  /// </summary>
  public static bool PShow_Net_Camera_Near_Limit(int count, int[] keys, out float limit) {
    return HCSPINVOKE.PShow_Net_Camera_Near_Limit(count, keys, out limit);
  }

  public static int PShow_Net_Camera_Position(int key_count, int[] path_keys, out float x, out float y, out float z) {
    return HCSPINVOKE.PShow_Net_Camera_Position(key_count, path_keys, out x, out y, out z);
  }

  public static int PShow_Net_Camera_Projection(int key_count, int[] path_keys, System.Text.StringBuilder projection) {
    return HCSPINVOKE.PShow_Net_Camera_Projection(key_count, path_keys, projection);
  }

  public static int PShow_Net_Camera_Target(int key_count, int[] path_keys, out float x, out float y, out float z) {
    return HCSPINVOKE.PShow_Net_Camera_Target(key_count, path_keys, out x, out y, out z);
  }

  public static int PShow_Net_Camera_Up_Vector(int key_count, int[] path_keys, out float x, out float y, out float z) {
    return HCSPINVOKE.PShow_Net_Camera_Up_Vector(key_count, path_keys, out x, out y, out z);
  }

  /// <summary>
  /// loopCount is out, but loopSizeArray and points must be allocated by the caller beforehand. The
  /// _Size variant below reports loopCount and totalPointCount through out parameters without
  /// taking those arrays.
  /// </summary>
  public static int PShow_Net_Clip_Region(int count, int[] keys, out int loopCount, int[] loopSizeArray, float[] points, System.Text.StringBuilder spec) {
    return HCSPINVOKE.PShow_Net_Clip_Region(count, keys, out loopCount, loopSizeArray, points, spec);
  }

  public static int PShow_Net_Clip_Region_Size(int count, int[] keys, out int loopCount, out int totalPointCount, System.Text.StringBuilder spec) {
    return HCSPINVOKE.PShow_Net_Clip_Region_Size(count, keys, out loopCount, out totalPointCount, spec);
  }

  public static bool PShow_Net_Color(int count, int[] keys, System.Text.StringBuilder color_spec) {
    return HCSPINVOKE.PShow_Net_Color(count, keys, color_spec);
  }

  public static bool PShow_Net_Color_Map(int key_count, int[] path_keys, System.Text.StringBuilder colors) {
    return HCSPINVOKE.PShow_Net_Color_Map(key_count, path_keys, colors);
  }

  /// <summary>
  /// count is out, while values must already be allocated. PShow_Net_Color_Map_Count reports a
  /// count through out with no array.
  /// </summary>
  public static bool PShow_Net_Color_Map_By_Value(int key_count, int[] path_keys, System.Text.StringBuilder color_space, out int count, float[] values) {
    return HCSPINVOKE.PShow_Net_Color_Map_By_Value(key_count, path_keys, color_space, out count, values);
  }

  public static bool PShow_Net_Color_Map_Count(int key_count, int[] path_keys, out int count) {
    return HCSPINVOKE.PShow_Net_Color_Map_Count(key_count, path_keys, out count);
  }

  public static bool PShow_Net_Color_Map_Length(int count, int[] keys, out int value) {
    return HCSPINVOKE.PShow_Net_Color_Map_Length(count, keys, out value);
  }

  /// <summary>
  /// Fills the options StringBuilder, whereas PShow_Net_Conditions_Length returns an int length
  /// through out for the same count and keys.
  /// </summary>
  public static bool PShow_Net_Conditions(int count, int[] keys, System.Text.StringBuilder options) {
    return HCSPINVOKE.PShow_Net_Conditions(count, keys, options);
  }

  public static bool PShow_Net_Conditions_Length(int count, int[] keys, out int length) {
    return HCSPINVOKE.PShow_Net_Conditions_Length(count, keys, out length);
  }

  public static bool PShow_Net_Driver_Options(int key_count, int[] path_keys, System.Text.StringBuilder list) {
    return HCSPINVOKE.PShow_Net_Driver_Options(key_count, path_keys, list);
  }

  public static bool PShow_Net_Edge_Pattern(int key_count, int[] path_keys, System.Text.StringBuilder pattern) {
    return HCSPINVOKE.PShow_Net_Edge_Pattern(key_count, path_keys, pattern);
  }

  /// <summary>
  /// Has the same parameter shape as PShow_Net_Edge_Pattern. Only the HCSPINVOKE entry differs.
  /// </summary>
  public static bool PShow_Net_Edge_Pattern_Exp(int count, int[] keys, System.Text.StringBuilder pattern) {
    return HCSPINVOKE.PShow_Net_Edge_Pattern_Exp(count, keys, pattern);
  }

  public static bool PShow_Net_Edge_Weight(int key_count, int[] path_keys, out float weight) {
    return HCSPINVOKE.PShow_Net_Edge_Weight(key_count, path_keys, out weight);
  }

  /// <summary>
  /// type and channel are input strings, rgb is an array, and texture and options are
  /// StringBuilders. All five follow keycount and pathkeys in this order.
  /// </summary>
  public static bool PShow_Net_Explicit_Color(int keycount, int[] pathkeys, string type, string channel, float[] rgb, System.Text.StringBuilder texture, System.Text.StringBuilder options) {
    return HCSPINVOKE.PShow_Net_Explicit_Color(keycount, pathkeys, type, channel, rgb, texture, options);
  }

  public static bool PShow_Net_Face_Pattern(int key_count, int[] path_keys, System.Text.StringBuilder pattern) {
    return HCSPINVOKE.PShow_Net_Face_Pattern(key_count, path_keys, pattern);
  }

  /// <summary>
  /// name is forwarded as an input string. PShow_Net_Glyph_Size takes the same name and returns an
  /// int size through out.
  /// </summary>
  public static bool PShow_Net_Glyph(int count, int[] keys, string name, System.Text.StringBuilder definition) {
    return HCSPINVOKE.PShow_Net_Glyph(count, keys, name, definition);
  }

  public static bool PShow_Net_Glyph_Size(int count, int[] keys, string name, out int size) {
    return HCSPINVOKE.PShow_Net_Glyph_Size(count, keys, name, out size);
  }

  public static bool PShow_Net_Handedness(int key_count, int[] path_keys, System.Text.StringBuilder value) {
    return HCSPINVOKE.PShow_Net_Handedness(key_count, path_keys, value);
  }

  public static bool PShow_Net_Heuristics(int key_count, int[] path_keys, System.Text.StringBuilder list) {
    return HCSPINVOKE.PShow_Net_Heuristics(key_count, path_keys, list);
  }

  public static bool PShow_Net_Line_Pattern(int key_count, int[] path_keys, System.Text.StringBuilder pattern) {
    return HCSPINVOKE.PShow_Net_Line_Pattern(key_count, path_keys, pattern);
  }

  /// <summary>
  /// Like PShow_Net_Line_Pattern, it forwards count, keys and a StringBuilder and returns
  /// HCSPINVOKE's bool unchanged.
  /// </summary>
  public static bool PShow_Net_Line_Pattern_Exp(int count, int[] keys, System.Text.StringBuilder pattern) {
    return HCSPINVOKE.PShow_Net_Line_Pattern_Exp(count, keys, pattern);
  }

}
