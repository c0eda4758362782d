/*
 * Wraps a native NURBS-surface drawing object behind a HandleRef and lets C# subclasses override
 * draw_3d_nurbs_surface. After each public constructor creates an owned native object,
 * SwigDirectorConnect registers a delegate only if an override exists. Disposal deletes the native
 * object only when owned, and only once.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Nurbs_Surface : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// False for a borrowed pointer, in which case Dispose drops the handle but leaves the native
  /// object alive.
  /// </summary>
  protected bool swigCMemOwn;

  internal Draw_3D_Nurbs_Surface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The HandleRef ties this wrapper to the pointer, so the wrapper stays reachable during native
    // calls that use it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Nurbs_Surface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Nurbs_Surface() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership before delete_Draw_3D_Nurbs_Surface keeps a second Dispose from
        // freeing the memory twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Nurbs_Surface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Nurbs_Surface(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Nurbs_Surface__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Nurbs_Surface(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Nurbs_Surface__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_nurbs_surface(HIC_Rendition nr, HIC_Geometry surface) {
      // On the exact base type, the ordinary native call is made. Subclasses use the Explicit
      // entry, so an override calling base.draw_3d_nurbs_surface gets the native default and does
      // not loop.
      if (GetType() == typeof(Draw_3D_Nurbs_Surface))
        HICSPINVOKE.Draw_3D_Nurbs_Surface_draw_3d_nurbs_surface(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(surface));
      else
        HICSPINVOKE.Draw_3D_Nurbs_Surface_draw_3d_nurbs_surfaceSwigExplicitDraw_3D_Nurbs_Surface(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(surface));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Nurbs_Surface_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    // swigDelegate0 stays null unless a subclass overrides the method, so native code only calls
    // back when there is C# code to run.
    if (SwigDerivedClassHasMethod("draw_3d_nurbs_surface", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Nurbs_Surface_0(SwigDirectordraw_3d_nurbs_surface);
    HICSPINVOKE.Draw_3D_Nurbs_Surface_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Example: a subclass declaring its own override makes DeclaringType that subclass, so the
    // check returns true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Nurbs_Surface));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_nurbs_surface(IntPtr nr, IntPtr surface) {
    // Zero pointers become null; others become non-owning wrappers that never delete native data.
    draw_3d_nurbs_surface((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (surface == IntPtr.Zero) ? null : new HIC_Geometry(surface, false));
  }

  public delegate void SwigDelegateDraw_3D_Nurbs_Surface_0(IntPtr nr, IntPtr surface);
  private SwigDelegateDraw_3D_Nurbs_Surface_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
