/*
 * Wraps a native material colour: a method that picks inherited or overridden colour, a factor,
 * and a colour definition. The public constructors create and own a fresh native object. The
 * pointer constructor is what OdTvMaterial's getters use to wrap colours they return. Each
 * accessor forwards the stored handle to TV_GlobalsPINVOKE and rethrows any pending native
 * exception before returning.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvMaterialColor : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native colour. It is cleared as part
  /// of disposal.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvMaterialColor(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvMaterialColor obj) {
    if (obj != null) 
	    return obj.swigCPtr;
    
    return new HandleRef(null, IntPtr.Zero);
  }

  ~OdTvMaterialColor() {
    Dispose();
  }

  /// <summary>
  /// Follows the same at-most-once release as the material wrapper. The outer checks skip the lock
  /// for unowned or already disposed instances, and the check under the lock stops a second delete.
  /// There is no base class to call afterwards.
  /// </summary>
  public virtual void Dispose() {
    if ((swigCPtr.Handle != IntPtr.Zero)) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvMaterialColor(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The native object is wrapped as owned before the pending-exception check. If an exception is
  /// thrown, a non-zero pointer is still released later by the finalizer.
  /// </summary>
  public OdTvMaterialColor() : this(TV_GlobalsPINVOKE.new_OdTvMaterialColor__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native colour initialised from overrideColor. A null argument is sent as a zero
  /// handle.
  /// </summary>
  public OdTvMaterialColor(OdTvColorDef overrideColor) : this(TV_GlobalsPINVOKE.new_OdTvMaterialColor__SWIG_1(OdTvColorDef.getCPtr(overrideColor)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Values cross to native code as plain ints: kInherit is 0 and kOverride is 1.
  /// </summary>
  public enum Method {
    kInherit = 0x0,
    kOverride = 0x1
  }

  public virtual OdTvResult setMethod(OdTvMaterialColor.Method method) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterialColor_setMethod(swigCPtr, (int)method);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Method getMethod(ref OdTvResult rc) {
    // The native int is cast straight to Method, so a value other than 0 or 1 comes back as an
    // unnamed enum value rather than an error.
    Method ret = (Method)TV_GlobalsPINVOKE.OdTvMaterialColor_getMethod__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Method getMethod() {
    Method ret = (Method)TV_GlobalsPINVOKE.OdTvMaterialColor_getMethod__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setFactor(double dFactor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterialColor_setFactor(swigCPtr, dFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getFactor(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvMaterialColor_getFactor__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getFactor() {
    double ret = TV_GlobalsPINVOKE.OdTvMaterialColor_getFactor__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setColor(OdTvColorDef color) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterialColor_setColor(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvColorDef getColor(ref OdTvResult rc) {
    // The returned colour definition owns its native object and deletes it when disposed.
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvMaterialColor_getColor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvColorDef getColor() {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvMaterialColor_getColor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Equality is decided by native code comparing the two handles' objects, not managed references.
  /// A null other is sent as a zero handle.
  /// </summary>
  public bool IsEqual(OdTvMaterialColor other) {
    bool ret = TV_GlobalsPINVOKE.OdTvMaterialColor_IsEqual(swigCPtr, OdTvMaterialColor.getCPtr(other));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(OdTvMaterialColor other) {
    bool ret = TV_GlobalsPINVOKE.OdTvMaterialColor_IsNotEqual(swigCPtr, OdTvMaterialColor.getCPtr(other));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
