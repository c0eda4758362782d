/*
 * Wraps a native object reached through HICSPINVOKE so managed code can call draw_3d_sphere and
 * GetName on it. By subclassing, managed code can also supply its own draw_3d_sphere, which native
 * code calls through a registered delegate. The wrapper frees the native object once, on Dispose
 * or finalization, and only when it created that object.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Sphere : IDisposable {
  /// <summary>
  /// Dispose sets this to a zero handle, and every later call passes that zero handle to native
  /// code.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal Draw_3D_Sphere(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Sphere obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers callers that never call Dispose; owned native objects are then handed to the delete
  /// call on the finalizer thread.
  /// </summary>
  ~Draw_3D_Sphere(){  
    Dispose();  
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Sphere(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Ownership is always taken here (true), and the callback is connected only after the native
  /// pointer is stored.
  /// </summary>
  public Draw_3D_Sphere(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Sphere__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Sphere(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Sphere__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_sphere(HIC_Rendition nr, HIC_Geometry sphere) {
    if (GetType() == typeof(Draw_3D_Sphere))
      HICSPINVOKE.Draw_3D_Sphere_draw_3d_sphere(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(sphere));
    else
      HICSPINVOKE.Draw_3D_Sphere_draw_3d_sphereSwigExplicitDraw_3D_Sphere(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(sphere));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Sphere_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_sphere", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Sphere_0(SwigDirectordraw_3d_sphere);
    HICSPINVOKE.Draw_3D_Sphere_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Sphere));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_sphere(IntPtr nr, IntPtr sphere) {
    draw_3d_sphere((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (sphere == IntPtr.Zero) ? null : new HIC_Geometry(sphere, false));
  }

  public delegate void SwigDelegateDraw_3D_Sphere_0(IntPtr nr, IntPtr sphere);

  private SwigDelegateDraw_3D_Sphere_0 swigDelegate0;

  /// <summary>
  /// Static and shared by all instances, this array is read only to look up the overriding method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
