/*
 * Wraps a native Gouraud polytriangle drawer and bridges its draw callback to C# overrides. Public
 * construction allocates the native object with ownership, then calls SwigDirectorConnect, which
 * registers a delegate only when a subclass overrides draw_dc_gouraud_polytriangle. Points and
 * colors stay as raw pointers with a count in both directions. Dispose and the finalizer share one
 * path that frees the owned native object at most once.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Gouraud_Polytriangle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal Draw_DC_Gouraud_Polytriangle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls that take this wrapper receive a null
  /// pointer instead of a managed exception.
  /// </summary>
  internal static HandleRef getCPtr(Draw_DC_Gouraud_Polytriangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~Draw_DC_Gouraud_Polytriangle() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Gouraud_Polytriangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Passing true makes this wrapper responsible for deleting the native object.
  /// SwigDirectorConnect runs after the handle is set, since it passes swigCPtr to native code.
  /// </summary>
  public Draw_DC_Gouraud_Polytriangle(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Gouraud_Polytriangle__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Gouraud_Polytriangle(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Gouraud_Polytriangle__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_gouraud_polytriangle(HIC_Rendition nr, int count, IntPtr points, IntPtr colors) {
    // Choosing the entry point by exact type means a subclass calling
    // base.draw_dc_gouraud_polytriangle reaches the native implementation rather than its own
    // override again.
    if (GetType() == typeof(Draw_DC_Gouraud_Polytriangle))
      HICSPINVOKE.Draw_DC_Gouraud_Polytriangle_draw_dc_gouraud_polytriangle(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors);
    else
      HICSPINVOKE.Draw_DC_Gouraud_Polytriangle_draw_dc_gouraud_polytriangleSwigExplicitDraw_DC_Gouraud_Polytriangle(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors);
  }
  
  public string GetName() {
    return HICSPINVOKE.Draw_DC_Gouraud_Polytriangle_GetName(swigCPtr);
  }

  public delegate void SwigDelegateDraw_DC_Gouraud_Polytriangle_0(IntPtr nr, int count, IntPtr points, IntPtr colors);

  private SwigDelegateDraw_DC_Gouraud_Polytriangle_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_gouraud_polytriangle", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Gouraud_Polytriangle_0(SwigDirectordraw_dc_gouraud_polytriangle);
    HICSPINVOKE.Draw_DC_Gouraud_Polytriangle_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // NonPublic is included, so an override found by name and the exact parameter types counts
    // whatever its access level.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Gouraud_Polytriangle));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_dc_gouraud_polytriangle(IntPtr nr, int count, IntPtr points, IntPtr colors) {
    // Only nr is converted; count, points and colors reach the override unchanged from native
    // code.
    draw_dc_gouraud_polytriangle((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points, colors);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(int), typeof(IntPtr), typeof(IntPtr) };
}
