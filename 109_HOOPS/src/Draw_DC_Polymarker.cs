/*
 * Wraps a native polymarker drawing object whose draw routine receives per-marker points,
 * rotations and size fixups as managed arrays. Construction creates the owned native object and,
 * if a subclass overrides draw_dc_polymarker, registers a delegate so native calls reach that
 * override. The base draw method forwards the arrays to native code.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Polymarker : IDisposable {
  /// <summary>
  /// SizeParamIndex=1 takes each array's length from count, the second parameter. For count 5, five
  /// points, five rotations and five size fixups are copied into managed arrays before the override
  /// runs.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Polymarker_0(IntPtr nr, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] HIC_DC_Point[] points, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] float[] rotations, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] float[] size_fixups);

  internal Draw_DC_Polymarker(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_DC_Polymarker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_DC_Polymarker() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Polymarker(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_DC_Polymarker(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Polymarker__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Polymarker(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Polymarker__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_polymarker(HIC_Rendition nr, int count, HIC_DC_Point[] points, float[] rotations, float[] size_fixups) {
    // Choosing by exact type keeps a subclass's base call on the explicit native path, so it
    // cannot recurse back into the managed override.
    if (GetType() == typeof(Draw_DC_Polymarker)) HICSPINVOKE.Draw_DC_Polymarker_draw_dc_polymarker(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, rotations, size_fixups); else HICSPINVOKE.Draw_DC_Polymarker_draw_dc_polymarkerSwigExplicitDraw_DC_Polymarker(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, rotations, size_fixups);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_DC_Polymarker_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    // Passing the exact parameter types matters, because GetMethod must resolve to this one
    // signature.
    if (SwigDerivedClassHasMethod("draw_dc_polymarker", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Polymarker_0(SwigDirectordraw_dc_polymarker);
    HICSPINVOKE.Draw_DC_Polymarker_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The result is true only when the method found was declared in a subclass; the base
    // declaration itself yields false.
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_DC_Polymarker));
  }

  private void SwigDirectordraw_dc_polymarker(IntPtr nr, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] HIC_DC_Point[] points, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] float[] rotations, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] float[] size_fixups) {
    // A zero rendition becomes null. Otherwise it is wrapped with the false flag that, in this
    // class's own pointer constructor, marks the native object as not owned.
    draw_dc_polymarker((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points, rotations, size_fixups);
  }

  private SwigDelegateDraw_DC_Polymarker_0 swigDelegate0;

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(int), typeof(HIC_DC_Point[]), typeof(float[]), typeof(float[]) };
}
