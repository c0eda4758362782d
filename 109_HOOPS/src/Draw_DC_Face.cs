/*
 * Wraps a native face-drawing object whose draw_dc_face can be overridden in C#. After the native
 * object is created, the director callback is connected only for subclasses that override
 * draw_dc_face. Native calls then arrive with a point array sized by count. When managed code
 * calls draw_dc_face, the call goes to one of two native entry points chosen by the exact runtime
 * type.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Face : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal Draw_DC_Face(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(Draw_DC_Face obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~Draw_DC_Face() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Face(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public Draw_DC_Face(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Face__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Face(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Face__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_face(HIC_Rendition nr, int count, HIC_DC_Point[] points) {
    // An exact Draw_DC_Face uses the normal entry point. Any subclass uses the SwigExplicit entry,
    // so that a base.draw_dc_face call from an override reaches the native implementation instead
    // of coming back through the callback into the same override.
    if (GetType() == typeof(Draw_DC_Face))
      HICSPINVOKE.Draw_DC_Face_draw_dc_face(swigCPtr, HIC_Rendition.getCPtr(nr), count, points);
    else
      HICSPINVOKE.Draw_DC_Face_draw_dc_faceSwigExplicitDraw_DC_Face(swigCPtr, HIC_Rendition.getCPtr(nr), count, points);
  }
  
  public string GetName() {
    return HICSPINVOKE.Draw_DC_Face_GetName(swigCPtr);
  }

  /// <summary>
  /// As with the edge callback, the point count in parameter 1 sets the array length, for example
  /// count 3 gives three points.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Face_0(IntPtr nr, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] HIC_DC_Point[] points);

  private SwigDelegateDraw_DC_Face_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_face", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Face_0(SwigDirectordraw_dc_face);
    HICSPINVOKE.Draw_DC_Face_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Face));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_dc_face(IntPtr nr, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] HIC_DC_Point[] points) {
    // A zero rendition pointer becomes null. Any other pointer is wrapped with false as the second
    // argument, the position this file's own internal constructor uses for memory ownership.
    draw_dc_face((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(int), typeof(HIC_DC_Point[]) };
}
