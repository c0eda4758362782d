/*
 * Wraps a native object whose pointer comes from HICSPINVOKE and routes draw_3d_polyline and
 * GetName to native calls. Each public constructor takes ownership, so Dispose or the finalizer
 * releases the native object. It then wires up callbacks: a delegate to the managed override is
 * passed only when the runtime type overrides draw_3d_polyline, and otherwise null is passed.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Polyline : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each platform invoke call that
  /// receives it; a zero handle marks a disposed or null object.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal Draw_3D_Polyline(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Polyline obj) {
    // A null wrapper maps to a zero pointer, so native code receives null instead of an exception
    // being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Polyline(){  
    Dispose();  
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Polyline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained constructor must store the pointer before SwigDirectorConnect runs, because
  /// connecting passes swigCPtr to native code.
  /// </summary>
  public Draw_3D_Polyline(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Polyline__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Polyline(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Polyline__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_polyline(HIC_Rendition nr, HIC_Geometry polyline) {
    if (GetType() == typeof(Draw_3D_Polyline))
      HICSPINVOKE.Draw_3D_Polyline_draw_3d_polyline(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(polyline));
    else
      HICSPINVOKE.Draw_3D_Polyline_draw_3d_polylineSwigExplicitDraw_3D_Polyline(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(polyline));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Polyline_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_polyline", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Polyline_0(SwigDirectordraw_3d_polyline);
    HICSPINVOKE.Draw_3D_Polyline_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Polyline));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_polyline(IntPtr nr, IntPtr polyline) {
    draw_3d_polyline((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (polyline == IntPtr.Zero) ? null : new HIC_Geometry(polyline, false));
  }

  public delegate void SwigDelegateDraw_3D_Polyline_0(IntPtr nr, IntPtr polyline);

  /// <summary>
  /// Kept in a field so the delegate handed to native code stays reachable for as long as this
  /// wrapper does.
  /// </summary>
  private SwigDelegateDraw_3D_Polyline_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
