/// <summary>
/// Wraps a native colorized-face drawer behind a managed handle, and lets a subclass override
/// draw_dc_colorized_face so that native code calls back into managed code. Each public constructor
/// creates an owned native object and then registers the callback delegate. Dispose, or the
/// finalizer, frees the native object at most once. On a plain instance, draw calls go straight to
/// native code; on a subclass instance they go through a separate native entry.
/// </summary>
public class Draw_DC_Colorized_Face : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Kept in a field so the delegate handed to native code stays reachable as long as this wrapper.
  /// It stays null when no subclass override is found.
  /// </summary>
  private SwigDelegateDraw_DC_Colorized_Face_0 swigDelegate0;

  internal Draw_DC_Colorized_Face(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(Draw_DC_Colorized_Face obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_DC_Colorized_Face() {
    Dispose();
  }

  /// <summary>
  /// A second call, such as the finalizer after an explicit Dispose, finds a zero handle and
  /// deletes nothing. Native memory is deleted only when this wrapper owns it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Colorized_Face(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public Draw_DC_Colorized_Face(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Colorized_Face__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Colorized_Face(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Colorized_Face__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_colorized_face(HIC_Rendition nr, int count, HIC_DC_Point[] points, int[] colors) {
    // Exact type test: a subclass instance that merely inherits or calls base still reaches native
    // code, but through the explicit entry rather than the ordinary one.
    if (GetType() == typeof(Draw_DC_Colorized_Face))
      HICSPINVOKE.Draw_DC_Colorized_Face_draw_dc_colorized_face(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors);
    else
      HICSPINVOKE.Draw_DC_Colorized_Face_draw_dc_colorized_faceSwigExplicitDraw_DC_Colorized_Face(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_DC_Colorized_Face_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_colorized_face", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Colorized_Face_0(SwigDirectordraw_dc_colorized_face);
    HICSPINVOKE.Draw_DC_Colorized_Face_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the method found for the exact types in swigMethodTypes0 is declared in a
    // class derived from this one, that is, when it is overridden.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Colorized_Face));
    return hasDerivedMethod;
  }

  /// <summary>
  /// SizeParamIndex=1 sizes both arrays from count, so count 4 marshals four points and four
  /// colors. A zero rendition pointer becomes null; otherwise the wrapper is built with false as
  /// its ownership flag.
  /// </summary>
  private void SwigDirectordraw_dc_colorized_face(System.IntPtr nr, int count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] HIC_DC_Point[] points, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] int[] colors) {
    draw_dc_colorized_face((nr == System.IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points, colors);
  }

  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(HIC_Rendition), typeof(int), typeof(HIC_DC_Point[]), typeof(int[]) };
  public delegate void SwigDelegateDraw_DC_Colorized_Face_0(System.IntPtr nr, int count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] HIC_DC_Point[] points, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] int[] colors);
}
