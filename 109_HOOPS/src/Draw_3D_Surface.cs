/*
 * Holds a native object behind a HandleRef and controls whether and when it is released, with
 * Dispose and the finalizer sharing one release path. draw_3d_surface calls down through
 * HICSPINVOKE. A subclass that overrides it is wired up through a delegate passed at construction,
 * so native code can call the override with wrapped arguments.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Surface : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Used for pointers this code does not own, as in the callback path where cMemoryOwn is false;
  /// no callback connection is made here.
  /// </summary>
  internal Draw_3D_Surface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a Draw_3D_Surface that may be null to native code; null becomes IntPtr.Zero.
  /// </summary>
  internal static HandleRef getCPtr(Draw_3D_Surface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Surface(){  
    Dispose();  
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Surface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Surface(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Surface__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Surface(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Surface__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_surface(HIC_Rendition nr, HIC_Geometry surface) {
    // GetType() returns the runtime type, so this test is false for every subclass, whether or not
    // it overrides draw_3d_surface.
    if (GetType() == typeof(Draw_3D_Surface))
      HICSPINVOKE.Draw_3D_Surface_draw_3d_surface(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(surface));
    else
      HICSPINVOKE.Draw_3D_Surface_draw_3d_surfaceSwigExplicitDraw_3D_Surface(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(surface));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Surface_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_surface", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Surface_0(SwigDirectordraw_3d_surface);
    HICSPINVOKE.Draw_3D_Surface_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Searches public and non-public instance methods that have exactly the parameter types in
    // swigMethodTypes0.
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Surface));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_surface(IntPtr nr, IntPtr surface) {
    draw_3d_surface((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (surface == IntPtr.Zero) ? null : new HIC_Geometry(surface, false));
  }

  public delegate void SwigDelegateDraw_3D_Surface_0(IntPtr nr, IntPtr surface);

  private SwigDelegateDraw_3D_Surface_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
