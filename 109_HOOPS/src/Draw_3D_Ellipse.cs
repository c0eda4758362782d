/*
 * Binds a native ellipse-drawing object to a disposable C# class whose draw_3d_ellipse can be
 * overridden. Each public constructor creates the native object with ownership, then connects a
 * callback so native drawing requests reach a C# override when one exists.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Ellipse : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Draw_3D_Ellipse(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Ellipse obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Ellipse() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on this stops two threads calling Dispose at once from both seeing a non-zero handle
    // and deleting the native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Ellipse(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Ellipse(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Ellipse__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Ellipse(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Ellipse__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_ellipse(HIC_Rendition nr, HIC_Geometry ellipse) {
    // The branch tests the exact runtime type. A subclass calling base.draw_3d_ellipse lands in
    // the explicitly named base-implementation entry point rather than the plain one.
    if (this.GetType() == typeof(Draw_3D_Ellipse)) HICSPINVOKE.Draw_3D_Ellipse_draw_3d_ellipse(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(ellipse)); else HICSPINVOKE.Draw_3D_Ellipse_draw_3d_ellipseSwigExplicitDraw_3D_Ellipse(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(ellipse));
  }

  public string GetName() {
    string ret = HICSPINVOKE.Draw_3D_Ellipse_GetName(swigCPtr);
    return ret;
  }

  public delegate void SwigDelegateDraw_3D_Ellipse_0(IntPtr nr, IntPtr ellipse);

  private SwigDelegateDraw_3D_Ellipse_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_ellipse", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Ellipse_0(SwigDirectordraw_3d_ellipse);
    HICSPINVOKE.Draw_3D_Ellipse_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_3D_Ellipse));
  }

  private void SwigDirectordraw_3d_ellipse(IntPtr nr, IntPtr ellipse) {
    // Turns the raw pointers from native code into wrapper objects before calling the virtual
    // method. The override receives null for a zero pointer and otherwise a wrapper built with
    // false as its second argument.
    draw_3d_ellipse((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (ellipse == IntPtr.Zero) ? null : new HIC_Geometry(ellipse, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
