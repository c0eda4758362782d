/*
 * Wraps a native edge-drawing object and routes its draw callback to a managed override when a
 * subclass supplies one. Construction creates the owned native object through HICSPINVOKE, then
 * connects the director delegate; Dispose releases the object once. Points reach the callback as a
 * managed HIC_DC_Point array whose length comes from the count argument.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Edge : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal Draw_DC_Edge(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(Draw_DC_Edge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~Draw_DC_Edge() {
    Dispose();
  }
  
  public virtual void Dispose() {
    // Runs from Dispose or from the finalizer under a lock on this. Only a non-zero handle that
    // the object owns is deleted, and SuppressFinalize stops the finalizer from running it again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Edge(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public Draw_DC_Edge(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Edge__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Edge(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Edge__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_edge(HIC_Rendition nr, int count, HIC_DC_Point[] points) {
    HICSPINVOKE.Draw_DC_Edge_draw_dc_edge(swigCPtr, HIC_Rendition.getCPtr(nr), count, points);
  }
  
  public string GetName() {
    return HICSPINVOKE.Draw_DC_Edge_GetName(swigCPtr);
  }

  /// <summary>
  /// SizeParamIndex = 1 makes the marshaler copy as many points as count gives: a callback with
  /// count 5 produces a five-element points array.
  /// </summary>
  public delegate void SwigDelegateDraw_DC_Edge_0(IntPtr nr, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] HIC_DC_Point[] points);

  private SwigDelegateDraw_DC_Edge_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_edge", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Edge_0(SwigDirectordraw_dc_edge);
    HICSPINVOKE.Draw_DC_Edge_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the method found by its exact parameter types is declared in a subclass. The
    // base type is not a subclass of itself, so a plain Draw_DC_Edge gets false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Edge));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_dc_edge(IntPtr nr, int count, HIC_DC_Point[] points) {
    draw_dc_edge((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(int), typeof(HIC_DC_Point[]) };
}
