/*
 * Wraps a native hard-shadow object as a subclass of HShadow. The base class receives the upcast
 * pointer, while this class keeps the raw one for its own calls. Create either takes a plane type,
 * passed as its int value, or calls the native overload with no arguments.
 */
namespace HOOPS {

using System;
using System.Runtime.InteropServices;

public class HHardShadow : HShadow {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built from the pointer converted by HHardShadowUpcast, and swigCPtr keeps the
  /// unconverted one.
  /// </summary>
  public HHardShadow(IntPtr cPtr, bool cMemoryOwn) : base(HCSMVOPINVOKE.HHardShadowUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(HHardShadow obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HHardShadow() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is the inherited field, so clearing it here is also visible to
          // base.Dispose, which runs afterwards.
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HHardShadow(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public HHardShadow(int ModelSegmentKey, int ShadowBaseSegmentKey) : this(HCSMVOPINVOKE.new_HHardShadow(ModelSegmentKey, ShadowBaseSegmentKey), true) {
  }

  public void Create(ShadowPlaneType ptype) {
    HCSMVOPINVOKE.HHardShadow_Create__SWIG_0(swigCPtr, (int)ptype);
  }

  public virtual void Create() {
    HCSMVOPINVOKE.HHardShadow_Create__SWIG_1(swigCPtr);
  }

}

}
