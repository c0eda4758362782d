/*
 * Wraps a native object obtained from HICSPINVOKE, forwards draw_3d_tristrip and GetName, and
 * releases the object only when this wrapper owns it. Construction stores the pointer and then
 * checks by reflection whether the runtime type overrides draw_3d_tristrip. If it does, a delegate
 * is registered so native code can call the override; otherwise a null delegate is registered.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Tristrip : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Visible to subclasses; false once Dispose has run, or when the wrapper was made around a
  /// borrowed pointer.
  /// </summary>
  protected bool swigCMemOwn;
  internal Draw_3D_Tristrip(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Tristrip obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Tristrip(){  
    Dispose();  
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper reaches the delete call, and it first drops ownership so the call
        // happens once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Tristrip(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Tristrip(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Tristrip__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Tristrip(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Tristrip__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_tristrip(HIC_Rendition nr, HIC_Geometry tristrip) {
    // Calls the plain entry only for an exact Draw_3D_Tristrip; subclasses use the Explicit entry
    // point.
    if (GetType() == typeof(Draw_3D_Tristrip))
      HICSPINVOKE.Draw_3D_Tristrip_draw_3d_tristrip(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(tristrip));
    else
      HICSPINVOKE.Draw_3D_Tristrip_draw_3d_tristripSwigExplicitDraw_3D_Tristrip(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(tristrip));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Tristrip_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_tristrip", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Tristrip_0(SwigDirectordraw_3d_tristrip);
    HICSPINVOKE.Draw_3D_Tristrip_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Tristrip));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_tristrip(IntPtr nr, IntPtr tristrip) {
    // Callback arguments are wrapped without ownership, so these temporary wrappers never release
    // the native objects, and zero pointers arrive as null.
    draw_3d_tristrip((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (tristrip == IntPtr.Zero) ? null : new HIC_Geometry(tristrip, false));
  }

  public delegate void SwigDelegateDraw_3D_Tristrip_0(IntPtr nr, IntPtr tristrip);

  private SwigDelegateDraw_3D_Tristrip_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
