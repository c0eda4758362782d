/*
 * Wraps a native string value that can be built from a predefined numeric id, from text, or from
 * text with a suggested id, and answers whether it is null or predefined, its id and its text.
 * Each public constructor creates the native object through CyneNix and chains to the pointer
 * constructor with ownership true. Assign and every set overload instead return wrappers that do
 * not own what they point to. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Civil {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECCSmartString : IDisposable {
  internal HandleRef swigCPtr;
  /// <summary>
  /// True only for wrappers that must delete the native string; the pointer constructor stores it
  /// exactly as given.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Guards the delete in Dispose so the finalizer and an explicit call cannot both free the
  /// object.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCSmartString(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCSmartString obj) {
    // Null maps to a zero handle; the copy constructor, Assign, swap and IsEqual all pass their
    // argument through here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCSmartString() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock, and ownership is cleared before the delete, so only one path
          // frees the string.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCSmartString(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // There is no base wrapper to dispose here, so suppressing finalization ends the call.
    GC.SuppressFinalize(this);
  }

  public AECCSmartString() : this(CyneNix.new_AECCSmartString__SWIG_0(), true) {
    // This check runs only after the chained constructor has stored the new pointer with ownership
    // true.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECCSmartString(AECCSmartString sStr) : this(CyneNix.new_AECCSmartString__SWIG_1(AECCSmartString.getCPtr(sStr)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECCSmartString Assign(AECCSmartString sStr) {
    // The returned wrapper is built with ownership false, so disposing it never frees the native
    // object it points to; this wrapper keeps its own ownership unchanged.
    AECCSmartString ret = new AECCSmartString(CyneNix.AECCSmartString_Assign(swigCPtr, AECCSmartString.getCPtr(sStr)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECCSmartString(uint idPredefined) : this(CyneNix.new_AECCSmartString__SWIG_2(idPredefined), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECCSmartString(string strValue, uint uSuggestedId) : this(CyneNix.new_AECCSmartString__SWIG_3(strValue, uSuggestedId), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECCSmartString(string strValue) : this(CyneNix.new_AECCSmartString__SWIG_4(strValue), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like Assign, returns a non-owning wrapper over whatever pointer the native set call gives
  /// back.
  /// </summary>
  public AECCSmartString set(uint idPredefined) {
    AECCSmartString ret = new AECCSmartString(CyneNix.AECCSmartString_set__SWIG_0(swigCPtr, idPredefined), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECCSmartString set(string strValue, uint uSuggestedId) {
    AECCSmartString ret = new AECCSmartString(CyneNix.AECCSmartString_set__SWIG_1(swigCPtr, strValue, uSuggestedId), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECCSmartString set(string strValue) {
    AECCSmartString ret = new AECCSmartString(CyneNix.AECCSmartString_set__SWIG_2(swigCPtr, strValue), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void swap(AECCSmartString rStr) {
    // Both pointers go to one native call; a null rStr is passed as a zero handle.
    CyneNix.AECCSmartString_swap(swigCPtr, AECCSmartString.getCPtr(rStr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool isNull() {
    bool ret = CyneNix.AECCSmartString_isNull(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isPredefined() {
    bool ret = CyneNix.AECCSmartString_isPredefined(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint id() {
    uint ret = CyneNix.AECCSmartString_id(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public string value() {
    string ret = CyneNix.AECCSmartString_value(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(AECCSmartString cValue) {
    // The comparison is done on the native side; a null cValue is passed as a zero handle rather
    // than being checked here.
    bool ret = CyneNix.AECCSmartString_IsEqual(swigCPtr, AECCSmartString.getCPtr(cValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
