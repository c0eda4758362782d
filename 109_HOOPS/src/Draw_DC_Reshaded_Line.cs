/*
 * Wraps a native reshaded-line drawing object that draws one segment from two endpoints, with a
 * colour and a plane per endpoint plus an opaque parameter block. Construction creates and owns
 * the native object, then hooks native callbacks to any subclass override of
 * draw_dc_reshaded_line. The base method forwards to native drawing, and the native object is
 * deleted once when the wrapper is disposed or finalized.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Reshaded_Line : IDisposable {
  /// <summary>
  /// SizeConst=2 copies exactly two points, two colours and two planes, one per line endpoint. The
  /// parameters block stays a raw pointer, and param_width and param_flags pass through unchanged.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Reshaded_Line_0(IntPtr nr, [MarshalAs(UnmanagedType.LPArray, SizeConst=2)] HIC_DC_Point[] points, [MarshalAs(UnmanagedType.LPArray, SizeConst=2)] HIC_RGBA[] colors, [MarshalAs(UnmanagedType.LPArray, SizeConst=2)] HIC_Plane[] planes, IntPtr parameters, int param_width, int param_flags);

  internal Draw_DC_Reshaded_Line(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_DC_Reshaded_Line obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When Dispose has already run, the finalizer is normally suppressed. Even if it does run, the
  /// zeroed handle stops a second delete.
  /// </summary>
  ~Draw_DC_Reshaded_Line() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Reshaded_Line(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_DC_Reshaded_Line(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Reshaded_Line__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Reshaded_Line(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Reshaded_Line__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_reshaded_line(HIC_Rendition nr, HIC_DC_Point[] points, HIC_RGBA[] colors, HIC_Plane[] planes, IntPtr parameters, int param_width, int param_flags) {
    // A subclass goes through the explicit entry, so calling base from an override draws natively
    // instead of re-entering the override.
    if (GetType() == typeof(Draw_DC_Reshaded_Line)) HICSPINVOKE.Draw_DC_Reshaded_Line_draw_dc_reshaded_line(swigCPtr, HIC_Rendition.getCPtr(nr), points, colors, planes, parameters, param_width, param_flags); else HICSPINVOKE.Draw_DC_Reshaded_Line_draw_dc_reshaded_lineSwigExplicitDraw_DC_Reshaded_Line(swigCPtr, HIC_Rendition.getCPtr(nr), points, colors, planes, parameters, param_width, param_flags);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_DC_Reshaded_Line_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_reshaded_line", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Reshaded_Line_0(SwigDirectordraw_dc_reshaded_line);
    HICSPINVOKE.Draw_DC_Reshaded_Line_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_DC_Reshaded_Line));
  }

  private void SwigDirectordraw_dc_reshaded_line(IntPtr nr, [MarshalAs(UnmanagedType.LPArray, SizeConst=2)] HIC_DC_Point[] points, [MarshalAs(UnmanagedType.LPArray, SizeConst=2)] HIC_RGBA[] colors, [MarshalAs(UnmanagedType.LPArray, SizeConst=2)] HIC_Plane[] planes, IntPtr parameters, int param_width, int param_flags) {
    // A zero rendition pointer becomes null; otherwise it is wrapped with the false flag, which in
    // this class's own pointer constructor marks the object as not owned.
    draw_dc_reshaded_line((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), points, colors, planes, parameters, param_width, param_flags);
  }

  private SwigDelegateDraw_DC_Reshaded_Line_0 swigDelegate0;

  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can inspect ownership. Dispose reads it to decide whether to delete
  /// the native object.
  /// </summary>
  protected bool swigCMemOwn;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_DC_Point[]), typeof(HIC_RGBA[]), typeof(HIC_Plane[]), typeof(IntPtr), typeof(int), typeof(int) };
}
