/*
 * Wraps a native text-style definition that is either the default style or a reference to a
 * text-style id, reported by getType as TextStyleType kDefault or kId. The three public
 * constructors each create a fresh native object and own it, whereas the IntPtr constructor takes
 * ownership only when told to. Dispose deletes the native object when owned and, having no base
 * class, finishes after clearing its own handle.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvTextStyleDef : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; cleared before deletion so a repeat
  /// Dispose does nothing.
  /// </summary>
  protected bool swigCMemOwn;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvTextStyleDef(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvTextStyleDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvTextStyleDef() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Checked again under locker since another thread may have disposed between the outer
          // test and taking the lock.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvTextStyleDef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public OdTvTextStyleDef() : this(TV_GlobalsPINVOKE.new_OdTvTextStyleDef__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native object from testStyleDef; a null argument reaches the native side as a
  /// zero pointer through getCPtr.
  /// </summary>
  public OdTvTextStyleDef(OdTvTextStyleDef testStyleDef) : this(TV_GlobalsPINVOKE.new_OdTvTextStyleDef__SWIG_1(OdTvTextStyleDef.getCPtr(testStyleDef)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvTextStyleDef(OdTvTextStyleId textStyle) : this(TV_GlobalsPINVOKE.new_OdTvTextStyleDef__SWIG_2(OdTvTextStyleId.getCPtr(textStyle)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvTextStyleDef Assign(OdTvTextStyleDef tsDef) {
    // The result wraps the pointer returned by the native assignment without ownership, so
    // disposing it never deletes that object.
    OdTvTextStyleDef ret = new OdTvTextStyleDef(TV_GlobalsPINVOKE.OdTvTextStyleDef_Assign(swigCPtr, OdTvTextStyleDef.getCPtr(tsDef)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(OdTvTextStyleDef testStyleDef) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyleDef_IsEqual(swigCPtr, OdTvTextStyleDef.getCPtr(testStyleDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Computed natively rather than as the negation of IsEqual.
  /// </summary>
  public bool IsNotEqual(OdTvTextStyleDef testStyleDef) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyleDef_IsNotEqual(swigCPtr, OdTvTextStyleDef.getCPtr(testStyleDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvTextStyleDef.TextStyleType getType() {
    OdTvTextStyleDef.TextStyleType ret = (OdTvTextStyleDef.TextStyleType)TV_GlobalsPINVOKE.OdTvTextStyleDef_getType(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvTextStyleId getTextStyle() {
    // Returned with ownership, so the caller should dispose the id wrapper it receives.
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvTextStyleDef_getTextStyle(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setTextStyle(OdTvTextStyleId textStyle) {
    TV_GlobalsPINVOKE.OdTvTextStyleDef_setTextStyle(swigCPtr, OdTvTextStyleId.getCPtr(textStyle));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDefault() {
    TV_GlobalsPINVOKE.OdTvTextStyleDef_setDefault(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No explicit values: kDefault is 0 and kId is 1, the ints getType casts back.
  /// </summary>
  public enum TextStyleType {
    kDefault,
    kId
  }

  private object locker = new object() ;
}

}
