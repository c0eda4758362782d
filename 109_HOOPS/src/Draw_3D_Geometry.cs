/*
 * Wraps a native general-geometry drawing object, ties its lifetime to this disposable class and
 * lets a subclass override draw_3d_geometry. Construction registers the override, if any, with
 * native code as a delegate. draw_3d_geometry passes the wrappers' handles down, sending null
 * wrappers as zero handles.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Geometry : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Draw_3D_Geometry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Geometry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Geometry() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Geometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The overload with data passes the byte array on to native creation. Both overloads mark the
  /// result as owned and connect the callback afterwards.
  /// </summary>
  public Draw_3D_Geometry(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Geometry__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Geometry(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Geometry__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_geometry(HIC_Rendition nr, HIC_Geometry geo) {
    // Comparing GetType to typeof(Draw_3D_Geometry), rather than testing with is, sends every
    // subclass to the base-implementation entry point, even one without an override.
    if (this.GetType() == typeof(Draw_3D_Geometry)) HICSPINVOKE.Draw_3D_Geometry_draw_3d_geometry(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(geo)); else HICSPINVOKE.Draw_3D_Geometry_draw_3d_geometrySwigExplicitDraw_3D_Geometry(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(geo));
  }

  public string GetName() {
    string ret = HICSPINVOKE.Draw_3D_Geometry_GetName(swigCPtr);
    return ret;
  }

  public delegate void SwigDelegateDraw_3D_Geometry_0(IntPtr nr, IntPtr geo);

  private SwigDelegateDraw_3D_Geometry_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_geometry", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Geometry_0(SwigDirectordraw_3d_geometry);
    HICSPINVOKE.Draw_3D_Geometry_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_3D_Geometry));
  }

  private void SwigDirectordraw_3d_geometry(IntPtr nr, IntPtr geo) {
    // Called from native code through swigDelegate0. It converts each zero pointer to null and
    // wraps the rest, so the override sees ordinary C# objects.
    draw_3d_geometry((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (geo == IntPtr.Zero) ? null : new HIC_Geometry(geo, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
