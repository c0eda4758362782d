/// <summary>
/// Exposes a native colorized-line drawer as a disposable managed object whose
/// draw_dc_colorized_line can be overridden in a subclass. The constructors create the native
/// object as owned, then connect a callback delegate. When native code invokes that delegate, the
/// callback unwraps the rendition pointer and forwards the two-point arrays to the override.
/// Ownership and handle state live in swigCPtr and swigCMemOwn, and Dispose resets both.
/// </summary>
public class Draw_DC_Colorized_Line : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private SwigDelegateDraw_DC_Colorized_Line_0 swigDelegate0;

  internal Draw_DC_Colorized_Line(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(Draw_DC_Colorized_Line obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_DC_Colorized_Line() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        // The flag is cleared before the native delete, so a repeated call cannot delete the same
        // object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Colorized_Line(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public Draw_DC_Colorized_Line(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Colorized_Line__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Colorized_Line(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Colorized_Line__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// The base type calls the ordinary native entry; any subclass uses the explicit entry.
  /// </summary>
  public virtual void draw_dc_colorized_line(HIC_Rendition nr, HIC_DC_Point[] points, int[] colors) {
    if (GetType() == typeof(Draw_DC_Colorized_Line))
      HICSPINVOKE.Draw_DC_Colorized_Line_draw_dc_colorized_line(swigCPtr, HIC_Rendition.getCPtr(nr), points, colors);
    else
      HICSPINVOKE.Draw_DC_Colorized_Line_draw_dc_colorized_lineSwigExplicitDraw_DC_Colorized_Line(swigCPtr, HIC_Rendition.getCPtr(nr), points, colors);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_DC_Colorized_Line_GetName(swigCPtr);
  }

  /// <summary>
  /// A delegate is created only when a subclass overrides the draw method; otherwise null is
  /// registered with native code.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_colorized_line", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Colorized_Line_0(SwigDirectordraw_dc_colorized_line);
    HICSPINVOKE.Draw_DC_Colorized_Line_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Colorized_Line));
    return hasDerivedMethod;
  }

  /// <summary>
  /// SizeConst=2 fixes each array at two elements, so one segment with one color per endpoint
  /// arrives regardless of other arguments.
  /// </summary>
  private void SwigDirectordraw_dc_colorized_line(System.IntPtr nr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=2)] HIC_DC_Point[] points, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=2)] int[] colors) {
    draw_dc_colorized_line((nr == System.IntPtr.Zero) ? null : new HIC_Rendition(nr, false), points, colors);
  }

  /// <summary>
  /// Must match the public draw_dc_colorized_line parameter list exactly, or override detection
  /// fails.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(HIC_Rendition), typeof(HIC_DC_Point[]), typeof(int[]) };
  public delegate void SwigDelegateDraw_DC_Colorized_Line_0(System.IntPtr nr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=2)] HIC_DC_Point[] points, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=2)] int[] colors);
}
