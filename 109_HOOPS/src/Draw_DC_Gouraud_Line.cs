/*
 * Wraps a native Gouraud line drawer and exposes draw_dc_gouraud_line for overriding in C#. The
 * public constructors allocate and own the native object, then use reflection to decide whether to
 * register a callback delegate with native code. Each callback carries exactly two points and two
 * colors, one per end. Dispose or the finalizer frees the owned native object a single time.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Gouraud_Line : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal Draw_DC_Gouraud_Line(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(Draw_DC_Gouraud_Line obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~Draw_DC_Gouraud_Line() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Gouraud_Line(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public Draw_DC_Gouraud_Line(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Gouraud_Line__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Gouraud_Line(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Gouraud_Line__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_gouraud_line(HIC_Rendition nr, HIC_DC_Point[] points, int[] colors) {
    // Checking the exact type keeps a subclass's base call off the path that native code routes
    // back into managed overrides. Only a plain Draw_DC_Gouraud_Line uses the normal entry point.
    if (GetType() == typeof(Draw_DC_Gouraud_Line))
      HICSPINVOKE.Draw_DC_Gouraud_Line_draw_dc_gouraud_line(swigCPtr, HIC_Rendition.getCPtr(nr), points, colors);
    else
      HICSPINVOKE.Draw_DC_Gouraud_Line_draw_dc_gouraud_lineSwigExplicitDraw_DC_Gouraud_Line(swigCPtr, HIC_Rendition.getCPtr(nr), points, colors);
  }
  
  public string GetName() {
    return HICSPINVOKE.Draw_DC_Gouraud_Line_GetName(swigCPtr);
  }

  /// <summary>
  /// SizeConst=2 fixes both arrays at two elements regardless of any count, so points[1] and
  /// colors[1] always exist in a callback.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Gouraud_Line_0(IntPtr nr, [MarshalAs(UnmanagedType.LPArray, SizeConst=2)] HIC_DC_Point[] points, [MarshalAs(UnmanagedType.LPArray, SizeConst=2)] int[] colors);

  private SwigDelegateDraw_DC_Gouraud_Line_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_gouraud_line", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Gouraud_Line_0(SwigDirectordraw_dc_gouraud_line);
    HICSPINVOKE.Draw_DC_Gouraud_Line_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Gouraud_Line));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_dc_gouraud_line(IntPtr nr, [MarshalAs(UnmanagedType.LPArray, SizeConst=2)] HIC_DC_Point[] points, [MarshalAs(UnmanagedType.LPArray, SizeConst=2)] int[] colors) {
    // The rendition pointer is checked for zero first, so overrides must handle a null nr.
    draw_dc_gouraud_line((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), points, colors);
  }

  /// <summary>
  /// GetMethod matches these types exactly, so this array must be kept in step with
  /// draw_dc_gouraud_line's parameter list for an override to be found.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_DC_Point[]), typeof(int[]) };
}
