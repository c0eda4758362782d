/*
 * Wraps a native Phong-polytriangle drawing object and lets a managed subclass take over its draw
 * routine. Construction creates the native object, takes ownership, and connects a callback that
 * forwards native draw calls into draw_dc_phong_polytriangle. This happens only when a subclass
 * overrides that method. Array arguments stay raw pointers throughout, and the native object is
 * deleted once on Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_DC_Phong_Polytriangle : IDisposable {
  public delegate void SwigDelegateDraw_DC_Phong_Polytriangle_0(IntPtr nr, int count, IntPtr points, IntPtr colors, IntPtr planes, IntPtr dplanes, IntPtr worlds, IntPtr dworlds);

  internal Draw_DC_Phong_Polytriangle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_DC_Phong_Polytriangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_DC_Phong_Polytriangle() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_DC_Phong_Polytriangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Chaining to the pointer constructor sets swigCPtr before SwigDirectorConnect passes it to
  /// native code. The true argument makes this wrapper responsible for deleting the object.
  /// </summary>
  public Draw_DC_Phong_Polytriangle(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Phong_Polytriangle__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_DC_Phong_Polytriangle(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Phong_Polytriangle__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_dc_phong_polytriangle(HIC_Rendition nr, int count, IntPtr points, IntPtr colors, IntPtr planes, IntPtr dplanes, IntPtr worlds, IntPtr dworlds) {
    // For a subclass this calls the explicit base entry, so an override that calls base reaches
    // native code rather than re-entering itself through the callback.
    if (GetType() == typeof(Draw_DC_Phong_Polytriangle)) HICSPINVOKE.Draw_DC_Phong_Polytriangle_draw_dc_phong_polytriangle(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds); else HICSPINVOKE.Draw_DC_Phong_Polytriangle_draw_dc_phong_polytriangleSwigExplicitDraw_DC_Phong_Polytriangle(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_DC_Phong_Polytriangle_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_dc_phong_polytriangle", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_DC_Phong_Polytriangle_0(SwigDirectordraw_dc_phong_polytriangle);
    HICSPINVOKE.Draw_DC_Phong_Polytriangle_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_DC_Phong_Polytriangle));
  }

  private void SwigDirectordraw_dc_phong_polytriangle(IntPtr nr, int count, IntPtr points, IntPtr colors, IntPtr planes, IntPtr dplanes, IntPtr worlds, IntPtr dworlds) {
    // A zero rendition pointer becomes null. Otherwise the pointer is wrapped with false, the flag
    // that in this class's own pointer constructor means the native object is not owned.
    draw_dc_phong_polytriangle((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points, colors, planes, dplanes, worlds, dworlds);
  }

  private SwigDelegateDraw_DC_Phong_Polytriangle_0 swigDelegate0;

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The types must match the draw method's parameters one for one. If the method's signature
  /// changes and this array does not, GetMethod returns null and every constructor throws a
  /// NullReferenceException.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) };
}
