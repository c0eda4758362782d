/*
 * Manages the lifetime of a native object obtained from HICSPINVOKE and forwards
 * draw_3d_polymarker and GetName to it. Ownership is decided at construction: public constructors
 * own the pointer, while wrappers made for callbacks do not. When a subclass overrides
 * draw_3d_polymarker, native code can call back into it through a delegate registered right after
 * construction.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Polymarkers : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for wrappers that created their native object; only those reach the delete call on
  /// Dispose.
  /// </summary>
  protected bool swigCMemOwn;
  internal Draw_3D_Polymarkers(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Polymarkers obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Polymarkers(){  
    Dispose();  
  }

  public virtual void Dispose() {
    // Serialises concurrent Dispose calls so the pointer is checked and cleared as one step.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Polymarkers(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so a disposed object is not finalized again.
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Polymarkers(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Polymarkers__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Polymarkers(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Polymarkers__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_polymarker(HIC_Rendition nr, HIC_Geometry pm) {
    if (GetType() == typeof(Draw_3D_Polymarkers))
      HICSPINVOKE.Draw_3D_Polymarkers_draw_3d_polymarker(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(pm));
    else
      HICSPINVOKE.Draw_3D_Polymarkers_draw_3d_polymarkerSwigExplicitDraw_3D_Polymarkers(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(pm));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Polymarkers_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    // For example, a class that overrides draw_3d_polymarker(HIC_Rendition, HIC_Geometry) gets a
    // delegate, while the plain class leaves swigDelegate0 null, and null is what gets registered.
    if (SwigDerivedClassHasMethod("draw_3d_polymarker", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Polymarkers_0(SwigDirectordraw_3d_polymarker);
    HICSPINVOKE.Draw_3D_Polymarkers_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Polymarkers));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_polymarker(IntPtr nr, IntPtr pm) {
    draw_3d_polymarker((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (pm == IntPtr.Zero) ? null : new HIC_Geometry(pm, false));
  }

  public delegate void SwigDelegateDraw_3D_Polymarkers_0(IntPtr nr, IntPtr pm);

  private SwigDelegateDraw_3D_Polymarkers_0 swigDelegate0;

  /// <summary>
  /// These are the exact parameter types used to find the override, so an overload with other
  /// parameters is not detected.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
