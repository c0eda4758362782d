/*
 * Describes a transparency setting held in native memory that getType reports as default, an
 * explicit value or inherited. The constructors choose the starting kind: nothing given, a copy,
 * an InheritedAttribute or a percentage. The getters come in pairs, one taking a ref OdTvResult
 * that the native side fills and one without it. Every native call is followed by a
 * pending-exception check that throws before a value is returned. Dispose frees the native object
 * only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvTransparencyDef : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: only an owning wrapper deletes its native object; wrappers returned by Assign
  /// are created with it false.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvTransparencyDef(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvTransparencyDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvTransparencyDef() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock so that only one of Dispose and the finalizer performs the
          // delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvTransparencyDef(swigCPtr);
          }
        }
        // Cleared again outside the lock, so the flag ends false even when another thread did the
        // deletion.
        swigCMemOwn = false;
      }
      // The zeroed handle makes any later Dispose skip straight to suppressing finalization.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// getType casts the native int directly, so 0 reads as kDefault, 1 as kValue and 2 as
  /// kInherited; the member order must stay as it is.
  /// </summary>
  public enum TransparencyType {
    kDefault,
    kValue,
    kInherited
  }
  
  public OdTvTransparencyDef() : this(TV_GlobalsPINVOKE.new_OdTvTransparencyDef__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvTransparencyDef(OdTvTransparencyDef transparency) : this(TV_GlobalsPINVOKE.new_OdTvTransparencyDef__SWIG_1(OdTvTransparencyDef.getCPtr(transparency)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The attribute is passed to native code as its int value.
  /// </summary>
  public OdTvTransparencyDef(InheritedAttribute inhAttr) : this(TV_GlobalsPINVOKE.new_OdTvTransparencyDef__SWIG_2((int)inhAttr), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The percentage is passed through unchanged; no range check happens on the managed side.
  /// </summary>
  public OdTvTransparencyDef(double dPercentage) : this(TV_GlobalsPINVOKE.new_OdTvTransparencyDef__SWIG_3(dPercentage), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvTransparencyDef Assign(OdTvTransparencyDef trDef) {
    // The returned wrapper does not own its pointer, so disposing it leaves the native object in
    // place.
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvTransparencyDef_Assign(swigCPtr, OdTvTransparencyDef.getCPtr(trDef)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(OdTvTransparencyDef trDef) {
    bool ret = TV_GlobalsPINVOKE.OdTvTransparencyDef_IsEqual(swigCPtr, OdTvTransparencyDef.getCPtr(trDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(OdTvTransparencyDef trDef) {
    bool ret = TV_GlobalsPINVOKE.OdTvTransparencyDef_IsNotEqual(swigCPtr, OdTvTransparencyDef.getCPtr(trDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvTransparencyDef.TransparencyType getType() {
    int ret = TV_GlobalsPINVOKE.OdTvTransparencyDef_getType(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvTransparencyDef.TransparencyType)ret;
  }

  /// <summary>
  /// rc is filled by the native call with a result code, which the caller can check alongside the
  /// returned number.
  /// </summary>
  public double getValue(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvTransparencyDef_getValue__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same read without a result code, so the caller gets only the number.
  /// </summary>
  public double getValue() {
    double ret = TV_GlobalsPINVOKE.OdTvTransparencyDef_getValue__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public InheritedAttribute getInheritedTransparency(ref OdTvResult rc) {
    // The native int is cast to InheritedAttribute without a range check.
    InheritedAttribute ret = (InheritedAttribute)TV_GlobalsPINVOKE.OdTvTransparencyDef_getInheritedTransparency__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public InheritedAttribute getInheritedTransparency() {
    InheritedAttribute ret = (InheritedAttribute)TV_GlobalsPINVOKE.OdTvTransparencyDef_getInheritedTransparency__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// dPercentage goes to native code without any managed validation.
  /// </summary>
  public void setValue(double dPercentage) {
    TV_GlobalsPINVOKE.OdTvTransparencyDef_setValue(swigCPtr, dPercentage);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInherited(InheritedAttribute inhAttr) {
    // The attribute travels as an int, just like in the constructor that takes one.
    TV_GlobalsPINVOKE.OdTvTransparencyDef_setInherited(swigCPtr, (int)inhAttr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDefault() {
    TV_GlobalsPINVOKE.OdTvTransparencyDef_setDefault(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
