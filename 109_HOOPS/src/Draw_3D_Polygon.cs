/*
 * Exposes a native polygon-drawing object through a HandleRef and lets C# subclasses override
 * draw_3d_polygon as a native callback. Public constructors allocate and own the native object,
 * then call SwigDirectorConnect, which uses reflection to decide whether to register a delegate.
 * Dispose, or the finalizer, deletes the native object at most once.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Polygon : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Controls whether disposal deletes the native object; borrowed pointers are never deleted here.
  /// </summary>
  protected bool swigCMemOwn;

  internal Draw_3D_Polygon(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when passing a wrapper to native code; null becomes a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(Draw_3D_Polygon obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Polygon() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Resetting ownership before the delete prevents a double free on repeat disposal.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Polygon(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Polygon(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Polygon__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Polygon(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Polygon__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_polygon(HIC_Rendition nr, HIC_Geometry polygon) {
      // An exact base instance uses the virtual native call. A subclass uses the Explicit entry,
      // so calling the base from an override runs the native default without recursion.
      if (GetType() == typeof(Draw_3D_Polygon))
        HICSPINVOKE.Draw_3D_Polygon_draw_3d_polygon(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(polygon));
      else
        HICSPINVOKE.Draw_3D_Polygon_draw_3d_polygonSwigExplicitDraw_3D_Polygon(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(polygon));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Polygon_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    // Registers a delegate only when a subclass overrides draw_3d_polygon; otherwise null is sent.
    // The stored field keeps the delegate from being collected.
    if (SwigDerivedClassHasMethod("draw_3d_polygon", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Polygon_0(SwigDirectordraw_3d_polygon);
    HICSPINVOKE.Draw_3D_Polygon_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false when the method found is declared on this class, meaning there is no
    // override.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Polygon));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_polygon(IntPtr nr, IntPtr polygon) {
    // Zero pointers become null; the rest are wrapped without ownership, so the wrappers never
    // free native memory.
    draw_3d_polygon((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (polygon == IntPtr.Zero) ? null : new HIC_Geometry(polygon, false));
  }

  public delegate void SwigDelegateDraw_3D_Polygon_0(IntPtr nr, IntPtr polygon);
  private SwigDelegateDraw_3D_Polygon_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
