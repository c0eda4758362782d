// P/Invoke glue of the native library, one declaration for each function its wrappers call,
// typed from the callers. The native library is not on this machine: a call fails at run time.
internal static partial class HCSMVOPINVOKE {
  /// <summary>
  /// Each entry binds by its EntryPoint string, looked up in HCSMVO the first time the method runs.
  /// The C# name can change freely, but a changed EntryPoint fails only when that method is first
  /// called. A HandleRef argument keeps its wrapper reachable until the call returns, so the
  /// finalizer cannot free the native object mid-call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_CoEdge_m_edge_get")]
  public static extern global::System.IntPtr BREP_CoEdge_m_edge_get(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// HandleRef keeps the wrapper of arg1 alive for this call only. If native code stores the
  /// pointer in the field, that wrapper must stay alive, and unfreed, for as long as the field
  /// refers to it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_CoEdge_m_edge_set")]
  public static extern void BREP_CoEdge_m_edge_set(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Keys and vertex numbers cross as 32-bit int in both directions. The get and set of one field
  /// must keep the same type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Edge_m_edgekey_get")]
  public static extern int BREP_Edge_m_edgekey_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Edge_m_edgekey_set")]
  public static extern void BREP_Edge_m_edgekey_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Edge_m_vertex1_get")]
  public static extern int BREP_Edge_m_vertex1_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Edge_m_vertex1_set")]
  public static extern void BREP_Edge_m_vertex1_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Edge_m_vertex2_get")]
  public static extern int BREP_Edge_m_vertex2_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Edge_m_vertex2_set")]
  public static extern void BREP_Edge_m_vertex2_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// arg2 is a raw IntPtr, not a HandleRef, so nothing keeps its owner alive during the call and
  /// the caller must hold that owner until the call returns. The result is also a raw pointer and
  /// carries no ownership.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Face_AddCoEdge")]
  public static extern global::System.IntPtr BREP_Face_AddCoEdge(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.IntPtr arg2, int arg3);

  /// <summary>
  /// The list comes back as a raw pointer, and the IntPtr does not say who frees it. A wrapper made
  /// over it should not own it without knowing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Face_m_CoEdgeList_get")]
  public static extern global::System.IntPtr BREP_Face_m_CoEdgeList_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Face_m_CoEdgeList_set")]
  public static extern void BREP_Face_m_CoEdgeList_set(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Face_m_facekey_get")]
  public static extern int BREP_Face_m_facekey_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Face_m_facekey_set")]
  public static extern void BREP_Face_m_facekey_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// As with AddCoEdge, arg1 is a raw IntPtr, so the caller must keep its owning wrapper alive
  /// across the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_AddEdge")]
  public static extern global::System.IntPtr BREP_Topology_AddEdge(global::System.Runtime.InteropServices.HandleRef arg0, global::System.IntPtr arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_AddFace")]
  public static extern global::System.IntPtr BREP_Topology_AddFace(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// Mixes a raw IntPtr in arg1 with a HandleRef in arg2. The marshaler keeps only the wrapper of
  /// arg2 alive.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_AddVertex")]
  public static extern int BREP_Topology_AddVertex(global::System.Runtime.InteropServices.HandleRef arg0, global::System.IntPtr arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// The lookups take the key as a raw IntPtr. A zero IntPtr result reaches managed code unchanged,
  /// so callers compare with IntPtr.Zero.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_FindEdge")]
  public static extern global::System.IntPtr BREP_Topology_FindEdge(global::System.Runtime.InteropServices.HandleRef arg0, global::System.IntPtr arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_FindVertex")]
  public static extern int BREP_Topology_FindVertex(global::System.Runtime.InteropServices.HandleRef arg0, global::System.IntPtr arg1);

  /// <summary>
  /// GetCurrentFace and m_CurrentFace_get are separate entry points with the same signature, so a
  /// change to one does not carry over to the other.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_GetCurrentFace")]
  public static extern global::System.IntPtr BREP_Topology_GetCurrentFace(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_GetFace")]
  public static extern global::System.IntPtr BREP_Topology_GetFace(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_m_CurrentFace_get")]
  public static extern global::System.IntPtr BREP_Topology_m_CurrentFace_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_m_CurrentFace_set")]
  public static extern void BREP_Topology_m_CurrentFace_set(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_m_EdgeHash_get")]
  public static extern global::System.IntPtr BREP_Topology_m_EdgeHash_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_m_EdgeHash_set")]
  public static extern void BREP_Topology_m_EdgeHash_set(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_m_FaceHash_get")]
  public static extern global::System.IntPtr BREP_Topology_m_FaceHash_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_m_FaceHash_set")]
  public static extern void BREP_Topology_m_FaceHash_set(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_m_VertexHash_get")]
  public static extern global::System.IntPtr BREP_Topology_m_VertexHash_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_BREP_Topology_m_VertexHash_set")]
  public static extern void BREP_Topology_m_VertexHash_set(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// The int[] is pinned and passed as a pointer to element 0, and no array length crosses with it.
  /// The array must be at least as long as the native side reads, and the ints after it are the
  /// only sizes passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPieceList_AddColorPiece")]
  public static extern void ColorPieceList_AddColorPiece(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1, int arg2, int arg3);

  /// <summary>
  /// Blittable int[] arguments are pinned for the call, so values native code writes into arg4 and
  /// arg5 are in the caller's arrays afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPieceList_FindMatch")]
  public static extern global::System.IntPtr ColorPieceList_FindMatch(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3, int[] arg4, int[] arg5, bool[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPieceList_m_ColorPieceList_get")]
  public static extern global::System.IntPtr ColorPieceList_m_ColorPieceList_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPieceList_m_ColorPieceList_set")]
  public static extern void ColorPieceList_m_ColorPieceList_set(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPiece_m_col_get")]
  public static extern int ColorPiece_m_col_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPiece_m_col_set")]
  public static extern void ColorPiece_m_col_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// A bool return is read by default as a 4-byte value, with nonzero meaning true. Adding a
  /// MarshalAs attribute changes how many bytes are read.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPiece_m_done_get")]
  public static extern bool ColorPiece_m_done_get(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The bool argument likewise goes out as 4 bytes, 1 for true and 0 for false.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPiece_m_done_set")]
  public static extern void ColorPiece_m_done_set(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  /// <summary>
  /// These getters return raw pointers. The IntPtr carries no length, so this declaration does not
  /// say how far one may read from it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPiece_m_flindex_get")]
  public static extern global::System.IntPtr ColorPiece_m_flindex_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPiece_m_fllen_get")]
  public static extern global::System.IntPtr ColorPiece_m_fllen_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPiece_m_len_get")]
  public static extern int ColorPiece_m_len_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPiece_m_len_set")]
  public static extern void ColorPiece_m_len_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_ColorPiece_m_uvindex_get")]
  public static extern global::System.IntPtr ColorPiece_m_uvindex_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_FaceWithNormalInfo_nextindex_get")]
  public static extern int FaceWithNormalInfo_nextindex_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_FaceWithNormalInfo_nextindex_set")]
  public static extern void FaceWithNormalInfo_nextindex_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_FaceWithNormalInfo_nindex_get")]
  public static extern int FaceWithNormalInfo_nindex_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_FaceWithNormalInfo_nindex_set")]
  public static extern void FaceWithNormalInfo_nindex_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_FaceWithNormalInfo_tcindex_get")]
  public static extern int FaceWithNormalInfo_tcindex_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_FaceWithNormalInfo_tcindex_set")]
  public static extern void FaceWithNormalInfo_tcindex_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_Adjust")]
  public static extern bool HAbsoluteWindow_Adjust(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_AdjustAll")]
  public static extern void HAbsoluteWindow_AdjustAll(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// arg3 is a float[] pinned for the call, so values written to it are visible in the caller's
  /// array. Its length is not passed, so size it to what native code writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_AdjustX")]
  public static extern void HAbsoluteWindow_AdjustX(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_AdjustY")]
  public static extern void HAbsoluteWindow_AdjustY(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, int arg2, float[] arg3);

  /// <summary>
  /// The _0 and _1 entries have the same managed signature, and only the EntryPoint tells them
  /// apart. Swapping the numbers compiles and silently calls the other native overload.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_CalculateLocalWindowPos__SWIG_0")]
  public static extern void HAbsoluteWindow_CalculateLocalWindowPos__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_CalculateLocalWindowPos__SWIG_1")]
  public static extern void HAbsoluteWindow_CalculateLocalWindowPos__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float[] arg3, float[] arg4);

  /// <summary>
  /// Same pairing as CalculateLocalWindowPos: identical managed signatures, told apart only by
  /// EntryPoint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_CalculateOuterWindowPos__SWIG_0")]
  public static extern void HAbsoluteWindow_CalculateOuterWindowPos__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_CalculateOuterWindowPos__SWIG_1")]
  public static extern void HAbsoluteWindow_CalculateOuterWindowPos__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_DecipherOptions")]
  public static extern void HAbsoluteWindow_DecipherOptions(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Both IsPositionInWindow entries take (handle, float, float), so the number in the name is the
  /// only thing that picks the native overload.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_IsPositionInWindow__SWIG_0")]
  public static extern bool HAbsoluteWindow_IsPositionInWindow__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_IsPositionInWindow__SWIG_1")]
  public static extern bool HAbsoluteWindow_IsPositionInWindow__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2);

  /// <summary>
  /// Each following __SWIG_n drops the last argument of the one before. _0 takes nine after the
  /// handle (four floats, four ints and a bool), while _5 takes only the four floats. The native
  /// side decides what the dropped arguments become.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_SetWindow__SWIG_0")]
  public static extern bool HAbsoluteWindow_SetWindow__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float arg3, float arg4, int arg5, int arg6, int arg7, int arg8, bool arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_SetWindow__SWIG_1")]
  public static extern bool HAbsoluteWindow_SetWindow__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float arg3, float arg4, int arg5, int arg6, int arg7, int arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_SetWindow__SWIG_2")]
  public static extern bool HAbsoluteWindow_SetWindow__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float arg3, float arg4, int arg5, int arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_SetWindow__SWIG_3")]
  public static extern bool HAbsoluteWindow_SetWindow__SWIG_3(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float arg3, float arg4, int arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_SetWindow__SWIG_4")]
  public static extern bool HAbsoluteWindow_SetWindow__SWIG_4(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float arg3, float arg4, int arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_SetWindow__SWIG_5")]
  public static extern bool HAbsoluteWindow_SetWindow__SWIG_5(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float arg3, float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_bShowBackground_get")]
  public static extern bool HAbsoluteWindow_m_bShowBackground_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_bShowBackground_set")]
  public static extern void HAbsoluteWindow_m_bShowBackground_set(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  /// <summary>
  /// Position and size are float fields, each with an int *_type companion that has its own get and
  /// set. Setting m_height does not touch m_height_type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_height_get")]
  public static extern float HAbsoluteWindow_m_height_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_height_set")]
  public static extern void HAbsoluteWindow_m_height_set(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_height_type_get")]
  public static extern int HAbsoluteWindow_m_height_type_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_height_type_set")]
  public static extern void HAbsoluteWindow_m_height_type_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_key_get")]
  public static extern int HAbsoluteWindow_m_key_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_key_set")]
  public static extern void HAbsoluteWindow_m_key_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// m_pView is read as a raw IntPtr but written through a HandleRef. The getter's result carries
  /// no ownership.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_pView_get")]
  public static extern global::System.IntPtr HAbsoluteWindow_m_pView_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_pView_set")]
  public static extern void HAbsoluteWindow_m_pView_set(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_width_get")]
  public static extern float HAbsoluteWindow_m_width_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_width_set")]
  public static extern void HAbsoluteWindow_m_width_set(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_width_type_get")]
  public static extern int HAbsoluteWindow_m_width_type_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_width_type_set")]
  public static extern void HAbsoluteWindow_m_width_type_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_xpos_get")]
  public static extern float HAbsoluteWindow_m_xpos_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_xpos_set")]
  public static extern void HAbsoluteWindow_m_xpos_set(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_xpos_type_get")]
  public static extern int HAbsoluteWindow_m_xpos_type_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_xpos_type_set")]
  public static extern void HAbsoluteWindow_m_xpos_type_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_ypos_get")]
  public static extern float HAbsoluteWindow_m_ypos_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_ypos_set")]
  public static extern void HAbsoluteWindow_m_ypos_set(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_ypos_type_get")]
  public static extern int HAbsoluteWindow_m_ypos_type_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HAbsoluteWindow_m_ypos_type_set")]
  public static extern void HAbsoluteWindow_m_ypos_type_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HGraphLabelNode_segment_get")]
  public static extern int HGraphLabelNode_segment_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HGraphLabelNode_segment_set")]
  public static extern void HGraphLabelNode_segment_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HGraphLabelNode_text_key_get")]
  public static extern int HGraphLabelNode_text_key_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HGraphLabelNode_text_key_set")]
  public static extern void HGraphLabelNode_text_key_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// Upcasts take and return raw IntPtr. Under multiple inheritance the base address can differ
  /// from the argument, so use the returned value, not the input.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HHardShadowUpcast")]
  public static extern global::System.IntPtr HHardShadowUpcast(global::System.IntPtr arg0);

  /// <summary>
  /// _1 is _0 without its trailing int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HHardShadow_Create__SWIG_0")]
  public static extern void HHardShadow_Create__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HHardShadow_Create__SWIG_1")]
  public static extern void HHardShadow_Create__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_CleanCallbacks")]
  public static extern void HIOManager_CleanCallbacks(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The string crosses as a temporary null-terminated ANSI copy, the default CharSet of DllImport,
  /// which is freed once the call returns. Native code must copy it if it keeps it, and characters
  /// outside the ANSI code page do not survive.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_CreateConnector")]
  public static extern global::System.IntPtr HIOManager_CreateConnector(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_FreeConnector")]
  public static extern void HIOManager_FreeConnector(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Takes no handle and returns a raw pointer. No managed object holds the returned object, and
  /// this declaration does not say who frees it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_GetCurrentHIOManager")]
  public static extern global::System.IntPtr HIOManager_GetCurrentHIOManager();

  /// <summary>
  /// The StringBuilder is a writable buffer sized by its Capacity, and no size crosses with it.
  /// Capacity must cover everything native code writes, terminator included.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_GetFileOutputResultString")]
  public static extern void HIOManager_GetFileOutputResultString(int arg0, global::System.Text.StringBuilder arg1);

  /// <summary>
  /// The returned char* is copied into a new managed string, and a null pointer comes back as null.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_GetInputHandlerTypes")]
  public static extern string HIOManager_GetInputHandlerTypes(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_GetInputHandler__SWIG_0")]
  public static extern global::System.IntPtr HIOManager_GetInputHandler__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_GetOutputHandlerTypes")]
  public static extern string HIOManager_GetOutputHandlerTypes(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_GetOutputHandler__SWIG_0")]
  public static extern global::System.IntPtr HIOManager_GetOutputHandler__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  /// <summary>
  /// HandleRef keeps the wrappers of arg2 and arg3 alive only during this call. If the registration
  /// keeps those pointers, their wrappers must live as long.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_RegisterConnector")]
  public static extern global::System.IntPtr HIOManager_RegisterConnector(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_RegisterHandlers")]
  public static extern void HIOManager_RegisterHandlers(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_RegisterInputHandler")]
  public static extern global::System.IntPtr HIOManager_RegisterInputHandler(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOManager_RegisterOutputHandler")]
  public static extern global::System.IntPtr HIOManager_RegisterOutputHandler(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIONoticeCallback_Notice__SWIG_0")]
  public static extern void HIONoticeCallback_Notice__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  /// <summary>
  /// The marshaler turns each delegate into a native function pointer but keeps it alive only for
  /// this call. The caller must hold both delegates in fields while native code may call them,
  /// because a collected delegate makes the next callback fail.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIONoticeCallback_director_connect")]
  public static extern void HIONoticeCallback_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIONoticeCallback.SwigDelegateHIONoticeCallback_0 arg1, global::HOOPS.HIONoticeCallback.SwigDelegateHIONoticeCallback_1 arg2);

  /// <summary>
  /// Same raw-IntPtr upcast rule as HHardShadowUpcast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOUtilityPDFUpcast")]
  public static extern global::System.IntPtr HIOUtilityPDFUpcast(global::System.IntPtr arg0);

  /// <summary>
  /// Returns the status as int. The values come from the native side and are passed through
  /// unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOUtilityPDF_FileOutputByKey")]
  public static extern int HIOUtilityPDF_FileOutputByKey(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, int arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOUtilityPDF_GetOutputDefaultHSRA")]
  public static extern string HIOUtilityPDF_GetOutputDefaultHSRA(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOUtilityPDF_GetOutputName")]
  public static extern string HIOUtilityPDF_GetOutputName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOUtilityPDF_GetOutputStyle")]
  public static extern int HIOUtilityPDF_GetOutputStyle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOUtilityPDF_GetOutputTypesString")]
  public static extern string HIOUtilityPDF_GetOutputTypesString(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOUtilityPDF_Has3dSupport")]
  public static extern bool HIOUtilityPDF_Has3dSupport(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HIOUtilityPDF_RegisterOutputHandlerTypes")]
  public static extern void HIOUtilityPDF_RegisterOutputHandlerTypes(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImCuttingGeometry_CreateCuttingGeometry__SWIG_0")]
  public static extern void HImCuttingGeometry_CreateCuttingGeometry__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImCuttingGeometry_CreateCuttingGeometry__SWIG_1")]
  public static extern void HImCuttingGeometry_CreateCuttingGeometry__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImCuttingGeometry_CreateCuttingGeometry__SWIG_2")]
  public static extern void HImCuttingGeometry_CreateCuttingGeometry__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImCuttingGeometry_CreateCuttingGeometry__SWIG_3")]
  public static extern void HImCuttingGeometry_CreateCuttingGeometry__SWIG_3(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImCuttingGeometry_GetSmallestFeature")]
  public static extern float HImCuttingGeometry_GetSmallestFeature(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImCuttingGeometry_GetTolerance")]
  public static extern float HImCuttingGeometry_GetTolerance(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Takes no handle, so whatever it registers belongs to no managed wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImCuttingGeometry_RegisterCallbacks")]
  public static extern void HImCuttingGeometry_RegisterCallbacks();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImCuttingGeometry_SetSmallestFeature")]
  public static extern void HImCuttingGeometry_SetSmallestFeature(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImCuttingGeometry_SetTolerance")]
  public static extern void HImCuttingGeometry_SetTolerance(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImErrorHandler_Block")]
  public static extern void HImErrorHandler_Block(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImErrorHandler_BlockByDefault")]
  public static extern bool HImErrorHandler_BlockByDefault();

  /// <summary>
  /// Mixes plain ints with two HandleRefs. Only the wrappers of arg4 and arg6 are kept alive for
  /// the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImErrorHandler_CallbackEntryPoint")]
  public static extern void HImErrorHandler_CallbackEntryPoint(int arg0, int arg1, int arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5, global::System.Runtime.InteropServices.HandleRef arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImErrorHandler_Pass")]
  public static extern void HImErrorHandler_Pass(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImErrorHandler_RegisterCallbacks")]
  public static extern void HImErrorHandler_RegisterCallbacks();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImErrorHandler_SetBlockByDefault")]
  public static extern void HImErrorHandler_SetBlockByDefault(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  /// <summary>
  /// Like GetCurrentHIOManager, this returns a raw pointer from no handle and states no ownership.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImManager_GetCurrentHImManager")]
  public static extern global::System.IntPtr HImManager_GetCurrentHImManager();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImManager_RegisterCallbacks")]
  public static extern void HImManager_RegisterCallbacks(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// arg2 is a raw address, and this declaration keeps nothing alive. If it comes from
  /// Marshal.GetFunctionPointerForDelegate, that delegate must stay referenced for as long as the
  /// callback is registered.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImManager_RegisterOneCallback")]
  public static extern void HImManager_RegisterOneCallback(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.IntPtr arg2);

  /// <summary>
  /// _0 adds a leading int before the two strings of _1. Both strings are temporary ANSI copies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImManager_SetCallback__SWIG_0")]
  public static extern void HImManager_SetCallback__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, string arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImManager_SetCallback__SWIG_1")]
  public static extern void HImManager_SetCallback__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, string arg2);

  /// <summary>
  /// arg2 receives text, and no length is passed, so its Capacity must be set large enough before
  /// the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImManager_ShowCallback")]
  public static extern void HImManager_ShowCallback(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImManager_UnSetOneCallback__SWIG_0")]
  public static extern void HImManager_UnSetOneCallback__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HImManager_UnSetOneCallback__SWIG_1")]
  public static extern void HImManager_UnSetOneCallback__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_FileInputByKey")]
  public static extern int HInputHandler_FileInputByKey(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, int arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  /// <summary>
  /// Same parameter list as FileInputByKey above. When either changes, change both, or the two
  /// paths into native code diverge.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_FileInputByKeySwigExplicitHInputHandler")]
  public static extern int HInputHandler_FileInputByKeySwigExplicitHInputHandler(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, int arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  /// <summary>
  /// arg2 is a pinned int[] that native code can write into, and no length crosses with it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_FileInputToImageKey")]
  public static extern int HInputHandler_FileInputToImageKey(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, int[] arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_FileInputToImageKeySwigExplicitHInputHandler")]
  public static extern int HInputHandler_FileInputToImageKeySwigExplicitHInputHandler(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, int[] arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_GetInputInformation")]
  public static extern global::System.IntPtr HInputHandler_GetInputInformation(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_GetInputName")]
  public static extern string HInputHandler_GetInputName(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Input ops cross as uint here, in SetInputOps, and in the m_InputOps get and set. Keep all four
  /// unsigned 32-bit, since int would read values with the top bit set as negative.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_GetInputOps")]
  public static extern uint HInputHandler_GetInputOps(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Percent progress is a float read on each call, and no range is enforced on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_GetInputPercentProgress")]
  public static extern float HInputHandler_GetInputPercentProgress(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_GetInputProgress")]
  public static extern global::System.IntPtr HInputHandler_GetInputProgress(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_GetInputStyle")]
  public static extern int HInputHandler_GetInputStyle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_GetInputTypesString")]
  public static extern string HInputHandler_GetInputTypesString(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_RegisterInputHandlerTypes")]
  public static extern void HInputHandler_RegisterInputHandlerTypes(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_ReportInputInformation__SWIG_0")]
  public static extern void HInputHandler_ReportInputInformation__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  /// <summary>
  /// Takes the percent as a float, and nothing here clamps it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_ReportInputPercentProgress")]
  public static extern void HInputHandler_ReportInputPercentProgress(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_ReportInputProgress__SWIG_0")]
  public static extern void HInputHandler_ReportInputProgress__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_SetFinishedInput")]
  public static extern void HInputHandler_SetFinishedInput(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// arg1 is kept alive only for this call. If native code keeps it as the callback, its managed
  /// wrapper must be kept alive as well. The returned IntPtr states no ownership.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_SetInputInformationNoticeCallback")]
  public static extern global::System.IntPtr HInputHandler_SetInputInformationNoticeCallback(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_SetInputOps")]
  public static extern void HInputHandler_SetInputOps(global::System.Runtime.InteropServices.HandleRef arg0, uint arg1);

  /// <summary>
  /// Same rule as SetInputInformationNoticeCallback for the callback passed in arg1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_SetInputPercentProgressNoticeCallback")]
  public static extern global::System.IntPtr HInputHandler_SetInputPercentProgressNoticeCallback(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Same callback lifetime rule as the two setters above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_SetInputProgressNoticeCallback")]
  public static extern global::System.IntPtr HInputHandler_SetInputProgressNoticeCallback(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_SetModuleDirectory__SWIG_0")]
  public static extern void HInputHandler_SetModuleDirectory__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_SetStartingInput__SWIG_0")]
  public static extern void HInputHandler_SetStartingInput__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  /// <summary>
  /// _2 takes no string, while _0 passes one as a temporary ANSI copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_SetStartingInput__SWIG_2")]
  public static extern void HInputHandler_SetStartingInput__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Each of the six delegates has its own SwigDelegateHInputHandler_n type, so swapping two
  /// positions does not compile. All six must stay referenced while the native object may call
  /// back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_director_connect")]
  public static extern void HInputHandler_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HInputHandler.SwigDelegateHInputHandler_0 arg1, global::HInputHandler.SwigDelegateHInputHandler_1 arg2, global::HInputHandler.SwigDelegateHInputHandler_2 arg3, global::HInputHandler.SwigDelegateHInputHandler_3 arg4, global::HInputHandler.SwigDelegateHInputHandler_4 arg5, global::HInputHandler.SwigDelegateHInputHandler_5 arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_m_InputOps_get")]
  public static extern uint HInputHandler_m_InputOps_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_m_InputOps_set")]
  public static extern void HInputHandler_m_InputOps_set(global::System.Runtime.InteropServices.HandleRef arg0, uint arg1);

  /// <summary>
  /// The getter returns a raw pointer while the setter takes a string. Reading the value back needs
  /// an explicit conversion from the pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_m_module_directory_get")]
  public static extern global::System.IntPtr HInputHandler_m_module_directory_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HInputHandler_m_module_directory_set")]
  public static extern void HInputHandler_m_module_directory_set(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListenerUpcast")]
  public static extern global::System.IntPtr HObjectManipulationListenerUpcast(global::System.IntPtr arg0);

  /// <summary>
  /// Returns a raw pointer, and the IntPtr does not state whether the caller owns the manager it
  /// points to.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_CreateListenerManager")]
  public static extern global::System.IntPtr HObjectManipulationListener_CreateListenerManager(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Same parameters as CreateListenerManager above, so keep the two in step.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_CreateListenerManagerSwigExplicitHObjectManipulationListener")]
  public static extern global::System.IntPtr HObjectManipulationListener_CreateListenerManagerSwigExplicitHObjectManipulationListener(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Takes no handle, so no listener instance is passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_GetEventType")]
  public static extern int HObjectManipulationListener_GetEventType();

  /// <summary>
  /// The four event entries share (listener, handle, int, handle) and return int. Each has a
  /// SwigExplicit twin with the same parameter list, and the pairs must change together.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_ObjectBeforeMoveEvent")]
  public static extern int HObjectManipulationListener_ObjectBeforeMoveEvent(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_ObjectBeforeMoveEventSwigExplicitHObjectManipulationListener")]
  public static extern int HObjectManipulationListener_ObjectBeforeMoveEventSwigExplicitHObjectManipulationListener(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_ObjectMovedEvent")]
  public static extern int HObjectManipulationListener_ObjectMovedEvent(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_ObjectMovedEventSwigExplicitHObjectManipulationListener")]
  public static extern int HObjectManipulationListener_ObjectMovedEventSwigExplicitHObjectManipulationListener(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_ObjectScaledEvent")]
  public static extern int HObjectManipulationListener_ObjectScaledEvent(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_ObjectScaledEventSwigExplicitHObjectManipulationListener")]
  public static extern int HObjectManipulationListener_ObjectScaledEventSwigExplicitHObjectManipulationListener(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_SetupHandlesEvent")]
  public static extern int HObjectManipulationListener_SetupHandlesEvent(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_SetupHandlesEventSwigExplicitHObjectManipulationListener")]
  public static extern int HObjectManipulationListener_SetupHandlesEventSwigExplicitHObjectManipulationListener(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, bool arg3);

  /// <summary>
  /// Five delegates, typed by position as in the HInputHandler hookup. Each must stay referenced
  /// while native code can call it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HObjectManipulationListener_director_connect")]
  public static extern void HObjectManipulationListener_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HObjectManipulationListener.SwigDelegateHObjectManipulationListener_0 arg1, global::HObjectManipulationListener.SwigDelegateHObjectManipulationListener_1 arg2, global::HObjectManipulationListener.SwigDelegateHObjectManipulationListener_2 arg3, global::HObjectManipulationListener.SwigDelegateHObjectManipulationListener_3 arg4, global::HObjectManipulationListener.SwigDelegateHObjectManipulationListener_4 arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSensorListenerUpcast")]
  public static extern global::System.IntPtr HSensorListenerUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSensorListener_CreateListenerManager")]
  public static extern global::System.IntPtr HSensorListener_CreateListenerManager(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSensorListener_CreateListenerManagerSwigExplicitHSensorListener")]
  public static extern global::System.IntPtr HSensorListener_CreateListenerManagerSwigExplicitHSensorListener(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSensorListener_GetEventType")]
  public static extern int HSensorListener_GetEventType();

  /// <summary>
  /// The action text crosses as a temporary ANSI string, so native code must copy it to keep it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSensorListener_SensorActionEvent")]
  public static extern int HSensorListener_SensorActionEvent(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSensorListener_SensorActionEventSwigExplicitHSensorListener")]
  public static extern int HSensorListener_SensorActionEventSwigExplicitHSensorListener(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSensorListener_SensorActivatedEvent")]
  public static extern int HSensorListener_SensorActivatedEvent(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSensorListener_SensorActivatedEventSwigExplicitHSensorListener")]
  public static extern int HSensorListener_SensorActivatedEventSwigExplicitHSensorListener(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Three delegates, under the same lifetime rule as the other director_connect entries.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSensorListener_director_connect")]
  public static extern void HSensorListener_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HSensorListener.SwigDelegateHSensorListener_0 arg1, global::HSensorListener.SwigDelegateHSensorListener_1 arg2, global::HSensorListener.SwigDelegateHSensorListener_2 arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShadow_CalculateTotalModelExtents")]
  public static extern void HShadow_CalculateTotalModelExtents(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShadow_GetModelExtents")]
  public static extern void HShadow_GetModelExtents(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// Brightness crosses as int in both get and set, and no range check is made on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShadow_GetShadowBrightness")]
  public static extern int HShadow_GetShadowBrightness(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShadow_GetShadowGroundPlane")]
  public static extern void HShadow_GetShadowGroundPlane(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShadow_GetShadowKey")]
  public static extern int HShadow_GetShadowKey(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShadow_GetShadowLightPos")]
  public static extern void HShadow_GetShadowLightPos(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShadow_SetShadowBrightness")]
  public static extern void HShadow_SetShadowBrightness(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShadow_SetShadowGroundPlane")]
  public static extern void HShadow_SetShadowGroundPlane(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShadow_SetShadowLightPos")]
  public static extern void HShadow_SetShadowLightPos(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// GetFirst and GetSecond each read one int. Set writes both in one call, in that order.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellEdge_GetFirst")]
  public static extern int HShellEdge_GetFirst(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellEdge_GetSecond")]
  public static extern int HShellEdge_GetSecond(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellEdge_Set")]
  public static extern void HShellEdge_Set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellFace_CloseEdge")]
  public static extern void HShellFace_CloseEdge(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The index is not range-checked on this side. GetEdgeCount is the count the native side
  /// reports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellFace_GetEdge")]
  public static extern global::System.IntPtr HShellFace_GetEdge(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellFace_GetEdgeCount")]
  public static extern int HShellFace_GetEdgeCount(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellFace_GetPointCount")]
  public static extern int HShellFace_GetPointCount(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellFace_OpenEdge")]
  public static extern void HShellFace_OpenEdge(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellObject_GetFaceCount")]
  public static extern int HShellObject_GetFaceCount(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellObject_GetFaceFlistIndex")]
  public static extern int HShellObject_GetFaceFlistIndex(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellObject_GetFlistLen")]
  public static extern int HShellObject_GetFlistLen(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// _0 returns the list as a raw pointer, while _1 copies it into the caller's int[]. No length
  /// goes with arg1, so it must be at least as long as what native code writes. GetFlistLen reports
  /// a length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellObject_GetFlist__SWIG_0")]
  public static extern global::System.IntPtr HShellObject_GetFlist__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellObject_GetFlist__SWIG_1")]
  public static extern void HShellObject_GetFlist__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellObject_GetKey")]
  public static extern int HShellObject_GetKey(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Region and face lookups take an int index that is not checked on this side, and they return
  /// raw pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellObject_GetRegion")]
  public static extern global::System.IntPtr HShellObject_GetRegion(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellRegion_GetFace")]
  public static extern global::System.IntPtr HShellRegion_GetFace(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellRegion_GetFaceCount")]
  public static extern int HShellRegion_GetFaceCount(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellVertexData_GetFIndexDataSize")]
  public static extern int HShellVertexData_GetFIndexDataSize(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Same two shapes as GetFlist: _0 returns a raw pointer, and _1 fills a float[] the caller
  /// sizes, here against GetFIndexDataSize.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellVertexData_GetFIndexData__SWIG_0")]
  public static extern global::System.IntPtr HShellVertexData_GetFIndexData__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellVertexData_GetFIndexData__SWIG_1")]
  public static extern void HShellVertexData_GetFIndexData__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  /// <summary>
  /// The type name comes back as a managed copy of the returned char*.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellVertexData_GetHType")]
  public static extern string HShellVertexData_GetHType(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellVertexData_GetKey")]
  public static extern int HShellVertexData_GetKey(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellVertexData_GetVertexCount")]
  public static extern int HShellVertexData_GetVertexCount(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The int before arg2 is the only size that crosses. arg2 must hold at least as many floats as
  /// native code reads from it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellVertexData_SetFIndexData")]
  public static extern void HShellVertexData_SetFIndexData(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShellVertexData_SetKey")]
  public static extern void HShellVertexData_SetKey(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// The count and length fields can be written independently of the lists they describe, and
  /// nothing on this side resizes a list when one is set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_face_count_get")]
  public static extern int HShell_face_count_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_face_count_set")]
  public static extern void HShell_face_count_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// The list getters return raw pointers with no length. The matching *_len and *_count fields are
  /// read separately.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_face_list_get")]
  public static extern global::System.IntPtr HShell_face_list_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_face_list_len_get")]
  public static extern int HShell_face_list_len_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_face_list_len_set")]
  public static extern void HShell_face_list_len_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_normal_list_get")]
  public static extern global::System.IntPtr HShell_normal_list_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_point_list_get")]
  public static extern global::System.IntPtr HShell_point_list_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_point_list_len_get")]
  public static extern int HShell_point_list_len_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_point_list_len_set")]
  public static extern void HShell_point_list_len_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_region_count_get")]
  public static extern int HShell_region_count_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_region_count_set")]
  public static extern void HShell_region_count_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShell_region_list_get")]
  public static extern global::System.IntPtr HShell_region_list_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShowContentsWithPathType_len_get")]
  public static extern int HShowContentsWithPathType_len_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HShowContentsWithPathType_len_set")]
  public static extern void HShowContentsWithPathType_len_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// Same raw-IntPtr upcast rule as the other *Upcast entries.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItemUpcast")]
  public static extern global::System.IntPtr HSmartSelItemUpcast(global::System.IntPtr arg0);

  /// <summary>
  /// This is a method of the item that returns bool, separate from delete_HSmartSelItem below.
  /// Using one in place of the other calls a different native function.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_Delete")]
  public static extern bool HSmartSelItem_Delete(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// A native comparison of two items, separate from Object.Equals on the wrappers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_Equals")]
  public static extern bool HSmartSelItem_Equals(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// _0 returns the keys as a raw pointer, while _1 writes into a caller int[] with no length
  /// passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_GetFullPathKeys__SWIG_0")]
  public static extern global::System.IntPtr HSmartSelItem_GetFullPathKeys__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_GetFullPathKeys__SWIG_1")]
  public static extern void HSmartSelItem_GetFullPathKeys__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_GetHighlightMode")]
  public static extern int HSmartSelItem_GetHighlightMode(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// No length is passed with arg1. GetHighlightedRefListCount is the count reported alongside it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_GetHighlightedRefList")]
  public static extern void HSmartSelItem_GetHighlightedRefList(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_GetHighlightedRefListCount")]
  public static extern int HSmartSelItem_GetHighlightedRefListCount(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_GetIncludeCount")]
  public static extern int HSmartSelItem_GetIncludeCount(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_GetIncludeKeys__SWIG_0")]
  public static extern global::System.IntPtr HSmartSelItem_GetIncludeKeys__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_GetIncludeKeys__SWIG_1")]
  public static extern void HSmartSelItem_GetIncludeKeys__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_GetName")]
  public static extern string HSmartSelItem_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_Highlight")]
  public static extern bool HSmartSelItem_Highlight(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_IsHighlighted__SWIG_0")]
  public static extern bool HSmartSelItem_IsHighlighted__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// This overload takes no item handle: an int first, then a HandleRef, an int and an int[]. It
  /// can be called without an HSmartSelItem.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_IsHighlighted__SWIG_1")]
  public static extern bool HSmartSelItem_IsHighlighted__SWIG_1(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_IsInstanced")]
  public static extern bool HSmartSelItem_IsInstanced(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Same leading shape as IsHighlighted__SWIG_1, with one more int at the end.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_IsRegionHighlighted")]
  public static extern bool HSmartSelItem_IsRegionHighlighted(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int[] arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_IsSegment")]
  public static extern bool HSmartSelItem_IsSegment(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_QueryIncludeDependency")]
  public static extern bool HSmartSelItem_QueryIncludeDependency(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_SetHighlightMode")]
  public static extern void HSmartSelItem_SetHighlightMode(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_UnHighlight")]
  public static extern bool HSmartSelItem_UnHighlight(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_UpdateIncludeDependency")]
  public static extern bool HSmartSelItem_UpdateIncludeDependency(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HSmartSelItem_UpdateIncludePath")]
  public static extern void HSmartSelItem_UpdateIncludePath(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasureUpcast")]
  public static extern global::System.IntPtr HUtilityAnnotationMeasureUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_GetHType")]
  public static extern string HUtilityAnnotationMeasure_GetHType(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The ushort[] passes 16-bit code units, pinned, as a pointer. No length crosses with it, so the
  /// native side finds the end from the contents, and the array must include whatever end mark it
  /// stops at.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_0")]
  public static extern int HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8, int[] arg9, int arg10);

  /// <summary>
  /// Each higher number drops one trailing argument: _0 has eleven, and _5 has six.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_1")]
  public static extern int HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8, int[] arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_2")]
  public static extern int HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_3")]
  public static extern int HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_3(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_4")]
  public static extern int HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_4(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_5")]
  public static extern int HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_5(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5);

  /// <summary>
  /// Insert numbers 0 to 5 take arg1 as a HandleRef, and 6 to 11 take it as a string. Within each
  /// half, every number drops one trailing argument. The names sort as text, so _10 and _11 appear
  /// after _1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_0")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5, int arg6, bool arg7, int[] arg8, int arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_1")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5, int arg6, bool arg7, int[] arg8);

  /// <summary>
  /// Text form: native code sees a temporary ANSI copy of the string, freed when the call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_10")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_10(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_11")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_11(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_2")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5, int arg6, bool arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_3")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_3(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_4")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_4(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_5")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_5(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_6")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_6(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8, int[] arg9, int arg10);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_7")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_7(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8, int[] arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_8")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_8(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_Insert__SWIG_9")]
  public static extern int HUtilityAnnotationMeasure_Insert__SWIG_9(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7);

  /// <summary>
  /// A static test of a key. No annotation handle is passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_IsMeasurement")]
  public static extern bool HUtilityAnnotationMeasure_IsMeasurement(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_MoveText__SWIG_0")]
  public static extern void HUtilityAnnotationMeasure_MoveText__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_MoveText__SWIG_1")]
  public static extern void HUtilityAnnotationMeasure_MoveText__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_SetNote")]
  public static extern void HUtilityAnnotationMeasure_SetNote(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotationMeasure_drawLineCallbackDummy")]
  public static extern void HUtilityAnnotationMeasure_drawLineCallbackDummy(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// A char goes out as one ANSI byte under the default CharSet, so a character outside the ANSI
  /// code page does not survive. _1 passes the 16-bit value as a ushort, unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_AddChar__SWIG_0")]
  public static extern void HUtilityAnnotation_AddChar__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, char arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_AddChar__SWIG_1")]
  public static extern void HUtilityAnnotation_AddChar__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, ushort arg1);

  /// <summary>
  /// _1 is _0 without its trailing int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_ChangeAllFonts__SWIG_0")]
  public static extern void HUtilityAnnotation_ChangeAllFonts__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_ChangeAllFonts__SWIG_1")]
  public static extern void HUtilityAnnotation_ChangeAllFonts__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_GetBackgroundSegmentKey")]
  public static extern int HUtilityAnnotation_GetBackgroundSegmentKey(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_GetFacing")]
  public static extern global::System.IntPtr HUtilityAnnotation_GetFacing(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_GetHType")]
  public static extern string HUtilityAnnotation_GetHType(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// _0 reads from an annotation handle, while _1 takes an int and no handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_GetKey__SWIG_0")]
  public static extern int HUtilityAnnotation_GetKey__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_GetKey__SWIG_1")]
  public static extern int HUtilityAnnotation_GetKey__SWIG_1(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_GetOnTop")]
  public static extern bool HUtilityAnnotation_GetOnTop(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// arg1 needs Capacity for the whole text before the call. arg2 is a pinned int[] the native side
  /// can write to.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_GetText")]
  public static extern void HUtilityAnnotation_GetText(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Text.StringBuilder arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_GetTextLength")]
  public static extern int HUtilityAnnotation_GetTextLength(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Like GetText, but with 16-bit code units. No length crosses, so the ushort[] must be long
  /// enough for what native code writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_GetTextWithEncoding")]
  public static extern void HUtilityAnnotation_GetTextWithEncoding(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_GetUp")]
  public static extern global::System.IntPtr HUtilityAnnotation_GetUp(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Same numbering as the HUtilityAnnotationMeasure entries: _0 takes eleven arguments, and each
  /// higher number takes one fewer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_InsertWithEncoding__SWIG_0")]
  public static extern int HUtilityAnnotation_InsertWithEncoding__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8, int[] arg9, int arg10);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_InsertWithEncoding__SWIG_1")]
  public static extern int HUtilityAnnotation_InsertWithEncoding__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8, int[] arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_InsertWithEncoding__SWIG_2")]
  public static extern int HUtilityAnnotation_InsertWithEncoding__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_InsertWithEncoding__SWIG_3")]
  public static extern int HUtilityAnnotation_InsertWithEncoding__SWIG_3(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_InsertWithEncoding__SWIG_4")]
  public static extern int HUtilityAnnotation_InsertWithEncoding__SWIG_4(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_InsertWithEncoding__SWIG_5")]
  public static extern int HUtilityAnnotation_InsertWithEncoding__SWIG_5(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5);

  /// <summary>
  /// Split into the same halves as the Measure Insert entries: 0 to 5 take the text as a HandleRef,
  /// 6 to 11 as a string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_0")]
  public static extern int HUtilityAnnotation_Insert__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5, int arg6, bool arg7, int[] arg8, int arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_1")]
  public static extern int HUtilityAnnotation_Insert__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5, int arg6, bool arg7, int[] arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_10")]
  public static extern int HUtilityAnnotation_Insert__SWIG_10(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_11")]
  public static extern int HUtilityAnnotation_Insert__SWIG_11(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_2")]
  public static extern int HUtilityAnnotation_Insert__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5, int arg6, bool arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_3")]
  public static extern int HUtilityAnnotation_Insert__SWIG_3(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_4")]
  public static extern int HUtilityAnnotation_Insert__SWIG_4(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4, int arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_5")]
  public static extern int HUtilityAnnotation_Insert__SWIG_5(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_6")]
  public static extern int HUtilityAnnotation_Insert__SWIG_6(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8, int[] arg9, int arg10);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_7")]
  public static extern int HUtilityAnnotation_Insert__SWIG_7(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8, int[] arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_8")]
  public static extern int HUtilityAnnotation_Insert__SWIG_8(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7, bool arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Insert__SWIG_9")]
  public static extern int HUtilityAnnotation_Insert__SWIG_9(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4, global::System.Runtime.InteropServices.HandleRef arg5, int arg6, int arg7);

  /// <summary>
  /// IsAnnotation and IsNote are static tests on a key and take no handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_IsAnnotation")]
  public static extern bool HUtilityAnnotation_IsAnnotation(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_IsNote")]
  public static extern bool HUtilityAnnotation_IsNote(int arg0);

  /// <summary>
  /// The MoveText overloads are not a dropped-argument series: _0 takes three handles, _1 two, _2
  /// four and _3 three. _0 and _3 have the same managed signature, so only the number picks the
  /// native overload.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_MoveText__SWIG_0")]
  public static extern void HUtilityAnnotation_MoveText__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_MoveText__SWIG_1")]
  public static extern void HUtilityAnnotation_MoveText__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_MoveText__SWIG_2")]
  public static extern void HUtilityAnnotation_MoveText__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_MoveText__SWIG_3")]
  public static extern void HUtilityAnnotation_MoveText__SWIG_3(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// _0 takes an int[] between two ints, while _1 takes two ints and no array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Resize__SWIG_0")]
  public static extern void HUtilityAnnotation_Resize__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_Resize__SWIG_1")]
  public static extern void HUtilityAnnotation_Resize__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetBackgroundType")]
  public static extern void HUtilityAnnotation_SetBackgroundType(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// The color, pattern, font and text setters pass temporary ANSI copies, so native code must copy
  /// any string it keeps.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetColor")]
  public static extern void HUtilityAnnotation_SetColor(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  /// <summary>
  /// Weights are float and are passed unchecked.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetEdgeWeight")]
  public static extern void HUtilityAnnotation_SetEdgeWeight(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetExtents")]
  public static extern void HUtilityAnnotation_SetExtents(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetFacePattern")]
  public static extern void HUtilityAnnotation_SetFacePattern(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetLinePattern")]
  public static extern void HUtilityAnnotation_SetLinePattern(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetLineWeight")]
  public static extern void HUtilityAnnotation_SetLineWeight(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  /// <summary>
  /// _0 takes a second int where _1 takes a HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetNote__SWIG_0")]
  public static extern void HUtilityAnnotation_SetNote__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetNote__SWIG_1")]
  public static extern void HUtilityAnnotation_SetNote__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetOnTop")]
  public static extern void HUtilityAnnotation_SetOnTop(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetText")]
  public static extern void HUtilityAnnotation_SetText(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetTextFont")]
  public static extern void HUtilityAnnotation_SetTextFont(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  /// <summary>
  /// 16-bit text with no length passed. The native side reads up to its end mark.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_SetTextWithEncoding")]
  public static extern void HUtilityAnnotation_SetTextWithEncoding(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1);

  /// <summary>
  /// _0 takes a point handle, while _1 takes three float[] pinned for the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_ShowPosition__SWIG_0")]
  public static extern void HUtilityAnnotation_ShowPosition__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_ShowPosition__SWIG_1")]
  public static extern void HUtilityAnnotation_ShowPosition__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_ShowTarget__SWIG_0")]
  public static extern void HUtilityAnnotation_ShowTarget__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_ShowTarget__SWIG_1")]
  public static extern void HUtilityAnnotation_ShowTarget__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_UnSetExtents")]
  public static extern void HUtilityAnnotation_UnSetExtents(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Both pointers are raw IntPtr, so nothing keeps their owners alive during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_WindowResizeCallback")]
  public static extern void HUtilityAnnotation_WindowResizeCallback(int arg0, global::System.IntPtr arg1, global::System.IntPtr arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_drawLineCallback")]
  public static extern void HUtilityAnnotation_drawLineCallback(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_drawLineCallbackClip")]
  public static extern void HUtilityAnnotation_drawLineCallbackClip(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_drawMarkerCallback")]
  public static extern void HUtilityAnnotation_drawMarkerCallback(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityAnnotation_recursive_resize")]
  public static extern void HUtilityAnnotation_recursive_resize(int arg0, int arg1, int[] arg2, int arg3);

  /// <summary>
  /// Most GeomHandle entries put an int after the utility handle, and it is passed unchecked on
  /// this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_AdjustPointToRay")]
  public static extern void HUtilityGeomHandle_AdjustPointToRay(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_AdjustPositionToPlane")]
  public static extern void HUtilityGeomHandle_AdjustPositionToPlane(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, float arg3, float arg4, float arg5, float arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_AdjustPositionToRay")]
  public static extern void HUtilityGeomHandle_AdjustPositionToRay(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  /// <summary>
  /// Returns a float computed natively. No failure value is defined on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_CalculatePlaneZ")]
  public static extern float HUtilityGeomHandle_CalculatePlaneZ(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_CalculatePositionOnPlane")]
  public static extern void HUtilityGeomHandle_CalculatePositionOnPlane(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, float arg3, float arg4, float arg5, float arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_CalculateTransformedPosition")]
  public static extern void HUtilityGeomHandle_CalculateTransformedPosition(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ClearAllHandles")]
  public static extern void HUtilityGeomHandle_ClearAllHandles(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// In each ConstrainTo* pair, _1 is _0 without its last argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToOnOff__SWIG_0")]
  public static extern void HUtilityGeomHandle_ConstrainToOnOff__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToOnOff__SWIG_1")]
  public static extern void HUtilityGeomHandle_ConstrainToOnOff__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToPlane__SWIG_0")]
  public static extern void HUtilityGeomHandle_ConstrainToPlane__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, global::System.Runtime.InteropServices.HandleRef arg4, global::System.Runtime.InteropServices.HandleRef arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToPlane__SWIG_1")]
  public static extern void HUtilityGeomHandle_ConstrainToPlane__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToRay__SWIG_0")]
  public static extern void HUtilityGeomHandle_ConstrainToRay__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToRay__SWIG_1")]
  public static extern void HUtilityGeomHandle_ConstrainToRay__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToRotationVector__SWIG_0")]
  public static extern void HUtilityGeomHandle_ConstrainToRotationVector__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToRotationVector__SWIG_1")]
  public static extern void HUtilityGeomHandle_ConstrainToRotationVector__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToScale__SWIG_0")]
  public static extern void HUtilityGeomHandle_ConstrainToScale__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToScale__SWIG_1")]
  public static extern void HUtilityGeomHandle_ConstrainToScale__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToViewplane__SWIG_0")]
  public static extern void HUtilityGeomHandle_ConstrainToViewplane__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ConstrainToViewplane__SWIG_1")]
  public static extern void HUtilityGeomHandle_ConstrainToViewplane__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// Static: takes a key and no utility handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ContainsGeomHandles")]
  public static extern bool HUtilityGeomHandle_ContainsGeomHandles(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_GetCenterPoint")]
  public static extern void HUtilityGeomHandle_GetCenterPoint(int arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_GetConstraintParameters")]
  public static extern void HUtilityGeomHandle_GetConstraintParameters(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_GetConstraintType")]
  public static extern int HUtilityGeomHandle_GetConstraintType(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_GetMMSegment")]
  public static extern int HUtilityGeomHandle_GetMMSegment(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_GetRotationAxis")]
  public static extern global::System.IntPtr HUtilityGeomHandle_GetRotationAxis(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_Insert__SWIG_0")]
  public static extern int HUtilityGeomHandle_Insert__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_Insert__SWIG_1")]
  public static extern int HUtilityGeomHandle_Insert__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_Insert__SWIG_2")]
  public static extern int HUtilityGeomHandle_Insert__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Returns int where the other Is* entries return bool. Keep it int so the full value reaches
  /// managed code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_IsGeomHandle")]
  public static extern int HUtilityGeomHandle_IsGeomHandle(int arg0);

  /// <summary>
  /// _1 is _0 without the trailing HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_Move__SWIG_0")]
  public static extern void HUtilityGeomHandle_Move__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_Move__SWIG_1")]
  public static extern void HUtilityGeomHandle_Move__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_RegisterCallbacks")]
  public static extern void HUtilityGeomHandle_RegisterCallbacks();

  /// <summary>
  /// _0 takes a float and then a handle, _1 only the float, and _2 neither.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ResetHandle__SWIG_0")]
  public static extern void HUtilityGeomHandle_ResetHandle__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ResetHandle__SWIG_1")]
  public static extern void HUtilityGeomHandle_ResetHandle__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ResetHandle__SWIG_2")]
  public static extern void HUtilityGeomHandle_ResetHandle__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_Rotate")]
  public static extern void HUtilityGeomHandle_Rotate(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_Scale")]
  public static extern void HUtilityGeomHandle_Scale(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2, float arg3, float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SelectHandle")]
  public static extern int HUtilityGeomHandle_SelectHandle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// _1 is _0 without the trailing float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SelectObject__SWIG_0")]
  public static extern int HUtilityGeomHandle_SelectObject__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, bool arg3, float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SelectObject__SWIG_1")]
  public static extern int HUtilityGeomHandle_SelectObject__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, bool arg3);

  /// <summary>
  /// Static: takes an int and a temporary ANSI string, and no handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetVisibilityForAll")]
  public static extern void HUtilityGeomHandle_SetVisibilityForAll(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupCuttingPlane")]
  public static extern void HUtilityGeomHandle_SetupCuttingPlane(int arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupCuttingPlaneManipulator__SWIG_0")]
  public static extern void HUtilityGeomHandle_SetupCuttingPlaneManipulator__SWIG_0(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupCuttingPlaneManipulator__SWIG_1")]
  public static extern void HUtilityGeomHandle_SetupCuttingPlaneManipulator__SWIG_1(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupCuttingPlaneManipulator__SWIG_2")]
  public static extern void HUtilityGeomHandle_SetupCuttingPlaneManipulator__SWIG_2(int arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupGeomHandleSegment")]
  public static extern void HUtilityGeomHandle_SetupGeomHandleSegment(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  /// <summary>
  /// _0 takes six bools after the int and two handles. Each higher number drops one, so _6 takes
  /// none. The bools go out as 4 bytes each, 1 or 0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupManipulator__SWIG_0")]
  public static extern int HUtilityGeomHandle_SetupManipulator__SWIG_0(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, bool arg3, bool arg4, bool arg5, bool arg6, bool arg7, bool arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupManipulator__SWIG_1")]
  public static extern int HUtilityGeomHandle_SetupManipulator__SWIG_1(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, bool arg3, bool arg4, bool arg5, bool arg6, bool arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupManipulator__SWIG_2")]
  public static extern int HUtilityGeomHandle_SetupManipulator__SWIG_2(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, bool arg3, bool arg4, bool arg5, bool arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupManipulator__SWIG_3")]
  public static extern int HUtilityGeomHandle_SetupManipulator__SWIG_3(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, bool arg3, bool arg4, bool arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupManipulator__SWIG_4")]
  public static extern int HUtilityGeomHandle_SetupManipulator__SWIG_4(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, bool arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupManipulator__SWIG_5")]
  public static extern int HUtilityGeomHandle_SetupManipulator__SWIG_5(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupManipulator__SWIG_6")]
  public static extern int HUtilityGeomHandle_SetupManipulator__SWIG_6(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupObject__SWIG_0")]
  public static extern void HUtilityGeomHandle_SetupObject__SWIG_0(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupObject__SWIG_1")]
  public static extern void HUtilityGeomHandle_SetupObject__SWIG_1(int arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// _0 takes two floats, _1 one, and _2 none.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupTextObject__SWIG_0")]
  public static extern void HUtilityGeomHandle_SetupTextObject__SWIG_0(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, float arg2, float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupTextObject__SWIG_1")]
  public static extern void HUtilityGeomHandle_SetupTextObject__SWIG_1(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_SetupTextObject__SWIG_2")]
  public static extern void HUtilityGeomHandle_SetupTextObject__SWIG_2(int arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ShowBasePosition")]
  public static extern void HUtilityGeomHandle_ShowBasePosition(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// _0 takes a float and a handle, _1 the float only, and _2 neither.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ShowHandle__SWIG_0")]
  public static extern void HUtilityGeomHandle_ShowHandle__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ShowHandle__SWIG_1")]
  public static extern void HUtilityGeomHandle_ShowHandle__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_ShowHandle__SWIG_2")]
  public static extern void HUtilityGeomHandle_ShowHandle__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilityGeomHandle_TurnOff")]
  public static extern void HUtilityGeomHandle_TurnOff(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilitySparseShell_DeleteByKey")]
  public static extern void HUtilitySparseShell_DeleteByKey(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// The int before arg5 is the only size that crosses with it. The array must hold at least what
  /// native code reads, as must the float[] in EditShellPoints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilitySparseShell_EditShellFaces")]
  public static extern void HUtilitySparseShell_EditShellFaces(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3, int arg4, int[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilitySparseShell_EditShellPoints")]
  public static extern void HUtilitySparseShell_EditShellPoints(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3, int arg4, float[] arg5);

  /// <summary>
  /// Results come back through pinned int[] arguments. No length is passed, so each needs room for
  /// what native code writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilitySparseShell_GetIndex")]
  public static extern bool HUtilitySparseShell_GetIndex(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilitySparseShell_GetPair")]
  public static extern bool HUtilitySparseShell_GetPair(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int[] arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilitySparseShell_GetPairCount")]
  public static extern int HUtilitySparseShell_GetPairCount(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilitySparseShell_GetPairs")]
  public static extern bool HUtilitySparseShell_GetPairs(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2, int[] arg3);

  /// <summary>
  /// arg2 and arg4 are pinned arrays read through raw pointers. The ints before them are the only
  /// sizes passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtilitySparseShell_KInsertShell")]
  public static extern int HUtilitySparseShell_KInsertShell(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float[] arg2, int arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_AdjustPositionToPlane")]
  public static extern void HUtility_AdjustPositionToPlane(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// Both paths cross as temporary ANSI copies, so non-ANSI characters in a path are lost.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_BatchRead")]
  public static extern void HUtility_BatchRead(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_BuildIncludePathFromSelection")]
  public static extern void HUtility_BuildIncludePathFromSelection(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1, int[] arg2);

  /// <summary>
  /// _1 is _0 without the trailing int. All three int[] are pinned and carry no size.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_BuildIncludePath__SWIG_0")]
  public static extern bool HUtility_BuildIncludePath__SWIG_0(int arg0, int[] arg1, int arg2, int[] arg3, int[] arg4, int arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_BuildIncludePath__SWIG_1")]
  public static extern bool HUtility_BuildIncludePath__SWIG_1(int arg0, int[] arg1, int arg2, int[] arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CalculateBoundingInfo")]
  public static extern void HUtility_CalculateBoundingInfo(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CalculateCornerImagePosition")]
  public static extern void HUtility_CalculateCornerImagePosition(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3, float[] arg4, float[] arg5);

  /// <summary>
  /// arg3 is the only size that crosses with arg2.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CalculateKeyPath")]
  public static extern int HUtility_CalculateKeyPath(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, int[] arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CalculateMajorAxis")]
  public static extern int HUtility_CalculateMajorAxis(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Camera_To_Transform")]
  public static extern void HUtility_Camera_To_Transform(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CamerasEqual")]
  public static extern bool HUtility_CamerasEqual(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ClampPointToWindow")]
  public static extern void HUtility_ClampPointToWindow(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// _1 is _0 without the trailing bool[]. The three float[] are pinned, with only arg0 passed
  /// alongside them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ClipPolygonAgainstPlane__SWIG_0")]
  public static extern int HUtility_ClipPolygonAgainstPlane__SWIG_0(int arg0, float[] arg1, float[] arg2, float[] arg3, bool[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ClipPolygonAgainstPlane__SWIG_1")]
  public static extern int HUtility_ClipPolygonAgainstPlane__SWIG_1(int arg0, float[] arg1, float[] arg2, float[] arg3);

  /// <summary>
  /// _0 takes a segment key, and _1 takes none.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CloseAllSegments__SWIG_0")]
  public static extern void HUtility_CloseAllSegments__SWIG_0(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CloseAllSegments__SWIG_1")]
  public static extern void HUtility_CloseAllSegments__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ComputeAngleBetweenVector")]
  public static extern float HUtility_ComputeAngleBetweenVector(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// The double[] arguments are pinned, so a result written into one is visible in the caller's
  /// array. Each must have the element count native code uses, which is not passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ComputeDoublePrecisionCrossProduct")]
  public static extern void HUtility_ComputeDoublePrecisionCrossProduct(double[] arg0, double[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ComputeDoublePrecisionDotProduct")]
  public static extern double HUtility_ComputeDoublePrecisionDotProduct(double[] arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ComputeDoublePrecisionVectorLength")]
  public static extern double HUtility_ComputeDoublePrecisionVectorLength(double[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ComputeShellNormal")]
  public static extern void HUtility_ComputeShellNormal(int arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ComputeVectorToVectorRotationMatrix")]
  public static extern void HUtility_ComputeVectorToVectorRotationMatrix(float[] arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ConstrainToVector")]
  public static extern int HUtility_ConstrainToVector(float[] arg0, global::System.Runtime.InteropServices.HandleRef arg1, float[] arg2);

  /// <summary>
  /// _1 is _0 without the last HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ConvertLocalPixelsToLocalWindow__SWIG_0")]
  public static extern void HUtility_ConvertLocalPixelsToLocalWindow__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ConvertLocalPixelsToLocalWindow__SWIG_1")]
  public static extern void HUtility_ConvertLocalPixelsToLocalWindow__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Counts come back through pinned int[] arguments. _1 has one int[] fewer than _0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CountShellData__SWIG_0")]
  public static extern void HUtility_CountShellData__SWIG_0(int arg0, int[] arg1, int[] arg2, int[] arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CountShellData__SWIG_1")]
  public static extern void HUtility_CountShellData__SWIG_1(int arg0, int[] arg1, int[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CreateAxisCircle__SWIG_0")]
  public static extern bool HUtility_CreateAxisCircle__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, int arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CreateAxisCircle__SWIG_1")]
  public static extern bool HUtility_CreateAxisCircle__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, int arg2);

  /// <summary>
  /// The segment name crosses as a temporary ANSI copy. _1 omits the bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CreateScaleIndependentSegment__SWIG_0")]
  public static extern int HUtility_CreateScaleIndependentSegment__SWIG_0(string arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CreateScaleIndependentSegment__SWIG_1")]
  public static extern int HUtility_CreateScaleIndependentSegment__SWIG_1(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_CreateZebraStripeTexture")]
  public static extern void HUtility_CreateZebraStripeTexture(int arg0, int arg1, int arg2, bool arg3, global::System.Runtime.InteropServices.HandleRef arg4, global::System.Runtime.InteropServices.HandleRef arg5);

  /// <summary>
  /// _0 takes fourteen arguments, and each higher number drops one trailing argument, down to _12
  /// with two StringBuilders. The names sort as text, so _10 to _12 come before _2. Every
  /// StringBuilder needs Capacity for what native code writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_0")]
  public static extern void HUtility_DecipherTextureString__SWIG_0(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3, global::System.Text.StringBuilder arg4, global::System.Text.StringBuilder arg5, global::System.Text.StringBuilder arg6, global::System.Text.StringBuilder arg7, global::System.Text.StringBuilder arg8, bool[] arg9, bool[] arg10, float[] arg11, float[] arg12, global::System.Text.StringBuilder arg13);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_1")]
  public static extern void HUtility_DecipherTextureString__SWIG_1(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3, global::System.Text.StringBuilder arg4, global::System.Text.StringBuilder arg5, global::System.Text.StringBuilder arg6, global::System.Text.StringBuilder arg7, global::System.Text.StringBuilder arg8, bool[] arg9, bool[] arg10, float[] arg11, float[] arg12);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_10")]
  public static extern void HUtility_DecipherTextureString__SWIG_10(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_11")]
  public static extern void HUtility_DecipherTextureString__SWIG_11(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_12")]
  public static extern void HUtility_DecipherTextureString__SWIG_12(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_2")]
  public static extern void HUtility_DecipherTextureString__SWIG_2(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3, global::System.Text.StringBuilder arg4, global::System.Text.StringBuilder arg5, global::System.Text.StringBuilder arg6, global::System.Text.StringBuilder arg7, global::System.Text.StringBuilder arg8, bool[] arg9, bool[] arg10, float[] arg11);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_3")]
  public static extern void HUtility_DecipherTextureString__SWIG_3(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3, global::System.Text.StringBuilder arg4, global::System.Text.StringBuilder arg5, global::System.Text.StringBuilder arg6, global::System.Text.StringBuilder arg7, global::System.Text.StringBuilder arg8, bool[] arg9, bool[] arg10);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_4")]
  public static extern void HUtility_DecipherTextureString__SWIG_4(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3, global::System.Text.StringBuilder arg4, global::System.Text.StringBuilder arg5, global::System.Text.StringBuilder arg6, global::System.Text.StringBuilder arg7, global::System.Text.StringBuilder arg8, bool[] arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_5")]
  public static extern void HUtility_DecipherTextureString__SWIG_5(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3, global::System.Text.StringBuilder arg4, global::System.Text.StringBuilder arg5, global::System.Text.StringBuilder arg6, global::System.Text.StringBuilder arg7, global::System.Text.StringBuilder arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_6")]
  public static extern void HUtility_DecipherTextureString__SWIG_6(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3, global::System.Text.StringBuilder arg4, global::System.Text.StringBuilder arg5, global::System.Text.StringBuilder arg6, global::System.Text.StringBuilder arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_7")]
  public static extern void HUtility_DecipherTextureString__SWIG_7(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3, global::System.Text.StringBuilder arg4, global::System.Text.StringBuilder arg5, global::System.Text.StringBuilder arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_8")]
  public static extern void HUtility_DecipherTextureString__SWIG_8(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3, global::System.Text.StringBuilder arg4, global::System.Text.StringBuilder arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DecipherTextureString__SWIG_9")]
  public static extern void HUtility_DecipherTextureString__SWIG_9(global::System.Text.StringBuilder arg0, global::System.Text.StringBuilder arg1, bool[] arg2, bool[] arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_DeleteManipulators")]
  public static extern void HUtility_DeleteManipulators(int arg0);

  /// <summary>
  /// Read from native code on every call; nothing is cached here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_EH_Epsilon_get")]
  public static extern float HUtility_EH_Epsilon_get();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_EaseInEaseOut")]
  public static extern float HUtility_EaseInEaseOut(float arg0, float arg1, float arg2, float arg3);

  /// <summary>
  /// arg0 goes in with its current text and comes back with any change native code makes. The
  /// float[] arguments are pinned, so values written there are visible too.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ExtractRGB")]
  public static extern bool HUtility_ExtractRGB(global::System.Text.StringBuilder arg0, float[] arg1, float[] arg2, float[] arg3);

  /// <summary>
  /// _1 is _0 without the bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_FindContents__SWIG_0")]
  public static extern int HUtility_FindContents__SWIG_0(int[] arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_FindContents__SWIG_1")]
  public static extern int HUtility_FindContents__SWIG_1(int[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_FindFaceByIndex")]
  public static extern int HUtility_FindFaceByIndex(int arg0, int[] arg1, int arg2);

  /// <summary>
  /// Both outputs are StringBuilders with no size passed, so give each Capacity for the longest
  /// result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_FindFileNameAndDirectory__SWIG_0")]
  public static extern void HUtility_FindFileNameAndDirectory__SWIG_0(string arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// _1 is _0 without the trailing int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_FindFileNameExtension__SWIG_0")]
  public static extern void HUtility_FindFileNameExtension__SWIG_0(string arg0, global::System.Text.StringBuilder arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_FindFileNameExtension__SWIG_1")]
  public static extern void HUtility_FindFileNameExtension__SWIG_1(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_FindOneObject__SWIG_0")]
  public static extern int HUtility_FindOneObject__SWIG_0(string arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_FindOneObject__SWIG_1")]
  public static extern int HUtility_FindOneObject__SWIG_1(string arg0);

  /// <summary>
  /// The input is 16-bit with no length, and the output is a StringBuilder with no size. The caller
  /// must size both.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_FindUnicodeFileNameExtension")]
  public static extern void HUtility_FindUnicodeFileNameExtension(ushort[] arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Find_Relative_Path")]
  public static extern void HUtility_Find_Relative_Path(int arg0, int arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GenerateCuboidPoints")]
  public static extern void HUtility_GenerateCuboidPoints(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// _0 takes five arguments, and each higher number takes one fewer, so _5 takes none.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Generate_LODs__SWIG_0")]
  public static extern void HUtility_Generate_LODs__SWIG_0(bool arg0, bool arg1, bool arg2, int arg3, float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Generate_LODs__SWIG_1")]
  public static extern void HUtility_Generate_LODs__SWIG_1(bool arg0, bool arg1, bool arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Generate_LODs__SWIG_2")]
  public static extern void HUtility_Generate_LODs__SWIG_2(bool arg0, bool arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Generate_LODs__SWIG_3")]
  public static extern void HUtility_Generate_LODs__SWIG_3(bool arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Generate_LODs__SWIG_4")]
  public static extern void HUtility_Generate_LODs__SWIG_4(bool arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Generate_LODs__SWIG_5")]
  public static extern void HUtility_Generate_LODs__SWIG_5();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetAllowAnimation")]
  public static extern bool HUtility_GetAllowAnimation(int arg0);

  /// <summary>
  /// Fourteen arguments: six doubles and a bool, then three HandleRefs, a StringBuilder and three
  /// double[]. The buffer and the arrays need room for what native code writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetCameraFromGLFrustum")]
  public static extern void HUtility_GetCameraFromGLFrustum(double arg0, double arg1, double arg2, double arg3, double arg4, double arg5, bool arg6, global::System.Runtime.InteropServices.HandleRef arg7, global::System.Runtime.InteropServices.HandleRef arg8, global::System.Runtime.InteropServices.HandleRef arg9, global::System.Text.StringBuilder arg10, double[] arg11, double[] arg12, double[] arg13);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetCameraFromMatrix")]
  public static extern void HUtility_GetCameraFromMatrix(float[] arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  /// <summary>
  /// Returns a raw pointer, and nothing here states who frees it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetCentroid")]
  public static extern global::System.IntPtr HUtility_GetCentroid(int arg0);

  /// <summary>
  /// arg4 is a pinned float[] whose length is not passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetMatrixFromCamera")]
  public static extern void HUtility_GetMatrixFromCamera(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetNextRenumberedKey")]
  public static extern int HUtility_GetNextRenumberedKey(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetScaleIndependentGeomPosition")]
  public static extern void HUtility_GetScaleIndependentGeomPosition(int arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetScaleIndependentGeomSegmentKey")]
  public static extern int HUtility_GetScaleIndependentGeomSegmentKey(int arg0);

  /// <summary>
  /// Read from native code on each call as a float. A float holds about 7 significant digits, so
  /// large values lose fine resolution.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetTime")]
  public static extern float HUtility_GetTime();

  /// <summary>
  /// _1 is _0 without the float[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetTransformedCentroid__SWIG_0")]
  public static extern global::System.IntPtr HUtility_GetTransformedCentroid__SWIG_0(int arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetTransformedCentroid__SWIG_1")]
  public static extern global::System.IntPtr HUtility_GetTransformedCentroid__SWIG_1(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GetViewplaneVectors")]
  public static extern void HUtility_GetViewplaneVectors(int arg0, double[] arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_GrabSegment")]
  public static extern int HUtility_GrabSegment(int arg0);

  /// <summary>
  /// _0 takes ten arguments, and each higher number drops one, so _3 ends at the third string. The
  /// strings cross as temporary ANSI copies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InsertArrow__SWIG_0")]
  public static extern void HUtility_InsertArrow__SWIG_0(float arg0, float arg1, float arg2, float arg3, string arg4, string arg5, string arg6, int arg7, float arg8, bool arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InsertArrow__SWIG_1")]
  public static extern void HUtility_InsertArrow__SWIG_1(float arg0, float arg1, float arg2, float arg3, string arg4, string arg5, string arg6, int arg7, float arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InsertArrow__SWIG_2")]
  public static extern void HUtility_InsertArrow__SWIG_2(float arg0, float arg1, float arg2, float arg3, string arg4, string arg5, string arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InsertArrow__SWIG_3")]
  public static extern void HUtility_InsertArrow__SWIG_3(float arg0, float arg1, float arg2, float arg3, string arg4, string arg5, string arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InsertBox")]
  public static extern int HUtility_InsertBox(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// _1 drops the bool of _0, and _2 also drops the fifth float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InsertRectangle__SWIG_0")]
  public static extern int HUtility_InsertRectangle__SWIG_0(string arg0, float arg1, float arg2, float arg3, float arg4, float arg5, bool arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InsertRectangle__SWIG_1")]
  public static extern int HUtility_InsertRectangle__SWIG_1(string arg0, float arg1, float arg2, float arg3, float arg4, float arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InsertRectangle__SWIG_2")]
  public static extern int HUtility_InsertRectangle__SWIG_2(string arg0, float arg1, float arg2, float arg3, float arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InsertRotatedArrow")]
  public static extern void HUtility_InsertRotatedArrow(float arg0, float arg1, float arg2, float arg3, float arg4, int arg5, float arg6, string arg7, string arg8, int arg9, float arg10, bool arg11);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InsertWireframeBox")]
  public static extern int HUtility_InsertWireframeBox(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_InterpolateNormalAlongEdge")]
  public static extern void HUtility_InterpolateNormalAlongEdge(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, global::System.Runtime.InteropServices.HandleRef arg4, global::System.Runtime.InteropServices.HandleRef arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IntersectionLinePlane")]
  public static extern void HUtility_IntersectionLinePlane(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  /// <summary>
  /// _1 is _0 without the int[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IsChildOf__SWIG_0")]
  public static extern int HUtility_IsChildOf__SWIG_0(int arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IsChildOf__SWIG_1")]
  public static extern int HUtility_IsChildOf__SWIG_1(int arg0, int arg1);

  /// <summary>
  /// The matrix goes in as a pinned float[] whose length is not passed, so it must hold as many
  /// floats as native code reads.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IsIdentityMatrix")]
  public static extern bool HUtility_IsIdentityMatrix(float[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IsModelKey")]
  public static extern bool HUtility_IsModelKey(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IsPointInsideAllEdges")]
  public static extern bool HUtility_IsPointInsideAllEdges(float[] arg0, float[] arg1, int arg2, int[] arg3, float[] arg4, float arg5);

  /// <summary>
  /// _0 and _1 test one double, while _2 and _3 test a double[] with an int beside it. The odd
  /// numbers drop the trailing bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IsSafeForSinglePrecision__SWIG_0")]
  public static extern bool HUtility_IsSafeForSinglePrecision__SWIG_0(double arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IsSafeForSinglePrecision__SWIG_1")]
  public static extern bool HUtility_IsSafeForSinglePrecision__SWIG_1(double arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IsSafeForSinglePrecision__SWIG_2")]
  public static extern bool HUtility_IsSafeForSinglePrecision__SWIG_2(int arg0, double[] arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IsSafeForSinglePrecision__SWIG_3")]
  public static extern bool HUtility_IsSafeForSinglePrecision__SWIG_3(int arg0, double[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_IsSegmentKey")]
  public static extern bool HUtility_IsSegmentKey(int arg0);

  /// <summary>
  /// arg6 is a pinned float[] that native code can write, so size it to what it writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_LocalPixelsToWorld")]
  public static extern void HUtility_LocalPixelsToWorld(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1, float arg2, float arg3, int arg4, int arg5, float[] arg6);

  /// <summary>
  /// _1 drops the last int and HandleRef of _0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_MakeViewSnapshot__SWIG_0")]
  public static extern void HUtility_MakeViewSnapshot__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, global::System.Runtime.InteropServices.HandleRef arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_MakeViewSnapshot__SWIG_1")]
  public static extern void HUtility_MakeViewSnapshot__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// Both arrays are pinned. The lengths are not passed, so each must hold what native code reads
  /// or writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_MatrixToQuaternion")]
  public static extern void HUtility_MatrixToQuaternion(float[] arg0, float[] arg1);

  /// <summary>
  /// Eleven arguments. The ints that sit between the arrays are the only sizes that cross, so each
  /// array must hold what native code reads or writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_MergePointsIntoShell")]
  public static extern void HUtility_MergePointsIntoShell(int arg0, float[] arg1, int arg2, int[] arg3, int arg4, float[] arg5, float[] arg6, float arg7, bool arg8, int[] arg9, int[] arg10);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_MergePolylines")]
  public static extern void HUtility_MergePolylines();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_MergeShells")]
  public static extern int HUtility_MergeShells(int arg0, int arg1);

  /// <summary>
  /// _1 is _0 without the bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Merge_Shells_Generate_Regions__SWIG_0")]
  public static extern int HUtility_Merge_Shells_Generate_Regions__SWIG_0(int arg0, int[] arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Merge_Shells_Generate_Regions__SWIG_1")]
  public static extern int HUtility_Merge_Shells_Generate_Regions__SWIG_1(int arg0, int[] arg1);

  /// <summary>
  /// _0 takes four bools, and each higher number takes one fewer, so _3 takes one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Merge_Shells__SWIG_0")]
  public static extern int HUtility_Merge_Shells__SWIG_0(bool arg0, bool arg1, bool arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Merge_Shells__SWIG_1")]
  public static extern int HUtility_Merge_Shells__SWIG_1(bool arg0, bool arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Merge_Shells__SWIG_2")]
  public static extern int HUtility_Merge_Shells__SWIG_2(bool arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Merge_Shells__SWIG_3")]
  public static extern int HUtility_Merge_Shells__SWIG_3(bool arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ModifyPushedAttribute")]
  public static extern bool HUtility_ModifyPushedAttribute(string arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_MoveToTemp")]
  public static extern void HUtility_MoveToTemp(int arg0, int arg1);

  /// <summary>
  /// _1 is _0 without the trailing HandleRef. arg1 is the only int passed with the int[] and the
  /// float[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_MultiSmoothTransitions__SWIG_0")]
  public static extern void HUtility_MultiSmoothTransitions__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2, float[] arg3, global::System.Runtime.InteropServices.HandleRef arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_MultiSmoothTransitions__SWIG_1")]
  public static extern void HUtility_MultiSmoothTransitions__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_NameSegments")]
  public static extern void HUtility_NameSegments(int[] arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_NormalizeDoublePrecisionVector")]
  public static extern void HUtility_NormalizeDoublePrecisionVector(double[] arg0);

  /// <summary>
  /// arg1 receives text, and no size is passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_OpenSegmentFromKey")]
  public static extern int HUtility_OpenSegmentFromKey(int arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_OptimizeModelByGrid")]
  public static extern void HUtility_OptimizeModelByGrid(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// _0 takes three bools after the int[], and each higher number takes one fewer, so _3 takes
  /// none.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_OptimizeSegmentTree__SWIG_0")]
  public static extern void HUtility_OptimizeSegmentTree__SWIG_0(int arg0, int[] arg1, bool arg2, bool arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_OptimizeSegmentTree__SWIG_1")]
  public static extern void HUtility_OptimizeSegmentTree__SWIG_1(int arg0, int[] arg1, bool arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_OptimizeSegmentTree__SWIG_2")]
  public static extern void HUtility_OptimizeSegmentTree__SWIG_2(int arg0, int[] arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_OptimizeSegmentTree__SWIG_3")]
  public static extern void HUtility_OptimizeSegmentTree__SWIG_3(int arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Order")]
  public static extern void HUtility_Order(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Returned as a float, so it carries only float precision, about 7 significant digits. Widening
  /// it to double does not restore the lost digits.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_PI_get")]
  public static extern float HUtility_PI_get();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_PointsEqual")]
  public static extern bool HUtility_PointsEqual(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_PopAttribute")]
  public static extern bool HUtility_PopAttribute(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ProjectShell")]
  public static extern void HUtility_ProjectShell(int arg0);

  /// <summary>
  /// _0 takes one string and returns bool, while _1 takes two strings and returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_PushAttribute__SWIG_0")]
  public static extern bool HUtility_PushAttribute__SWIG_0(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_PushAttribute__SWIG_1")]
  public static extern void HUtility_PushAttribute__SWIG_1(string arg0, string arg1);

  /// <summary>
  /// Both arrays are pinned and unsized, so each must hold what native code reads or writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_QuaternionToMatrix")]
  public static extern void HUtility_QuaternionToMatrix(float[] arg0, float[] arg1);

  /// <summary>
  /// Neither byte[] has its length passed, so each must be at least as long as native code reads or
  /// writes. The int[] is pinned, so a value written into it is visible afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_RLECompress")]
  public static extern bool HUtility_RLECompress(int arg0, byte[] arg1, int[] arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ReadjustTarget")]
  public static extern void HUtility_ReadjustTarget(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// _0 takes three bools, _1 two and _2 one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Recursive_Merge_Shells__SWIG_0")]
  public static extern void HUtility_Recursive_Merge_Shells__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2, bool arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Recursive_Merge_Shells__SWIG_1")]
  public static extern void HUtility_Recursive_Merge_Shells__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Recursive_Merge_Shells__SWIG_2")]
  public static extern void HUtility_Recursive_Merge_Shells__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_RegisterCallbacks")]
  public static extern void HUtility_RegisterCallbacks();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_RenameSegment")]
  public static extern void HUtility_RenameSegment(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_RotateToVector__SWIG_0")]
  public static extern void HUtility_RotateToVector__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_RotateToVector__SWIG_1")]
  public static extern void HUtility_RotateToVector__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// The option string crosses as a temporary ANSI copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SafeSetUserOption")]
  public static extern bool HUtility_SafeSetUserOption(string arg0);

  /// <summary>
  /// arg0 comes back with what native code writes, so set its Capacity first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SafeShowUserOption")]
  public static extern bool HUtility_SafeShowUserOption(global::System.Text.StringBuilder arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SegmentExists")]
  public static extern bool HUtility_SegmentExists(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Segment_Shell_Allocate")]
  public static extern bool HUtility_Segment_Shell_Allocate(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2);

  /// <summary>
  /// _0 takes two bools after the coordinates, _1 one and _2 none.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SelectUnderCursor__SWIG_0")]
  public static extern int HUtility_SelectUnderCursor__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, bool arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SelectUnderCursor__SWIG_1")]
  public static extern int HUtility_SelectUnderCursor__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SelectUnderCursor__SWIG_2")]
  public static extern int HUtility_SelectUnderCursor__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SetScaleIndependentGeomPosition")]
  public static extern void HUtility_SetScaleIndependentGeomPosition(int arg0, float arg1, float arg2, float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Shell_Search")]
  public static extern void HUtility_Shell_Search(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2);

  /// <summary>
  /// _0 takes three bools, and each higher number takes one fewer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowContentsWithPath__SWIG_0")]
  public static extern void HUtility_ShowContentsWithPath__SWIG_0(string arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2, bool arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowContentsWithPath__SWIG_1")]
  public static extern void HUtility_ShowContentsWithPath__SWIG_1(string arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowContentsWithPath__SWIG_2")]
  public static extern void HUtility_ShowContentsWithPath__SWIG_2(string arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowContentsWithPath__SWIG_3")]
  public static extern void HUtility_ShowContentsWithPath__SWIG_3(string arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowModellingMatrix")]
  public static extern void HUtility_ShowModellingMatrix(float[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowNormals")]
  public static extern void HUtility_ShowNormals(int arg0, float arg1);

  /// <summary>
  /// _1 takes only the name and no StringBuilder.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowOneHeuristic__SWIG_0")]
  public static extern bool HUtility_ShowOneHeuristic__SWIG_0(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowOneHeuristic__SWIG_1")]
  public static extern bool HUtility_ShowOneHeuristic__SWIG_1(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowOneRenderingOption__SWIG_0")]
  public static extern bool HUtility_ShowOneRenderingOption__SWIG_0(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowOneRenderingOption__SWIG_1")]
  public static extern bool HUtility_ShowOneRenderingOption__SWIG_1(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowOneUserOption")]
  public static extern bool HUtility_ShowOneUserOption(string arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ShowPushedAttribute")]
  public static extern bool HUtility_ShowPushedAttribute(string arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// _0 takes two bools after the coordinates, _1 one and _2 none.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SmartSelectUnderCursor__SWIG_0")]
  public static extern int HUtility_SmartSelectUnderCursor__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, bool arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SmartSelectUnderCursor__SWIG_1")]
  public static extern int HUtility_SmartSelectUnderCursor__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SmartSelectUnderCursor__SWIG_2")]
  public static extern int HUtility_SmartSelectUnderCursor__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2);

  /// <summary>
  /// arg2 is a pinned float[] with no length passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SmoothMatrixTransition")]
  public static extern void HUtility_SmoothMatrixTransition(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float[] arg2);

  /// <summary>
  /// Both StringBuilders go in with their text and come back with any change. Both need Capacity
  /// for what native code writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SmoothQuaternionTransition")]
  public static extern void HUtility_SmoothQuaternionTransition(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Text.StringBuilder arg1, global::System.Text.StringBuilder arg2, int arg3);

  /// <summary>
  /// _0 takes eleven arguments, while _1 takes only the first three handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SmoothTransition__SWIG_0")]
  public static extern void HUtility_SmoothTransition__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, float arg3, float arg4, global::System.Runtime.InteropServices.HandleRef arg5, global::System.Runtime.InteropServices.HandleRef arg6, global::System.Runtime.InteropServices.HandleRef arg7, float arg8, float arg9, global::System.Runtime.InteropServices.HandleRef arg10);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SmoothTransition__SWIG_1")]
  public static extern void HUtility_SmoothTransition__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// _0 ends with three bools, and each higher number drops one, down to _4 with only the six ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SubdivideShells__SWIG_0")]
  public static extern void HUtility_SubdivideShells__SWIG_0(int arg0, int arg1, int arg2, int arg3, int arg4, int arg5, global::System.Runtime.InteropServices.HandleRef arg6, bool arg7, bool arg8, bool arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SubdivideShells__SWIG_1")]
  public static extern void HUtility_SubdivideShells__SWIG_1(int arg0, int arg1, int arg2, int arg3, int arg4, int arg5, global::System.Runtime.InteropServices.HandleRef arg6, bool arg7, bool arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SubdivideShells__SWIG_2")]
  public static extern void HUtility_SubdivideShells__SWIG_2(int arg0, int arg1, int arg2, int arg3, int arg4, int arg5, global::System.Runtime.InteropServices.HandleRef arg6, bool arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SubdivideShells__SWIG_3")]
  public static extern void HUtility_SubdivideShells__SWIG_3(int arg0, int arg1, int arg2, int arg3, int arg4, int arg5, global::System.Runtime.InteropServices.HandleRef arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SubdivideShells__SWIG_4")]
  public static extern void HUtility_SubdivideShells__SWIG_4(int arg0, int arg1, int arg2, int arg3, int arg4, int arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_SuppressAnimation")]
  public static extern void HUtility_SuppressAnimation();

  /// <summary>
  /// Three pinned float[] and a float. Each array must hold what native code reads or writes, as no
  /// length is passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_TransitionQuaternion")]
  public static extern void HUtility_TransitionQuaternion(float[] arg0, float[] arg1, float arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_TwoPassPrint")]
  public static extern int HUtility_TwoPassPrint(string arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// arg1 and the uint[] have no size passed, so give them room for what native code writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_URIdecode")]
  public static extern void HUtility_URIdecode(string arg0, global::System.Text.StringBuilder arg1, uint[] arg2);

  /// <summary>
  /// The uint is passed by value. The StringBuilder needs its Capacity set first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_URIencode")]
  public static extern void HUtility_URIencode(string arg0, uint arg1, global::System.Text.StringBuilder arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_UnsetAttributes")]
  public static extern void HUtility_UnsetAttributes();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_UnwindIncludes__SWIG_0")]
  public static extern void HUtility_UnwindIncludes__SWIG_0(int[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_UnwindIncludes__SWIG_1")]
  public static extern void HUtility_UnwindIncludes__SWIG_1(int[] arg0, int[] arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_UserOptionExists")]
  public static extern int HUtility_UserOptionExists(int arg0, string arg1, global::System.Text.StringBuilder arg2);

  /// <summary>
  /// These getters read a native int on each call and nothing is cached here, so compare against
  /// the returned value, not a copied literal.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_W_get")]
  public static extern int HUtility_W_get();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_XY_get")]
  public static extern int HUtility_XY_get();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_XZ_get")]
  public static extern int HUtility_XZ_get();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_X_get")]
  public static extern int HUtility_X_get();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_YZ_get")]
  public static extern int HUtility_YZ_get();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Y_get")]
  public static extern int HUtility_Y_get();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_Z_get")]
  public static extern int HUtility_Z_get();

  /// <summary>
  /// Same sizing rule as RLECompress: no length is passed with either byte[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ZlibCompress")]
  public static extern bool HUtility_ZlibCompress(int arg0, byte[] arg1, int[] arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ZlibDecompress")]
  public static extern bool HUtility_ZlibDecompress(int arg0, byte[] arg1, int[] arg2, byte[] arg3);

  /// <summary>
  /// The ushort[] receives the converted text with no length passed, so it must have room for the
  /// whole result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ascii_to_unicode")]
  public static extern void HUtility_ascii_to_unicode(string arg0, ushort[] arg1);

  /// <summary>
  /// The format string is copied into a managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_extra_pointer_format")]
  public static extern string HUtility_extra_pointer_format();

  /// <summary>
  /// The length comes only from the array's contents, since no array length crosses the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_strlen16")]
  public static extern int HUtility_strlen16(ushort[] arg0);

  /// <summary>
  /// Returns a raw pointer, not a string. It is neither converted nor freed here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_uconvert")]
  public static extern global::System.IntPtr HUtility_uconvert(string arg0);

  /// <summary>
  /// The input has no length passed, and the StringBuilder needs Capacity for the result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_unicode_to_ascii")]
  public static extern void HUtility_unicode_to_ascii(ushort[] arg0, global::System.Text.StringBuilder arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HUtility_ustrlen")]
  public static extern int HUtility_ustrlen(ushort[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HVerticalUtilityUpcast")]
  public static extern global::System.IntPtr HVerticalUtilityUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_HVerticalUtility_ColorizePointCloud")]
  public static extern void HVerticalUtility_ColorizePointCloud(int arg0);

  /// <summary>
  /// Frees the native object behind arg0. Call it once per owned pointer, since a second call with
  /// the same address frees it twice; the Teigha wrappers zero their handle after deleting for this
  /// reason.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_BREP_CoEdge")]
  public static extern void delete_BREP_CoEdge(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_BREP_Edge")]
  public static extern void delete_BREP_Edge(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_BREP_Face")]
  public static extern void delete_BREP_Face(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_BREP_Topology")]
  public static extern void delete_BREP_Topology(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_ColorPiece")]
  public static extern void delete_ColorPiece(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_ColorPieceList")]
  public static extern void delete_ColorPieceList(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_FaceWithNormalInfo")]
  public static extern void delete_FaceWithNormalInfo(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HAbsoluteWindow")]
  public static extern void delete_HAbsoluteWindow(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HGraphLabelNode")]
  public static extern void delete_HGraphLabelNode(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HHardShadow")]
  public static extern void delete_HHardShadow(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HIOManager")]
  public static extern void delete_HIOManager(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Keep any delegates passed to its director_connect referenced until this call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HIONoticeCallback")]
  public static extern void delete_HIONoticeCallback(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HIOUtilityPDF")]
  public static extern void delete_HIOUtilityPDF(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HImCuttingGeometry")]
  public static extern void delete_HImCuttingGeometry(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HImErrorHandler")]
  public static extern void delete_HImErrorHandler(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HImManager")]
  public static extern void delete_HImManager(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HInputHandler")]
  public static extern void delete_HInputHandler(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HObjectManipulationListener")]
  public static extern void delete_HObjectManipulationListener(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HSensorListener")]
  public static extern void delete_HSensorListener(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HShadow")]
  public static extern void delete_HShadow(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HShell")]
  public static extern void delete_HShell(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HShellEdge")]
  public static extern void delete_HShellEdge(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HShellFace")]
  public static extern void delete_HShellFace(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HShellObject")]
  public static extern void delete_HShellObject(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HShellRegion")]
  public static extern void delete_HShellRegion(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HShellVertexData")]
  public static extern void delete_HShellVertexData(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HShowContentsWithPathType")]
  public static extern void delete_HShowContentsWithPathType(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HSmartSelItem")]
  public static extern void delete_HSmartSelItem(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HUtility")]
  public static extern void delete_HUtility(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HUtilityAnnotation")]
  public static extern void delete_HUtilityAnnotation(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HUtilityAnnotationMeasure")]
  public static extern void delete_HUtilityAnnotationMeasure(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HUtilityGeomHandle")]
  public static extern void delete_HUtilityGeomHandle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HUtilitySparseShell")]
  public static extern void delete_HUtilitySparseShell(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_delete_HVerticalUtility")]
  public static extern void delete_HVerticalUtility(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The new_ entries return a pointer the caller owns. Pair each with its delete_ entry exactly
  /// once. A zero result is passed through unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_BREP_CoEdge")]
  public static extern global::System.IntPtr new_BREP_CoEdge(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_BREP_Edge")]
  public static extern global::System.IntPtr new_BREP_Edge(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_BREP_Face")]
  public static extern global::System.IntPtr new_BREP_Face(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_BREP_Topology")]
  public static extern global::System.IntPtr new_BREP_Topology();

  /// <summary>
  /// arg0 is a pinned int[], and the ints after it are the only sizes passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_ColorPiece")]
  public static extern global::System.IntPtr new_ColorPiece(int[] arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_ColorPieceList")]
  public static extern global::System.IntPtr new_ColorPieceList();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_FaceWithNormalInfo")]
  public static extern global::System.IntPtr new_FaceWithNormalInfo();

  /// <summary>
  /// _0 takes ten arguments after the handle, and each higher number drops one up to _5 with five.
  /// _6 then keeps only the int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HAbsoluteWindow__SWIG_0")]
  public static extern global::System.IntPtr new_HAbsoluteWindow__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2, float arg3, float arg4, float arg5, int arg6, int arg7, int arg8, int arg9, bool arg10);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HAbsoluteWindow__SWIG_1")]
  public static extern global::System.IntPtr new_HAbsoluteWindow__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2, float arg3, float arg4, float arg5, int arg6, int arg7, int arg8, int arg9);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HAbsoluteWindow__SWIG_2")]
  public static extern global::System.IntPtr new_HAbsoluteWindow__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2, float arg3, float arg4, float arg5, int arg6, int arg7, int arg8);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HAbsoluteWindow__SWIG_3")]
  public static extern global::System.IntPtr new_HAbsoluteWindow__SWIG_3(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2, float arg3, float arg4, float arg5, int arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HAbsoluteWindow__SWIG_4")]
  public static extern global::System.IntPtr new_HAbsoluteWindow__SWIG_4(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2, float arg3, float arg4, float arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HAbsoluteWindow__SWIG_5")]
  public static extern global::System.IntPtr new_HAbsoluteWindow__SWIG_5(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2, float arg3, float arg4, float arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HAbsoluteWindow__SWIG_6")]
  public static extern global::System.IntPtr new_HAbsoluteWindow__SWIG_6(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HGraphLabelNode")]
  public static extern global::System.IntPtr new_HGraphLabelNode();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HHardShadow")]
  public static extern global::System.IntPtr new_HHardShadow(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HIOManager")]
  public static extern global::System.IntPtr new_HIOManager();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HIONoticeCallback")]
  public static extern global::System.IntPtr new_HIONoticeCallback();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HIOUtilityPDF")]
  public static extern global::System.IntPtr new_HIOUtilityPDF();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HImCuttingGeometry")]
  public static extern global::System.IntPtr new_HImCuttingGeometry();

  /// <summary>
  /// _1 is _0 without the bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HImErrorHandler__SWIG_0")]
  public static extern global::System.IntPtr new_HImErrorHandler__SWIG_0(bool arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HImErrorHandler__SWIG_1")]
  public static extern global::System.IntPtr new_HImErrorHandler__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HImManager")]
  public static extern global::System.IntPtr new_HImManager();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HInputHandler")]
  public static extern global::System.IntPtr new_HInputHandler();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HObjectManipulationListener")]
  public static extern global::System.IntPtr new_HObjectManipulationListener();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HSensorListener")]
  public static extern global::System.IntPtr new_HSensorListener();

  /// <summary>
  /// _1 is _0 without the float[].
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShadow__SWIG_0")]
  public static extern global::System.IntPtr new_HShadow__SWIG_0(int arg0, int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShadow__SWIG_1")]
  public static extern global::System.IntPtr new_HShadow__SWIG_1(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShell")]
  public static extern global::System.IntPtr new_HShell();

  /// <summary>
  /// _0 takes two ints, _1 one and _2 none.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShellEdge__SWIG_0")]
  public static extern global::System.IntPtr new_HShellEdge__SWIG_0(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShellEdge__SWIG_1")]
  public static extern global::System.IntPtr new_HShellEdge__SWIG_1(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShellEdge__SWIG_2")]
  public static extern global::System.IntPtr new_HShellEdge__SWIG_2();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShellFace")]
  public static extern global::System.IntPtr new_HShellFace(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// Not a dropped-argument pair: _0 takes an int, and _1 takes a HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShellObject__SWIG_0")]
  public static extern global::System.IntPtr new_HShellObject__SWIG_0(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShellObject__SWIG_1")]
  public static extern global::System.IntPtr new_HShellObject__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShellRegion")]
  public static extern global::System.IntPtr new_HShellRegion(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShellVertexData")]
  public static extern global::System.IntPtr new_HShellVertexData();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HShowContentsWithPathType")]
  public static extern global::System.IntPtr new_HShowContentsWithPathType();

  /// <summary>
  /// Here _1 has one more argument than _0, a trailing bool, which is the reverse of the other
  /// numbered sets.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HSmartSelItem__SWIG_0")]
  public static extern global::System.IntPtr new_HSmartSelItem__SWIG_0(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HSmartSelItem__SWIG_1")]
  public static extern global::System.IntPtr new_HSmartSelItem__SWIG_1(int arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int[] arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HUtility")]
  public static extern global::System.IntPtr new_HUtility();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HUtilityAnnotation")]
  public static extern global::System.IntPtr new_HUtilityAnnotation();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HUtilityAnnotationMeasure")]
  public static extern global::System.IntPtr new_HUtilityAnnotationMeasure();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HUtilityGeomHandle")]
  public static extern global::System.IntPtr new_HUtilityGeomHandle();

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HUtilitySparseShell")]
  public static extern global::System.IntPtr new_HUtilitySparseShell(bool arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSMVO", EntryPoint="CSharp_new_HVerticalUtility")]
  public static extern global::System.IntPtr new_HVerticalUtility();

  /// <summary>
  /// An exception raised in managed code while the native library called back into it, held for the
  /// thread until the wrapper that made the native call rethrows it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an exception set on the thread running a callback is
    /// visible only to that thread. There is no initializer because one would run on a single
    /// thread only.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException;

    /// <summary>
    /// True from Set until Retrieve on the same thread.
    /// </summary>
    public static bool Pending {
      get { return pendingException != null; }
    }

    /// <summary>
    /// Overwrites any exception not yet retrieved, so only the latest one is rethrown.
    /// </summary>
    public static void Set(global::System.Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// Reads and clears. A second Retrieve returns null, so each exception is rethrown once.
    /// </summary>
    public static global::System.Exception Retrieve() {
      global::System.Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }
}
