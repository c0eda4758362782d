/*
 * Wraps a native curve-drawing object in a HandleRef and lets a C# subclass override draw_3d_curve
 * for calls made from native code. Construction creates and owns the native object.
 * SwigDirectorConnect then registers a callback only when reflection finds an override. Dispose
 * frees the native object at most once.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Curve : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Draw_3D_Curve(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Curve obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Curve() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed after it. A second
  /// call, such as the finalizer's after an explicit Dispose, then finds a zero handle and does
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Curve(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Curve(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Curve__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Curve(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Curve__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_curve(HIC_Rendition nr, HIC_Geometry curve) {
    // Only an instance of exactly this class takes the plain native entry point. A subclass, which
    // reaches here through base.draw_3d_curve, takes the entry point named for the base
    // implementation.
    if (this.GetType() == typeof(Draw_3D_Curve)) HICSPINVOKE.Draw_3D_Curve_draw_3d_curve(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(curve)); else HICSPINVOKE.Draw_3D_Curve_draw_3d_curveSwigExplicitDraw_3D_Curve(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(curve));
  }

  public string GetName() {
    string ret = HICSPINVOKE.Draw_3D_Curve_GetName(swigCPtr);
    return ret;
  }

  public delegate void SwigDelegateDraw_3D_Curve_0(IntPtr nr, IntPtr curve);

  /// <summary>
  /// Held in a field so the delegate given to native code stays referenced while this object lives.
  /// It stays null when there is no override.
  /// </summary>
  private SwigDelegateDraw_3D_Curve_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_curve", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Curve_0(SwigDirectordraw_3d_curve);
    HICSPINVOKE.Draw_3D_Curve_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_3D_Curve));
  }

  private void SwigDirectordraw_3d_curve(IntPtr nr, IntPtr curve) {
    draw_3d_curve((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (curve == IntPtr.Zero) ? null : new HIC_Geometry(curve, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
