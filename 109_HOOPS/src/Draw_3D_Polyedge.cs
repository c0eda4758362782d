/*
 * Wraps a native polyedge-drawing object in a HandleRef and lets a C# subclass supply
 * draw_3d_polyedge for native rendering to call. Construction creates an owned native object, then
 * registers a delegate if the subclass overrides that method. Disposal frees the native object
 * once, and only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Polyedge : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership marker: when true, Dispose calls delete_Draw_3D_Polyedge; when false, the pointer is
  /// just dropped.
  /// </summary>
  protected bool swigCMemOwn;

  internal Draw_3D_Polyedge(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Polyedge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Polyedge() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes the check-and-clear atomic between an explicit Dispose and a concurrent
    // finalizer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Polyedge(swigCPtr);
        }
        // Zeroing the handle turns later calls into no-ops apart from SuppressFinalize.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Polyedge(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Polyedge__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Polyedge(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Polyedge__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_polyedge(HIC_Rendition nr, HIC_Geometry pe) {
      // A subclass takes the Explicit entry, so the native base version runs directly rather than
      // re-entering the override through the director.
      if (GetType() == typeof(Draw_3D_Polyedge))
        HICSPINVOKE.Draw_3D_Polyedge_draw_3d_polyedge(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(pe));
      else
        HICSPINVOKE.Draw_3D_Polyedge_draw_3d_polyedgeSwigExplicitDraw_3D_Polyedge(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(pe));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Polyedge_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    // Without an override, null is passed and no delegate is created. The field keeps any delegate
    // alive while native code may call it.
    if (SwigDerivedClassHasMethod("draw_3d_polyedge", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Polyedge_0(SwigDirectordraw_3d_polyedge);
    HICSPINVOKE.Draw_3D_Polyedge_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Polyedge));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_polyedge(IntPtr nr, IntPtr pe) {
    // Each call builds fresh wrappers that do not own the native data. Zero pointers are passed on
    // as null.
    draw_3d_polyedge((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (pe == IntPtr.Zero) ? null : new HIC_Geometry(pe, false));
  }

  public delegate void SwigDelegateDraw_3D_Polyedge_0(IntPtr nr, IntPtr pe);
  private SwigDelegateDraw_3D_Polyedge_0 swigDelegate0;

  /// <summary>
  /// Exact parameter list used by GetMethod to find an override.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
