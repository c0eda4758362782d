/*
 * Wraps a native cut-line drawing object in a HandleRef and lets a C# subclass override
 * draw_dc_cut_line so that native code calls back into managed code. The public constructors
 * create the native object and take ownership of it, then connect a callback delegate only when
 * the runtime type overrides the draw method. Dispose or the finalizer deletes an owned native
 * object once. Points pass as a raw IntPtr plus a count, so no managed array is built for them.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Cut_Line : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Wraps a native pointer that already exists; cMemoryOwn decides whether Dispose deletes it, and
  /// the public constructors always pass true.
  /// </summary>
  internal Draw_DC_Cut_Line(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(Draw_DC_Cut_Line obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~Draw_DC_Cut_Line() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared and the handle is zeroed, so a second Dispose, or the finalizer
          // after an explicit Dispose, skips the delete.
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Cut_Line(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public Draw_DC_Cut_Line(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Cut_Line__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Cut_Line(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Cut_Line__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_cut_line(HIC_Rendition nr, int count, IntPtr points) {
    HICSPINVOKE.Draw_DC_Cut_Line_draw_dc_cut_line(swigCPtr, HIC_Rendition.getCPtr(nr), count, points);
  }
  
  public string GetName() {
    return HICSPINVOKE.Draw_DC_Cut_Line_GetName(swigCPtr);
  }

  public delegate void SwigDelegateDraw_DC_Cut_Line_0(IntPtr nr, int count, IntPtr points);

  private SwigDelegateDraw_DC_Cut_Line_0 swigDelegate0;

  private void SwigDirectorConnect() {
    // swigDelegate0 stays null unless a subclass overrides the method, and director_connect then
    // receives null. Holding the delegate in a field keeps it reachable for as long as native code
    // may call it.
    if (SwigDerivedClassHasMethod("draw_dc_cut_line", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Cut_Line_0(SwigDirectordraw_dc_cut_line);
    HICSPINVOKE.Draw_DC_Cut_Line_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Cut_Line));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_dc_cut_line(IntPtr nr, int count, IntPtr points) {
    draw_dc_cut_line((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(int), typeof(IntPtr) };
}
