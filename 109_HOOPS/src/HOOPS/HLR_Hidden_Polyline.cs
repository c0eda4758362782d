/*
 * Wraps a native callback object in a disposable managed class. The public constructors create the
 * native object, take ownership and register a delegate, so a subclass override of
 * hlr_hidden_polyline is called from native code with managed arguments; the internal constructor
 * wraps an existing pointer, with ownership set by its flag. Dispose, or the finalizer, deletes
 * the native object only when owned, then zeroes the handle so later calls pass a null pointer.
 */
namespace HOOPS {
using System;
using System.Runtime.InteropServices;

public class HLR_Hidden_Polyline : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the native delete, so a repeated or concurrent Dispose cannot delete the same
  /// object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal HLR_Hidden_Polyline(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HLR_Hidden_Polyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HLR_Hidden_Polyline() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_HLR_Hidden_Polyline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HLR_Hidden_Polyline(int key, string name, byte[] data) : this(HICSPINVOKE.new_HLR_Hidden_Polyline__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public HLR_Hidden_Polyline(int key, string name) : this(HICSPINVOKE.new_HLR_Hidden_Polyline__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void hlr_hidden_polyline(HIC_Rendition nr, int count, HIC_DC_Point[] points) {
    HICSPINVOKE.HLR_Hidden_Polyline_hlr_hidden_polyline(swigCPtr, HIC_Rendition.getCPtr(nr), count, points);
  }

  public string GetName() {
    return HICSPINVOKE.HLR_Hidden_Polyline_GetName(swigCPtr);
  }

  /// <summary>
  /// SizeParamIndex = 1 tells the marshaller that the points array arriving from native code has
  /// count elements.
  /// </summary>
  public delegate void SwigDelegateHLR_Hidden_Polyline_0(IntPtr nr, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] HIC_DC_Point[] points);

  private SwigDelegateHLR_Hidden_Polyline_0 swigDelegate0;

  /// <summary>
  /// The delegate is created only when a subclass declares hlr_hidden_polyline; otherwise null is
  /// registered. Holding it in a field keeps it reachable for as long as this wrapper lives.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("hlr_hidden_polyline", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHLR_Hidden_Polyline_0(SwigDirectorhlr_hidden_polyline);
    HICSPINVOKE.HLR_Hidden_Polyline_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(HLR_Hidden_Polyline));
  }

  private void SwigDirectorhlr_hidden_polyline(IntPtr nr, int count, HIC_DC_Point[] points) {
    hlr_hidden_polyline((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(int), typeof(HIC_DC_Point[]) };
}

}
