/*
 * Wraps a native marker-drawing object behind a HandleRef and lets a C# subclass override
 * draw_3d_marker as a callback from native rendering. The public constructors create and own the
 * native object, then wire the director delegate. Disposal deletes the object only when owned.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Marker : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Draw_3D_Marker(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a possibly null wrapper to native code; null becomes a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(Draw_3D_Marker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Marker() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is reset before deleting, so a repeat Dispose or the later finalizer deletes
        // nothing. A borrowed pointer is only forgotten.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Marker(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Marker(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Marker__SWIG_0(key, name, data), true) {
    // Runs after this(...) has stored the new pointer, which director_connect needs.
    SwigDirectorConnect();
  }

  public Draw_3D_Marker(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Marker__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_marker(HIC_Rendition nr, HIC_Geometry marker) {
      // For the exact base type the ordinary native call is used. For a subclass, the Explicit
      // entry runs the native base implementation directly, so base.draw_3d_marker inside an
      // override does not come back into the override.
      if (GetType() == typeof(Draw_3D_Marker))
        HICSPINVOKE.Draw_3D_Marker_draw_3d_marker(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(marker));
      else
        HICSPINVOKE.Draw_3D_Marker_draw_3d_markerSwigExplicitDraw_3D_Marker(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(marker));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Marker_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_marker", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Marker_0(SwigDirectordraw_3d_marker);
    HICSPINVOKE.Draw_3D_Marker_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod matches by name and the exact parameter types. The found method is declared in a
    // subclass only when that subclass overrides it.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Marker));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_marker(IntPtr nr, IntPtr marker) {
    // Wraps the incoming pointers without ownership and turns zero into null before the virtual
    // call, so an override receives them.
    draw_3d_marker((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (marker == IntPtr.Zero) ? null : new HIC_Geometry(marker, false));
  }

  public delegate void SwigDelegateDraw_3D_Marker_0(IntPtr nr, IntPtr marker);
  private SwigDelegateDraw_3D_Marker_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
