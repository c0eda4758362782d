/// <summary>
/// Wraps a native colorized-polymarker drawer whose draw method a subclass may override. Data moves
/// in two directions: managed calls pass arrays and a count down to native code, and native
/// callbacks come back through a registered delegate that rebuilds those arrays and calls the
/// override. The callback is connected once per construction, right after the owned native object
/// is created. Dispose and the finalizer share one lock-guarded release path that deletes only an
/// owned object and then zeroes the handle.
/// </summary>
public class Draw_DC_Colorized_Polymarker : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can see whether this wrapper will delete the native object. Dispose
  /// clears it before deleting.
  /// </summary>
  protected bool swigCMemOwn;
  private SwigDelegateDraw_DC_Colorized_Polymarker_0 swigDelegate0;

  internal Draw_DC_Colorized_Polymarker(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(Draw_DC_Colorized_Polymarker obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_DC_Colorized_Polymarker() {
    Dispose();
  }

  /// <summary>
  /// After the first pass the handle is zero, so later calls only suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Colorized_Polymarker(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public Draw_DC_Colorized_Polymarker(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Colorized_Polymarker__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Colorized_Polymarker(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Colorized_Polymarker__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// The exact type test separates plain instances from subclasses, which call through the explicit
  /// native entry.
  /// </summary>
  public virtual void draw_dc_colorized_polymarker(HIC_Rendition nr, int count, HIC_DC_Point[] points, int[] colors, bool single, float[] rotations, float[] size_fixups) {
    if (GetType() == typeof(Draw_DC_Colorized_Polymarker))
      HICSPINVOKE.Draw_DC_Colorized_Polymarker_draw_dc_colorized_polymarker(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors, single, rotations, size_fixups);
    else
      HICSPINVOKE.Draw_DC_Colorized_Polymarker_draw_dc_colorized_polymarkerSwigExplicitDraw_DC_Colorized_Polymarker(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors, single, rotations, size_fixups);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_DC_Colorized_Polymarker_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_colorized_polymarker", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Colorized_Polymarker_0(SwigDirectordraw_dc_colorized_polymarker);
    // A null delegate is registered when no override exists.
    HICSPINVOKE.Draw_DC_Colorized_Polymarker_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Colorized_Polymarker));
    return hasDerivedMethod;
  }

  /// <summary>
  /// All four arrays take their length from count via SizeParamIndex=1. For example, count 3 gives
  /// three points, three colors, three rotations and three size fixups. The single flag is passed
  /// through unchanged, and a zero rendition pointer becomes null.
  /// </summary>
  private void SwigDirectordraw_dc_colorized_polymarker(System.IntPtr nr, int count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] HIC_DC_Point[] points, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] int[] colors, bool single, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] float[] rotations, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] float[] size_fixups) {
    draw_dc_colorized_polymarker((nr == System.IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points, colors, single, rotations, size_fixups);
  }

  /// <summary>
  /// Lists all seven parameter types. Adding or reordering a parameter in the draw method without
  /// updating this array stops override detection.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(HIC_Rendition), typeof(int), typeof(HIC_DC_Point[]), typeof(int[]), typeof(bool), typeof(float[]), typeof(float[]) };
  public delegate void SwigDelegateDraw_DC_Colorized_Polymarker_0(System.IntPtr nr, int count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] HIC_DC_Point[] points, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] int[] colors, bool single, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] float[] rotations, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] float[] size_fixups);
}
