/*
 * Wraps a native callback object for hlr_polyline, following the same ownership and disposal rules
 * as HLR_Hidden_Polyline. Public constructors create and own the native object and then register a
 * delegate, which exists only when a subclass overrides hlr_polyline, so native code can call that
 * override with a managed rendition and point array.
 */
namespace HOOPS {
using System;
using System.Runtime.InteropServices;

public class HLR_Polyline : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer; when cMemoryOwn is false, Dispose only forgets the pointer and
  /// leaves the native object alone.
  /// </summary>
  internal HLR_Polyline(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HLR_Polyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HLR_Polyline() {
    Dispose();
  }

  /// <summary>
  /// The lock and the zero check make a second call a no-op apart from SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_HLR_Polyline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HLR_Polyline(int key, string name, byte[] data) : this(HICSPINVOKE.new_HLR_Polyline__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public HLR_Polyline(int key, string name) : this(HICSPINVOKE.new_HLR_Polyline__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void hlr_polyline(HIC_Rendition nr, int count, HIC_DC_Point[] points) {
    HICSPINVOKE.HLR_Polyline_hlr_polyline(swigCPtr, HIC_Rendition.getCPtr(nr), count, points);
  }

  public string GetName() {
    return HICSPINVOKE.HLR_Polyline_GetName(swigCPtr);
  }

  public delegate void SwigDelegateHLR_Polyline_0(IntPtr nr, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] HIC_DC_Point[] points);

  private SwigDelegateHLR_Polyline_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("hlr_polyline", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHLR_Polyline_0(SwigDirectorhlr_polyline);
    HICSPINVOKE.HLR_Polyline_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// GetMethod looks for the exact parameter types; for a plain HLR_Polyline the declaring type is
  /// HLR_Polyline itself, and a type is not its own subclass, so this returns false, while an
  /// override in MyPolyline : HLR_Polyline returns true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(HLR_Polyline));
  }

  /// <summary>
  /// A zero rendition pointer becomes null; any other is wrapped with ownership false.
  /// </summary>
  private void SwigDirectorhlr_polyline(IntPtr nr, int count, HIC_DC_Point[] points) {
    hlr_polyline((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(int), typeof(HIC_DC_Point[]) };
}

}
