/*
 * Wraps a native Gouraud polyline drawer whose draw method C# subclasses may override. The
 * constructors create an owned native object, then connect a callback delegate only if the draw
 * method is overridden. Point and color data pass both ways as raw IntPtr values plus a count, so
 * any reading of that memory is left to the override. Dispose deletes the native object once when
 * it is owned.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Gouraud_Polyline : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal Draw_DC_Gouraud_Polyline(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(Draw_DC_Gouraud_Polyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~Draw_DC_Gouraud_Polyline() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      // A zeroed handle marks an object that is already released, so this block runs at most once
      // and later calls only suppress finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Gouraud_Polyline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public Draw_DC_Gouraud_Polyline(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Gouraud_Polyline__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Gouraud_Polyline(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Gouraud_Polyline__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_gouraud_polyline(HIC_Rendition nr, int count, IntPtr points, IntPtr colors) {
    // A subclass goes through the SwigExplicit entry point, so that calling the base method from
    // an override does not route back through the registered callback.
    if (GetType() == typeof(Draw_DC_Gouraud_Polyline))
      HICSPINVOKE.Draw_DC_Gouraud_Polyline_draw_dc_gouraud_polyline(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors);
    else
      HICSPINVOKE.Draw_DC_Gouraud_Polyline_draw_dc_gouraud_polylineSwigExplicitDraw_DC_Gouraud_Polyline(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors);
  }
  
  public string GetName() {
    return HICSPINVOKE.Draw_DC_Gouraud_Polyline_GetName(swigCPtr);
  }

  /// <summary>
  /// Unlike the fixed-size line callbacks, no array marshaling happens here; count describes data
  /// behind the raw points and colors pointers.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Gouraud_Polyline_0(IntPtr nr, int count, IntPtr points, IntPtr colors);

  private SwigDelegateDraw_DC_Gouraud_Polyline_0 swigDelegate0;

  private void SwigDirectorConnect() {
    // Reflection against swigMethodTypes0 decides whether a delegate is created; with no override,
    // null is registered, and native code keeps its own drawing.
    if (SwigDerivedClassHasMethod("draw_dc_gouraud_polyline", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Gouraud_Polyline_0(SwigDirectordraw_dc_gouraud_polyline);
    HICSPINVOKE.Draw_DC_Gouraud_Polyline_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Gouraud_Polyline));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_dc_gouraud_polyline(IntPtr nr, int count, IntPtr points, IntPtr colors) {
    draw_dc_gouraud_polyline((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points, colors);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(int), typeof(IntPtr), typeof(IntPtr) };
}
