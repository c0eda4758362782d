/*
 * Holds a pointer to a native object created through HICSPINVOKE and, when it owns that object,
 * releases it once on Dispose or finalization. The draw_3d_polyhedron method either calls into
 * native code or, when a subclass overrides it, is called back from native code. Constructing an
 * instance registers a delegate only if the runtime type declares its own override.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Polyhedron : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal Draw_3D_Polyhedron(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Polyhedron obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Polyhedron(){  
    Dispose();  
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call so that a second Dispose, including the one from the
          // finalizer, never releases the native object twice.
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Polyhedron(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Polyhedron(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Polyhedron__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Polyhedron(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Polyhedron__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_polyhedron(HIC_Rendition nr, HIC_Geometry phon) {
    // This is an exact type match, so any subclass, even one without an override, goes through the
    // separate Explicit entry point.
    if (GetType() == typeof(Draw_3D_Polyhedron))
      HICSPINVOKE.Draw_3D_Polyhedron_draw_3d_polyhedron(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(phon));
    else
      HICSPINVOKE.Draw_3D_Polyhedron_draw_3d_polyhedronSwigExplicitDraw_3D_Polyhedron(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(phon));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Polyhedron_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_polyhedron", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Polyhedron_0(SwigDirectordraw_3d_polyhedron);
    HICSPINVOKE.Draw_3D_Polyhedron_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // For a subclass that does not override, the method found is declared on Draw_3D_Polyhedron
    // itself, and a type is not a subclass of itself, so this is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Polyhedron));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_polyhedron(IntPtr nr, IntPtr phon) {
    // Wrappers are built with ownership false, so disposing them leaves the native objects alone;
    // a zero pointer becomes null.
    draw_3d_polyhedron((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (phon == IntPtr.Zero) ? null : new HIC_Geometry(phon, false));
  }

  public delegate void SwigDelegateDraw_3D_Polyhedron_0(IntPtr nr, IntPtr phon);

  private SwigDelegateDraw_3D_Polyhedron_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
