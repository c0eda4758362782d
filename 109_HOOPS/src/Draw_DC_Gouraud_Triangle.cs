/*
 * Wraps a native Gouraud triangle drawer whose single-triangle draw method C# subclasses may
 * override. Construction creates and owns the native object, then registers a callback delegate
 * only when reflection finds an override. Each callback delivers three points and three colors as
 * managed arrays of fixed length. Calls made from managed code pick one of two native entry points
 * according to the exact runtime type.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Gouraud_Triangle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal Draw_DC_Gouraud_Triangle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(Draw_DC_Gouraud_Triangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~Draw_DC_Gouraud_Triangle() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Gouraud_Triangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public Draw_DC_Gouraud_Triangle(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Gouraud_Triangle__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Gouraud_Triangle(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Gouraud_Triangle__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_gouraud_triangle(HIC_Rendition nr, HIC_DC_Point[] points, int[] colors) {
    // Only an exact Draw_DC_Gouraud_Triangle takes the normal entry point. Subclasses use the
    // SwigExplicit one, which keeps a base call from an override from re-entering that override
    // through the callback.
    if (GetType() == typeof(Draw_DC_Gouraud_Triangle))
      HICSPINVOKE.Draw_DC_Gouraud_Triangle_draw_dc_gouraud_triangle(swigCPtr, HIC_Rendition.getCPtr(nr), points, colors);
    else
      HICSPINVOKE.Draw_DC_Gouraud_Triangle_draw_dc_gouraud_triangleSwigExplicitDraw_DC_Gouraud_Triangle(swigCPtr, HIC_Rendition.getCPtr(nr), points, colors);
  }
  
  public string GetName() {
    return HICSPINVOKE.Draw_DC_Gouraud_Triangle_GetName(swigCPtr);
  }

  /// <summary>
  /// SizeConst=3 copies exactly three points and three colors per callback, one of each per corner,
  /// with no count parameter involved.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Gouraud_Triangle_0(IntPtr nr, [MarshalAs(UnmanagedType.LPArray, SizeConst=3)] HIC_DC_Point[] points, [MarshalAs(UnmanagedType.LPArray, SizeConst=3)] int[] colors);

  private SwigDelegateDraw_DC_Gouraud_Triangle_0 swigDelegate0;

  private void SwigDirectorConnect() {
    // Creating swigDelegate0 before director_connect matters, because the delegate is what native
    // code calls; leaving it null keeps native drawing in place.
    if (SwigDerivedClassHasMethod("draw_dc_gouraud_triangle", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Gouraud_Triangle_0(SwigDirectordraw_dc_gouraud_triangle);
    HICSPINVOKE.Draw_DC_Gouraud_Triangle_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Gouraud_Triangle));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_dc_gouraud_triangle(IntPtr nr, [MarshalAs(UnmanagedType.LPArray, SizeConst=3)] HIC_DC_Point[] points, [MarshalAs(UnmanagedType.LPArray, SizeConst=3)] int[] colors) {
    draw_dc_gouraud_triangle((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), points, colors);
  }

  /// <summary>
  /// These types must match draw_dc_gouraud_triangle's parameters exactly. Otherwise GetMethod
  /// finds no method, and the override test cannot succeed.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_DC_Point[]), typeof(int[]) };
}
