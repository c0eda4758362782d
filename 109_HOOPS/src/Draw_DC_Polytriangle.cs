/*
 * Wraps a native polytriangle drawing object. Its public constructors create and own the native
 * object and connect a managed callback whenever a subclass overrides draw_dc_polytriangle. Native
 * draw requests then arrive in that override with points marshalled into an array, and the base
 * method passes them back to the native default.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Polytriangle : IDisposable {
  /// <summary>
  /// SizeParamIndex = 1 sizes the points array from count. For count 3, three HIC_DC_Point values
  /// are copied.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Polytriangle_0(IntPtr nr, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] HIC_DC_Point[] points);

  internal Draw_DC_Polytriangle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_DC_Polytriangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_DC_Polytriangle() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises Dispose against other calls on the same instance, such as the finalizer
  /// thread.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Polytriangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_DC_Polytriangle(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Polytriangle__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Polytriangle(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Polytriangle__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_polytriangle(HIC_Rendition nr, int count, HIC_DC_Point[] points) {
    if (GetType() == typeof(Draw_DC_Polytriangle)) HICSPINVOKE.Draw_DC_Polytriangle_draw_dc_polytriangle(swigCPtr, HIC_Rendition.getCPtr(nr), count, points); else HICSPINVOKE.Draw_DC_Polytriangle_draw_dc_polytriangleSwigExplicitDraw_DC_Polytriangle(swigCPtr, HIC_Rendition.getCPtr(nr), count, points);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_DC_Polytriangle_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_polytriangle", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Polytriangle_0(SwigDirectordraw_dc_polytriangle);
    HICSPINVOKE.Draw_DC_Polytriangle_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_DC_Polytriangle));
  }

  /// <summary>
  /// Marshalling follows the delegate type's attributes, so this method receives a count-sized
  /// array even though its own parameter carries no attribute.
  /// </summary>
  private void SwigDirectordraw_dc_polytriangle(IntPtr nr, int count, HIC_DC_Point[] points) {
    draw_dc_polytriangle((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points);
  }

  private SwigDelegateDraw_DC_Polytriangle_0 swigDelegate0;

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Must list draw_dc_polytriangle's parameter types in order; otherwise the reflection lookup in
  /// the constructors fails.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(int), typeof(HIC_DC_Point[]) };
}
