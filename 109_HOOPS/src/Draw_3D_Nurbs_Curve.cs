/*
 * Exposes a native NURBS-curve drawing object through a HandleRef. A C# subclass can override
 * draw_3d_nurbs_curve and have native rendering call it. Both public constructors create an owned
 * native object and connect the director delegate. The internal constructor can instead wrap an
 * existing pointer, owned or not.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Nurbs_Curve : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object or only forgets the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal Draw_3D_Nurbs_Curve(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native code receives a null pointer rather than an exception
  /// being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(Draw_3D_Nurbs_Curve obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Nurbs_Curve() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Flag first, then delete: if Dispose runs again, the flag is already false and nothing is
        // deleted twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Nurbs_Curve(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every path, so after any Dispose the finalizer will not run.
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Nurbs_Curve(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Nurbs_Curve__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Nurbs_Curve(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Nurbs_Curve__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_nurbs_curve(HIC_Rendition nr, HIC_Geometry curve) {
      // The type check is exact, so any subclass takes the Explicit entry. That entry runs the
      // native base implementation instead of dispatching back through the director.
      if (GetType() == typeof(Draw_3D_Nurbs_Curve))
        HICSPINVOKE.Draw_3D_Nurbs_Curve_draw_3d_nurbs_curve(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(curve));
      else
        HICSPINVOKE.Draw_3D_Nurbs_Curve_draw_3d_nurbs_curveSwigExplicitDraw_3D_Nurbs_Curve(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(curve));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Nurbs_Curve_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_nurbs_curve", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Nurbs_Curve_0(SwigDirectordraw_3d_nurbs_curve);
    HICSPINVOKE.Draw_3D_Nurbs_Curve_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // For a subclass that overrides the method, DeclaringType is that subclass. Otherwise it is
    // this base class, and IsSubclassOf returns false.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Nurbs_Curve));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_nurbs_curve(IntPtr nr, IntPtr curve) {
    draw_3d_nurbs_curve((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (curve == IntPtr.Zero) ? null : new HIC_Geometry(curve, false));
  }

  public delegate void SwigDelegateDraw_3D_Nurbs_Curve_0(IntPtr nr, IntPtr curve);
  private SwigDelegateDraw_3D_Nurbs_Curve_0 swigDelegate0;

  /// <summary>
  /// Signature of draw_3d_nurbs_curve used for the override lookup. It must match the parameter
  /// types exactly.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
