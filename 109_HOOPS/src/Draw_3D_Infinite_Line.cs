/*
 * Wraps a native infinite-line drawing object and allows draw_3d_infinite_line to be overridden in
 * C#. Either public constructor creates and owns the native object, and Dispose frees it once. In
 * between, native callers reach a C# override through a delegate connected during construction,
 * with raw pointers turned back into wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Infinite_Line : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Draw_3D_Infinite_Line(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Infinite_Line obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Infinite_Line() {
    Dispose();
  }

  /// <summary>
  /// Also run from the finalizer. It suppresses finalization at the end, so an object disposed
  /// explicitly is not finalized again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Infinite_Line(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Infinite_Line(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Infinite_Line__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Infinite_Line(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Infinite_Line__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_infinite_line(HIC_Rendition nr, HIC_Geometry il) {
    // Only an exact Draw_3D_Infinite_Line takes the plain native entry point. Subclasses take the
    // base-implementation one.
    if (this.GetType() == typeof(Draw_3D_Infinite_Line)) HICSPINVOKE.Draw_3D_Infinite_Line_draw_3d_infinite_line(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(il)); else HICSPINVOKE.Draw_3D_Infinite_Line_draw_3d_infinite_lineSwigExplicitDraw_3D_Infinite_Line(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(il));
  }

  public string GetName() {
    string ret = HICSPINVOKE.Draw_3D_Infinite_Line_GetName(swigCPtr);
    return ret;
  }

  public delegate void SwigDelegateDraw_3D_Infinite_Line_0(IntPtr nr, IntPtr il);

  private SwigDelegateDraw_3D_Infinite_Line_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_infinite_line", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Infinite_Line_0(SwigDirectordraw_3d_infinite_line);
    HICSPINVOKE.Draw_3D_Infinite_Line_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_3D_Infinite_Line));
  }

  private void SwigDirectordraw_3d_infinite_line(IntPtr nr, IntPtr il) {
    // Each argument is null when its pointer is zero, and otherwise a fresh wrapper built with
    // false as its second argument.
    draw_3d_infinite_line((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (il == IntPtr.Zero) ? null : new HIC_Geometry(il, false));
  }

  /// <summary>
  /// Shared by all instances and matched exactly by GetMethod, so it must keep the parameter order
  /// of draw_3d_infinite_line.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
