/*
 * Exposes a native cylinder-drawing object to C#, owning its native memory when built through a
 * public constructor, and forwards draw_3d_cylinder to native code. When a subclass overrides
 * draw_3d_cylinder, native calls come back through a registered delegate that wraps the raw
 * pointers and invokes the override.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Cylinder : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Draw_3D_Cylinder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Cylinder obj) {
    // A null wrapper becomes a zero handle, which reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Cylinder() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Cylinder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Cylinder(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Cylinder__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// The chained constructor runs first, so swigCPtr already holds the new native object when
  /// SwigDirectorConnect passes it to director_connect.
  /// </summary>
  public Draw_3D_Cylinder(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Cylinder__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_cylinder(HIC_Rendition nr, HIC_Geometry cylinder) {
    if (this.GetType() == typeof(Draw_3D_Cylinder)) HICSPINVOKE.Draw_3D_Cylinder_draw_3d_cylinder(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(cylinder)); else HICSPINVOKE.Draw_3D_Cylinder_draw_3d_cylinderSwigExplicitDraw_3D_Cylinder(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(cylinder));
  }

  public string GetName() {
    string ret = HICSPINVOKE.Draw_3D_Cylinder_GetName(swigCPtr);
    return ret;
  }

  public delegate void SwigDelegateDraw_3D_Cylinder_0(IntPtr nr, IntPtr cylinder);

  private SwigDelegateDraw_3D_Cylinder_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_cylinder", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Cylinder_0(SwigDirectordraw_3d_cylinder);
    HICSPINVOKE.Draw_3D_Cylinder_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod looks up the method by the exact parameter types in swigMethodTypes0. The result
    // is true only when its declaring type derives from Draw_3D_Cylinder, so the base's own
    // declaration yields false, since a type is not a subclass of itself.
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_3D_Cylinder));
  }

  private void SwigDirectordraw_3d_cylinder(IntPtr nr, IntPtr cylinder) {
    // A zero pointer becomes a null argument. Any other pointer is wrapped with false as the
    // second constructor argument, the value this class's own constructor stores to mean it does
    // not own the memory.
    draw_3d_cylinder((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (cylinder == IntPtr.Zero) ? null : new HIC_Geometry(cylinder, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
