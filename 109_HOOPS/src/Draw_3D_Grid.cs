/*
 * Wraps a native grid-drawing object and makes draw_3d_grid overridable from C#. The native memory
 * is owned from construction until Dispose, which the finalizer also calls. A reflection check at
 * construction decides whether a delegate to the override is registered with native code.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Grid : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Draw_3D_Grid(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Grid obj) {
    // Passing null yields a zero handle with no wrapper, so callers can hand an absent grid object
    // straight to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Grid() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Grid(swigCPtr);
        }
        // The handle is zeroed even when the memory is not owned, which marks the wrapper as
        // disposed so later Dispose calls skip this whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Grid(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Grid__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Grid(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Grid__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_grid(HIC_Rendition nr, HIC_Geometry grid) {
    if (this.GetType() == typeof(Draw_3D_Grid)) HICSPINVOKE.Draw_3D_Grid_draw_3d_grid(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(grid)); else HICSPINVOKE.Draw_3D_Grid_draw_3d_gridSwigExplicitDraw_3D_Grid(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(grid));
  }

  public string GetName() {
    string ret = HICSPINVOKE.Draw_3D_Grid_GetName(swigCPtr);
    return ret;
  }

  public delegate void SwigDelegateDraw_3D_Grid_0(IntPtr nr, IntPtr grid);

  private SwigDelegateDraw_3D_Grid_0 swigDelegate0;

  /// <summary>
  /// Must run after swigCPtr is set, because the native connect call receives it. The connect
  /// happens whether or not swigDelegate0 was assigned.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_grid", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Grid_0(SwigDirectordraw_3d_grid);
    HICSPINVOKE.Draw_3D_Grid_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_3D_Grid));
  }

  private void SwigDirectordraw_3d_grid(IntPtr nr, IntPtr grid) {
    draw_3d_grid((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (grid == IntPtr.Zero) ? null : new HIC_Geometry(grid, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
