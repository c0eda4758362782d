/*
 * Presents a native polycylinder-drawing object as a disposable C# class holding a HandleRef.
 * Subclasses may override draw_3d_polycylinder, and a delegate then routes native calls into that
 * override. Public constructors create the native object, take ownership of it and connect the
 * delegate. Dispose or the finalizer releases the object once.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Polycylinder : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Draw_3D_Polycylinder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The HandleRef keeps this wrapper reachable for the length of every native call that receives
    // swigCPtr.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Polycylinder obj) {
    // A null wrapper passes as a zero pointer instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Polycylinder() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owned object is deleted; the flag drops to false first, so repeated disposal is
        // harmless.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Polycylinder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a handle was present, so the finalizer is always cancelled after
      // Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Polycylinder(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Polycylinder__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Polycylinder(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Polycylinder__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_polycylinder(HIC_Rendition nr, HIC_Geometry polycylinder) {
      // An exact base instance calls the virtual native method. Any subclass calls the Explicit
      // entry, which runs the native base code and never comes back into the override.
      if (GetType() == typeof(Draw_3D_Polycylinder))
        HICSPINVOKE.Draw_3D_Polycylinder_draw_3d_polycylinder(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(polycylinder));
      else
        HICSPINVOKE.Draw_3D_Polycylinder_draw_3d_polycylinderSwigExplicitDraw_3D_Polycylinder(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(polycylinder));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Polycylinder_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    // The delegate is created only for an overriding subclass and kept in a field for the object's
    // lifetime. Otherwise null is registered.
    if (SwigDerivedClassHasMethod("draw_3d_polycylinder", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Polycylinder_0(SwigDirectordraw_3d_polycylinder);
    HICSPINVOKE.Draw_3D_Polycylinder_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Returns false when draw_3d_polycylinder is inherited unchanged, because the method is then
    // declared on this class itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Polycylinder));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_polycylinder(IntPtr nr, IntPtr polycylinder) {
    // Arguments are wrapped as non-owning, and a zero pointer becomes null, so overrides must
    // handle null.
    draw_3d_polycylinder((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (polycylinder == IntPtr.Zero) ? null : new HIC_Geometry(polycylinder, false));
  }

  public delegate void SwigDelegateDraw_3D_Polycylinder_0(IntPtr nr, IntPtr polycylinder);
  private SwigDelegateDraw_3D_Polycylinder_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
