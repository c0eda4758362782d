/*
 * Wraps a native marker-drawing object so managed code can create it, call its draw routine, and
 * override that routine in a subclass. Each public constructor creates and owns the native object,
 * then registers a callback delegate only when a subclass overrides draw_dc_marker, so native draw
 * calls reach that override through the private trampoline. Dispose, or the finalizer, deletes the
 * native object at most once.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Marker : IDisposable {
  /// <summary>
  /// The native side passes exactly one point here: SizeConst=1 copies a single HIC_DC_Point into
  /// the managed array.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Marker_0(IntPtr nr, [MarshalAs(UnmanagedType.LPArray, SizeConst=1)] HIC_DC_Point[] points);

  internal Draw_DC_Marker(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_DC_Marker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_DC_Marker() {
    Dispose();
  }

  /// <summary>
  /// Repeat calls do nothing further, because the handle is zeroed after the first call and the
  /// ownership flag is cleared before the native delete runs.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Marker(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_DC_Marker(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Marker__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Marker(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Marker__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_marker(HIC_Rendition nr, HIC_DC_Point[] points) {
    if (GetType() == typeof(Draw_DC_Marker)) HICSPINVOKE.Draw_DC_Marker_draw_dc_marker(swigCPtr, HIC_Rendition.getCPtr(nr), points); else HICSPINVOKE.Draw_DC_Marker_draw_dc_markerSwigExplicitDraw_DC_Marker(swigCPtr, HIC_Rendition.getCPtr(nr), points);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_DC_Marker_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_marker", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Marker_0(SwigDirectordraw_dc_marker);
    // The delegate stays referenced in a field because native code holds only a function pointer
    // to it, and otherwise the garbage collector could collect it. When there is no override,
    // swigDelegate0 stays null and null is passed.
    HICSPINVOKE.Draw_DC_Marker_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_DC_Marker));
  }

  private void SwigDirectordraw_dc_marker(IntPtr nr, [MarshalAs(UnmanagedType.LPArray, SizeConst=1)] HIC_DC_Point[] points) {
    draw_dc_marker((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), points);
  }

  private SwigDelegateDraw_DC_Marker_0 swigDelegate0;

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_DC_Point[]) };
}
