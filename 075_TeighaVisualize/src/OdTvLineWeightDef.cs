/*
 * Wraps a native line weight definition whose kind, per LineWeightType, is default, an explicit
 * byte value or an inherited attribute. The public constructors each create and own a new native
 * object, either empty, built from another definition, or set from a byte or an
 * InheritedAttribute; setValue, setInherited and setDefault change an existing one. Reads go
 * through getType, getValue and getInheritedLineWeight, while comparisons and Assign run on the
 * native side. Every call is followed by a pending-exception check, and Dispose deletes only
 * native objects this wrapper owns.
 */
namespace Teigha.Visualize {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

public class OdTvLineWeightDef : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvLineWeightDef(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvLineWeightDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvLineWeightDef() {
    Dispose();
  }

  /// <summary>
  /// Guarded so the native delete happens at most once even if Dispose and the finalizer overlap;
  /// non-owning wrappers only drop their handle.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvLineWeightDef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public OdTvLineWeightDef() : this(TV_GlobalsPINVOKE.new_OdTvLineWeightDef__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned native object from lineWeight's handle; a null lineWeight is passed as a
  /// zero handle.
  /// </summary>
  public OdTvLineWeightDef(OdTvLineWeightDef lineWeight) : this(TV_GlobalsPINVOKE.new_OdTvLineWeightDef__SWIG_1(getCPtr(lineWeight)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a definition holding an explicit byte value, owned by this wrapper.
  /// </summary>
  public OdTvLineWeightDef(byte value) : this(TV_GlobalsPINVOKE.new_OdTvLineWeightDef__SWIG_2(value), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvLineWeightDef(InheritedAttribute inhAttr) : this(TV_GlobalsPINVOKE.new_OdTvLineWeightDef__SWIG_3((int)inhAttr), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper does not own its pointer, so disposing it never deletes the native
  /// object, and it is usable only as long as that native object lives.
  /// </summary>
  public OdTvLineWeightDef Assign(OdTvLineWeightDef ltDef) {
    OdTvLineWeightDef ret = new OdTvLineWeightDef(TV_GlobalsPINVOKE.OdTvLineWeightDef_Assign(swigCPtr, getCPtr(ltDef)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Equality is decided by the native comparison, not by managed reference; a null ltDef goes over
  /// as a zero handle.
  /// </summary>
  public bool IsEqual(OdTvLineWeightDef ltDef) {
    bool ret = TV_GlobalsPINVOKE.OdTvLineWeightDef_IsEqual(swigCPtr, getCPtr(ltDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(OdTvLineWeightDef ltDef) {
    bool ret = TV_GlobalsPINVOKE.OdTvLineWeightDef_IsNotEqual(swigCPtr, getCPtr(ltDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvLineWeightDef.LineWeightType getType() {
    OdTvLineWeightDef.LineWeightType ret = (OdTvLineWeightDef.LineWeightType)TV_GlobalsPINVOKE.OdTvLineWeightDef_getType(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pair with getType to know which reading applies; this overload passes rc by reference for a
  /// status, the one below does not.
  /// </summary>
  public byte getValue(ref OdTvResult rc) {
    byte ret = TV_GlobalsPINVOKE.OdTvLineWeightDef_getValue__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte getValue() {
    byte ret = TV_GlobalsPINVOKE.OdTvLineWeightDef_getValue__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Result is a plain int cast to InheritedAttribute, with no range check here.
  /// </summary>
  public InheritedAttribute getInheritedLineWeight(ref OdTvResult rc) {
    InheritedAttribute ret = (InheritedAttribute)TV_GlobalsPINVOKE.OdTvLineWeightDef_getInheritedLineWeight__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public InheritedAttribute getInheritedLineWeight() {
    InheritedAttribute ret = (InheritedAttribute)TV_GlobalsPINVOKE.OdTvLineWeightDef_getInheritedLineWeight__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setValue(byte value) {
    TV_GlobalsPINVOKE.OdTvLineWeightDef_setValue(swigCPtr, value);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInherited(InheritedAttribute inhAttr) {
    TV_GlobalsPINVOKE.OdTvLineWeightDef_setInherited(swigCPtr, (int)inhAttr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDefault() {
    TV_GlobalsPINVOKE.OdTvLineWeightDef_setDefault(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Cast to and from ints at the native boundary, so these numbers must stay as listed.
  /// </summary>
  public enum LineWeightType {
    kDefault = 0,
    kValue = 1,
    kInherited = 2
  }
}
}
