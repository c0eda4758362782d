// P/Invoke glue of the native library, one declaration for each function its wrappers call,
// typed from the callers. The native library is not on this machine: a call fails at run time.
internal static partial class HCSPINVOKE {
  /// <summary>
  /// Each declaration binds the first time it is called. At that call the runtime loads HCS under
  /// the platform's usual naming (HCS.dll, libHCS.so, libHCS.dylib) and looks up the EntryPoint
  /// string. A missing library or export therefore throws DllNotFoundException or
  /// EntryPointNotFoundException at that call, not when the class loads. No CharSet is given, so
  /// every string or StringBuilder without MarshalAs travels as a narrow, null-terminated copy. No
  /// SetLastError is set either, so Marshal.GetLastWin32Error after these calls does not describe
  /// them. arg0 here is one such copy, freed by the marshaller if the call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Abort_Program")]
  public static extern void Abort_Program(string arg0);

  /// <summary>
  /// float[] is blittable, so arg0 is pinned and the address of its first element is passed, with
  /// no copy in either direction. Native code sees no length, so the array has to hold at least as
  /// many elements as the export reads. A null array becomes a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Append_Modelling_Matrix")]
  public static extern void Append_Modelling_Matrix(float[] arg0);

  /// <summary>
  /// Marshalled like Append_Modelling_Matrix: arg0 is pinned rather than copied, for the call only,
  /// and carries no length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Append_Texture_Matrix")]
  public static extern void Append_Texture_Matrix(float[] arg0);

  /// <summary>
  /// arg1 is copied into a narrow, null-terminated buffer that the marshaller frees when the call
  /// returns, so native code must not keep the pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Apply_Attribute_Filter")]
  public static extern void Apply_Attribute_Filter(int arg0, string arg1);

  /// <summary>
  /// arg0 is an in/out buffer. Its current text is copied in, and whatever native code writes up to
  /// the terminator is copied back on return. No length goes with it, so Capacity is the only
  /// bound: new StringBuilder(64), for instance, leaves room for 64 characters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Await_Event")]
  public static extern void Await_Event(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Alias_Search")]
  public static extern void Begin_Alias_Search();

  /// <summary>
  /// The four doubles pass by value as 8-byte values between two narrow strings. The int result
  /// comes back directly, with no out parameter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Buffered_Selection")]
  public static extern int Begin_Buffered_Selection(string arg0, double arg1, double arg2, double arg3, double arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Callback_Name_Search")]
  public static extern void Begin_Callback_Name_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Color_Name_Search")]
  public static extern void Begin_Color_Name_Search();

  /// <summary>
  /// Both strings become separate narrow copies, freed after return. Passing null for either sends
  /// a null pointer, not an empty string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Contents_Search")]
  public static extern void Begin_Contents_Search(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Decimate_Shell")]
  public static extern void Begin_Decimate_Shell(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Error_Handler_Search")]
  public static extern void Begin_Error_Handler_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Exit_Handler_Search")]
  public static extern void Begin_Exit_Handler_Search();

  /// <summary>
  /// Same two-string shape as Begin_Contents_Search: each argument becomes its own temporary narrow
  /// copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Font_Search")]
  public static extern void Begin_Font_Search(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Glyph_Search")]
  public static extern void Begin_Glyph_Search();

  /// <summary>
  /// arg1 is pinned, not copied, and arg0 is the only count that crosses beside it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Highlight_Search")]
  public static extern void Begin_Highlight_Search(int arg0, int[] arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Line_Style_Search")]
  public static extern void Begin_Line_Style_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Local_Texture_Search")]
  public static extern void Begin_Local_Texture_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Named_Style_Search")]
  public static extern void Begin_Named_Style_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Open_Item_Search")]
  public static extern void Begin_Open_Item_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Open_Segment_Search")]
  public static extern void Begin_Open_Segment_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Segment_Search")]
  public static extern void Begin_Segment_Search(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Shader_Search")]
  public static extern void Begin_Shader_Search(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Shape_Search")]
  public static extern void Begin_Shape_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Shell_Selection")]
  public static extern void Begin_Shell_Selection();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Begin_Texture_Search")]
  public static extern void Begin_Texture_Search();

  /// <summary>
  /// A string path crosses here as a narrow copy; Bring_To_Front_By_Key passes an int by value
  /// instead and converts no text.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Bring_To_Front")]
  public static extern void Bring_To_Front(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Bring_To_Front_By_Key")]
  public static extern void Bring_To_Front_By_Key(int arg0);

  /// <summary>
  /// Without MarshalAs, a bool result is read as a four-byte integer. Zero gives false and every
  /// other value gives true, whether it is 1 or 0x100.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Check_Double_Precision")]
  public static extern bool Check_Double_Precision(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Check_For_Events")]
  public static extern int Check_For_Events();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Close_Edge")]
  public static extern void Close_Edge();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Close_Face")]
  public static extern void Close_Face();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Close_Geometry")]
  public static extern void Close_Geometry();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Close_LOD")]
  public static extern void Close_LOD();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Close_Region")]
  public static extern void Close_Region();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Close_Segment")]
  public static extern void Close_Segment();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Close_Trim")]
  public static extern void Close_Trim();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Close_Vertex")]
  public static extern void Close_Vertex();

  /// <summary>
  /// The four doubles go by value, and the int result is the only output.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Collect_Area_Samples")]
  public static extern int Collect_Area_Samples(double arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Commit_Proxy")]
  public static extern void Commit_Proxy(int arg0, string arg1);

  /// <summary>
  /// arg1 is pinned for the call, with arg0 as the only count beside it. The bool result is read as
  /// four bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compile_Shader")]
  public static extern bool Compile_Shader(int arg0, int[] arg1, string arg2);

  /// <summary>
  /// Eleven parameters cross in order, and none is named on the native side, so position is the
  /// whole contract. Swapping two float[] arguments still compiles and runs, with the arrays' roles
  /// exchanged. The arrays are pinned; arg10 is a narrow copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Boolean_Shell")]
  public static extern int Compute_Boolean_Shell(int arg0, float[] arg1, float[] arg2, int arg3, int[] arg4, int arg5, float[] arg6, float[] arg7, int arg8, int[] arg9, string arg10);

  /// <summary>
  /// The first eleven parameters are the same as in Compute_Boolean_Shell. arg11 to arg14 are
  /// pinned as well, so anything the export writes into them shows up in the caller's arrays.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Boolean_Shell2")]
  public static extern int Compute_Boolean_Shell2(int arg0, float[] arg1, float[] arg2, int arg3, int[] arg4, int arg5, float[] arg6, float[] arg7, int arg8, int[] arg9, string arg10, float[] arg11, float[] arg12, byte[] arg13, byte[] arg14);

  /// <summary>
  /// arg1 and arg2 are both pinned. arg0 is the only count, and the int result is the only scalar
  /// output.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Capping_Shell")]
  public static extern int Compute_Capping_Shell(int arg0, int[] arg1, float[] arg2);

  /// <summary>
  /// arg1 and arg2 are output arrays filled in place. They must be allocated before the call,
  /// because the marshaller creates no array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Circumcuboid")]
  public static extern bool Compute_Circumcuboid(string arg0, float[] arg1, float[] arg2);

  /// <summary>
  /// Same outputs as Compute_Circumcuboid, with an int by value in place of the narrow string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Circumcuboid_By_Key")]
  public static extern bool Compute_Circumcuboid_By_Key(int arg0, float[] arg1, float[] arg2);

  /// <summary>
  /// arg2 is an out float written through a pointer to the caller's variable; arg1 is filled in
  /// place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Circumsphere")]
  public static extern bool Compute_Circumsphere(string arg0, float[] arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Circumsphere_By_Key")]
  public static extern bool Compute_Circumsphere_By_Key(int arg0, float[] arg1, out float arg2);

  /// <summary>
  /// arg2 is pinned and written in place. The two strings are separate narrow copies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Color")]
  public static extern bool Compute_Color(string arg0, string arg1, float[] arg2);

  /// <summary>
  /// arg1 goes in and arg3 comes back. Both are pinned float arrays, and neither carries a length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Color_By_Value")]
  public static extern bool Compute_Color_By_Value(string arg0, float[] arg1, string arg2, float[] arg3);

  /// <summary>
  /// arg3 is pinned and written in place, but its length is fixed before the call while arg2 is
  /// known only after it. arg3 therefore has to be allocated for the largest result the input can
  /// produce. The int arguments are the only sizes native code receives for the arrays.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Convex_Hull")]
  public static extern void Compute_Convex_Hull(int arg0, float[] arg1, out int arg2, int[] arg3);

  /// <summary>
  /// arg2 is read and arg4 written, both pinned. The three strings are separate narrow copies,
  /// freed after return.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Coordinates")]
  public static extern bool Compute_Coordinates(string arg0, string arg1, float[] arg2, string arg3, float[] arg4);

  /// <summary>
  /// arg1 is pinned and arg0 is the only count beside it. The rest of the parameters are the same
  /// as in Compute_Coordinates.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Coordinates_By_Path")]
  public static extern bool Compute_Coordinates_By_Path(int arg0, int[] arg1, string arg2, float[] arg3, string arg4, float[] arg5);

  /// <summary>
  /// Each array is pinned separately. Passing the same array for two arguments gives native code
  /// two pointers to one block of memory.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Cross_Product")]
  public static extern void Compute_Cross_Product(float[] arg0, float[] arg1, float[] arg2);

  /// <summary>
  /// The result is a double even though both inputs are float arrays.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Dot_Product")]
  public static extern double Compute_Dot_Product(float[] arg0, float[] arg1);

  /// <summary>
  /// arg3 is allocated by the caller, while arg2 comes back only afterwards.
  /// Compute_Face_Neighborhood_Si takes the same two ints and returns just an out int, so that
  /// value is available before this call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Face_Neighborhood")]
  public static extern void Compute_Face_Neighborhood(int arg0, int arg1, out int arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Face_Neighborhood_Si")]
  public static extern void Compute_Face_Neighborhood_Si(int arg0, int arg1, out int arg2);

  /// <summary>
  /// arg0 is filled in place; the caller allocates it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Identity_Matrix")]
  public static extern void Compute_Identity_Matrix(float[] arg0);

  /// <summary>
  /// arg8 and arg10 come back as counts only after the call, yet arg9 and arg11 have to be
  /// allocated before it. Show_Intersect_Polyline_Size takes the same arg0 to arg7 and returns two
  /// out ints ahead of this call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Intersect_Polyline")]
  public static extern int Compute_Intersect_Polyline(int arg0, float[] arg1, int arg2, int[] arg3, int arg4, float[] arg5, int arg6, int[] arg7, out int arg8, int[] arg9, out int arg10, float[] arg11);

  /// <summary>
  /// arg0 is read and arg1 written. Both are pinned, and neither length is checked.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Matrix_Adjoint")]
  public static extern void Compute_Matrix_Adjoint(float[] arg0, float[] arg1);

  /// <summary>
  /// The result is a double computed from a float array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Matrix_Determinant")]
  public static extern double Compute_Matrix_Determinant(float[] arg0);

  /// <summary>
  /// arg1 is pinned and written in place. The bool result is read as four bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Matrix_Inverse")]
  public static extern bool Compute_Matrix_Inverse(float[] arg0, float[] arg1);

  /// <summary>
  /// Three separate pins. Passing the same array as both input and output hands native code aliased
  /// pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Matrix_Product")]
  public static extern void Compute_Matrix_Product(float[] arg0, float[] arg1, float[] arg2);

  /// <summary>
  /// arg6, arg8, arg9 and arg10 are allocated by the caller, while arg5 and arg7 arrive only on
  /// return. None of the arrays carries a length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Minimized_Shell")]
  public static extern void Compute_Minimized_Shell(int arg0, float[] arg1, int arg2, int[] arg3, string arg4, out int arg5, float[] arg6, out int arg7, int[] arg8, int[] arg9, int[] arg10);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Normalized_Matrix")]
  public static extern bool Compute_Normalized_Matrix(float[] arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Normalized_Vector")]
  public static extern bool Compute_Normalized_Vector(float[] arg0, float[] arg1);

  /// <summary>
  /// Four doubles go by value; arg4 is the only output and is filled in place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Offaxis_Rotation")]
  public static extern void Compute_Offaxis_Rotation(double arg0, double arg1, double arg2, double arg3, float[] arg4);

  /// <summary>
  /// Six doubles go by value, and one pinned array receives the output.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Offcenter_Rotation")]
  public static extern void Compute_Offcenter_Rotation(double arg0, double arg1, double arg2, double arg3, double arg4, double arg5, float[] arg6);

  /// <summary>
  /// arg7, arg9, arg10 and arg11 are filled in place and must already be large enough. arg6 and
  /// arg8 report counts only after the call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Optimized_Shell")]
  public static extern void Compute_Optimized_Shell(int arg0, float[] arg1, float[] arg2, int arg3, int[] arg4, string arg5, out int arg6, float[] arg7, out int arg8, int[] arg9, int[] arg10, int[] arg11);

  /// <summary>
  /// Only a count comes back here. Compute_Polyline_From_Curve takes the same int and string plus
  /// an output array that this count precedes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Pline_From_Crv_Size")]
  public static extern void Compute_Pline_From_Crv_Size(int arg0, string arg1, out int arg2);

  /// <summary>
  /// arg0, arg2 and arg4 are pinned. arg1 and arg3 are the only sizes that cross.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Point_Inside_Shell")]
  public static extern bool Compute_Point_Inside_Shell(float[] arg0, int arg1, float[] arg2, int arg3, int[] arg4);

  /// <summary>
  /// arg1 is a double by value among pinned float arrays.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Point_On_Shell")]
  public static extern bool Compute_Point_On_Shell(float[] arg0, double arg1, int arg2, float[] arg3, int arg4, int[] arg5);

  /// <summary>
  /// arg8 and arg9 are filled in place. The int result is returned separately from them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Points_Distance_F_S2")]
  public static extern int Compute_Points_Distance_F_S2(int arg0, float[] arg1, double arg2, int arg3, float[] arg4, int arg5, int[] arg6, string arg7, float[] arg8, int[] arg9);

  /// <summary>
  /// Same as Compute_Points_Distance_F_S2 without the trailing int array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Points_Distance_F_Sh")]
  public static extern int Compute_Points_Distance_F_Sh(int arg0, float[] arg1, double arg2, int arg3, float[] arg4, int arg5, int[] arg6, string arg7, float[] arg8);

  /// <summary>
  /// arg8 is allocated by the caller and filled in place. Every array here is pinned, so any of
  /// them is writable by the export.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Points_Inside_Shell")]
  public static extern void Compute_Points_Inside_Shell(int arg0, float[] arg1, float[] arg2, int arg3, float[] arg4, int arg5, int[] arg6, string arg7, int[] arg8);

  /// <summary>
  /// arg7 is written in place; the int result is a separate return value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Points_On_Shell")]
  public static extern int Compute_Points_On_Shell(int arg0, float[] arg1, double arg2, int arg3, float[] arg4, int arg5, int[] arg6, int[] arg7);

  /// <summary>
  /// arg3 receives the output. arg0 is the only count for arg1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Polygon_Normal")]
  public static extern bool Compute_Polygon_Normal(int arg0, float[] arg1, string arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Polygon_Plane")]
  public static extern bool Compute_Polygon_Plane(int arg0, float[] arg1, string arg2, float[] arg3);

  /// <summary>
  /// arg3 has to be allocated before arg2 is known. Compute_Pline_From_Crv_Size returns a count for
  /// the same int and string first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Polyline_From_Curve")]
  public static extern bool Compute_Polyline_From_Curve(int arg0, string arg1, out int arg2, float[] arg3);

  /// <summary>
  /// Three doubles go by value; arg3 is filled in place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Rotation_Matrix")]
  public static extern void Compute_Rotation_Matrix(double arg0, double arg1, double arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Scale_Matrix")]
  public static extern void Compute_Scale_Matrix(double arg0, double arg1, double arg2, float[] arg3);

  /// <summary>
  /// Four out floats are written through pointers to the caller's variables. The strings are narrow
  /// copies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Screen_Extent")]
  public static extern void Compute_Screen_Extent(string arg0, string arg1, out float arg2, out float arg3, out float arg4, out float arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Screen_Extent_By_Key")]
  public static extern void Compute_Screen_Extent_By_Key(int arg0, string arg1, out float arg2, out float arg3, out float arg4, out float arg5);

  /// <summary>
  /// arg1 is pinned, with arg0 as its only count. Four out floats follow.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Screen_Extent_By_Pat")]
  public static extern void Compute_Screen_Extent_By_Pat(int arg0, int[] arg1, string arg2, out float arg3, out float arg4, out float arg5, out float arg6);

  /// <summary>
  /// The int return is the only output. The strings are narrow copies, and the doubles go by value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection")]
  public static extern int Compute_Selection(string arg0, string arg1, string arg2, double arg3, double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_By_Area")]
  public static extern int Compute_Selection_By_Area(string arg0, string arg1, string arg2, double arg3, double arg4, double arg5, double arg6);

  /// <summary>
  /// arg3 is pinned; arg2 is an int by value beside it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_By_Key")]
  public static extern int Compute_Selection_By_Key(string arg0, string arg1, int arg2, float[] arg3);

  /// <summary>
  /// arg3 is the only count for arg4.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_By_Polygon")]
  public static extern int Compute_Selection_By_Polygon(string arg0, string arg1, string arg2, int arg3, float[] arg4);

  /// <summary>
  /// The runtime looks up the EntryPoint text, not the method name. The managed name can be changed
  /// freely, but the EntryPoint string must match the export exactly, abbreviations included.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_By_Polylin")]
  public static extern int Compute_Selection_By_Polylin(string arg0, string arg1, string arg2, int arg3, float[] arg4);

  /// <summary>
  /// arg2 and arg3 are pinned and carry no length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_By_Ray")]
  public static extern int Compute_Selection_By_Ray(string arg0, string arg1, float[] arg2, float[] arg3);

  /// <summary>
  /// arg2 and arg4 are the only counts beside arg3 and arg5.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_By_Sh_W_Op")]
  public static extern int Compute_Selection_By_Sh_W_Op(string arg0, string arg1, int arg2, float[] arg3, int arg4, int[] arg5, string arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_By_Shell")]
  public static extern int Compute_Selection_By_Shell(string arg0, string arg1, int arg2, float[] arg3, int arg4, int[] arg5);

  /// <summary>
  /// arg5, a narrow copy, sits between two pinned arrays, arg4 and arg6.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_By_Swept_2")]
  public static extern int Compute_Selection_By_Swept_2(string arg0, string arg1, int arg2, int arg3, float[] arg4, string arg5, float[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_By_Swept_S")]
  public static extern int Compute_Selection_By_Swept_S(string arg0, string arg1, int arg2, int arg3, float[] arg4, string arg5);

  /// <summary>
  /// Six doubles go by value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_By_Volume")]
  public static extern int Compute_Selection_By_Volume(string arg0, string arg1, string arg2, double arg3, double arg4, double arg5, double arg6, double arg7, double arg8);

  /// <summary>
  /// The result is a 4-byte float here, while DCompute_Selection_Dist_By_S returns an 8-byte
  /// double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Selection_Dist_By_Sh")]
  public static extern float Compute_Selection_Dist_By_Sh(string arg0, string arg1, int arg2, float[] arg3, int arg4, int[] arg5, string arg6);

  /// <summary>
  /// arg8 is an in/out buffer bounded only by its Capacity. arg1, arg3, arg5 and arg7 are pinned.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Shell_Enclosure")]
  public static extern void Compute_Shell_Enclosure(int arg0, float[] arg1, int arg2, int[] arg3, int arg4, float[] arg5, int arg6, int[] arg7, global::System.Text.StringBuilder arg8);

  /// <summary>
  /// Five int arrays are pinned. arg4 to arg7 cross without sizes of their own.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Subshell")]
  public static extern int Compute_Subshell(int arg0, int arg1, int[] arg2, int arg3, int[] arg4, int[] arg5, int[] arg6, int[] arg7);

  /// <summary>
  /// arg2, arg3 and arg4 come back through pointers to the caller's variables. arg1 is pinned.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Swept_Shell")]
  public static extern int Compute_Swept_Shell(int arg0, float[] arg1, out int arg2, out int arg3, out int arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Swept_Shell_Along_P")]
  public static extern void Compute_Swept_Shell_Along_P(int arg0, int arg1, float[] arg2, string arg3);

  /// <summary>
  /// arg3 is a ushort array, pinned like any blittable array and filled in place. arg2 arrives only
  /// after the call, so arg3 has to be big enough beforehand.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text16_From_Text")]
  public static extern void Compute_Text16_From_Text(string arg0, string arg1, out int arg2, ushort[] arg3);

  /// <summary>
  /// Two out floats, and a bool result read as four bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Extent")]
  public static extern bool Compute_Text_Extent(string arg0, string arg1, out float arg2, out float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Extent_By_Key")]
  public static extern bool Compute_Text_Extent_By_Key(int arg0, out float arg1, out float arg2);

  /// <summary>
  /// arg1 is pinned, with arg0 as its only count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Extent_By_Path")]
  public static extern bool Compute_Text_Extent_By_Path(int arg0, int[] arg1, string arg2, out float arg3, out float arg4);

  /// <summary>
  /// arg3 is a byte array passed as a bare pointer with no length. Where its data ends has to be
  /// recognisable from the bytes themselves or from another argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Extent_Enc_Path")]
  public static extern void Compute_Text_Extent_Enc_Path(int arg0, int[] arg1, string arg2, byte[] arg3, out float arg4, out float arg5);

  /// <summary>
  /// Same byte[] rule as Compute_Text_Extent_Enc_Path: arg2 crosses as a bare pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Extent_With_Enc")]
  public static extern void Compute_Text_Extent_With_Enc(string arg0, string arg1, byte[] arg2, out float arg3, out float arg4);

  /// <summary>
  /// arg1 is pinned ushort data with arg0 beside it. arg3 receives narrow text bounded only by its
  /// Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_From_Text16")]
  public static extern void Compute_Text_From_Text16(int arg0, ushort[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  /// <summary>
  /// arg1 is an out value although it sits among inputs. arg6 has to be sized before arg5 is
  /// returned. Compute_Text_Metrics_Size takes the same inputs and returns both out ints first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Metrics")]
  public static extern bool Compute_Text_Metrics(int arg0, out int arg1, string arg2, byte[] arg3, string arg4, out int arg5, float[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Metrics_Size")]
  public static extern bool Compute_Text_Metrics_Size(int arg0, out int arg1, string arg2, byte[] arg3, string arg4, out int arg5);

  /// <summary>
  /// arg3 and arg5 are filled in place, while arg2 and arg4 report counts only after the call.
  /// Compute_Text_Outline_Size returns two out ints for the same strings beforehand.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Outline")]
  public static extern void Compute_Text_Outline(string arg0, string arg1, out int arg2, float[] arg3, out int arg4, int[] arg5);

  /// <summary>
  /// Key-based form; Compute_Text_Outline_Size_By returns its two out ints for the same key first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Outline_By_Key")]
  public static extern void Compute_Text_Outline_By_Key(int arg0, out int arg1, float[] arg2, out int arg3, int[] arg4);

  /// <summary>
  /// arg1 is pinned with arg0 beside it. Compute_Text_Outline_Size_Pa takes the same path and
  /// string and returns the two out ints first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Outline_By_Path")]
  public static extern void Compute_Text_Outline_By_Path(int arg0, int[] arg1, string arg2, out int arg3, float[] arg4, out int arg5, int[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Outline_Size")]
  public static extern void Compute_Text_Outline_Size(string arg0, string arg1, out int arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Outline_Size_By")]
  public static extern void Compute_Text_Outline_Size_By(int arg0, out int arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Outline_Size_Pa")]
  public static extern void Compute_Text_Outline_Size_Pa(int arg0, int[] arg1, string arg2, out int arg3, out int arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Outline_Size_Wi")]
  public static extern void Compute_Text_Outline_Size_Wi(string arg0, string arg1, byte[] arg2, out int arg3, out int arg4);

  /// <summary>
  /// arg2 is bytes with no length. Compute_Text_Outline_Size_Wi takes the same three inputs and
  /// returns the two out ints first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Text_Outline_With_En")]
  public static extern void Compute_Text_Outline_With_En(string arg0, string arg1, byte[] arg2, out int arg3, float[] arg4, out int arg5, int[] arg6);

  /// <summary>
  /// arg3 receives the result in place. The three strings are separate narrow copies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Transform")]
  public static extern bool Compute_Transform(string arg0, string arg1, string arg2, float[] arg3);

  /// <summary>
  /// arg1 is pinned, with arg0 as its only count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Transform_By_Path")]
  public static extern bool Compute_Transform_By_Path(int arg0, int[] arg1, string arg2, string arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Transformed_Plane")]
  public static extern bool Compute_Transformed_Plane(float[] arg0, float[] arg1, float[] arg2);

  /// <summary>
  /// arg0 is the only count that crosses for the three pinned arrays.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Transformed_Planes")]
  public static extern bool Compute_Transformed_Planes(int arg0, float[] arg1, float[] arg2, float[] arg3);

  /// <summary>
  /// arg0 is the only count that crosses for the three pinned arrays.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Transformed_Points")]
  public static extern void Compute_Transformed_Points(int arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Translation_Matrix")]
  public static extern void Compute_Translation_Matrix(double arg0, double arg1, double arg2, float[] arg3);

  /// <summary>
  /// arg4 has to be allocated before arg3 is known. Compute_Triangulation_Size takes the same three
  /// inputs and returns that out int alone.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Triangulation")]
  public static extern void Compute_Triangulation(float[] arg0, int arg1, int[] arg2, out int arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Triangulation_Size")]
  public static extern void Compute_Triangulation_Size(float[] arg0, int arg1, int[] arg2, out int arg3);

  /// <summary>
  /// The result is a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Vector_Angle")]
  public static extern double Compute_Vector_Angle(float[] arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Compute_Vector_Length")]
  public static extern double Compute_Vector_Length(float[] arg0);

  /// <summary>
  /// The int result is the only output; both strings are narrow copies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Conditional_Include")]
  public static extern int Conditional_Include(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Conditional_Include_By_Key")]
  public static extern int Conditional_Include_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Conditional_Include_Key_By_Ke")]
  public static extern int Conditional_Include_Key_By_Ke(int arg0, string arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Conditional_Named_Style")]
  public static extern int Conditional_Named_Style(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Conditional_Named_Style_By_Key")]
  public static extern int Conditional_Named_Style_By_Key(int arg0, string arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Conditional_Reference")]
  public static extern int Conditional_Reference(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Conditional_Reference_By_Key")]
  public static extern int Conditional_Reference_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Conditional_Style")]
  public static extern int Conditional_Style(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Conditional_Style_By_Key")]
  public static extern int Conditional_Style_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Control_Update")]
  public static extern void Control_Update(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Control_Update_Area")]
  public static extern void Control_Update_Area(string arg0, double arg1, double arg2, double arg3, double arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Control_Update_Area_By_Key")]
  public static extern void Control_Update_Area_By_Key(int arg0, double arg1, double arg2, double arg3, double arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Control_Update_By_Key")]
  public static extern void Control_Update_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Convert_Precision")]
  public static extern bool Convert_Precision(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Copy_Geometry")]
  public static extern int Copy_Geometry(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Copy_Segment")]
  public static extern int Copy_Segment(string arg0, string arg1);

  /// <summary>
  /// arg3 and arg4 are pinned int arrays with arg2 as the only count beside them. Any write the
  /// export makes to them lands in the caller's arrays.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Copy_Segment_With_Mapping")]
  public static extern int Copy_Segment_With_Mapping(string arg0, string arg1, int arg2, int[] arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Create_Proxy")]
  public static extern int Create_Proxy(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Create_Segment")]
  public static extern int Create_Segment(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Create_Segment_Key_By_Key")]
  public static extern int Create_Segment_Key_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Create_Trim_Collection")]
  public static extern void Create_Trim_Collection();

  /// <summary>
  /// Double twin of Append_Modelling_Matrix. arg0 is a pinned double[], and the compiler rejects a
  /// float[] here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DAppend_Modelling_Matrix")]
  public static extern void DAppend_Modelling_Matrix(double[] arg0);

  /// <summary>
  /// Only arg1 and arg6 are double[]. arg2, arg7, arg11 and arg12 remain float[] exactly as in
  /// Compute_Boolean_Shell2, and arg13 and arg14 remain byte[]. Every array is pinned for the call,
  /// so anything the export writes into them appears in the caller's arrays without an Out
  /// attribute.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Boolean_Shell")]
  public static extern int DCompute_Boolean_Shell(int arg0, double[] arg1, float[] arg2, int arg3, int[] arg4, int arg5, double[] arg6, float[] arg7, int arg8, int[] arg9, string arg10, float[] arg11, float[] arg12, byte[] arg13, byte[] arg14);

  /// <summary>
  /// Element type is fixed per declaration: double[] here, float[] in Compute_Circumcuboid. Nothing
  /// converts between them at run time.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Circumcuboid")]
  public static extern bool DCompute_Circumcuboid(string arg0, double[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Circumcuboid_By_Key")]
  public static extern bool DCompute_Circumcuboid_By_Key(int arg0, double[] arg1, double[] arg2);

  /// <summary>
  /// arg2 is an out double here and an out float in Compute_Circumsphere.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Circumsphere")]
  public static extern bool DCompute_Circumsphere(string arg0, double[] arg1, out double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Circumsphere_By_Key")]
  public static extern bool DCompute_Circumsphere_By_Key(int arg0, double[] arg1, out double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Coordinates")]
  public static extern bool DCompute_Coordinates(string arg0, string arg1, double[] arg2, string arg3, double[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Coordinates_By_Path")]
  public static extern bool DCompute_Coordinates_By_Path(int arg0, int[] arg1, string arg2, double[] arg3, string arg4, double[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Cross_Product")]
  public static extern void DCompute_Cross_Product(double[] arg0, double[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Dot_Product")]
  public static extern double DCompute_Dot_Product(double[] arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Identity_Matrix")]
  public static extern void DCompute_Identity_Matrix(double[] arg0);

  /// <summary>
  /// Same shape as Compute_Intersect_Polyline with double arrays. DShow_Intersect_Polyline_Size
  /// returns the two out ints first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Intersect_Polyline")]
  public static extern int DCompute_Intersect_Polyline(int arg0, double[] arg1, int arg2, int[] arg3, int arg4, double[] arg5, int arg6, int[] arg7, out int arg8, int[] arg9, out int arg10, double[] arg11);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Matrix_Adjoint")]
  public static extern void DCompute_Matrix_Adjoint(double[] arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Matrix_Determinant")]
  public static extern double DCompute_Matrix_Determinant(double[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Matrix_Inverse")]
  public static extern bool DCompute_Matrix_Inverse(double[] arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Matrix_Product")]
  public static extern void DCompute_Matrix_Product(double[] arg0, double[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Normalized_Matrix")]
  public static extern bool DCompute_Normalized_Matrix(double[] arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Normalized_Vector")]
  public static extern bool DCompute_Normalized_Vector(double[] arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Offaxis_Rotation")]
  public static extern void DCompute_Offaxis_Rotation(double arg0, double arg1, double arg2, double arg3, double[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Offcenter_Rotation")]
  public static extern void DCompute_Offcenter_Rotation(double arg0, double arg1, double arg2, double arg3, double arg4, double arg5, double[] arg6);

  /// <summary>
  /// arg1 and arg7 are double[] while arg2 stays float[]. arg6 and arg8 come back only after the
  /// call, so arg7, arg9, arg10 and arg11 have to be large enough in advance.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Optimized_Shell")]
  public static extern void DCompute_Optimized_Shell(int arg0, double[] arg1, float[] arg2, int arg3, int[] arg4, string arg5, out int arg6, double[] arg7, out int arg8, int[] arg9, int[] arg10, int[] arg11);

  /// <summary>
  /// Returns only a count, for the same int and string that DCompute_Polyline_From_Curve takes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Pline_From_Crv_Size")]
  public static extern void DCompute_Pline_From_Crv_Size(int arg0, string arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Point_Inside_Shell")]
  public static extern bool DCompute_Point_Inside_Shell(double[] arg0, int arg1, double[] arg2, int arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Point_On_Shell")]
  public static extern bool DCompute_Point_On_Shell(double[] arg0, double arg1, int arg2, double[] arg3, int arg4, int[] arg5);

  /// <summary>
  /// arg8 is a double[] and arg9 an int[], both filled in place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Points_Distance_FS2")]
  public static extern int DCompute_Points_Distance_FS2(int arg0, double[] arg1, double arg2, int arg3, double[] arg4, int arg5, int[] arg6, string arg7, double[] arg8, int[] arg9);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Points_Distance_F_S")]
  public static extern int DCompute_Points_Distance_F_S(int arg0, double[] arg1, double arg2, int arg3, double[] arg4, int arg5, int[] arg6, string arg7, double[] arg8);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Points_Inside_Shell")]
  public static extern void DCompute_Points_Inside_Shell(int arg0, double[] arg1, double[] arg2, int arg3, double[] arg4, int arg5, int[] arg6, string arg7, int[] arg8);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Points_On_Shell")]
  public static extern int DCompute_Points_On_Shell(int arg0, double[] arg1, double arg2, int arg3, double[] arg4, int arg5, int[] arg6, int[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Polygon_Normal")]
  public static extern bool DCompute_Polygon_Normal(int arg0, double[] arg1, string arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Polygon_Plane")]
  public static extern bool DCompute_Polygon_Plane(int arg0, double[] arg1, string arg2, double[] arg3);

  /// <summary>
  /// arg3 is allocated before arg2 comes back; DCompute_Pline_From_Crv_Size returns a count first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Polyline_From_Curve")]
  public static extern bool DCompute_Polyline_From_Curve(int arg0, string arg1, out int arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Rotation_Matrix")]
  public static extern void DCompute_Rotation_Matrix(double arg0, double arg1, double arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Scale_Matrix")]
  public static extern void DCompute_Scale_Matrix(double arg0, double arg1, double arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Selection_By_Key")]
  public static extern int DCompute_Selection_By_Key(string arg0, string arg1, int arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Selection_By_Ray")]
  public static extern int DCompute_Selection_By_Ray(string arg0, string arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Selection_By_Sh_W_O")]
  public static extern int DCompute_Selection_By_Sh_W_O(string arg0, string arg1, int arg2, double[] arg3, int arg4, int[] arg5, string arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Selection_By_Shell")]
  public static extern int DCompute_Selection_By_Shell(string arg0, string arg1, int arg2, double[] arg3, int arg4, int[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Selection_By_Swpt_2")]
  public static extern int DCompute_Selection_By_Swpt_2(string arg0, string arg1, int arg2, int arg3, double[] arg4, string arg5, double[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Selection_By_Swpt_S")]
  public static extern int DCompute_Selection_By_Swpt_S(string arg0, string arg1, int arg2, int arg3, double[] arg4, string arg5);

  /// <summary>
  /// The result is an 8-byte double here, where Compute_Selection_Dist_By_Sh returns a 4-byte
  /// float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Selection_Dist_By_S")]
  public static extern double DCompute_Selection_Dist_By_S(string arg0, string arg1, int arg2, double[] arg3, int arg4, int[] arg5, string arg6);

  /// <summary>
  /// arg8 is bounded only by its Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Shell_Enclosure")]
  public static extern void DCompute_Shell_Enclosure(int arg0, double[] arg1, int arg2, int[] arg3, int arg4, double[] arg5, int arg6, int[] arg7, global::System.Text.StringBuilder arg8);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Swept_Shell")]
  public static extern int DCompute_Swept_Shell(int arg0, double[] arg1, out int arg2, out int arg3, out int arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Swept_Shell_Along_P")]
  public static extern void DCompute_Swept_Shell_Along_P(int arg0, int arg1, double[] arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Transform")]
  public static extern bool DCompute_Transform(string arg0, string arg1, string arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Transform_By_Path")]
  public static extern bool DCompute_Transform_By_Path(int arg0, int[] arg1, string arg2, string arg3, double[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Transformed_Plane")]
  public static extern bool DCompute_Transformed_Plane(double[] arg0, double[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Transformed_Planes")]
  public static extern bool DCompute_Transformed_Planes(int arg0, double[] arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Transformed_Points")]
  public static extern void DCompute_Transformed_Points(int arg0, double[] arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Translation_Matrix")]
  public static extern void DCompute_Translation_Matrix(double arg0, double arg1, double arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Vector_Angle")]
  public static extern double DCompute_Vector_Angle(double[] arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DCompute_Vector_Length")]
  public static extern double DCompute_Vector_Length(double[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DDolly_Camera")]
  public static extern void DDolly_Camera(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Circle")]
  public static extern void DEdit_Circle(int arg0, double[] arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Circle_By_Radius")]
  public static extern void DEdit_Circle_By_Radius(int arg0, double[] arg1, double arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Circular_Arc")]
  public static extern void DEdit_Circular_Arc(int arg0, double[] arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Circular_Chord")]
  public static extern void DEdit_Circular_Chord(int arg0, double[] arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Circular_Wedge")]
  public static extern void DEdit_Circular_Wedge(int arg0, double[] arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Cutting_Plane")]
  public static extern void DEdit_Cutting_Plane(int arg0, double arg1, double arg2, double arg3, double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Cutting_Section")]
  public static extern void DEdit_Cutting_Section(int arg0, int arg1, int arg2, int arg3, double[] arg4);

  /// <summary>
  /// arg4 is a narrow copy following the arrays and the double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Cylinder")]
  public static extern void DEdit_Cylinder(int arg0, double[] arg1, double[] arg2, double arg3, string arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Ellipse")]
  public static extern void DEdit_Ellipse(int arg0, double[] arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Elliptical_Arc")]
  public static extern void DEdit_Elliptical_Arc(int arg0, double[] arg1, double[] arg2, double[] arg3, double arg4, double arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Grid")]
  public static extern void DEdit_Grid(int arg0, string arg1, double[] arg2, double[] arg3, double[] arg4, int arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Infinite_Line")]
  public static extern void DEdit_Infinite_Line(int arg0, double arg1, double arg2, double arg3, double arg4, double arg5, double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Infinite_Ray")]
  public static extern void DEdit_Infinite_Ray(int arg0, double arg1, double arg2, double arg3, double arg4, double arg5, double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Line")]
  public static extern void DEdit_Line(int arg0, double arg1, double arg2, double arg3, double arg4, double arg5, double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Marker")]
  public static extern void DEdit_Marker(int arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Mesh")]
  public static extern void DEdit_Mesh(int arg0, int arg1, int arg2, int arg3, int arg4, double[] arg5);

  /// <summary>
  /// arg5 is a double[], but arg6 and arg7 stay float[] as in Edit_NURBS_Curve.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_NURBS_Curve")]
  public static extern void DEdit_NURBS_Curve(int arg0, int arg1, int arg2, int arg3, int arg4, double[] arg5, float[] arg6, float[] arg7);

  /// <summary>
  /// Only arg9 is a double[]; arg10, arg11 and arg12 stay float[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_NURBS_Surface")]
  public static extern void DEdit_NURBS_Surface(int arg0, int arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7, int arg8, double[] arg9, float[] arg10, float[] arg11, float[] arg12);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_NURBS_Surface_Points")]
  public static extern void DEdit_NURBS_Surface_Points(int arg0, int arg1, int arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_PolyCylinder")]
  public static extern void DEdit_PolyCylinder(int arg0, int arg1, double[] arg2, int arg3, double[] arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_PolyCylinder_Points")]
  public static extern void DEdit_PolyCylinder_Points(int arg0, int arg1, int arg2, int arg3, double[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_PolyCylinder_Radii")]
  public static extern void DEdit_PolyCylinder_Radii(int arg0, int arg1, int arg2, int arg3, double[] arg4);

  /// <summary>
  /// Adds a further double[], arg6, to the DEdit_PolyCylinder signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_PolyCylinder_With_Basis")]
  public static extern void DEdit_PolyCylinder_With_Basis(int arg0, int arg1, double[] arg2, int arg3, double[] arg4, string arg5, double[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Polygon")]
  public static extern void DEdit_Polygon(int arg0, int arg1, int arg2, int arg3, double[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Polyline")]
  public static extern void DEdit_Polyline(int arg0, int arg1, int arg2, int arg3, double[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Shell_Points")]
  public static extern void DEdit_Shell_Points(int arg0, int arg1, int arg2, int arg3, double[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Sphere")]
  public static extern void DEdit_Sphere(int arg0, double[] arg1, double arg2, double[] arg3, double[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DEdit_Text_Leader")]
  public static extern void DEdit_Text_Leader(int arg0, double arg1, double arg2, double arg3, string arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DFilter_Circumcuboid")]
  public static extern bool DFilter_Circumcuboid(string arg0, string arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DFilter_Circumcuboid_By_Key")]
  public static extern bool DFilter_Circumcuboid_By_Key(int arg0, string arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DFilter_Circumcuboid_By_Path")]
  public static extern bool DFilter_Circumcuboid_By_Path(int arg0, int[] arg1, string arg2, double[] arg3, double[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DFilter_Circumsphere")]
  public static extern bool DFilter_Circumsphere(string arg0, string arg1, double[] arg2, out double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DFilter_Circumsphere_By_Key")]
  public static extern bool DFilter_Circumsphere_By_Key(int arg0, string arg1, double[] arg2, out double arg3);

  /// <summary>
  /// arg1 is pinned with arg0 as its only count. arg4 is an out double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DFilter_Circumsphere_By_Path")]
  public static extern bool DFilter_Circumsphere_By_Path(int arg0, int[] arg1, string arg2, double[] arg3, out double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Area_Light")]
  public static extern int DInsert_Area_Light(int arg0, double[] arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Circle")]
  public static extern int DInsert_Circle(double[] arg0, double[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Circle_By_Radius")]
  public static extern int DInsert_Circle_By_Radius(double[] arg0, double arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Circular_Arc")]
  public static extern int DInsert_Circular_Arc(double[] arg0, double[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Circular_Chord")]
  public static extern int DInsert_Circular_Chord(double[] arg0, double[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Circular_Wedge")]
  public static extern int DInsert_Circular_Wedge(double[] arg0, double[] arg1, double[] arg2);

  /// <summary>
  /// arg7 is pinned bytes with no length. The three ints before it are the only sizes native code
  /// sees.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Compressed_Image")]
  public static extern int DInsert_Compressed_Image(double arg0, double arg1, double arg2, string arg3, int arg4, int arg5, int arg6, byte[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Cutting_Plane")]
  public static extern int DInsert_Cutting_Plane(double arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Cutting_Section")]
  public static extern int DInsert_Cutting_Section(int arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Cylinder")]
  public static extern int DInsert_Cylinder(double[] arg0, double[] arg1, double arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Ellipse")]
  public static extern int DInsert_Ellipse(double[] arg0, double[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Elliptical_Arc")]
  public static extern int DInsert_Elliptical_Arc(double[] arg0, double[] arg1, double[] arg2, double arg3, double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Grid")]
  public static extern int DInsert_Grid(string arg0, double[] arg1, double[] arg2, double[] arg3, int arg4, int arg5);

  /// <summary>
  /// arg6 is pinned for this call only. DInsert_Image_By_Ref takes the same arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Image")]
  public static extern int DInsert_Image(double arg0, double arg1, double arg2, string arg3, int arg4, int arg5, byte[] arg6);

  /// <summary>
  /// Same signature as DInsert_Image; only the export differs. arg6 is pinned only while the call
  /// runs, so keeping it pinned afterwards falls to the caller if native code holds the pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Image_By_Ref")]
  public static extern int DInsert_Image_By_Ref(double arg0, double arg1, double arg2, string arg3, int arg4, int arg5, byte[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Infinite_Line")]
  public static extern int DInsert_Infinite_Line(double arg0, double arg1, double arg2, double arg3, double arg4, double arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Infinite_Ray")]
  public static extern int DInsert_Infinite_Ray(double arg0, double arg1, double arg2, double arg3, double arg4, double arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Ink")]
  public static extern int DInsert_Ink(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Line")]
  public static extern int DInsert_Line(double arg0, double arg1, double arg2, double arg3, double arg4, double arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Local_Light")]
  public static extern int DInsert_Local_Light(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Marker")]
  public static extern int DInsert_Marker(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Mesh")]
  public static extern int DInsert_Mesh(int arg0, int arg1, double[] arg2);

  /// <summary>
  /// Same signature as DInsert_Mesh. arg2 is pinned only for the call, and any longer native use
  /// needs a pin held by the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Mesh_By_Ref")]
  public static extern int DInsert_Mesh_By_Ref(int arg0, int arg1, double[] arg2);

  /// <summary>
  /// arg2 is a double[] while arg3 and arg4 stay float[]. arg5 and arg6 are doubles by value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_NURBS_Curve")]
  public static extern int DInsert_NURBS_Curve(int arg0, int arg1, double[] arg2, float[] arg3, float[] arg4, double arg5, double arg6);

  /// <summary>
  /// Only arg4 is a double[]; arg5, arg6 and arg7 stay float[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_NURBS_Surface")]
  public static extern int DInsert_NURBS_Surface(int arg0, int arg1, int arg2, int arg3, double[] arg4, float[] arg5, float[] arg6, float[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_PolyCylinder")]
  public static extern int DInsert_PolyCylinder(int arg0, double[] arg1, int arg2, double[] arg3, string arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Polygon")]
  public static extern int DInsert_Polygon(int arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Polyline")]
  public static extern int DInsert_Polyline(int arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Shell")]
  public static extern int DInsert_Shell(int arg0, double[] arg1, int arg2, int[] arg3);

  /// <summary>
  /// Same signature as DInsert_Shell. Both arrays are pinned only while this call runs, so the
  /// caller has to pin them itself if native code uses them afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Shell_By_Ref")]
  public static extern int DInsert_Shell_By_Ref(int arg0, double[] arg1, int arg2, int[] arg3);

  /// <summary>
  /// arg1, arg3 and arg5 are pinned. arg2 and arg4 are the only sizes beside them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Shell_By_Tristrips")]
  public static extern int DInsert_Shell_By_Tristrips(int arg0, double[] arg1, int arg2, int[] arg3, int arg4, int[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Sphere")]
  public static extern int DInsert_Sphere(double[] arg0, double arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Spot_Light")]
  public static extern int DInsert_Spot_Light(double[] arg0, double[] arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Text")]
  public static extern int DInsert_Text(double arg0, double arg1, double arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Text_Leader")]
  public static extern int DInsert_Text_Leader(int arg0, double arg1, double arg2, double arg3, string arg4);

  /// <summary>
  /// arg4 is a bare pointer to bytes; arg3 is a narrow copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DInsert_Text_With_Encoding")]
  public static extern int DInsert_Text_With_Encoding(double arg0, double arg1, double arg2, string arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DMove_Image")]
  public static extern void DMove_Image(int arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DOrbit_Camera")]
  public static extern void DOrbit_Camera(double arg0, double arg1);

  /// <summary>
  /// arg1 is pinned, with arg0 as its only count. arg2 to arg4 are filled in place, arg5 and arg6
  /// come back through pointers, and arg7 is bounded by Capacity alone.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DPShow_Net_Camera")]
  public static extern int DPShow_Net_Camera(int arg0, int[] arg1, double[] arg2, double[] arg3, double[] arg4, out double arg5, out double arg6, global::System.Text.StringBuilder arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DPShow_Net_Camera_By_Volume")]
  public static extern int DPShow_Net_Camera_By_Volume(int arg0, int[] arg1, global::System.Text.StringBuilder arg2, out double arg3, out double arg4, out double arg5, out double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DPShow_Net_Camera_Field")]
  public static extern int DPShow_Net_Camera_Field(int arg0, int[] arg1, out double arg2, out double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DPShow_Net_Camera_Position")]
  public static extern int DPShow_Net_Camera_Position(int arg0, int[] arg1, out double arg2, out double arg3, out double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DPShow_Net_Camera_Target")]
  public static extern int DPShow_Net_Camera_Target(int arg0, int[] arg1, out double arg2, out double arg3, out double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DPShow_Net_Camera_Up_Vector")]
  public static extern int DPShow_Net_Camera_Up_Vector(int arg0, int[] arg1, out double arg2, out double arg3, out double arg4);

  /// <summary>
  /// arg3 and arg4 must be allocated before arg2 is known. DPShow_Net_Clip_Region_Size takes the
  /// same path and returns two out ints first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DPShow_Net_Clip_Region")]
  public static extern int DPShow_Net_Clip_Region(int arg0, int[] arg1, out int arg2, int[] arg3, double[] arg4, global::System.Text.StringBuilder arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DPShow_Net_Clip_Region_Size")]
  public static extern int DPShow_Net_Clip_Region_Size(int arg0, int[] arg1, out int arg2, out int arg3, global::System.Text.StringBuilder arg4);

  /// <summary>
  /// The int result comes back alongside arg2, which is filled in place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DPShow_Net_Modelling_Matrix")]
  public static extern int DPShow_Net_Modelling_Matrix(int arg0, int[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DPan_Camera")]
  public static extern void DPan_Camera(double arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DRoll_Camera")]
  public static extern void DRoll_Camera(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DRotate_Object")]
  public static extern void DRotate_Object(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DRotate_Object_Offaxis")]
  public static extern void DRotate_Object_Offaxis(double arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DScale_Object")]
  public static extern void DScale_Object(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Bounding_Cuboid")]
  public static extern void DSet_Bounding_Cuboid(double[] arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Bounding_Sphere")]
  public static extern void DSet_Bounding_Sphere(double[] arg0, double arg1);

  /// <summary>
  /// arg0 to arg2 are pinned, arg3 and arg4 are doubles by value, and arg5 is a narrow copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Camera")]
  public static extern void DSet_Camera(double[] arg0, double[] arg1, double[] arg2, double arg3, double arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Camera_By_Volume")]
  public static extern void DSet_Camera_By_Volume(string arg0, double arg1, double arg2, double arg3, double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Camera_Field")]
  public static extern void DSet_Camera_Field(double arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Camera_Position")]
  public static extern void DSet_Camera_Position(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Camera_Target")]
  public static extern void DSet_Camera_Target(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Camera_Up_Vector")]
  public static extern void DSet_Camera_Up_Vector(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Circular_Center")]
  public static extern void DSet_Circular_Center(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Circular_Center_By_Key")]
  public static extern void DSet_Circular_Center_By_Key(int arg0, double arg1, double arg2, double arg3);

  /// <summary>
  /// arg1 and arg2 are pinned; arg0 is the only count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Complex_Clip_Region")]
  public static extern void DSet_Complex_Clip_Region(int arg0, int[] arg1, double[] arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Modelling_Matrix")]
  public static extern void DSet_Modelling_Matrix(double[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Polygonal_Clip_Region")]
  public static extern void DSet_Polygonal_Clip_Region(int arg0, double[] arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DSet_Text_Region")]
  public static extern void DSet_Text_Region(int arg0, double[] arg1, string arg2);

  /// <summary>
  /// arg1 is an out int while arg2 is allocated beforehand. arg3 is bounded by Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Area_Light")]
  public static extern void DShow_Area_Light(int arg0, out int arg1, double[] arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Bounding_Cuboid")]
  public static extern bool DShow_Bounding_Cuboid(double[] arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Bounding_Cuboid_By_Key")]
  public static extern bool DShow_Bounding_Cuboid_By_Key(int arg0, double[] arg1, double[] arg2);

  /// <summary>
  /// arg0 is filled in place and arg1 written through a pointer. The bool result is read as four
  /// bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Bounding_Sphere")]
  public static extern bool DShow_Bounding_Sphere(double[] arg0, out double arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Bounding_Sphere_By_Key")]
  public static extern bool DShow_Bounding_Sphere_By_Key(int arg0, double[] arg1, out double arg2);

  /// <summary>
  /// arg0 to arg2 are filled in place, arg3 and arg4 written through pointers, and arg5 bounded by
  /// Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Camera")]
  public static extern void DShow_Camera(double[] arg0, double[] arg1, double[] arg2, out double arg3, out double arg4, global::System.Text.StringBuilder arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Camera_By_Volume")]
  public static extern void DShow_Camera_By_Volume(global::System.Text.StringBuilder arg0, out double arg1, out double arg2, out double arg3, out double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Camera_Field")]
  public static extern void DShow_Camera_Field(out double arg0, out double arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Camera_Position")]
  public static extern void DShow_Camera_Position(out double arg0, out double arg1, out double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Camera_Target")]
  public static extern void DShow_Camera_Target(out double arg0, out double arg1, out double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Camera_Up_Vector")]
  public static extern void DShow_Camera_Up_Vector(out double arg0, out double arg1, out double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Circle")]
  public static extern void DShow_Circle(int arg0, double[] arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Circle_By_Radius")]
  public static extern void DShow_Circle_By_Radius(int arg0, double[] arg1, out double arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Circular_Arc")]
  public static extern void DShow_Circular_Arc(int arg0, double[] arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Circular_Center")]
  public static extern bool DShow_Circular_Center(int arg0, out double arg1, out double arg2, out double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Circular_Chord")]
  public static extern void DShow_Circular_Chord(int arg0, double[] arg1, double[] arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Circular_Wedge")]
  public static extern void DShow_Circular_Wedge(int arg0, double[] arg1, double[] arg2, double[] arg3);

  /// <summary>
  /// arg1 and arg2 must be allocated before arg0 is known. DShow_Clip_Region_Size returns two out
  /// ints first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Clip_Region")]
  public static extern void DShow_Clip_Region(out int arg0, int[] arg1, double[] arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Clip_Region_Size")]
  public static extern void DShow_Clip_Region_Size(out int arg0, out int arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// The outputs mix three doubles, a text buffer, three ints and a byte array. arg8 has to be
  /// sized before arg5 to arg7 are known.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Compressed_Image")]
  public static extern void DShow_Compressed_Image(int arg0, out double arg1, out double arg2, out double arg3, global::System.Text.StringBuilder arg4, out int arg5, out int arg6, out int arg7, byte[] arg8);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Cutting_Plane")]
  public static extern void DShow_Cutting_Plane(int arg0, out double arg1, out double arg2, out double arg3, out double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Cutting_Section")]
  public static extern void DShow_Cutting_Section(int arg0, out int arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Cylinder")]
  public static extern void DShow_Cylinder(int arg0, double[] arg1, double[] arg2, out double arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Ellipse")]
  public static extern void DShow_Ellipse(int arg0, double[] arg1, double[] arg2, double[] arg3);

  /// <summary>
  /// arg4 and arg5 are 4-byte floats, although the arrays here are double[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Elliptical_Arc")]
  public static extern void DShow_Elliptical_Arc(int arg0, double[] arg1, double[] arg2, double[] arg3, out float arg4, out float arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Grid")]
  public static extern void DShow_Grid(int arg0, global::System.Text.StringBuilder arg1, double[] arg2, double[] arg3, double[] arg4, out int arg5, out int arg6);

  /// <summary>
  /// arg7 has to be sized before arg5 and arg6 arrive. DShow_Image_Size returns the same scalars
  /// without the byte array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Image")]
  public static extern void DShow_Image(int arg0, out double arg1, out double arg2, out double arg3, global::System.Text.StringBuilder arg4, out int arg5, out int arg6, byte[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Image_Size")]
  public static extern void DShow_Image_Size(int arg0, out double arg1, out double arg2, out double arg3, global::System.Text.StringBuilder arg4, out int arg5, out int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Infinite_Line")]
  public static extern void DShow_Infinite_Line(int arg0, out double arg1, out double arg2, out double arg3, out double arg4, out double arg5, out double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Infinite_Ray")]
  public static extern void DShow_Infinite_Ray(int arg0, out double arg1, out double arg2, out double arg3, out double arg4, out double arg5, out double arg6);

  /// <summary>
  /// Returns two out ints from the same arg0 to arg7 that DCompute_Intersect_Polyline takes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Intersect_Polyline_Size")]
  public static extern int DShow_Intersect_Polyline_Size(int arg0, double[] arg1, int arg2, int[] arg3, int arg4, double[] arg5, int arg6, int[] arg7, out int arg8, out int arg9);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Line")]
  public static extern void DShow_Line(int arg0, out double arg1, out double arg2, out double arg3, out double arg4, out double arg5, out double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Local_Light")]
  public static extern void DShow_Local_Light(int arg0, out double arg1, out double arg2, out double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Marker")]
  public static extern void DShow_Marker(int arg0, out double arg1, out double arg2, out double arg3);

  /// <summary>
  /// arg3 has to be allocated before arg1 and arg2 come back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Mesh")]
  public static extern void DShow_Mesh(int arg0, out int arg1, out int arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Modelling_Matrix")]
  public static extern void DShow_Modelling_Matrix(double[] arg0);

  /// <summary>
  /// arg3 is a double[] while arg4 and arg5 are float[], and arg6 and arg7 are out floats.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_NURBS_Curve")]
  public static extern void DShow_NURBS_Curve(int arg0, out int arg1, out int arg2, double[] arg3, float[] arg4, float[] arg5, out float arg6, out float arg7);

  /// <summary>
  /// arg5 is a double[]; arg6 to arg8 are float[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_NURBS_Surface")]
  public static extern void DShow_NURBS_Surface(int arg0, out int arg1, out int arg2, out int arg3, out int arg4, double[] arg5, float[] arg6, float[] arg7, float[] arg8);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Partial_Mesh")]
  public static extern void DShow_Partial_Mesh(int arg0, int arg1, int arg2, int arg3, int arg4, double[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Partial_Polygon")]
  public static extern void DShow_Partial_Polygon(int arg0, int arg1, int arg2, double[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Partial_Polyline")]
  public static extern void DShow_Partial_Polyline(int arg0, int arg1, int arg2, double[] arg3);

  /// <summary>
  /// arg7 has to be allocated before arg6 is returned.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Partial_Shell")]
  public static extern void DShow_Partial_Shell(int arg0, int arg1, int arg2, double[] arg3, int arg4, int arg5, out int arg6, int[] arg7);

  /// <summary>
  /// arg2 and arg4 are allocated before arg1 and arg3 come back. arg5 is bounded by Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_PolyCylinder")]
  public static extern void DShow_PolyCylinder(int arg0, out int arg1, double[] arg2, out int arg3, double[] arg4, global::System.Text.StringBuilder arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Polygon")]
  public static extern void DShow_Polygon(int arg0, out int arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Polyline")]
  public static extern void DShow_Polyline(int arg0, out int arg1, double[] arg2);

  /// <summary>
  /// The first three outputs are 4-byte floats and the last three are 8-byte doubles.
  /// Show_Selection_Position returns all six as floats.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Selection_Position")]
  public static extern int DShow_Selection_Position(out float arg0, out float arg1, out float arg2, out double arg3, out double arg4, out double arg5);

  /// <summary>
  /// arg3 is a double[] here, where Show_Selection_Source_Elem takes a float[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Selection_Source_Elem")]
  public static extern void DShow_Selection_Source_Elem(out int arg0, out int arg1, out int arg2, double[] arg3);

  /// <summary>
  /// arg2 and arg4 are allocated beforehand, while arg1 and arg3 arrive only after the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Shell")]
  public static extern void DShow_Shell(int arg0, out int arg1, double[] arg2, out int arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Shell_By_Tristrips")]
  public static extern void DShow_Shell_By_Tristrips(int arg0, out int arg1, double[] arg2, out int arg3, int[] arg4, out int arg5, int[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Sphere")]
  public static extern void DShow_Sphere(int arg0, double[] arg1, out double arg2, double[] arg3, double[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Spot_Light")]
  public static extern void DShow_Spot_Light(int arg0, double[] arg1, double[] arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Text")]
  public static extern void DShow_Text(int arg0, out double arg1, out double arg2, out double arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Text_Leader")]
  public static extern void DShow_Text_Leader(int arg0, out double arg1, out double arg2, out double arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Text_Region")]
  public static extern void DShow_Text_Region(out int arg0, double[] arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// arg5 receives bytes in place with no length passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DShow_Text_With_Encoding")]
  public static extern void DShow_Text_With_Encoding(int arg0, out double arg1, out double arg2, out double arg3, global::System.Text.StringBuilder arg4, byte[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DTranslate_Object")]
  public static extern void DTranslate_Object(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_DZoom_Camera")]
  public static extern void DZoom_Camera(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Decimate_Shell")]
  public static extern int Decimate_Shell(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Alias")]
  public static extern void Define_Alias(string arg0, string arg1);

  /// <summary>
  /// Four narrow copies, all freed after return.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Color_Name")]
  public static extern void Define_Color_Name(string arg0, string arg1, string arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Driver_Config")]
  public static extern void Define_Driver_Config(string arg0, string arg1, string arg2, string arg3);

  /// <summary>
  /// When CppErrorFunc is a delegate type, arg0 crosses as a function pointer, and the marshaller
  /// does not keep the delegate alive after this call returns. The caller has to hold a reference
  /// to that same instance, for example in a static field, for as long as native code may call
  /// through the pointer. Once the GC collects the delegate, the pointer native code holds is no
  /// longer valid.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Error_Handler")]
  public static extern void Define_Error_Handler(global::HCSU.CppErrorFunc arg0);

  /// <summary>
  /// arg3 is pinned for the call. arg2 is the only size native code gets with it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Font")]
  public static extern void Define_Font(string arg0, string arg1, int arg2, byte[] arg3);

  /// <summary>
  /// arg3 is pinned only for the duration of this call, the same as in Define_Font. If the bytes
  /// must stay reachable from native code afterwards, pinning them for that longer span is up to
  /// the caller. arg2 is the only size that crosses beside them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Font_By_Reference")]
  public static extern void Define_Font_By_Reference(string arg0, string arg1, int arg2, byte[] arg3);

  /// <summary>
  /// arg1, arg5, arg6 and arg7 are pinned int arrays. arg0 and arg4 are the only sizes beside them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Geometry_Highlight")]
  public static extern void Define_Geometry_Highlight(int arg0, int[] arg1, string arg2, string arg3, int arg4, int[] arg5, int[] arg6, int[] arg7);

  /// <summary>
  /// sbyte[] is blittable like byte[]: it is pinned and passed as a pointer to signed 8-bit values,
  /// with arg1 as the only size beside it. A byte value above 127 needs an explicit cast to go into
  /// it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Glyph")]
  public static extern void Define_Glyph(string arg0, int arg1, sbyte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Highlight")]
  public static extern void Define_Highlight(int arg0, int[] arg1, string arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Image_Glyph")]
  public static extern void Define_Image_Glyph(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Line_Style")]
  public static extern void Define_Line_Style(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Local_Texture")]
  public static extern void Define_Local_Texture(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Named_Style")]
  public static extern void Define_Named_Style(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Named_Style_By_Key")]
  public static extern void Define_Named_Style_By_Key(string arg0, int arg1);

  /// <summary>
  /// The int result is the only output; three narrow copies go in.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Shader")]
  public static extern int Define_Shader(string arg0, string arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Shader_Sampler")]
  public static extern int Define_Shader_Sampler(string arg0, string arg1);

  /// <summary>
  /// arg8 is pinned bytes. arg1 to arg5 are the only sizes beside it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Shader_Texture")]
  public static extern int Define_Shader_Texture(string arg0, int arg1, int arg2, int arg3, int arg4, int arg5, string arg6, string arg7, byte[] arg8);

  /// <summary>
  /// arg2 is pinned floats, with arg1 as the only count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Shape")]
  public static extern void Define_Shape(string arg0, int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_System_Options")]
  public static extern void Define_System_Options(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Define_Texture")]
  public static extern void Define_Texture(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Delete_By_Key")]
  public static extern void Delete_By_Key(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Delete_Segment")]
  public static extern void Delete_Segment(string arg0);

  /// <summary>
  /// arg2 is pinned, with arg1 as its only count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Delete_Specific_Shell_Faces")]
  public static extern void Delete_Specific_Shell_Faces(int arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Delete_Specific_Shell_Points")]
  public static extern void Delete_Specific_Shell_Points(int arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Delete_Trim")]
  public static extern void Delete_Trim(int arg0);

  /// <summary>
  /// arg1 and arg2 are both pinned, so any write to arg2 lands in the caller's array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Determine_Highlight_Status")]
  public static extern void Determine_Highlight_Status(int arg0, int[] arg1, int[] arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Disable_Button_Events")]
  public static extern void Disable_Button_Events(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Disable_Location_Events")]
  public static extern void Disable_Location_Events(string arg0, string arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Disable_Selection_Events")]
  public static extern void Disable_Selection_Events(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Disable_String_Events")]
  public static extern void Disable_String_Events(string arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Disable_Wakeup_Events")]
  public static extern void Disable_Wakeup_Events(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Dolly_Camera")]
  public static extern void Dolly_Camera(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Dump_Memory_Profile")]
  public static extern int Dump_Memory_Profile(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Circle")]
  public static extern void Edit_Circle(int arg0, float[] arg1, float[] arg2, float[] arg3);

  /// <summary>
  /// arg2 is a double by value even though the point arrays are float[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Circle_By_Radius")]
  public static extern void Edit_Circle_By_Radius(int arg0, float[] arg1, double arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Circular_Arc")]
  public static extern void Edit_Circular_Arc(int arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Circular_Chord")]
  public static extern void Edit_Circular_Chord(int arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Circular_Wedge")]
  public static extern void Edit_Circular_Wedge(int arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Cutting_Plane")]
  public static extern void Edit_Cutting_Plane(int arg0, double arg1, double arg2, double arg3, double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Cutting_Section")]
  public static extern void Edit_Cutting_Section(int arg0, int arg1, int arg2, int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Cylinder")]
  public static extern void Edit_Cylinder(int arg0, float[] arg1, float[] arg2, double arg3, string arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Ellipse")]
  public static extern void Edit_Ellipse(int arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Elliptical_Arc")]
  public static extern void Edit_Elliptical_Arc(int arg0, float[] arg1, float[] arg2, float[] arg3, double arg4, double arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Grid")]
  public static extern void Edit_Grid(int arg0, string arg1, float[] arg2, float[] arg3, float[] arg4, int arg5, int arg6);

  /// <summary>
  /// arg5 is pinned bytes. The four ints are the only sizes native code gets.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Image")]
  public static extern void Edit_Image(int arg0, int arg1, int arg2, int arg3, int arg4, byte[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Image_Options")]
  public static extern void Edit_Image_Options(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Infinite_Line")]
  public static extern void Edit_Infinite_Line(int arg0, double arg1, double arg2, double arg3, double arg4, double arg5, double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Infinite_Ray")]
  public static extern void Edit_Infinite_Ray(int arg0, double arg1, double arg2, double arg3, double arg4, double arg5, double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Line")]
  public static extern void Edit_Line(int arg0, double arg1, double arg2, double arg3, double arg4, double arg5, double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Marker")]
  public static extern void Edit_Marker(int arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Mesh")]
  public static extern void Edit_Mesh(int arg0, int arg1, int arg2, int arg3, int arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_NURBS_Curve")]
  public static extern void Edit_NURBS_Curve(int arg0, int arg1, int arg2, int arg3, int arg4, float[] arg5, float[] arg6, float[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_NURBS_Surface")]
  public static extern void Edit_NURBS_Surface(int arg0, int arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7, int arg8, float[] arg9, float[] arg10, float[] arg11, float[] arg12);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_NURBS_Surface_Knots")]
  public static extern void Edit_NURBS_Surface_Knots(int arg0, int arg1, int arg2, int arg3, int arg4, float[] arg5, float[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_NURBS_Surface_Points")]
  public static extern void Edit_NURBS_Surface_Points(int arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_NURBS_Surface_Weights")]
  public static extern void Edit_NURBS_Surface_Weights(int arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_PolyCylinder")]
  public static extern void Edit_PolyCylinder(int arg0, int arg1, float[] arg2, int arg3, float[] arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_PolyCylinder_Points")]
  public static extern void Edit_PolyCylinder_Points(int arg0, int arg1, int arg2, int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_PolyCylinder_Radii")]
  public static extern void Edit_PolyCylinder_Radii(int arg0, int arg1, int arg2, int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_PolyCylinder_With_Basis")]
  public static extern void Edit_PolyCylinder_With_Basis(int arg0, int arg1, float[] arg2, int arg3, float[] arg4, string arg5, float[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Polygon")]
  public static extern void Edit_Polygon(int arg0, int arg1, int arg2, int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Polyline")]
  public static extern void Edit_Polyline(int arg0, int arg1, int arg2, int arg3, float[] arg4);

  /// <summary>
  /// Unlike the other Edit_ calls, the data array here is an int[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Shell_Faces")]
  public static extern void Edit_Shell_Faces(int arg0, int arg1, int arg2, int arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Shell_Points")]
  public static extern void Edit_Shell_Points(int arg0, int arg1, int arg2, int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Sphere")]
  public static extern void Edit_Sphere(int arg0, float[] arg1, double arg2, float[] arg3, float[] arg4);

  /// <summary>
  /// arg5 is a narrow copy. Where the narrow form is a legacy code page, characters it cannot hold
  /// are replaced during conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Text")]
  public static extern void Edit_Text(int arg0, int arg1, int arg2, int arg3, int arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Edit_Text_Leader")]
  public static extern void Edit_Text_Leader(int arg0, double arg1, double arg2, double arg3, string arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Enable_Button_Events")]
  public static extern void Enable_Button_Events(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Enable_Location_Events")]
  public static extern void Enable_Location_Events(string arg0, string arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Enable_Selection_Events")]
  public static extern void Enable_Selection_Events(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Enable_String_Events")]
  public static extern void Enable_String_Events(string arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Enable_Wakeup_Events")]
  public static extern void Enable_Wakeup_Events(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Alias_Search")]
  public static extern void End_Alias_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Buffered_Selection")]
  public static extern void End_Buffered_Selection();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Callback_Name_Search")]
  public static extern void End_Callback_Name_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Color_Name_Search")]
  public static extern void End_Color_Name_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Contents_Search")]
  public static extern void End_Contents_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Decimate_Shell")]
  public static extern void End_Decimate_Shell();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Error_Handler_Search")]
  public static extern void End_Error_Handler_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Exit_Handler_Search")]
  public static extern void End_Exit_Handler_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Font_Search")]
  public static extern void End_Font_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Glyph_Search")]
  public static extern void End_Glyph_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Highlight_Search")]
  public static extern void End_Highlight_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Line_Style_Search")]
  public static extern void End_Line_Style_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Named_Style_Search")]
  public static extern void End_Named_Style_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Open_Item_Search")]
  public static extern void End_Open_Item_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Open_Segment_Search")]
  public static extern void End_Open_Segment_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Segment_Search")]
  public static extern void End_Segment_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Shader_Search")]
  public static extern void End_Shader_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Shape_Search")]
  public static extern void End_Shape_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Shell_Selection")]
  public static extern void End_Shell_Selection();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_End_Texture_Search")]
  public static extern void End_Texture_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Evaluate_Condition")]
  public static extern bool Evaluate_Condition(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Exit_Program")]
  public static extern void Exit_Program();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Filter_Circumcuboid")]
  public static extern bool Filter_Circumcuboid(string arg0, string arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Filter_Circumcuboid_By_Key")]
  public static extern bool Filter_Circumcuboid_By_Key(int arg0, string arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Filter_Circumcuboid_By_Path")]
  public static extern bool Filter_Circumcuboid_By_Path(int arg0, int[] arg1, string arg2, float[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Filter_Circumsphere")]
  public static extern bool Filter_Circumsphere(string arg0, string arg1, float[] arg2, out float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Filter_Circumsphere_By_Key")]
  public static extern bool Filter_Circumsphere_By_Key(int arg0, string arg1, float[] arg2, out float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Filter_Circumsphere_By_Path")]
  public static extern bool Filter_Circumsphere_By_Path(int arg0, int[] arg1, string arg2, float[] arg3, out float arg4);

  /// <summary>
  /// arg0 is in/out: its current text goes in, and what native code writes comes back, bounded by
  /// Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Alias")]
  public static extern bool Find_Alias(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Callback_Name")]
  public static extern bool Find_Callback_Name(global::System.Text.StringBuilder arg0);

  /// <summary>
  /// Three separate buffers, each bounded by its own Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Color_Name")]
  public static extern bool Find_Color_Name(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// arg1 comes back through a pointer; arg0 is bounded by Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Contents")]
  public static extern bool Find_Contents(global::System.Text.StringBuilder arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Contents_Original_Key")]
  public static extern bool Find_Contents_Original_Key(global::System.Text.StringBuilder arg0, out int arg1);

  /// <summary>
  /// arg0 carries nothing in. On return the marshaller wraps the function pointer written there in
  /// a CppErrorFunc, and a null pointer comes back as null. The bool result is read as a four-byte
  /// value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Error_Handler")]
  public static extern bool Find_Error_Handler(out global::HCSU.CppErrorFunc arg0);

  /// <summary>
  /// HandleRef gives native code only its Handle value and keeps its Wrapper object reachable until
  /// the call returns. Nothing is pinned or kept alive after that. It is passed by value, so native
  /// code cannot hand a different handle back through it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Exit_Handler")]
  public static extern bool Find_Exit_Handler(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Font")]
  public static extern bool Find_Font(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Glyph")]
  public static extern bool Find_Glyph(global::System.Text.StringBuilder arg0);

  /// <summary>
  /// arg1 has to be allocated before arg0 is known. arg2 is bounded by Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Highlight")]
  public static extern bool Find_Highlight(out int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Line_Style")]
  public static extern bool Find_Line_Style(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Named_Style")]
  public static extern bool Find_Named_Style(global::System.Text.StringBuilder arg0);

  /// <summary>
  /// arg1 is allocated beforehand while arg0 arrives after the call. Three more out ints follow.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Next_Sample")]
  public static extern bool Find_Next_Sample(out int arg0, int[] arg1, out int arg2, out int arg3, out int arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Open_Item")]
  public static extern bool Find_Open_Item(out int arg0, global::System.Text.StringBuilder arg1, out int arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Open_Segment")]
  public static extern bool Find_Open_Segment(global::System.Text.StringBuilder arg0);

  /// <summary>
  /// No arguments; the bool result is read as four bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Related_Selection")]
  public static extern bool Find_Related_Selection();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Segment")]
  public static extern bool Find_Segment(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Shader")]
  public static extern bool Find_Shader(global::System.Text.StringBuilder arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Shape")]
  public static extern bool Find_Shape(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Find_Texture")]
  public static extern bool Find_Texture(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Flush_All_Events")]
  public static extern void Flush_All_Events();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Flush_Attributes")]
  public static extern void Flush_Attributes(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Flush_By_Key")]
  public static extern void Flush_By_Key(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Flush_Contents")]
  public static extern void Flush_Contents(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Flush_Geometry")]
  public static extern void Flush_Geometry(string arg0);

  /// <summary>
  /// arg1 is pinned with arg0 as its only count; arg3 is a narrow copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Gather_Capping_Geometry")]
  public static extern int Gather_Capping_Geometry(int arg0, int[] arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Generate_Edges")]
  public static extern int Generate_Edges(int arg0, string arg1);

  /// <summary>
  /// Three narrow copies, all freed after return.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Generate_Error")]
  public static extern void Generate_Error(int arg0, int arg1, int arg2, string arg3, string arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Generate_Poly_From_Geometry")]
  public static extern int Generate_Poly_From_Geometry(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Generate_Shell_From_Geometry")]
  public static extern int Generate_Shell_From_Geometry(int arg0, string arg1);

  /// <summary>
  /// arg0 is bounded only by its Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Get_Button")]
  public static extern void Get_Button(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Get_Location")]
  public static extern void Get_Location(out float arg0, out float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Get_Selection")]
  public static extern void Get_Selection(global::System.Text.StringBuilder arg0);

  /// <summary>
  /// arg0 goes in as a narrow copy; arg1 is an out buffer bounded by Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Get_String")]
  public static extern void Get_String(string arg0, global::System.Text.StringBuilder arg1);

  /// <summary>
  /// arg2 is a byte array native code can write through. Its length is fixed by the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Get_String_With_Encoding")]
  public static extern void Get_String_With_Encoding(string arg0, string arg1, byte[] arg2);

  /// <summary>
  /// arg0 is a double by value; nothing is marshalled back through it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Get_Wakeup")]
  public static extern void Get_Wakeup(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Include_Segment")]
  public static extern int Include_Segment(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Include_Segment_By_Key")]
  public static extern int Include_Segment_By_Key(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Include_Segment_Key_By_Key")]
  public static extern int Include_Segment_Key_By_Key(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Area_Light")]
  public static extern int Insert_Area_Light(int arg0, float[] arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Circle")]
  public static extern int Insert_Circle(float[] arg0, float[] arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Circle_By_Radius")]
  public static extern int Insert_Circle_By_Radius(float[] arg0, double arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Circular_Arc")]
  public static extern int Insert_Circular_Arc(float[] arg0, float[] arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Circular_Chord")]
  public static extern int Insert_Circular_Chord(float[] arg0, float[] arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Circular_Wedge")]
  public static extern int Insert_Circular_Wedge(float[] arg0, float[] arg1, float[] arg2);

  /// <summary>
  /// arg7 is pinned for the call only.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Compressed_Image")]
  public static extern int Insert_Compressed_Image(double arg0, double arg1, double arg2, string arg3, int arg4, int arg5, int arg6, byte[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Cutting_Plane")]
  public static extern int Insert_Cutting_Plane(double arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Cutting_Section")]
  public static extern int Insert_Cutting_Section(int arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Cylinder")]
  public static extern int Insert_Cylinder(float[] arg0, float[] arg1, double arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Distant_Light")]
  public static extern int Insert_Distant_Light(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Ellipse")]
  public static extern int Insert_Ellipse(float[] arg0, float[] arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Elliptical_Arc")]
  public static extern int Insert_Elliptical_Arc(float[] arg0, float[] arg1, float[] arg2, double arg3, double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Grid")]
  public static extern int Insert_Grid(string arg0, float[] arg1, float[] arg2, float[] arg3, int arg4, int arg5);

  /// <summary>
  /// arg6 is pinned for this call only. Insert_Image_By_Ref has the same signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Image")]
  public static extern int Insert_Image(double arg0, double arg1, double arg2, string arg3, int arg4, int arg5, byte[] arg6);

  /// <summary>
  /// Same signature as Insert_Image. arg6 is pinned only while the call runs, so a longer-lived
  /// native reference needs a pin held by the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Image_By_Ref")]
  public static extern int Insert_Image_By_Ref(double arg0, double arg1, double arg2, string arg3, int arg4, int arg5, byte[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Infinite_Line")]
  public static extern int Insert_Infinite_Line(double arg0, double arg1, double arg2, double arg3, double arg4, double arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Infinite_Ray")]
  public static extern int Insert_Infinite_Ray(double arg0, double arg1, double arg2, double arg3, double arg4, double arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Ink")]
  public static extern int Insert_Ink(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Line")]
  public static extern int Insert_Line(double arg0, double arg1, double arg2, double arg3, double arg4, double arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Local_Light")]
  public static extern int Insert_Local_Light(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Marker")]
  public static extern int Insert_Marker(double arg0, double arg1, double arg2);

  /// <summary>
  /// arg2 is pinned. arg0 and arg1 are the only sizes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Mesh")]
  public static extern int Insert_Mesh(int arg0, int arg1, float[] arg2);

  /// <summary>
  /// Same signature as Insert_Mesh. The marshaller's pin on arg2 ends when the call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Mesh_By_Ref")]
  public static extern int Insert_Mesh_By_Ref(int arg0, int arg1, float[] arg2);

  /// <summary>
  /// arg5 and arg6 are doubles by value; three float arrays are pinned.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_NURBS_Curve")]
  public static extern int Insert_NURBS_Curve(int arg0, int arg1, float[] arg2, float[] arg3, float[] arg4, double arg5, double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_NURBS_Surface")]
  public static extern int Insert_NURBS_Surface(int arg0, int arg1, int arg2, int arg3, float[] arg4, float[] arg5, float[] arg6, float[] arg7);

  /// <summary>
  /// arg4 is a narrow copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_PolyCylinder")]
  public static extern int Insert_PolyCylinder(int arg0, float[] arg1, int arg2, float[] arg3, string arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Polygon")]
  public static extern int Insert_Polygon(int arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Polyline")]
  public static extern int Insert_Polyline(int arg0, float[] arg1);

  /// <summary>
  /// Only pointers cross for arg1 and arg3. The two ints are the only sizes native code receives,
  /// and nothing here checks them against arg1.Length or arg3.Length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Shell")]
  public static extern int Insert_Shell(int arg0, float[] arg1, int arg2, int[] arg3);

  /// <summary>
  /// arg1 and arg3 are blittable arrays, pinned and passed as pointers to their first elements only
  /// while this call runs. If native code keeps using that memory after returning, the caller has
  /// to pin the arrays itself (GCHandle.Alloc with GCHandleType.Pinned) for as long as that use
  /// lasts. The marshaller's pin ends at return.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Shell_By_Ref")]
  public static extern int Insert_Shell_By_Ref(int arg0, float[] arg1, int arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Shell_By_Tristrips")]
  public static extern int Insert_Shell_By_Tristrips(int arg0, float[] arg1, int arg2, int[] arg3, int arg4, int[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Shell_From_Region")]
  public static extern int Insert_Shell_From_Region(int arg0, int arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Sphere")]
  public static extern int Insert_Sphere(float[] arg0, double arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Spot_Light")]
  public static extern int Insert_Spot_Light(float[] arg0, float[] arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_String_Cursor")]
  public static extern int Insert_String_Cursor(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Text")]
  public static extern int Insert_Text(double arg0, double arg1, double arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Text_Leader")]
  public static extern int Insert_Text_Leader(int arg0, double arg1, double arg2, double arg3, string arg4);

  /// <summary>
  /// arg4 is pinned bytes with no length; arg3 is a narrow copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Text_With_Encoding")]
  public static extern int Insert_Text_With_Encoding(double arg0, double arg1, double arg2, string arg3, byte[] arg4);

  /// <summary>
  /// ushort[] is passed as a pointer to 16-bit values with no count, so where the text ends has to
  /// be marked inside the array itself.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Insert_Unicode_Text")]
  public static extern int Insert_Unicode_Text(double arg0, double arg1, double arg2, ushort[] arg3);

  /// <summary>
  /// arg0 is pinned with arg1 by value beside it. The int result returns separately.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Inspect_Proxies")]
  public static extern int Inspect_Proxies(int[] arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Character_Attributes")]
  public static extern void MSet_Character_Attributes(int arg0, int arg1, int arg2, string arg3);

  /// <summary>
  /// arg4 is pinned floats; arg1 is a narrow copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Face_Colors_By_FIndex")]
  public static extern void MSet_Face_Colors_By_FIndex(int arg0, string arg1, int arg2, int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Face_Colors_By_Value")]
  public static extern void MSet_Face_Colors_By_Value(int arg0, string arg1, int arg2, string arg3, int arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Face_Normals")]
  public static extern void MSet_Face_Normals(int arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Face_Regions")]
  public static extern void MSet_Face_Regions(int arg0, int arg1, int arg2, int[] arg3);

  /// <summary>
  /// The byte[] is pinned, one unsigned byte per element.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Face_Visibilities")]
  public static extern void MSet_Face_Visibilities(int arg0, int arg1, int arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Region_Faces")]
  public static extern void MSet_Region_Faces(int arg0, int arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Spec_Face_Col_By_FIndex")]
  public static extern void MSet_Spec_Face_Col_By_FIndex(int arg0, int arg1, int[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Spec_Face_Col_By_Value")]
  public static extern void MSet_Spec_Face_Col_By_Value(int arg0, int arg1, int[] arg2, string arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Spec_Vert_Col_By_FIndex")]
  public static extern void MSet_Spec_Vert_Col_By_FIndex(int arg0, string arg1, int arg2, int[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Spec_Vert_Col_By_Value")]
  public static extern void MSet_Spec_Vert_Col_By_Value(int arg0, string arg1, int arg2, int[] arg3, string arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Spec_Vertex_Parameters")]
  public static extern void MSet_Spec_Vertex_Parameters(int arg0, int arg1, int[] arg2, int arg3, float[] arg4);

  /// <summary>
  /// Three pinned arrays, with arg1 as the only count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Specific_Edge_Vis")]
  public static extern void MSet_Specific_Edge_Vis(int arg0, int arg1, int[] arg2, int[] arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Specific_Face_Normals")]
  public static extern void MSet_Specific_Face_Normals(int arg0, int arg1, int[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Specific_Face_Vis")]
  public static extern void MSet_Specific_Face_Vis(int arg0, int arg1, int[] arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Specific_Vertex_Normals")]
  public static extern void MSet_Specific_Vertex_Normals(int arg0, int arg1, int[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Specific_Vertex_Vis")]
  public static extern void MSet_Specific_Vertex_Vis(int arg0, int arg1, int[] arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Vertex_Colors_By_FIndex")]
  public static extern void MSet_Vertex_Colors_By_FIndex(int arg0, string arg1, int arg2, int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Vertex_Colors_By_Value")]
  public static extern void MSet_Vertex_Colors_By_Value(int arg0, string arg1, int arg2, string arg3, int arg4, float[] arg5);

  /// <summary>
  /// Same signature as MSet_Vertex_Colors_By_Value; only the EntryPoint differs, so calling one in
  /// place of the other still compiles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Vertex_Colors_By_Value4")]
  public static extern void MSet_Vertex_Colors_By_Value4(int arg0, string arg1, int arg2, string arg3, int arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Vertex_Normals")]
  public static extern void MSet_Vertex_Normals(int arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Vertex_Parameters")]
  public static extern void MSet_Vertex_Parameters(int arg0, int arg1, int arg2, int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MSet_Vertex_Visibilities")]
  public static extern void MSet_Vertex_Visibilities(int arg0, int arg1, int arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Character_Attributes")]
  public static extern void MShow_Character_Attributes(int arg0, int arg1, int arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Face_Colors_By_FIndex")]
  public static extern void MShow_Face_Colors_By_FIndex(int arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Face_Colors_By_Value")]
  public static extern void MShow_Face_Colors_By_Value(int arg0, int arg1, int arg2, float[] arg3);

  /// <summary>
  /// arg4, arg5 and arg6 are written in place; the int result is separate.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Face_Colors_With_Ex")]
  public static extern int MShow_Face_Colors_With_Ex(int arg0, string arg1, int arg2, int arg3, byte[] arg4, float[] arg5, float[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Face_Normals")]
  public static extern void MShow_Face_Normals(int arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Face_Normals_W_Ex")]
  public static extern int MShow_Face_Normals_W_Ex(int arg0, int arg1, int arg2, byte[] arg3, float[] arg4);

  /// <summary>
  /// arg2 is allocated before arg1 is known. MShow_Face_Regions_Count returns an out int for the
  /// same key first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Face_Regions")]
  public static extern void MShow_Face_Regions(int arg0, out int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Face_Regions_Count")]
  public static extern void MShow_Face_Regions_Count(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Face_Vis_W_Ex")]
  public static extern int MShow_Face_Vis_W_Ex(int arg0, int arg1, int arg2, byte[] arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Face_Visibilities")]
  public static extern void MShow_Face_Visibilities(int arg0, int arg1, int arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Net_Face_Normals")]
  public static extern void MShow_Net_Face_Normals(int arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Net_Vertex_Normals")]
  public static extern void MShow_Net_Vertex_Normals(int arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Partial_Face_Regions")]
  public static extern void MShow_Partial_Face_Regions(int arg0, int arg1, int arg2, int[] arg3);

  /// <summary>
  /// arg3 is allocated beforehand. MShow_Region_Faces_Count returns an out int for the same two
  /// ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Region_Faces")]
  public static extern void MShow_Region_Faces(int arg0, int arg1, out int arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Region_Faces_Count")]
  public static extern void MShow_Region_Faces_Count(int arg0, int arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Face_Col_By_FInd")]
  public static extern void MShow_Spec_Face_Col_By_FInd(int arg0, int arg1, int[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Face_Col_By_Value")]
  public static extern void MShow_Spec_Face_Col_By_Value(int arg0, int arg1, int[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Face_Colors_W_Ex")]
  public static extern int MShow_Spec_Face_Colors_W_Ex(int arg0, string arg1, int arg2, int[] arg3, byte[] arg4, float[] arg5, float[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Face_Normals_W_Ex")]
  public static extern int MShow_Spec_Face_Normals_W_Ex(int arg0, int arg1, int[] arg2, byte[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Face_Vis_W_Ex")]
  public static extern int MShow_Spec_Face_Vis_W_Ex(int arg0, int arg1, int[] arg2, byte[] arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Vert_Col_By_FInd")]
  public static extern void MShow_Spec_Vert_Col_By_FInd(int arg0, string arg1, int arg2, int[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Vert_Col_By_Value")]
  public static extern void MShow_Spec_Vert_Col_By_Value(int arg0, string arg1, int arg2, int[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Vert_Colors_W_Ex")]
  public static extern int MShow_Spec_Vert_Colors_W_Ex(int arg0, string arg1, int arg2, int[] arg3, byte[] arg4, float[] arg5, float[] arg6, float[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Vert_Normals_W_Ex")]
  public static extern int MShow_Spec_Vert_Normals_W_Ex(int arg0, int arg1, int[] arg2, byte[] arg3, float[] arg4);

  /// <summary>
  /// arg4 is allocated before arg3 comes back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Vertex_Parameters")]
  public static extern void MShow_Spec_Vertex_Parameters(int arg0, int arg1, int[] arg2, out int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Vertex_Params_W_E")]
  public static extern int MShow_Spec_Vertex_Params_W_E(int arg0, int arg1, int[] arg2, byte[] arg3, out int arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Spec_Vertex_Vis_W_Ex")]
  public static extern int MShow_Spec_Vertex_Vis_W_Ex(int arg0, int arg1, int[] arg2, byte[] arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Specific_Edge_Vis")]
  public static extern void MShow_Specific_Edge_Vis(int arg0, int arg1, int[] arg2, int[] arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Specific_Face_Normals")]
  public static extern void MShow_Specific_Face_Normals(int arg0, int arg1, int[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Specific_Face_Vis")]
  public static extern void MShow_Specific_Face_Vis(int arg0, int arg1, int[] arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Specific_Vert_Normals")]
  public static extern void MShow_Specific_Vert_Normals(int arg0, int arg1, int[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Specific_Vertex_Vis")]
  public static extern void MShow_Specific_Vertex_Vis(int arg0, int arg1, int[] arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Vertex_Colors_By_FInd")]
  public static extern void MShow_Vertex_Colors_By_FInd(int arg0, string arg1, int arg2, int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Vertex_Colors_By_Value")]
  public static extern void MShow_Vertex_Colors_By_Value(int arg0, string arg1, int arg2, int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Vertex_Colors_With_Ex")]
  public static extern int MShow_Vertex_Colors_With_Ex(int arg0, string arg1, int arg2, int arg3, byte[] arg4, float[] arg5, float[] arg6, float[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Vertex_Normals")]
  public static extern void MShow_Vertex_Normals(int arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Vertex_Normals_W_Ex")]
  public static extern int MShow_Vertex_Normals_W_Ex(int arg0, int arg1, int arg2, byte[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Vertex_Parameter_Size")]
  public static extern void MShow_Vertex_Parameter_Size(int arg0, out int arg1);

  /// <summary>
  /// arg4 is allocated before arg3 comes back. MShow_Vertex_Parameter_Size returns one out int for
  /// the key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Vertex_Parameters")]
  public static extern void MShow_Vertex_Parameters(int arg0, int arg1, int arg2, out int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Vertex_Parameters_W_Ex")]
  public static extern int MShow_Vertex_Parameters_W_Ex(int arg0, int arg1, int arg2, byte[] arg3, out int arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Vertex_Vis_W_Ex")]
  public static extern int MShow_Vertex_Vis_W_Ex(int arg0, int arg1, int arg2, byte[] arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MShow_Vertex_Visibilities")]
  public static extern void MShow_Vertex_Visibilities(int arg0, int arg1, int arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Character_Attributes")]
  public static extern void MUnSet_Character_Attributes(int arg0, int arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Face_Colors")]
  public static extern void MUnSet_Face_Colors(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Face_Normals")]
  public static extern void MUnSet_Face_Normals(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Face_Visibilities")]
  public static extern void MUnSet_Face_Visibilities(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Spec_Face_Colors")]
  public static extern void MUnSet_Spec_Face_Colors(int arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Spec_Vert_Parameters")]
  public static extern void MUnSet_Spec_Vert_Parameters(int arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Spec_Vertex_Colors")]
  public static extern void MUnSet_Spec_Vertex_Colors(int arg0, int arg1, int[] arg2);

  /// <summary>
  /// Same as MUnSet_Spec_Vertex_Colors with a narrow string added at arg1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Spec_Vertex_Colors2")]
  public static extern void MUnSet_Spec_Vertex_Colors2(int arg0, string arg1, int arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Specific_Edge_Vis")]
  public static extern void MUnSet_Specific_Edge_Vis(int arg0, int arg1, int[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Specific_Face_Normals")]
  public static extern void MUnSet_Specific_Face_Normals(int arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Specific_Face_Vis")]
  public static extern void MUnSet_Specific_Face_Vis(int arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Specific_Vert_Normals")]
  public static extern void MUnSet_Specific_Vert_Normals(int arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Specific_Vertex_Vis")]
  public static extern void MUnSet_Specific_Vertex_Vis(int arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Vertex_Colors")]
  public static extern void MUnSet_Vertex_Colors(int arg0, int arg1, int arg2);

  /// <summary>
  /// Adds a narrow string at arg1 to the MUnSet_Vertex_Colors signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Vertex_Colors2")]
  public static extern void MUnSet_Vertex_Colors2(int arg0, string arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Vertex_Normals")]
  public static extern void MUnSet_Vertex_Normals(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Vertex_Parameters")]
  public static extern void MUnSet_Vertex_Parameters(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_MUnSet_Vertex_Visibilities")]
  public static extern void MUnSet_Vertex_Visibilities(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Memory_Usage_By_Key")]
  public static extern int Memory_Usage_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Modify_Color_Map")]
  public static extern void Modify_Color_Map(int arg0, string arg1);

  /// <summary>
  /// arg3 is pinned; arg2 is the only count beside it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Modify_Color_Map_By_Value")]
  public static extern void Modify_Color_Map_By_Value(int arg0, string arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Move_By_Key")]
  public static extern void Move_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Move_Distant_Light")]
  public static extern void Move_Distant_Light(int arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Move_Image")]
  public static extern void Move_Image(int arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Move_Key_By_Key")]
  public static extern void Move_Key_By_Key(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Move_Light_Position")]
  public static extern void Move_Light_Position(int arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Move_Light_Target")]
  public static extern void Move_Light_Target(int arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Move_Segment")]
  public static extern void Move_Segment(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Move_String_Cursor")]
  public static extern void Move_String_Cursor(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Move_Text")]
  public static extern void Move_Text(int arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Named_Style_Segment")]
  public static extern int Named_Style_Segment(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Named_Style_Segment_By_Key")]
  public static extern int Named_Style_Segment_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Open_Edge")]
  public static extern void Open_Edge(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Open_Face")]
  public static extern void Open_Face(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Open_Geometry")]
  public static extern void Open_Geometry(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Open_LOD")]
  public static extern void Open_LOD(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Open_Region")]
  public static extern void Open_Region(int arg0);

  /// <summary>
  /// Returns an int, while Open_Segment_By_Key returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Open_Segment")]
  public static extern int Open_Segment(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Open_Segment_By_Key")]
  public static extern void Open_Segment_By_Key(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Open_Segment_Key_By_Key")]
  public static extern int Open_Segment_Key_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Open_Trim")]
  public static extern void Open_Trim(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Open_Vertex")]
  public static extern void Open_Vertex(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Optimize_Segment_Tree")]
  public static extern void Optimize_Segment_Tree(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Optimize_Segment_Tree_By_Key")]
  public static extern void Optimize_Segment_Tree_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Orbit_Camera")]
  public static extern void Orbit_Camera(double arg0, double arg1);

  /// <summary>
  /// arg1 is a pinned int array with arg0 as its only count, and arg2 is bounded by Capacity. The
  /// PShow_Net queries below share this int/int[] pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Callback")]
  public static extern bool PShow_Net_Callback(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Camera")]
  public static extern int PShow_Net_Camera(int arg0, int[] arg1, float[] arg2, float[] arg3, float[] arg4, out float arg5, out float arg6, global::System.Text.StringBuilder arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Camera_By_Volume")]
  public static extern int PShow_Net_Camera_By_Volume(int arg0, int[] arg1, global::System.Text.StringBuilder arg2, out float arg3, out float arg4, out float arg5, out float arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Camera_Field")]
  public static extern int PShow_Net_Camera_Field(int arg0, int[] arg1, out float arg2, out float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Camera_Near_Limit")]
  public static extern bool PShow_Net_Camera_Near_Limit(int arg0, int[] arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Camera_Position")]
  public static extern int PShow_Net_Camera_Position(int arg0, int[] arg1, out float arg2, out float arg3, out float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Camera_Projection")]
  public static extern int PShow_Net_Camera_Projection(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Camera_Target")]
  public static extern int PShow_Net_Camera_Target(int arg0, int[] arg1, out float arg2, out float arg3, out float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Camera_Up_Vector")]
  public static extern int PShow_Net_Camera_Up_Vector(int arg0, int[] arg1, out float arg2, out float arg3, out float arg4);

  /// <summary>
  /// arg3 and arg4 must be allocated before arg2 comes back. PShow_Net_Clip_Region_Size returns two
  /// out ints for the same path first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Clip_Region")]
  public static extern int PShow_Net_Clip_Region(int arg0, int[] arg1, out int arg2, int[] arg3, float[] arg4, global::System.Text.StringBuilder arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Clip_Region_Size")]
  public static extern int PShow_Net_Clip_Region_Size(int arg0, int[] arg1, out int arg2, out int arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Color")]
  public static extern bool PShow_Net_Color(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Color_Map")]
  public static extern bool PShow_Net_Color_Map(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// arg4 is allocated before arg3 is known.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Color_Map_By_Value")]
  public static extern bool PShow_Net_Color_Map_By_Value(int arg0, int[] arg1, global::System.Text.StringBuilder arg2, out int arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Color_Map_Count")]
  public static extern bool PShow_Net_Color_Map_Count(int arg0, int[] arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Color_Map_Length")]
  public static extern bool PShow_Net_Color_Map_Length(int arg0, int[] arg1, out int arg2);

  /// <summary>
  /// PShow_Net_Conditions_Length returns a length for the same path. If it reports 40 and leaves
  /// out the terminator, new StringBuilder(41) covers both.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Conditions")]
  public static extern bool PShow_Net_Conditions(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Conditions_Length")]
  public static extern bool PShow_Net_Conditions_Length(int arg0, int[] arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Driver_Options")]
  public static extern bool PShow_Net_Driver_Options(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Edge_Pattern")]
  public static extern bool PShow_Net_Edge_Pattern(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Edge_Pattern_Exp")]
  public static extern bool PShow_Net_Edge_Pattern_Exp(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Edge_Weight")]
  public static extern bool PShow_Net_Edge_Weight(int arg0, int[] arg1, out float arg2);

  /// <summary>
  /// arg4 is pinned floats; arg5 and arg6 are separate buffers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Explicit_Color")]
  public static extern bool PShow_Net_Explicit_Color(int arg0, int[] arg1, string arg2, string arg3, float[] arg4, global::System.Text.StringBuilder arg5, global::System.Text.StringBuilder arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Face_Pattern")]
  public static extern bool PShow_Net_Face_Pattern(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// arg3 is bounded by Capacity. PShow_Net_Glyph_Size takes the same path and name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Glyph")]
  public static extern bool PShow_Net_Glyph(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Glyph_Size")]
  public static extern bool PShow_Net_Glyph_Size(int arg0, int[] arg1, string arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Handedness")]
  public static extern bool PShow_Net_Handedness(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Heuristics")]
  public static extern bool PShow_Net_Heuristics(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Line_Pattern")]
  public static extern bool PShow_Net_Line_Pattern(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Line_Pattern_Exp")]
  public static extern bool PShow_Net_Line_Pattern_Exp(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// arg3 is bounded by Capacity. PShow_Net_Line_Style_Size takes the same path and name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Line_Style")]
  public static extern bool PShow_Net_Line_Style(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Line_Style_Size")]
  public static extern bool PShow_Net_Line_Style_Size(int arg0, int[] arg1, string arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Line_Weight")]
  public static extern bool PShow_Net_Line_Weight(int arg0, int[] arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Marker_Size")]
  public static extern bool PShow_Net_Marker_Size(int arg0, int[] arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Marker_Symbol")]
  public static extern bool PShow_Net_Marker_Symbol(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// Returns an int here, where PShow_Net_Texture_Matrix returns a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Modelling_Matrix")]
  public static extern int PShow_Net_Modelling_Matrix(int arg0, int[] arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Named_Style")]
  public static extern int PShow_Net_Named_Style(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  /// <summary>
  /// Unlike the other PShow_Net queries, this one has no int[] path: arg0 is a plain int and arg1
  /// an out int. Each of the eight StringBuilders needs enough Capacity of its own, since none
  /// carries a length. arg11 is filled in place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_PBR_Material")]
  public static extern bool PShow_Net_PBR_Material(int arg0, out int arg1, global::System.Text.StringBuilder arg2, global::System.Text.StringBuilder arg3, global::System.Text.StringBuilder arg4, global::System.Text.StringBuilder arg5, out int arg6, global::System.Text.StringBuilder arg7, out int arg8, global::System.Text.StringBuilder arg9, out int arg10, float[] arg11, out float arg12, out float arg13, out float arg14, out float arg15, out float arg16, global::System.Text.StringBuilder arg17);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Rendering_Options")]
  public static extern bool PShow_Net_Rendering_Options(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Selectability")]
  public static extern bool PShow_Net_Selectability(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// Two buffers, each bounded by its own Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Shader")]
  public static extern bool PShow_Net_Shader(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Shaders")]
  public static extern bool PShow_Net_Shaders(int arg0, int[] arg1, string arg2, out int arg3, out int arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Shape")]
  public static extern bool PShow_Net_Shape(int arg0, int[] arg1, string arg2, out float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Shape_Size")]
  public static extern bool PShow_Net_Shape_Size(int arg0, int[] arg1, string arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Text_Alignment")]
  public static extern bool PShow_Net_Text_Alignment(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Text_Font")]
  public static extern bool PShow_Net_Text_Font(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Text_Path")]
  public static extern bool PShow_Net_Text_Path(int arg0, int[] arg1, out float arg2, out float arg3, out float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Text_Spacing")]
  public static extern bool PShow_Net_Text_Spacing(int arg0, int[] arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Texture")]
  public static extern bool PShow_Net_Texture(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3, out int arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Texture_Matrix")]
  public static extern bool PShow_Net_Texture_Matrix(int arg0, int[] arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Unicode_Opt_Length")]
  public static extern bool PShow_Net_Unicode_Opt_Length(int arg0, int[] arg1, out int arg2);

  /// <summary>
  /// LPWStr makes arg2 a UTF-16 buffer, so Capacity counts 16-bit code units, not bytes.
  /// PShow_Net_Unicode_Opt_Length takes the same path.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Unicode_Options")]
  public static extern bool PShow_Net_Unicode_Options(int arg0, int[] arg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_User_Index_Count")]
  public static extern bool PShow_Net_User_Index_Count(int arg0, int[] arg1, out int arg2);

  /// <summary>
  /// arg4 is allocated beforehand, while arg2 and arg3 arrive after the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_User_Indices")]
  public static extern bool PShow_Net_User_Indices(int arg0, int[] arg1, out int arg2, out int arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_User_Opt_Length")]
  public static extern bool PShow_Net_User_Opt_Length(int arg0, int[] arg1, out int arg2);

  /// <summary>
  /// arg2 is a narrow buffer here, not UTF-16.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_User_Options")]
  public static extern bool PShow_Net_User_Options(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_User_Value")]
  public static extern bool PShow_Net_User_Value(int arg0, int[] arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Var_Edge_Weight")]
  public static extern bool PShow_Net_Var_Edge_Weight(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Var_Line_Weight")]
  public static extern bool PShow_Net_Var_Line_Weight(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Var_Marker_Size")]
  public static extern bool PShow_Net_Var_Marker_Size(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Visibility")]
  public static extern bool PShow_Net_Visibility(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Window")]
  public static extern bool PShow_Net_Window(int arg0, int[] arg1, out float arg2, out float arg3, out float arg4, out float arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Window_Frame")]
  public static extern bool PShow_Net_Window_Frame(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Window_Pattern")]
  public static extern bool PShow_Net_Window_Pattern(int arg0, int[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_Net_Window_With_Options")]
  public static extern bool PShow_Net_Window_With_Options(int arg0, int[] arg1, out float arg2, out float arg3, out float arg4, out float arg5, global::System.Text.StringBuilder arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Callback")]
  public static extern bool PShow_One_Net_Callback(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  /// <summary>
  /// arg4 receives bytes in place with no length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Callback_WD")]
  public static extern bool PShow_One_Net_Callback_WD(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Color")]
  public static extern bool PShow_One_Net_Color(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Color_By_Index")]
  public static extern bool PShow_One_Net_Color_By_Index(int arg0, int[] arg1, string arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Color_By_Value")]
  public static extern bool PShow_One_Net_Color_By_Value(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3, out float arg4, out float arg5, out float arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Color_Map")]
  public static extern bool PShow_One_Net_Color_Map(int arg0, int[] arg1, int arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Color_Map_By_V")]
  public static extern bool PShow_One_Net_Color_Map_By_V(int arg0, int[] arg1, int arg2, global::System.Text.StringBuilder arg3, out float arg4, out float arg5, out float arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Condition")]
  public static extern bool PShow_One_Net_Condition(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Driver_Option")]
  public static extern bool PShow_One_Net_Driver_Option(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Heuristic")]
  public static extern bool PShow_One_Net_Heuristic(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Rendering_Opti")]
  public static extern bool PShow_One_Net_Rendering_Opti(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Selectability")]
  public static extern bool PShow_One_Net_Selectability(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Shader_Option")]
  public static extern bool PShow_One_Net_Shader_Option(int arg0, int[] arg1, string arg2, string arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Text_Font")]
  public static extern bool PShow_One_Net_Text_Font(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Texture")]
  public static extern bool PShow_One_Net_Texture(int arg0, int[] arg1, string arg2, string arg3, global::System.Text.StringBuilder arg4);

  /// <summary>
  /// arg2 is marshalled as UTF-16 because of LPWStr: two bytes per code unit plus a two-byte
  /// terminator.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Uni_Opt_Len")]
  public static extern bool PShow_One_Net_Uni_Opt_Len(int arg0, int[] arg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg2, out int arg3);

  /// <summary>
  /// Both the name and the result buffer are UTF-16. PShow_One_Net_Uni_Opt_Len takes the same name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Unicode_Opt")]
  public static extern bool PShow_One_Net_Unicode_Opt(int arg0, int[] arg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.Text.StringBuilder arg3);

  /// <summary>
  /// arg3 is pinned bytes with arg4 beside it; the int result returns separately.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_User_Data")]
  public static extern int PShow_One_Net_User_Data(int arg0, int[] arg1, int arg2, byte[] arg3, int arg4);

  /// <summary>
  /// arg3 has no length beside it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_User_Index")]
  public static extern bool PShow_One_Net_User_Index(int arg0, int[] arg1, int arg2, byte[] arg3);

  /// <summary>
  /// arg2 is a narrow copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_User_Opt_Len")]
  public static extern bool PShow_One_Net_User_Opt_Len(int arg0, int[] arg1, string arg2, out int arg3);

  /// <summary>
  /// Both arg2 and arg3 are narrow.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_User_Option")]
  public static extern bool PShow_One_Net_User_Option(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_PShow_One_Net_Visibility")]
  public static extern bool PShow_One_Net_Visibility(int arg0, int[] arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Pan_Camera")]
  public static extern void Pan_Camera(double arg0, double arg1);

  /// <summary>
  /// arg2 is an int by value; arg3 is bounded by Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Parse_String")]
  public static extern bool Parse_String(string arg0, string arg1, int arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Pause")]
  public static extern void Pause();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Print_Version")]
  public static extern void Print_Version();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_QShow_Existence")]
  public static extern int QShow_Existence(string arg0, string arg1);

  /// <summary>
  /// arg0 goes as a narrow copy and arg1 as UTF-16 in the same call, so the two strings are
  /// converted differently. arg1's copy holds two bytes per code unit plus a two-byte terminator.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_QShow_Existence_Unicode")]
  public static extern int QShow_Existence_Unicode(string arg0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Queue_Button_Event")]
  public static extern void Queue_Button_Event(string arg0, string arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Queue_Location_Event")]
  public static extern void Queue_Location_Event(string arg0, string arg1, double arg2, double arg3, string arg4, int arg5);

  /// <summary>
  /// Eleven scalars go by value; their positions are the only contract.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Queue_Related_Selection")]
  public static extern void Queue_Related_Selection(string arg0, int arg1, int arg2, int arg3, int arg4, double arg5, double arg6, double arg7, double arg8, double arg9, double arg10);

  /// <summary>
  /// Three narrow strings, an int, a fourth string, four ints and six doubles cross by position
  /// alone.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Queue_Selection_Event")]
  public static extern void Queue_Selection_Event(string arg0, string arg1, string arg2, int arg3, string arg4, int arg5, int arg6, int arg7, int arg8, double arg9, double arg10, double arg11, double arg12, double arg13, double arg14);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Queue_Special_Event")]
  public static extern void Queue_Special_Event(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Queue_String_Event")]
  public static extern void Queue_String_Event(string arg0, string arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Queue_Wakeup_Event")]
  public static extern void Queue_Wakeup_Event(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Read_Metafile")]
  public static extern bool Read_Metafile(string arg0, string arg1, string arg2);

  /// <summary>
  /// arg0 is passed as a pointer to its first byte and pinned only during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Record_Instance_Handle")]
  public static extern void Record_Instance_Handle(byte[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Record_Profile_Source")]
  public static extern void Record_Profile_Source(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Reference_Geometry")]
  public static extern int Reference_Geometry(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Reference_Geometry_By_Key")]
  public static extern int Reference_Geometry_By_Key(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Reference_Geometry_Key_By_Ke")]
  public static extern int Reference_Geometry_Key_By_Ke(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Regenerate_LOD")]
  public static extern void Regenerate_LOD(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Regenerate_LOD_By_Key")]
  public static extern void Regenerate_LOD_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Relinquish_Memory")]
  public static extern void Relinquish_Memory();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Rename_Segment")]
  public static extern void Rename_Segment(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Rename_Segment_By_Key")]
  public static extern void Rename_Segment_By_Key(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Renumber_Key")]
  public static extern int Renumber_Key(int arg0, int arg1, string arg2);

  /// <summary>
  /// Each element of arg4 and arg6 is converted to its own narrow, null-terminated copy. Native
  /// code receives an array of pointers to those copies, and all of them are freed when the call
  /// returns. A null element arrives as a null pointer. No array length crosses, so the int
  /// arguments are the only sizes native code sees, and they must not exceed arg4.Length or
  /// arg6.Length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Report_Error")]
  public static extern void Report_Error(int arg0, int arg1, int arg2, int arg3, string[] arg4, int arg5, string[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Requeue_Event")]
  public static extern void Requeue_Event();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Reset_System")]
  public static extern void Reset_System();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Restart_Ink")]
  public static extern void Restart_Ink();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Reverse_Contents_Search")]
  public static extern void Reverse_Contents_Search();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Roll_Camera")]
  public static extern void Roll_Camera(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Rollback_Ink")]
  public static extern void Rollback_Ink(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Rotate_Object")]
  public static extern void Rotate_Object(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Rotate_Object_Offaxis")]
  public static extern void Rotate_Object_Offaxis(double arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Rotate_Texture")]
  public static extern void Rotate_Texture(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Rotate_Texture_Offaxis")]
  public static extern void Rotate_Texture_Offaxis(double arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Scale_Object")]
  public static extern void Scale_Object(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Scale_Texture")]
  public static extern void Scale_Texture(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Scroll_Text")]
  public static extern void Scroll_Text(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Bounding_Cuboid")]
  public static extern void Set_Bounding_Cuboid(float[] arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Bounding_Sphere")]
  public static extern void Set_Bounding_Sphere(float[] arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Callback")]
  public static extern void Set_Callback(string arg0);

  /// <summary>
  /// arg1 is pinned only while this call runs and has no length beside it. If native code holds the
  /// pointer afterwards, the caller has to keep the array pinned.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Callback_With_Data")]
  public static extern void Set_Callback_With_Data(string arg0, byte[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Camera")]
  public static extern void Set_Camera(float[] arg0, float[] arg1, float[] arg2, double arg3, double arg4, string arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Camera_By_Volume")]
  public static extern void Set_Camera_By_Volume(string arg0, double arg1, double arg2, double arg3, double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Camera_Field")]
  public static extern void Set_Camera_Field(double arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Camera_Near_Limit")]
  public static extern void Set_Camera_Near_Limit(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Camera_Position")]
  public static extern void Set_Camera_Position(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Camera_Projection")]
  public static extern void Set_Camera_Projection(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Camera_Target")]
  public static extern void Set_Camera_Target(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Camera_Up_Vector")]
  public static extern void Set_Camera_Up_Vector(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Circular_Center")]
  public static extern void Set_Circular_Center(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Circular_Center_By_Key")]
  public static extern void Set_Circular_Center_By_Key(int arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Color")]
  public static extern void Set_Color(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Color_By_FIndex")]
  public static extern void Set_Color_By_FIndex(string arg0, double arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Color_By_Index")]
  public static extern void Set_Color_By_Index(string arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Color_By_Value")]
  public static extern void Set_Color_By_Value(string arg0, string arg1, double arg2, double arg3, double arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Color_Map")]
  public static extern void Set_Color_Map(string arg0);

  /// <summary>
  /// arg2 is pinned; arg1 is its only count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Color_Map_By_Value")]
  public static extern void Set_Color_Map_By_Value(string arg0, int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Complex_Clip_Region")]
  public static extern void Set_Complex_Clip_Region(int arg0, int[] arg1, float[] arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Conditional_Action")]
  public static extern void Set_Conditional_Action(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Conditions")]
  public static extern void Set_Conditions(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Default_Glyphs")]
  public static extern void Set_Default_Glyphs();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Default_Glyphs_By_Key")]
  public static extern void Set_Default_Glyphs_By_Key(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Default_Line_Styles")]
  public static extern void Set_Default_Line_Styles();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Default_Line_Styles_By_K")]
  public static extern void Set_Default_Line_Styles_By_K(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Default_Shapes")]
  public static extern void Set_Default_Shapes();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Default_Shapes_By_Key")]
  public static extern void Set_Default_Shapes_By_Key(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Driver_Options")]
  public static extern void Set_Driver_Options(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Edge_Pattern")]
  public static extern void Set_Edge_Pattern(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Edge_Pattern_Explicit")]
  public static extern void Set_Edge_Pattern_Explicit(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Edge_Weight")]
  public static extern void Set_Edge_Weight(double arg0);

  /// <summary>
  /// arg2 is pinned between narrow strings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Explicit_Color")]
  public static extern void Set_Explicit_Color(string arg0, string arg1, float[] arg2, string arg3, string arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Face_Pattern")]
  public static extern void Set_Face_Pattern(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Faces")]
  public static extern void Set_Faces(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Geometry_Options")]
  public static extern void Set_Geometry_Options(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Handedness")]
  public static extern void Set_Handedness(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Heuristics")]
  public static extern void Set_Heuristics(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Line_Pattern")]
  public static extern void Set_Line_Pattern(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Line_Pattern_Explicit")]
  public static extern void Set_Line_Pattern_Explicit(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Line_Weight")]
  public static extern void Set_Line_Weight(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Marker_Size")]
  public static extern void Set_Marker_Size(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Marker_Symbol")]
  public static extern void Set_Marker_Symbol(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Modelling_Matrix")]
  public static extern void Set_Modelling_Matrix(float[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Normal")]
  public static extern void Set_Normal(double arg0, double arg1, double arg2);

  /// <summary>
  /// arg10 through arg14 are 4-byte floats, unlike the double scalars taken by the other setters
  /// here. A double value needs an explicit cast and may lose precision on the way. arg9 is the
  /// only array and is pinned for the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_PBR_Material")]
  public static extern void Set_PBR_Material(string arg0, string arg1, string arg2, string arg3, int arg4, string arg5, int arg6, string arg7, int arg8, float[] arg9, float arg10, float arg11, float arg12, float arg13, float arg14, string arg15);

  /// <summary>
  /// arg1 is pinned, with arg0 as its only count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Parameter")]
  public static extern void Set_Parameter(int arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Polygonal_Clip_Region")]
  public static extern void Set_Polygonal_Clip_Region(int arg0, float[] arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Priority")]
  public static extern void Set_Priority(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Region")]
  public static extern void Set_Region(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Rendering_Options")]
  public static extern void Set_Rendering_Options(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Selectability")]
  public static extern void Set_Selectability(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Shader")]
  public static extern void Set_Shader(string arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Shader_Inputs")]
  public static extern void Set_Shader_Inputs(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Shader_Outputs")]
  public static extern void Set_Shader_Outputs(int arg0, string arg1);

  /// <summary>
  /// A setter that also returns two ints through pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Shader_Textures")]
  public static extern void Set_Shader_Textures(int arg0, int arg1, out int arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Shader_Uniforms")]
  public static extern void Set_Shader_Uniforms(int arg0, string arg1);

  /// <summary>
  /// arg3 is pinned bytes; the bool result is read as four bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Shader_Uniforms_Data")]
  public static extern bool Set_Shader_Uniforms_Data(string arg0, int arg1, int arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Streaming_Mode")]
  public static extern void Set_Streaming_Mode(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Text_Alignment")]
  public static extern void Set_Text_Alignment(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Text_Font")]
  public static extern void Set_Text_Font(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Text_Path")]
  public static extern void Set_Text_Path(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Text_Region")]
  public static extern void Set_Text_Region(int arg0, float[] arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Text_Size")]
  public static extern void Set_Text_Size(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Text_Spacing")]
  public static extern void Set_Text_Spacing(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Texture_Matrix")]
  public static extern void Set_Texture_Matrix(float[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Trim_Operation")]
  public static extern void Set_Trim_Operation(int arg0, string arg1);

  /// <summary>
  /// arg0 is copied as UTF-16 and freed after return.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Unicode_Options")]
  public static extern void Set_Unicode_Options([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg0);

  /// <summary>
  /// arg1 is pinned for the call only; arg2 is the only size beside it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_User_Data")]
  public static extern void Set_User_Data(int arg0, byte[] arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_User_Index")]
  public static extern void Set_User_Index(int arg0, int arg1);

  /// <summary>
  /// arg0 is copied as UTF-16, not narrow.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_User_Options")]
  public static extern void Set_User_Options([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_User_Value")]
  public static extern void Set_User_Value(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Variable_Edge_Weight")]
  public static extern void Set_Variable_Edge_Weight(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Variable_Line_Weight")]
  public static extern void Set_Variable_Line_Weight(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Variable_Marker_Size")]
  public static extern void Set_Variable_Marker_Size(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Visibility")]
  public static extern void Set_Visibility(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Window")]
  public static extern void Set_Window(double arg0, double arg1, double arg2, double arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Window_Frame")]
  public static extern void Set_Window_Frame(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Window_Pattern")]
  public static extern void Set_Window_Pattern(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Set_Window_With_Options")]
  public static extern void Set_Window_With_Options(double arg0, double arg1, double arg2, double arg3, string arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Alias")]
  public static extern void Show_Alias(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Alias_Count")]
  public static extern void Show_Alias_Count(out int arg0);

  /// <summary>
  /// arg2 is allocated before arg1 is known. Show_Area_Light_Count returns an out int for the same
  /// key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Area_Light")]
  public static extern void Show_Area_Light(int arg0, out int arg1, float[] arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Area_Light_Count")]
  public static extern void Show_Area_Light_Count(int arg0, out int arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// arg1 is bounded by Capacity. Show_Attribute_Filter_Length returns a length for the same int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Attribute_Filter")]
  public static extern bool Show_Attribute_Filter(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Attribute_Filter_Length")]
  public static extern bool Show_Attribute_Filter_Length(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Bounding_Cuboid")]
  public static extern bool Show_Bounding_Cuboid(float[] arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Bounding_Cuboid_By_Key")]
  public static extern bool Show_Bounding_Cuboid_By_Key(int arg0, float[] arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Bounding_Info")]
  public static extern void Show_Bounding_Info(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Bounding_Info_By_Key")]
  public static extern void Show_Bounding_Info_By_Key(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Bounding_Sphere")]
  public static extern bool Show_Bounding_Sphere(float[] arg0, out float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Bounding_Sphere_By_Key")]
  public static extern bool Show_Bounding_Sphere_By_Key(int arg0, float[] arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Button")]
  public static extern void Show_Button(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Button_Source")]
  public static extern void Show_Button_Source(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Callback")]
  public static extern void Show_Callback(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Callback_Name_Count")]
  public static extern void Show_Callback_Name_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Camera")]
  public static extern void Show_Camera(float[] arg0, float[] arg1, float[] arg2, out float arg3, out float arg4, global::System.Text.StringBuilder arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Camera_By_Volume")]
  public static extern void Show_Camera_By_Volume(global::System.Text.StringBuilder arg0, out float arg1, out float arg2, out float arg3, out float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Camera_Field")]
  public static extern void Show_Camera_Field(out float arg0, out float arg1);

  /// <summary>
  /// arg0 is written through a pointer; the bool result is read as four bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Camera_Near_Limit")]
  public static extern bool Show_Camera_Near_Limit(out float arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Camera_Position")]
  public static extern void Show_Camera_Position(out float arg0, out float arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Camera_Projection")]
  public static extern void Show_Camera_Projection(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Camera_Target")]
  public static extern void Show_Camera_Target(out float arg0, out float arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Camera_Up_Vector")]
  public static extern void Show_Camera_Up_Vector(out float arg0, out float arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Character_Attribute_Cou")]
  public static extern void Show_Character_Attribute_Cou(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Circle")]
  public static extern void Show_Circle(int arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Circle_By_Radius")]
  public static extern void Show_Circle_By_Radius(int arg0, float[] arg1, out float arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Circular_Arc")]
  public static extern void Show_Circular_Arc(int arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Circular_Center")]
  public static extern bool Show_Circular_Center(int arg0, out float arg1, out float arg2, out float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Circular_Chord")]
  public static extern void Show_Circular_Chord(int arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Circular_Wedge")]
  public static extern void Show_Circular_Wedge(int arg0, float[] arg1, float[] arg2, float[] arg3);

  /// <summary>
  /// arg1 and arg2 are allocated before arg0 is known. Show_Clip_Region_Size returns two out ints
  /// first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Clip_Region")]
  public static extern void Show_Clip_Region(out int arg0, int[] arg1, float[] arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Clip_Region_Size")]
  public static extern void Show_Clip_Region_Size(out int arg0, out int arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Color")]
  public static extern void Show_Color(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Color_By_Index")]
  public static extern void Show_Color_By_Index(global::System.Text.StringBuilder arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Color_By_Value")]
  public static extern void Show_Color_By_Value(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, out float arg2, out float arg3, out float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Color_Map")]
  public static extern void Show_Color_Map(global::System.Text.StringBuilder arg0);

  /// <summary>
  /// arg2 is allocated before arg1 comes back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Color_Map_By_Value")]
  public static extern void Show_Color_Map_By_Value(global::System.Text.StringBuilder arg0, out int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Color_Map_Count")]
  public static extern void Show_Color_Map_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Color_Map_Length")]
  public static extern void Show_Color_Map_Length(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Color_Name")]
  public static extern void Show_Color_Name(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Color_Name_Count")]
  public static extern void Show_Color_Name_Count(out int arg0);

  /// <summary>
  /// arg4 and arg6 are bounded by Capacity. Show_Compilation_Results_Size returns two out ints for
  /// the same strings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Compilation_Results")]
  public static extern void Show_Compilation_Results(string arg0, string arg1, out int arg2, out int arg3, global::System.Text.StringBuilder arg4, out int arg5, global::System.Text.StringBuilder arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Compilation_Results_Size")]
  public static extern void Show_Compilation_Results_Size(string arg0, string arg1, out int arg2, out int arg3);

  /// <summary>
  /// arg8 is sized before arg5 to arg7 come back. Show_Compressed_Image_Size returns three out ints
  /// for the key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Compressed_Image")]
  public static extern void Show_Compressed_Image(int arg0, out float arg1, out float arg2, out float arg3, global::System.Text.StringBuilder arg4, out int arg5, out int arg6, out int arg7, byte[] arg8);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Compressed_Image_Size")]
  public static extern void Show_Compressed_Image_Size(int arg0, global::System.Text.StringBuilder arg1, out int arg2, out int arg3, out int arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Cond_Action_Types")]
  public static extern void Show_Cond_Action_Types(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Conditional_Include")]
  public static extern void Show_Conditional_Include(int arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Conditional_Named_Style")]
  public static extern void Show_Conditional_Named_Style(int arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Conditional_Reference")]
  public static extern int Show_Conditional_Reference(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Conditional_Style")]
  public static extern void Show_Conditional_Style(int arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// Show_Conditions_Length returns a length first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Conditions")]
  public static extern void Show_Conditions(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Conditions_Length")]
  public static extern void Show_Conditions_Length(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Contents_Count")]
  public static extern void Show_Contents_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Cutting_Plane")]
  public static extern void Show_Cutting_Plane(int arg0, out float arg1, out float arg2, out float arg3, out float arg4);

  /// <summary>
  /// arg2 is allocated beforehand. Show_Cutting_Section_Count returns an out int for the key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Cutting_Section")]
  public static extern void Show_Cutting_Section(int arg0, out int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Cutting_Section_Count")]
  public static extern void Show_Cutting_Section_Count(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Cylinder")]
  public static extern void Show_Cylinder(int arg0, float[] arg1, float[] arg2, out float arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Device_Info")]
  public static extern void Show_Device_Info(string arg0, string arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Device_Info_By_Key")]
  public static extern void Show_Device_Info_By_Key(int arg0, string arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Distant_Light")]
  public static extern void Show_Distant_Light(int arg0, out float arg1, out float arg2, out float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Driver_Options")]
  public static extern void Show_Driver_Options(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Edge_Pattern")]
  public static extern void Show_Edge_Pattern(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Edge_Pattern_Explicit")]
  public static extern void Show_Edge_Pattern_Explicit(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Edge_Weight")]
  public static extern void Show_Edge_Weight(out float arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Ellipse")]
  public static extern void Show_Ellipse(int arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Elliptical_Arc")]
  public static extern void Show_Elliptical_Arc(int arg0, float[] arg1, float[] arg2, float[] arg3, out float arg4, out float arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Environment")]
  public static extern bool Show_Environment(string arg0, global::System.Text.StringBuilder arg1);

  /// <summary>
  /// A text buffer, two out ints, and a bool read as four bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Error")]
  public static extern bool Show_Error(global::System.Text.StringBuilder arg0, out int arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Error_Handler_Count")]
  public static extern void Show_Error_Handler_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Event")]
  public static extern void Show_Event(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Existence")]
  public static extern int Show_Existence(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Existence_By_Key")]
  public static extern int Show_Existence_By_Key(int arg0, string arg1);

  /// <summary>
  /// arg0 is copied as UTF-16.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Existence_Unicode")]
  public static extern int Show_Existence_Unicode([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg0);

  /// <summary>
  /// arg1 is copied as UTF-16; arg0 is an int by value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Existence_Unicode_By_K")]
  public static extern int Show_Existence_Unicode_By_K(int arg0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Exit_Handler_Count")]
  public static extern void Show_Exit_Handler_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Explicit_Color")]
  public static extern void Show_Explicit_Color(string arg0, string arg1, float[] arg2, global::System.Text.StringBuilder arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Face_Pattern")]
  public static extern void Show_Face_Pattern(global::System.Text.StringBuilder arg0);

  /// <summary>
  /// arg1 is allocated beforehand; Show_Faces_Count returns an out int first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Faces")]
  public static extern void Show_Faces(out int arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Faces_Count")]
  public static extern void Show_Faces_Count(out int arg0);

  /// <summary>
  /// Two buffers. Show_Font_Size takes the same name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Font")]
  public static extern void Show_Font(string arg0, global::System.Text.StringBuilder arg1, out int arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Font_Count")]
  public static extern void Show_Font_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Font_Info")]
  public static extern void Show_Font_Info(string arg0, string arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Font_Info_By_Path")]
  public static extern void Show_Font_Info_By_Path(int arg0, int[] arg1, string arg2, string arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Font_Size")]
  public static extern void Show_Font_Size(string arg0, global::System.Text.StringBuilder arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Geometry_Options")]
  public static extern void Show_Geometry_Options(int arg0, global::System.Text.StringBuilder arg1);

  /// <summary>
  /// arg2 is written in place with no length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Geometry_Pointer")]
  public static extern void Show_Geometry_Pointer(int arg0, string arg1, byte[] arg2);

  /// <summary>
  /// arg1 is an sbyte[] allocated beforehand. Show_Glyph_Size takes the same name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Glyph")]
  public static extern void Show_Glyph(string arg0, sbyte[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Glyph_Count")]
  public static extern void Show_Glyph_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Glyph_Size")]
  public static extern void Show_Glyph_Size(string arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Grid")]
  public static extern void Show_Grid(int arg0, global::System.Text.StringBuilder arg1, float[] arg2, float[] arg3, float[] arg4, out int arg5, out int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Handedness")]
  public static extern void Show_Handedness(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Heuristics")]
  public static extern void Show_Heuristics(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Highlight_Count")]
  public static extern void Show_Highlight_Count(out int arg0, out int arg1);

  /// <summary>
  /// arg7 is sized before the out scalars are known. Show_Image_Size returns the same scalars
  /// without the byte array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Image")]
  public static extern void Show_Image(int arg0, out float arg1, out float arg2, out float arg3, global::System.Text.StringBuilder arg4, out int arg5, out int arg6, byte[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Image_Bytes_Per_Pixel")]
  public static extern int Show_Image_Bytes_Per_Pixel(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Image_Format")]
  public static extern void Show_Image_Format(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Image_Name")]
  public static extern void Show_Image_Name(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Image_Size")]
  public static extern void Show_Image_Size(int arg0, out float arg1, out float arg2, out float arg3, global::System.Text.StringBuilder arg4, out int arg5, out int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Include_Segment")]
  public static extern int Show_Include_Segment(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Infinite_Line")]
  public static extern void Show_Infinite_Line(int arg0, out float arg1, out float arg2, out float arg3, out float arg4, out float arg5, out float arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Infinite_Ray")]
  public static extern void Show_Infinite_Ray(int arg0, out float arg1, out float arg2, out float arg3, out float arg4, out float arg5, out float arg6);

  /// <summary>
  /// Returns two out ints from the same arg0 to arg7 that Compute_Intersect_Polyline takes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Intersect_Polyline_Size")]
  public static extern int Show_Intersect_Polyline_Size(int arg0, float[] arg1, int arg2, int[] arg3, int arg4, float[] arg5, int arg6, int[] arg7, out int arg8, out int arg9);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Key_Status")]
  public static extern void Show_Key_Status(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Key_Type")]
  public static extern void Show_Key_Type(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_LOD_Type")]
  public static extern void Show_LOD_Type(int arg0, int arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Line")]
  public static extern void Show_Line(int arg0, out float arg1, out float arg2, out float arg3, out float arg4, out float arg5, out float arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Line_Pattern")]
  public static extern void Show_Line_Pattern(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Line_Pattern_Explicit")]
  public static extern void Show_Line_Pattern_Explicit(global::System.Text.StringBuilder arg0);

  /// <summary>
  /// arg1 is bounded by Capacity. Show_Line_Style_Size takes the same name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Line_Style")]
  public static extern void Show_Line_Style(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Line_Style_Count")]
  public static extern void Show_Line_Style_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Line_Style_Size")]
  public static extern void Show_Line_Style_Size(string arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Line_Weight")]
  public static extern void Show_Line_Weight(out float arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Local_Light")]
  public static extern void Show_Local_Light(int arg0, out float arg1, out float arg2, out float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Local_Texture")]
  public static extern void Show_Local_Texture(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Location")]
  public static extern void Show_Location(out float arg0, out float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Location_Source")]
  public static extern void Show_Location_Source(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Marker")]
  public static extern void Show_Marker(int arg0, out float arg1, out float arg2, out float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Marker_Size")]
  public static extern void Show_Marker_Size(out float arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Marker_Symbol")]
  public static extern void Show_Marker_Symbol(global::System.Text.StringBuilder arg0);

  /// <summary>
  /// arg1 is written in place with no length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Memory_Statistics")]
  public static extern void Show_Memory_Statistics(string arg0, byte[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Memory_Usage")]
  public static extern void Show_Memory_Usage(out int arg0, out int arg1);

  /// <summary>
  /// Show_Mesh_Size returns the two out ints for the key first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Mesh")]
  public static extern void Show_Mesh(int arg0, out int arg1, out int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Mesh_Size")]
  public static extern void Show_Mesh_Size(int arg0, out int arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Modelling_Matrix")]
  public static extern void Show_Modelling_Matrix(float[] arg0);

  /// <summary>
  /// Show_NURBS_Curve_Size returns four out ints for the same key before arg3 to arg5 have to
  /// exist.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_NURBS_Curve")]
  public static extern void Show_NURBS_Curve(int arg0, out int arg1, out int arg2, float[] arg3, float[] arg4, float[] arg5, out float arg6, out float arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_NURBS_Curve_Size")]
  public static extern void Show_NURBS_Curve_Size(int arg0, out int arg1, out int arg2, out int arg3, out int arg4);

  /// <summary>
  /// Show_NURBS_Surface_Size returns seven out ints for the same key first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_NURBS_Surface")]
  public static extern void Show_NURBS_Surface(int arg0, out int arg1, out int arg2, out int arg3, out int arg4, float[] arg5, float[] arg6, float[] arg7, float[] arg8);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_NURBS_Surface_Size")]
  public static extern void Show_NURBS_Surface_Size(int arg0, out int arg1, out int arg2, out int arg3, out int arg4, out int arg5, out int arg6, out int arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Named_Style")]
  public static extern int Show_Named_Style(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Named_Style_Count")]
  public static extern void Show_Named_Style_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Named_Style_Segment")]
  public static extern void Show_Named_Style_Segment(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Net_Normal")]
  public static extern void Show_Net_Normal(out float arg0, out float arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Normal")]
  public static extern void Show_Normal(out float arg0, out float arg1, out float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Callback")]
  public static extern void Show_One_Callback(string arg0, global::System.Text.StringBuilder arg1);

  /// <summary>
  /// arg2 receives bytes in place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Callback_With_Data")]
  public static extern void Show_One_Callback_With_Data(string arg0, global::System.Text.StringBuilder arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Character_Attribute")]
  public static extern void Show_One_Character_Attribute(int arg0, int arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Color")]
  public static extern void Show_One_Color(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Color_By_Index")]
  public static extern void Show_One_Color_By_Index(string arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Color_By_Value")]
  public static extern bool Show_One_Color_By_Value(string arg0, global::System.Text.StringBuilder arg1, out float arg2, out float arg3, out float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Color_Map")]
  public static extern void Show_One_Color_Map(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Color_Map_By_Value")]
  public static extern void Show_One_Color_Map_By_Value(int arg0, global::System.Text.StringBuilder arg1, out float arg2, out float arg3, out float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Condition")]
  public static extern void Show_One_Condition(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Conditional_Action")]
  public static extern void Show_One_Conditional_Action(string arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Driver_Option")]
  public static extern void Show_One_Driver_Option(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Heuristic")]
  public static extern void Show_One_Heuristic(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Rendering_Option")]
  public static extern void Show_One_Rendering_Option(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Selectability")]
  public static extern void Show_One_Selectability(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_System_Option")]
  public static extern void Show_One_System_Option(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Text_Font")]
  public static extern void Show_One_Text_Font(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Uni_Option_Length")]
  public static extern void Show_One_Uni_Option_Length([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg0, out int arg1);

  /// <summary>
  /// Both arguments are UTF-16. Show_One_Uni_Option_Length takes the same name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Unicode_Option")]
  public static extern void Show_One_Unicode_Option([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.Text.StringBuilder arg1);

  /// <summary>
  /// arg1 is pinned with arg2 beside it; the int result returns separately.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_User_Data")]
  public static extern int Show_One_User_Data(int arg0, byte[] arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_User_Index")]
  public static extern bool Show_One_User_Index(int arg0, out int arg1);

  /// <summary>
  /// Both arguments are UTF-16. Show_One_User_Option_Length takes its name narrow.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_User_Option")]
  public static extern void Show_One_User_Option([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.Text.StringBuilder arg1);

  /// <summary>
  /// arg0 is a narrow copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_User_Option_Length")]
  public static extern void Show_One_User_Option_Length(string arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_One_Visibility")]
  public static extern void Show_One_Visibility(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Open_Item_Count")]
  public static extern void Show_Open_Item_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Open_Segment_Count")]
  public static extern void Show_Open_Segment_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Optimized_Mapping")]
  public static extern void Show_Optimized_Mapping(string arg0, string arg1, int arg2, int arg3, int arg4, out int arg5, out int arg6, out int arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Original_Key")]
  public static extern int Show_Original_Key(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Owner")]
  public static extern int Show_Owner(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Owner_By_Key")]
  public static extern int Show_Owner_By_Key(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Owner_Original_Key")]
  public static extern int Show_Owner_Original_Key(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_PBR_Material")]
  public static extern bool Show_PBR_Material(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2, global::System.Text.StringBuilder arg3, out int arg4, global::System.Text.StringBuilder arg5, out int arg6, global::System.Text.StringBuilder arg7, out int arg8, float[] arg9, out float arg10, out float arg11, out float arg12, out float arg13, out float arg14, global::System.Text.StringBuilder arg15);

  /// <summary>
  /// arg1 is allocated before arg0 comes back. Show_Parameter_Size returns an out int first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Parameter")]
  public static extern void Show_Parameter(out int arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Parameter_Size")]
  public static extern void Show_Parameter_Size(out int arg0);

  /// <summary>
  /// arg5 is written in place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Partial_Image")]
  public static extern void Show_Partial_Image(int arg0, int arg1, int arg2, int arg3, int arg4, byte[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Partial_Mesh")]
  public static extern void Show_Partial_Mesh(int arg0, int arg1, int arg2, int arg3, int arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Partial_Polygon")]
  public static extern void Show_Partial_Polygon(int arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Partial_Polyline")]
  public static extern void Show_Partial_Polyline(int arg0, int arg1, int arg2, float[] arg3);

  /// <summary>
  /// arg7 is allocated before arg6 comes back. Show_Partial_Shell_Size takes the same three ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Partial_Shell")]
  public static extern void Show_Partial_Shell(int arg0, int arg1, int arg2, float[] arg3, int arg4, int arg5, out int arg6, int[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Partial_Shell_Size")]
  public static extern void Show_Partial_Shell_Size(int arg0, int arg1, int arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Pathname_Expansion")]
  public static extern void Show_Pathname_Expansion(string arg0, global::System.Text.StringBuilder arg1);

  /// <summary>
  /// Show_PolyCylinder_Counts returns two out ints and a buffer for the key first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_PolyCylinder")]
  public static extern void Show_PolyCylinder(int arg0, out int arg1, float[] arg2, out int arg3, float[] arg4, global::System.Text.StringBuilder arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_PolyCylinder_Counts")]
  public static extern void Show_PolyCylinder_Counts(int arg0, out int arg1, out int arg2, global::System.Text.StringBuilder arg3);

  /// <summary>
  /// Show_Polygon_Count returns an out int for the key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Polygon")]
  public static extern void Show_Polygon(int arg0, out int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Polygon_Count")]
  public static extern void Show_Polygon_Count(int arg0, out int arg1);

  /// <summary>
  /// Show_Polyline_Count returns an out int for the key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Polyline")]
  public static extern void Show_Polyline(int arg0, out int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Polyline_Count")]
  public static extern void Show_Polyline_Count(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Priority")]
  public static extern bool Show_Priority(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Priority_Range")]
  public static extern void Show_Priority_Range(int arg0, out int arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Reference_Geometry")]
  public static extern int Show_Reference_Geometry(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Reference_Geometry_Filt")]
  public static extern void Show_Reference_Geometry_Filt(int arg0, global::System.Text.StringBuilder arg1);

  /// <summary>
  /// Show_Reference_Keys_Count returns an out int for the key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Reference_Keys")]
  public static extern void Show_Reference_Keys(int arg0, out int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Reference_Keys_Count")]
  public static extern void Show_Reference_Keys_Count(int arg0, out int arg1);

  /// <summary>
  /// arg0 is pinned with no count at all.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Region")]
  public static extern void Show_Region(int[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Region_Range")]
  public static extern void Show_Region_Range(int arg0, out int arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Rendering_Options")]
  public static extern void Show_Rendering_Options(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Renumbered_Key")]
  public static extern int Show_Renumbered_Key(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Sample_Max_Length")]
  public static extern int Show_Sample_Max_Length();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Segment")]
  public static extern int Show_Segment(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Segment_Count")]
  public static extern void Show_Segment_Count(out int arg0);

  /// <summary>
  /// arg1 is bounded by Capacity. Show_Segment_Name_Length returns an int for the same key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Segment_Name")]
  public static extern int Show_Segment_Name(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Segment_Name_Length")]
  public static extern int Show_Segment_Name_Length(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selectability")]
  public static extern void Show_Selectability(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection")]
  public static extern void Show_Selection(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Element")]
  public static extern void Show_Selection_Element(out int arg0, out int arg1, out int arg2, out int arg3);

  /// <summary>
  /// Show_Selection_Elements_Coun returns two out ints first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Elements")]
  public static extern void Show_Selection_Elements(out int arg0, out int arg1, int[] arg2, int[] arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Elements_Coun")]
  public static extern void Show_Selection_Elements_Coun(out int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Item")]
  public static extern void Show_Selection_Item(out int arg0, out int arg1, out int arg2);

  /// <summary>
  /// Show_Selection_Keys_Count returns an out int first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Keys")]
  public static extern void Show_Selection_Keys(out int arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Keys_Count")]
  public static extern void Show_Selection_Keys_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Location")]
  public static extern void Show_Selection_Location(out float arg0, out float arg1, out float arg2, out float arg3, out float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Original_Key")]
  public static extern void Show_Selection_Original_Key(out int arg0);

  /// <summary>
  /// arg1 is allocated before arg0 comes back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Original_Keys")]
  public static extern void Show_Selection_Original_Keys(out int arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Pathname")]
  public static extern void Show_Selection_Pathname(global::System.Text.StringBuilder arg0);

  /// <summary>
  /// All six outputs are 4-byte floats here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Position")]
  public static extern int Show_Selection_Position(out float arg0, out float arg1, out float arg2, out float arg3, out float arg4, out float arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Source")]
  public static extern void Show_Selection_Source(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2, out int arg3);

  /// <summary>
  /// arg3 is a float[] here and a double[] in DShow_Selection_Source_Elem.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Selection_Source_Elem")]
  public static extern void Show_Selection_Source_Elem(out int arg0, out int arg1, out int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader")]
  public static extern bool Show_Shader(string arg0, out int arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Definition")]
  public static extern void Show_Shader_Definition(string arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// Three buffers, each bounded by its own Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Definition_By_Key")]
  public static extern void Show_Shader_Definition_By_Key(int arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Definition_Source_Size")]
  public static extern void Show_Shader_Definition_Source_Size(int arg0, out int arg1);

  /// <summary>
  /// Show_Shader_Inputs_Size returns an out int for the key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Inputs")]
  public static extern bool Show_Shader_Inputs(int arg0, out int arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Inputs_Size")]
  public static extern bool Show_Shader_Inputs_Size(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Outputs")]
  public static extern bool Show_Shader_Outputs(int arg0, out int arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Outputs_Size")]
  public static extern bool Show_Shader_Outputs_Size(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Sampler_Def")]
  public static extern bool Show_Shader_Sampler_Def(int arg0, out int arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Sampler_Def_Size")]
  public static extern bool Show_Shader_Sampler_Def_Size(int arg0, out int arg1);

  /// <summary>
  /// Three buffers and one byte array have to be sized before eleven out ints come back.
  /// Show_Shader_Texture_Def_Size returns eight out ints for the same key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Texture_Def")]
  public static extern bool Show_Shader_Texture_Def(int arg0, out int arg1, global::System.Text.StringBuilder arg2, out int arg3, out int arg4, out int arg5, out int arg6, out int arg7, out int arg8, global::System.Text.StringBuilder arg9, out int arg10, global::System.Text.StringBuilder arg11, out int arg12, byte[] arg13);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Texture_Def_Size")]
  public static extern bool Show_Shader_Texture_Def_Size(int arg0, out int arg1, out int arg2, out int arg3, out int arg4, out int arg5, out int arg6, out int arg7, out int arg8);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Textures")]
  public static extern bool Show_Shader_Textures(int arg0, out int arg1, out int arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Textures_Count")]
  public static extern bool Show_Shader_Textures_Count(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Uniforms")]
  public static extern bool Show_Shader_Uniforms(int arg0, out int arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// arg3 is allocated beforehand. Show_Shader_Uniforms_Data_Size takes the same string and int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Uniforms_Data")]
  public static extern bool Show_Shader_Uniforms_Data(string arg0, int arg1, out int arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Uniforms_Data_Size")]
  public static extern bool Show_Shader_Uniforms_Data_Size(string arg0, int arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shader_Uniforms_Size")]
  public static extern bool Show_Shader_Uniforms_Size(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shape")]
  public static extern void Show_Shape(string arg0, out float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shape_Count")]
  public static extern void Show_Shape_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shape_Size")]
  public static extern void Show_Shape_Size(string arg0, out int arg1);

  /// <summary>
  /// Show_Shell_Size returns two out ints for the key first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shell")]
  public static extern void Show_Shell(int arg0, out int arg1, float[] arg2, out int arg3, int[] arg4);

  /// <summary>
  /// Show_Shell_By_Tristrips_Size returns three out ints for the key first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shell_By_Tristrips")]
  public static extern void Show_Shell_By_Tristrips(int arg0, out int arg1, float[] arg2, out int arg3, int[] arg4, out int arg5, int[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shell_By_Tristrips_Size")]
  public static extern void Show_Shell_By_Tristrips_Size(int arg0, out int arg1, out int arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shell_Face_Count")]
  public static extern void Show_Shell_Face_Count(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shell_Size")]
  public static extern void Show_Shell_Size(int arg0, out int arg1, out int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Shell_Tristrip_Count")]
  public static extern void Show_Shell_Tristrip_Count(int arg0, out int arg1);

  /// <summary>
  /// arg3 is sized before arg1 and arg2 come back. The bool result is read as four bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Snapshot")]
  public static extern bool Show_Snapshot(string arg0, out int arg1, out int arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Special_Event")]
  public static extern void Show_Special_Event(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Sphere")]
  public static extern void Show_Sphere(int arg0, float[] arg1, out float arg2, float[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Spot_Light")]
  public static extern void Show_Spot_Light(int arg0, float[] arg1, float[] arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Streaming_Mode")]
  public static extern void Show_Streaming_Mode(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_String")]
  public static extern void Show_String(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_String_Count")]
  public static extern void Show_String_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_String_Cursor")]
  public static extern void Show_String_Cursor(int arg0, out int arg1, out int arg2, out int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_String_Length")]
  public static extern void Show_String_Length(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_String_Source")]
  public static extern void Show_String_Source(global::System.Text.StringBuilder arg0, out int arg1);

  /// <summary>
  /// arg1 is written in place with no length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_String_With_Encoding")]
  public static extern void Show_String_With_Encoding(global::System.Text.StringBuilder arg0, byte[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Style_Segment")]
  public static extern int Show_Style_Segment(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_System_Info")]
  public static extern bool Show_System_Info(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_System_Options")]
  public static extern void Show_System_Options(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text")]
  public static extern void Show_Text(int arg0, out float arg1, out float arg2, out float arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Alignment")]
  public static extern void Show_Text_Alignment(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Count")]
  public static extern void Show_Text_Count(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Encoding")]
  public static extern void Show_Text_Encoding(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Font")]
  public static extern void Show_Text_Font(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Leader")]
  public static extern void Show_Text_Leader(int arg0, out float arg1, out float arg2, out float arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Length")]
  public static extern void Show_Text_Length(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Path")]
  public static extern void Show_Text_Path(out float arg0, out float arg1, out float arg2);

  /// <summary>
  /// Show_Text_Region_Count returns an out int first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Region")]
  public static extern void Show_Text_Region(out int arg0, float[] arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Region_Count")]
  public static extern void Show_Text_Region_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Size")]
  public static extern void Show_Text_Size(out float arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_Spacing")]
  public static extern void Show_Text_Spacing(out float arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Text_With_Encoding")]
  public static extern void Show_Text_With_Encoding(int arg0, out float arg1, out float arg2, out float arg3, global::System.Text.StringBuilder arg4, byte[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Texture")]
  public static extern void Show_Texture(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Texture_Count")]
  public static extern void Show_Texture_Count(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Texture_Matrix")]
  public static extern void Show_Texture_Matrix(float[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Time")]
  public static extern void Show_Time(out float arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Trim_Count")]
  public static extern void Show_Trim_Count(out int arg0);

  /// <summary>
  /// Show_Trim_Curve_Count returns four out ints for the key first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Trim_Curve")]
  public static extern void Show_Trim_Curve(int arg0, out int arg1, out int arg2, float[] arg3, float[] arg4, float[] arg5, out float arg6, out float arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Trim_Curve_Count")]
  public static extern void Show_Trim_Curve_Count(int arg0, out int arg1, out int arg2, out int arg3, out int arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Trim_Operation")]
  public static extern void Show_Trim_Operation(int arg0, global::System.Text.StringBuilder arg1);

  /// <summary>
  /// Show_Trim_Poly_Count returns an out int for the key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Trim_Poly")]
  public static extern void Show_Trim_Poly(int arg0, out int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Trim_Poly_Count")]
  public static extern void Show_Trim_Poly_Count(int arg0, out int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Trim_Type")]
  public static extern void Show_Trim_Type(int arg0, global::System.Text.StringBuilder arg1);

  /// <summary>
  /// UTF-16 buffer. Show_Unicode_Options_Length returns a length first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Unicode_Options")]
  public static extern void Show_Unicode_Options([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Unicode_Options_Length")]
  public static extern void Show_Unicode_Options_Length(out int arg0);

  /// <summary>
  /// arg4 is filled in place with no length passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Unicode_Text")]
  public static extern void Show_Unicode_Text(int arg0, out float arg1, out float arg2, out float arg3, ushort[] arg4);

  /// <summary>
  /// arg0 is pinned with arg1 by value beside it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_User_Data_Indices")]
  public static extern int Show_User_Data_Indices(int[] arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_User_Index_Count")]
  public static extern void Show_User_Index_Count(out int arg0);

  /// <summary>
  /// Three arrays, none with a length. Show_User_Index_Count returns an out int first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_User_Indices")]
  public static extern void Show_User_Indices(int[] arg0, int[] arg1, byte[] arg2);

  /// <summary>
  /// UTF-16 buffer. Show_User_Options_Length returns a length first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_User_Options")]
  public static extern void Show_User_Options([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_User_Options_Length")]
  public static extern void Show_User_Options_Length(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_User_Value")]
  public static extern void Show_User_Value(out int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Variable_Edge_Weight")]
  public static extern void Show_Variable_Edge_Weight(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Variable_Line_Weight")]
  public static extern void Show_Variable_Line_Weight(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Variable_Marker_Size")]
  public static extern void Show_Variable_Marker_Size(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Visibility")]
  public static extern void Show_Visibility(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Wakeup")]
  public static extern void Show_Wakeup(out float arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Window")]
  public static extern void Show_Window(out float arg0, out float arg1, out float arg2, out float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Window_Frame")]
  public static extern void Show_Window_Frame(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Window_Pattern")]
  public static extern void Show_Window_Pattern(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Show_Window_With_Options")]
  public static extern void Show_Window_With_Options(out float arg0, out float arg1, out float arg2, out float arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Style_Segment")]
  public static extern int Style_Segment(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Style_Segment_By_Key")]
  public static extern int Style_Segment_By_Key(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Style_Segment_Key_By_Key")]
  public static extern int Style_Segment_Key_By_Key(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Translate_Object")]
  public static extern void Translate_Object(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Translate_Texture")]
  public static extern void Translate_Texture(double arg0, double arg1, double arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Trim_NURBS_Surface_By_Curve")]
  public static extern void Trim_NURBS_Surface_By_Curve(int arg0, int arg1, float[] arg2, float[] arg3, float[] arg4, double arg5, double arg6);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Trim_NURBS_Surface_By_Poly")]
  public static extern void Trim_NURBS_Surface_By_Poly(int arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Alias")]
  public static extern void UnDefine_Alias(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Color_Name")]
  public static extern void UnDefine_Color_Name(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Default_Error_Handler")]
  public static extern void UnDefine_Default_Error_Handler();

  /// <summary>
  /// One delegate instance marshals to the same function pointer on every call, but a new delegate
  /// built around the same method marshals to a different one. This call therefore has to receive
  /// the very instance given to Define_Error_Handler, and that instance may be released only after
  /// this call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Error_Handler")]
  public static extern void UnDefine_Error_Handler(global::HCSU.CppErrorFunc arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Font")]
  public static extern void UnDefine_Font(string arg0);

  /// <summary>
  /// The int result returns separately; the int arrays are pinned.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Geometry_Highlight")]
  public static extern int UnDefine_Geometry_Highlight(int arg0, int[] arg1, string arg2, string arg3, int arg4, int[] arg5, int[] arg6, int[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Glyph")]
  public static extern void UnDefine_Glyph(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Highlight")]
  public static extern int UnDefine_Highlight(int arg0, int[] arg1, string arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Line_Style")]
  public static extern void UnDefine_Line_Style(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Local_Texture")]
  public static extern void UnDefine_Local_Texture(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Named_Style")]
  public static extern void UnDefine_Named_Style(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Shader")]
  public static extern void UnDefine_Shader(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Shape")]
  public static extern void UnDefine_Shape(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnDefine_Texture")]
  public static extern void UnDefine_Texture(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Bounding_Volume")]
  public static extern void UnSet_Bounding_Volume();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Callback")]
  public static extern void UnSet_Callback();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Camera")]
  public static extern void UnSet_Camera();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Camera_Near_Limit")]
  public static extern void UnSet_Camera_Near_Limit();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Clip_Region")]
  public static extern void UnSet_Clip_Region();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Color")]
  public static extern void UnSet_Color();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Color_Map")]
  public static extern void UnSet_Color_Map();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Conditional_Actions")]
  public static extern void UnSet_Conditional_Actions();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Conditions")]
  public static extern void UnSet_Conditions();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Driver_Options")]
  public static extern void UnSet_Driver_Options();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Edge_Pattern")]
  public static extern void UnSet_Edge_Pattern();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Edge_Weight")]
  public static extern void UnSet_Edge_Weight();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Face_Pattern")]
  public static extern void UnSet_Face_Pattern();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Handedness")]
  public static extern void UnSet_Handedness();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Heuristics")]
  public static extern void UnSet_Heuristics();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Line_Pattern")]
  public static extern void UnSet_Line_Pattern();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Line_Weight")]
  public static extern void UnSet_Line_Weight();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Marker_Size")]
  public static extern void UnSet_Marker_Size();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Marker_Symbol")]
  public static extern void UnSet_Marker_Symbol();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Modelling_Matrix")]
  public static extern void UnSet_Modelling_Matrix();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Normal")]
  public static extern void UnSet_Normal();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Callback")]
  public static extern void UnSet_One_Callback(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Color")]
  public static extern void UnSet_One_Color(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Condition")]
  public static extern void UnSet_One_Condition(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Conditional_Action")]
  public static extern void UnSet_One_Conditional_Action(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Driver_Option")]
  public static extern void UnSet_One_Driver_Option(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Heuristic")]
  public static extern void UnSet_One_Heuristic(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Rendering_Option")]
  public static extern void UnSet_One_Rendering_Option(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Selectability")]
  public static extern void UnSet_One_Selectability(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Text_Font")]
  public static extern void UnSet_One_Text_Font(string arg0);

  /// <summary>
  /// arg0 is copied as UTF-16.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Unicode_Option")]
  public static extern void UnSet_One_Unicode_Option([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_User_Data")]
  public static extern void UnSet_One_User_Data(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_User_Index")]
  public static extern void UnSet_One_User_Index(int arg0);

  /// <summary>
  /// arg0 is a narrow copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_User_Option")]
  public static extern void UnSet_One_User_Option(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_One_Visibility")]
  public static extern void UnSet_One_Visibility(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_PBR_Material")]
  public static extern void UnSet_PBR_Material();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Parameter")]
  public static extern void UnSet_Parameter();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Priority")]
  public static extern void UnSet_Priority(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Rendering_Options")]
  public static extern void UnSet_Rendering_Options();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Selectability")]
  public static extern void UnSet_Selectability();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Shader")]
  public static extern void UnSet_Shader(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Shader_Inputs")]
  public static extern void UnSet_Shader_Inputs(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Shader_Outputs")]
  public static extern void UnSet_Shader_Outputs(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Shader_Textures")]
  public static extern void UnSet_Shader_Textures(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Shader_Uniforms")]
  public static extern void UnSet_Shader_Uniforms(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Streaming_Mode")]
  public static extern void UnSet_Streaming_Mode();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Text_Alignment")]
  public static extern void UnSet_Text_Alignment();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Text_Font")]
  public static extern void UnSet_Text_Font();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Text_Path")]
  public static extern void UnSet_Text_Path();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Text_Region")]
  public static extern void UnSet_Text_Region();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Text_Spacing")]
  public static extern void UnSet_Text_Spacing();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Texture_Matrix")]
  public static extern void UnSet_Texture_Matrix();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Unicode_Options")]
  public static extern void UnSet_Unicode_Options();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_User_Data")]
  public static extern void UnSet_User_Data();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_User_Indices")]
  public static extern void UnSet_User_Indices();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_User_Options")]
  public static extern void UnSet_User_Options();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_User_Value")]
  public static extern void UnSet_User_Value();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Visibility")]
  public static extern void UnSet_Visibility();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Window")]
  public static extern void UnSet_Window();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Window_Frame")]
  public static extern void UnSet_Window_Frame();

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_UnSet_Window_Pattern")]
  public static extern void UnSet_Window_Pattern();

  /// <summary>
  /// No arguments; the bool result is read as four bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Update_Display")]
  public static extern bool Update_Display();

  /// <summary>
  /// arg0 is a double by value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Update_Display_Timed")]
  public static extern bool Update_Display_Timed(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Update_One_Display")]
  public static extern bool Update_One_Display(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Update_One_Display_Timed")]
  public static extern bool Update_One_Display_Timed(string arg0, double arg1);

  /// <summary>
  /// Three narrow copies; the bool result is read as four bytes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Write_Metafile")]
  public static extern bool Write_Metafile(string arg0, string arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCS", EntryPoint="CSharp_Zoom_Camera")]
  public static extern void Zoom_Camera(double arg0);

}
