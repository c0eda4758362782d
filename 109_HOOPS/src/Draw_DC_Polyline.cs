/*
 * Wraps a native polyline drawing object. A subclass override of draw_dc_polyline is wired to
 * native callbacks at construction, while the base method calls the native routine with the count
 * and a raw point pointer.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Polyline : IDisposable {
  /// <summary>
  /// Points arrive as a raw pointer next to count, so no managed array is built and the override
  /// must read the native memory itself.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Polyline_0(IntPtr nr, int count, IntPtr points);

  internal Draw_DC_Polyline(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Holding the pointer in a HandleRef tied to this wrapper keeps the wrapper from being
    // collected while a native call is still using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_DC_Polyline obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer rather than the
    // call throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_DC_Polyline() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Polyline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_DC_Polyline(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Polyline__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Polyline(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Polyline__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_polyline(HIC_Rendition nr, int count, IntPtr points) {
    if (GetType() == typeof(Draw_DC_Polyline)) HICSPINVOKE.Draw_DC_Polyline_draw_dc_polyline(swigCPtr, HIC_Rendition.getCPtr(nr), count, points); else HICSPINVOKE.Draw_DC_Polyline_draw_dc_polylineSwigExplicitDraw_DC_Polyline(swigCPtr, HIC_Rendition.getCPtr(nr), count, points);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_DC_Polyline_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    // Reflection decides whether any override exists; without one, null is registered and no
    // managed callback is created.
    if (SwigDerivedClassHasMethod("draw_dc_polyline", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Polyline_0(SwigDirectordraw_dc_polyline);
    HICSPINVOKE.Draw_DC_Polyline_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_DC_Polyline));
  }

  private void SwigDirectordraw_dc_polyline(IntPtr nr, int count, IntPtr points) {
    draw_dc_polyline((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points);
  }

  private SwigDelegateDraw_DC_Polyline_0 swigDelegate0;

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(int), typeof(IntPtr) };
}
