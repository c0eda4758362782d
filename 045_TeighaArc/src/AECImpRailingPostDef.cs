/*
 * Wraps a native railing post definition so managed code can use it: each method passes the stored
 * handle to a CyneNix entry point, then rethrows any exception the native side left pending in
 * CyneNix.SWIGPendingException. Wrappers come from createObject or cast, and these register an
 * owning copy with the current MemoryTransaction when one is open. Dispose deletes the native
 * object only while this wrapper still owns it. The linear offset, hidden and measure-from-end
 * values are read and written directly on the native object, with no managed copy kept.
 */
namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;
using System.Runtime.InteropServices;

public class AECImpRailingPostDef : AECImpObj {
  /// <summary>
  /// Handle to the derived native object. The constructor gives the base class the upcast pointer,
  /// so this one is kept separately for the AECImpRailingPostDef entry points.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpRailingPostDef(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpRailingPostDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpRailingPostDef obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
    // this method throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the delete call and the handle is zeroed after it, so a second
    // Dispose, even from another thread, finds nothing to free. base.Dispose runs in every case.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECImpRailingPostDef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, System.IntPtr.Zero);
      }      
      base.Dispose(disposing);
    }
  }

  new public static AECImpRailingPostDef cast(OdRxObject pObj) {
// With a transaction open, two wrappers share the pointer: the owning one goes to the transaction,
// and the caller gets one built with ownership false, so disposing the returned wrapper does not
// delete the native object. With no transaction open, the caller's wrapper is the owner.
MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  System.IntPtr ret = CyneNix.AECImpRailingPostDef_cast(OdRxObject.getCPtr(pObj));
  AECImpRailingPostDef res = null;
  if(mt != null) {
    mt.AddObject((AECImpRailingPostDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpRailingPostDef), ret, true));
    res = (AECImpRailingPostDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpRailingPostDef), ret, false);
  } else {
    res = (AECImpRailingPostDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpRailingPostDef), ret, true);
  }
  // The check comes after the wrappers are built, so when a native failure is reported the
  // transaction may already hold a wrapper by the time the exception is thrown.
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return res;
}

  public static OdRxClass desc() {
// Class descriptors are wrapped with ownership false, so disposing the result never deletes the
// native descriptor.
OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECImpRailingPostDef_desc(), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
}

  public virtual OdRxClass isA() {
OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECImpRailingPostDef_isA(swigCPtr), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
}

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
// Unlike desc and isA, no target type is given to the helper, and the result comes back as a plain
// OdRxObject without ownership.
OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpRailingPostDef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
}

  public static AECImpRailingPostDef createObject() {
MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  System.IntPtr ret = CyneNix.AECImpRailingPostDef_createObject();
  AECImpRailingPostDef res = null;
  if(mt != null) {
    mt.AddObject((AECImpRailingPostDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpRailingPostDef), ret, true));
    res = (AECImpRailingPostDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpRailingPostDef), ret, false);
  } else {
    res = (AECImpRailingPostDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpRailingPostDef), ret, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return res;
}

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECImpRailingPostDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpRailingPostDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult unchanged.
    int ret = CyneNix.AECImpRailingPostDef_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpRailingPostDef_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLinearOffset() {
    double ret = CyneNix.AECImpRailingPostDef_GetLinearOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLinearOffset(double dOffset) {
    // The value goes straight to the native object with no range check here, so any double,
    // including a negative one, is passed on.
    CyneNix.AECImpRailingPostDef_SetLinearOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsHidden() {
    bool ret = CyneNix.AECImpRailingPostDef_IsHidden(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsHidden(bool bHidden) {
    CyneNix.AECImpRailingPostDef_SetIsHidden(swigCPtr, bHidden);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsMeasureFromEnd() {
    bool ret = CyneNix.AECImpRailingPostDef_IsMeasureFromEnd(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsMeasureFromEnd(bool bFromEnd) {
    CyneNix.AECImpRailingPostDef_SetIsMeasureFromEnd(swigCPtr, bFromEnd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(System.IntPtr ptr) {
    // Takes a raw pointer rather than a wrapper, so it can be called before any wrapper exists for
    // that pointer.
    string ret = CyneNix.AECImpRailingPostDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
