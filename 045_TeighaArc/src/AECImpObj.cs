/*
 * Wraps one native object handle and forwards each call to a matching CyneNix function:
 * description, owner lookup and assignment, sub-pointer reference calls, read/write state checks,
 * database access and copying. After each native call it checks for an exception the native side
 * left pending and rethrows it. The handle is set once in the constructor and cleared in Dispose,
 * which deletes the native object only when this wrapper owns it. Owner and database results are
 * wrapped with the ownership flag set to false.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public partial class AECImpObj : AECOdRxObjectImpl {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable and cannot
  /// be finalized while a native call that received the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  private readonly object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpObj(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpObj_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpObj obj) {
    // A null wrapper yields a zero handle, so methods that take an AECImpObj argument pass a null
    // pointer to native code instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object, and the flag is cleared first so the
        // delete runs at most once. A non-owning wrapper just drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECImpObj(swigCPtr);
        }
        // With the handle zeroed, a second Dispose skips this block and goes straight to the base
        // cleanup.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public string GetDescription() {
    string ret = CyneNix.AECImpObj_GetDescription(swigCPtr);
    // Native failures are recorded as a pending exception rather than thrown across the boundary.
    // Checking right after the call rethrows them here, and every native call below repeats this
    // check.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDescription(string strDescription) {
    CyneNix.AECImpObj_SetDescription(swigCPtr, strDescription);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void onObjectLoaded() {
    CyneNix.AECImpObj_onObjectLoaded(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void SubClose() {
    CyneNix.AECImpObj_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The raw owner pointer is wrapped as OdRxObject with ownership false, and that happens before
  /// the pending-exception check.
  /// </summary>
  public OdRxObject GetOwner() {
    OdRxObject ret = (OdRxObject)Helpers
      .odrxCreateObjectInternalUniversal(typeof(OdRxObject),
                                         CyneNix.AECImpObj_GetOwner__SWIG_0(swigCPtr),
                                         false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a separate native entry point that also receives the class handle. A null pClass passes a
  /// zero handle through getCPtr.
  /// </summary>
  public OdRxObject GetOwner(OdRxClass pClass) {
    OdRxObject ret = (OdRxObject)Helpers
      .odrxCreateObjectInternalUniversal(typeof(OdRxObject),
                                         CyneNix.AECImpObj_GetOwner__SWIG_1(swigCPtr,
                                                                                      OdRxClass.getCPtr(pClass)),
                                         false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards straight to native code. No count is kept on the managed side, so balancing these
  /// calls with releaseSubPtr is left to the caller.
  /// </summary>
  public void addRefSubPtr() {
    CyneNix.AECImpObj_addRefSubPtr(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void releaseSubPtr() {
    CyneNix.AECImpObj_releaseSubPtr(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void assertReadEnabled() {
    CyneNix.AECImpObj_assertReadEnabled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each of the three overloads calls its own native entry point rather than forwarding to this
  /// one with fixed argument values.
  /// </summary>
  public void assertWriteEnabled(bool autoUndo, bool recordModified) {
    CyneNix.AECImpObj_assertWriteEnabled__SWIG_0(swigCPtr, autoUndo, recordModified);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void assertWriteEnabled(bool autoUndo) {
    CyneNix.AECImpObj_assertWriteEnabled__SWIG_1(swigCPtr, autoUndo);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void assertWriteEnabled() {
    CyneNix.AECImpObj_assertWriteEnabled__SWIG_2(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool isReadEnabled() {
    bool ret = CyneNix.AECImpObj_isReadEnabled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isWriteEnabled() {
    bool ret = CyneNix.AECImpObj_isWriteEnabled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the inherited member with `new`, so which method runs depends on the static type of the
  /// reference. The result is wrapped as OdDbDatabase with ownership false.
  /// </summary>
  public new OdDbDatabase database() {
    OdDbDatabase ret = (OdDbDatabase)Helpers
      .odrxCreateObjectInternalUniversal(typeof(OdDbDatabase),
                                         CyneNix.AECImpObj_database(swigCPtr),
                                         false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void copyFrom(OdRxObject pOther) {
    CyneNix.AECImpObj_copyFrom(swigCPtr, OdRxObject.getCPtr(pOther));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual ushort minSupportedVersion() {
    ushort ret = CyneNix.AECImpObj_minSupportedVersion(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload is chosen at compile time by the argument's static type, and each overload calls
  /// a different native function.
  /// </summary>
  public void SetOwner(OdDbObject pOwner) {
    CyneNix.AECImpObj_SetOwner__SWIG_0(swigCPtr, OdDbObject.getCPtr(pOwner));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetOwner(AECImpObj pOwner) {
    CyneNix.AECImpObj_SetOwner__SWIG_1(swigCPtr, AECImpObj.getCPtr(pOwner));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer rather than a wrapper, so it can be called without any
  /// AECImpObj instance.
  /// </summary>
  protected static String getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECImpObj_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
