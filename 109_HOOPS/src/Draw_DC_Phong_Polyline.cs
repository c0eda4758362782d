/*
 * Wraps a native Phong-polyline drawing object whose draw routine takes a count and six arrays
 * passed as raw pointers. If a subclass overrides draw_dc_phong_polyline, construction registers a
 * delegate so native drawing calls come back into that override. Otherwise the base method
 * forwards straight to the native implementation. The wrapper deletes the native object only when
 * it owns it.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Phong_Polyline : IDisposable {
  /// <summary>
  /// All six arrays cross as bare IntPtr, so nothing is marshalled or copied. An override receives
  /// native addresses plus count and has to read them itself, for example with Marshal.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Phong_Polyline_0(IntPtr nr, int count, IntPtr points, IntPtr colors, IntPtr planes, IntPtr dplanes, IntPtr worlds, IntPtr dworlds);

  internal Draw_DC_Phong_Polyline(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_DC_Phong_Polyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_DC_Phong_Polyline() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Phong_Polyline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_DC_Phong_Polyline(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Phong_Polyline__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Phong_Polyline(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Phong_Polyline__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_phong_polyline(HIC_Rendition nr, int count, IntPtr points, IntPtr colors, IntPtr planes, IntPtr dplanes, IntPtr worlds, IntPtr dworlds) {
    // The exact-type test picks the route. A plain instance uses the native virtual call. A
    // subclass uses the explicit entry, so base.draw_dc_phong_polyline called from an override
    // runs the native default instead of looping back into the override.
    if (GetType() == typeof(Draw_DC_Phong_Polyline)) HICSPINVOKE.Draw_DC_Phong_Polyline_draw_dc_phong_polyline(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds); else HICSPINVOKE.Draw_DC_Phong_Polyline_draw_dc_phong_polylineSwigExplicitDraw_DC_Phong_Polyline(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_DC_Phong_Polyline_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_phong_polyline", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Phong_Polyline_0(SwigDirectordraw_dc_phong_polyline);
    HICSPINVOKE.Draw_DC_Phong_Polyline_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod with these exact parameter types finds at least the base declaration. Suppose
    // class A : Draw_DC_Phong_Polyline overrides the method: DeclaringType is A and the result is
    // true. With no override, DeclaringType is Draw_DC_Phong_Polyline, and IsSubclassOf on its own
    // type is false.
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_DC_Phong_Polyline));
  }

  private void SwigDirectordraw_dc_phong_polyline(IntPtr nr, int count, IntPtr points, IntPtr colors, IntPtr planes, IntPtr dplanes, IntPtr worlds, IntPtr dworlds) {
    draw_dc_phong_polyline((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points, colors, planes, dplanes, worlds, dworlds);
  }

  private SwigDelegateDraw_DC_Phong_Polyline_0 swigDelegate0;

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
}
