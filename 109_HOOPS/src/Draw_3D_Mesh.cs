/*
 * Wraps a native mesh-drawing object in a HandleRef and lets a C# subclass override draw_3d_mesh
 * so the native side calls back into it. The constructors create and own the native object before
 * connecting the callback. Dispose and the finalizer share one release path that deletes at most
 * once.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Mesh : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor; cleared by Dispose so ownership is given up before the native delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal Draw_3D_Mesh(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Mesh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Mesh() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes Dispose calls, so an explicit call and the finalizer cannot both pass
    // the handle check.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Mesh(swigCPtr);
        }
        // A zeroed handle makes later Dispose calls skip straight to SuppressFinalize.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Mesh(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Mesh__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Mesh(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Mesh__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_mesh(HIC_Rendition nr, HIC_Geometry phon) {
      // A subclass call goes through the Explicit entry, so the native base code runs instead of
      // being redirected into the override again.
      if (GetType() == typeof(Draw_3D_Mesh))
        HICSPINVOKE.Draw_3D_Mesh_draw_3d_mesh(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(phon));
      else
        HICSPINVOKE.Draw_3D_Mesh_draw_3d_meshSwigExplicitDraw_3D_Mesh(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(phon));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Mesh_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    // Without an override, swigDelegate0 stays null and null is handed to native code. With one,
    // the stored field keeps the delegate from being collected.
    if (SwigDerivedClassHasMethod("draw_3d_mesh", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Mesh_0(SwigDirectordraw_3d_mesh);
    HICSPINVOKE.Draw_3D_Mesh_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Mesh));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_mesh(IntPtr nr, IntPtr phon) {
    // Non-owning wrappers stop native geometry from being freed when they are disposed; zero
    // pointers arrive as null.
    draw_3d_mesh((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (phon == IntPtr.Zero) ? null : new HIC_Geometry(phon, false));
  }

  public delegate void SwigDelegateDraw_3D_Mesh_0(IntPtr nr, IntPtr phon);
  private SwigDelegateDraw_3D_Mesh_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
