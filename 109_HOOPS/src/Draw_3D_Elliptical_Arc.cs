/*
 * Gives C# code a handle to a native elliptical-arc drawing object and a way to replace its
 * draw_3d_elliptical_arc behaviour by subclassing. The public constructors create and own the
 * native object, and Dispose or the finalizer releases it. At construction, reflection decides
 * whether native calls are routed back into a C# override.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Elliptical_Arc : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. The internal constructor can
  /// create a wrapper with this set to false, and Dispose then only drops the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal Draw_3D_Elliptical_Arc(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Elliptical_Arc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Elliptical_Arc() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Elliptical_Arc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Elliptical_Arc(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Elliptical_Arc__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Elliptical_Arc(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Elliptical_Arc__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_elliptical_arc(HIC_Rendition nr, HIC_Geometry arc) {
    if (this.GetType() == typeof(Draw_3D_Elliptical_Arc)) HICSPINVOKE.Draw_3D_Elliptical_Arc_draw_3d_elliptical_arc(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(arc)); else HICSPINVOKE.Draw_3D_Elliptical_Arc_draw_3d_elliptical_arcSwigExplicitDraw_3D_Elliptical_Arc(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(arc));
  }

  public string GetName() {
    string ret = HICSPINVOKE.Draw_3D_Elliptical_Arc_GetName(swigCPtr);
    return ret;
  }

  public delegate void SwigDelegateDraw_3D_Elliptical_Arc_0(IntPtr nr, IntPtr arc);

  /// <summary>
  /// Set only when an override is found, then passed to native code even if still null. The field
  /// keeps the delegate referenced so the garbage collector does not reclaim it while native code
  /// may call it.
  /// </summary>
  private SwigDelegateDraw_3D_Elliptical_Arc_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_elliptical_arc", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Elliptical_Arc_0(SwigDirectordraw_3d_elliptical_arc);
    HICSPINVOKE.Draw_3D_Elliptical_Arc_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_3D_Elliptical_Arc));
  }

  private void SwigDirectordraw_3d_elliptical_arc(IntPtr nr, IntPtr arc) {
    draw_3d_elliptical_arc((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (arc == IntPtr.Zero) ? null : new HIC_Geometry(arc, false));
  }

  /// <summary>
  /// Must list the override's parameter types in order, because GetMethod matches them exactly.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
