/*
 * Bridges a native object, created and released through HICSPINVOKE, to managed code. Public
 * constructors own the object and connect callbacks. Dispose, called directly or by the finalizer,
 * releases an owned object once and zeroes the handle. draw_3d_text dispatches to native code, and
 * native code reaches a subclass override through SwigDirectordraw_3d_text.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Text : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal Draw_3D_Text(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The wrapper itself is the HandleRef target, so it cannot be collected while a native call
    // using swigCPtr is in progress.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Text obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Text(){  
    Dispose();  
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Text(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native constructor's result becomes swigCPtr with ownership; this overload differs from
  /// the next only in also passing the data array to native code.
  /// </summary>
  public Draw_3D_Text(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Text__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Text(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Text__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_text(HIC_Rendition nr, HIC_Geometry text) {
    if (GetType() == typeof(Draw_3D_Text))
      HICSPINVOKE.Draw_3D_Text_draw_3d_text(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(text));
    else
      HICSPINVOKE.Draw_3D_Text_draw_3d_textSwigExplicitDraw_3D_Text(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(text));
  }

  public string GetName() {
    // Reads the name from the native object; after Dispose, the zero handle is what gets passed.
    return HICSPINVOKE.Draw_3D_Text_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_text", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Text_0(SwigDirectordraw_3d_text);
    HICSPINVOKE.Draw_3D_Text_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Text));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_text(IntPtr nr, IntPtr text) {
    draw_3d_text((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (text == IntPtr.Zero) ? null : new HIC_Geometry(text, false));
  }

  /// <summary>
  /// This is the signature native code invokes: two raw pointers, which are later turned into
  /// HIC_Rendition and HIC_Geometry wrappers.
  /// </summary>
  public delegate void SwigDelegateDraw_3D_Text_0(IntPtr nr, IntPtr text);

  private SwigDelegateDraw_3D_Text_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
