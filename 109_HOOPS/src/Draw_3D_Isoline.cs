/*
 * Wraps a native isoline-drawing object in a HandleRef and lets a C# subclass override
 * draw_3d_isoline so native calls reach it. Public constructors create and own the native object,
 * then connect the callback. Dispose, or the finalizer, deletes the object at most once.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Isoline : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; the internal constructor can borrow
  /// a pointer by passing false.
  /// </summary>
  protected bool swigCMemOwn;

  internal Draw_3D_Isoline(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Isoline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Isoline() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before the delete means a second Dispose or the finalizer cannot
        // delete twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Isoline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Isoline(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Isoline__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Isoline(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Isoline__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_isoline(HIC_Rendition nr, HIC_Geometry pe) {
    // Uses the same native entry whatever the runtime type is; unlike the other classes here,
    // there is no separate explicit path.
    HICSPINVOKE.Draw_3D_Isoline_draw_3d_isoline(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(pe));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Isoline_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_isoline", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Isoline_0(SwigDirectordraw_3d_isoline);
    HICSPINVOKE.Draw_3D_Isoline_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Isoline));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_isoline(IntPtr nr, IntPtr pe) {
    // A zero pointer becomes null; other pointers are wrapped without ownership, so these wrappers
    // never free native data.
    draw_3d_isoline((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (pe == IntPtr.Zero) ? null : new HIC_Geometry(pe, false));
  }

  public delegate void SwigDelegateDraw_3D_Isoline_0(IntPtr nr, IntPtr pe);
  private SwigDelegateDraw_3D_Isoline_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
