/*
 * Wraps a native cone mass element in a managed object that holds its pointer in swigCPtr and
 * forwards every call to a matching CyneNix entry point. Wrappers come from the constructor,
 * createObject or cast, and the last two check the current MemoryTransaction to decide which
 * wrapper owns the native object. After each native call the method checks
 * CyneNix.SWIGPendingException and rethrows any error the native side recorded, so failures reach
 * the caller as managed exceptions. Dispose frees the native object at most once, and only if this
 * wrapper owns it, before handing off to the base class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;

public class AECImpMassElemCone : AECImpMassElem {
  /// <summary>
  /// Native pointer as this class sees it, kept apart from the upcast pointer given to the base
  /// constructor; getCPtr hands it out and Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so the ownership test and the delete in Dispose cannot interleave when the
  /// finalizer thread and user code dispose at the same time.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpMassElemCone(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemCone_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemCone obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of the
    // wrapper throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

 /// <summary>
 /// Runs Dispose if the wrapper is collected without being disposed, so an owned native object is
 /// still freed.
 /// </summary>
 ~AECImpMassElemCone() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
        // Tested again inside the lock because two callers can both pass the outer checks. Only
        // the first one clears swigCMemOwn and deletes, so the native object is deleted once.
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECImpMassElemCone(swigCPtr);
        }
      }
        swigCMemOwn = false;
      }
      // The handle is zeroed even for wrappers that never owned it, so a second Dispose skips all
      // of this block.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECImpMassElemCone cast(OdRxObject pObj) {
    // With a transaction open, an owning wrapper is registered with mt and the caller gets a
    // second, non-owning wrapper for the same pointer, so the transaction controls the lifetime.
    // With no transaction, the caller's wrapper owns the object.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemCone_cast(OdRxObject.getCPtr(pObj));
    AECImpMassElemCone ret = null;
    if(mt != null) {
      mt.AddObject(((AECImpMassElemCone)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECImpMassElemCone)Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else
      ret = (AECImpMassElemCone)Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the result never deletes
    // the native descriptor.
    OdRxClass smartPtr = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemCone_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return smartPtr;
  }

  public override OdRxClass isA() {
    OdRxClass smartPtr = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemCone_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return smartPtr;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Returns the extension object as a plain OdRxObject, without a downcast, and does not own it.
    OdRxObject smartPtr = Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemCone_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return smartPtr;
  }

  public static AECImpMassElemCone createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Uses the same ownership split as cast: with a transaction the returned wrapper does not own
    // the new object, and the transaction's wrapper does.
    IntPtr cPtr = CyneNix.AECImpMassElemCone_createObject();
    AECImpMassElemCone ret = null;
    if(mt != null) {
      mt.AddObject(((AECImpMassElemCone)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECImpMassElemCone)Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else
      ret = (AECImpMassElemCone)Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemCone_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElemCone_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status comes back as an int and is cast to OdResult without a range check.
    int ret = CyneNix.AECImpMassElemCone_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemCone_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemCone_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemCone_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is an integer that is cast directly to the AECDbMassElem.Type enum.
  /// </summary>
  public override AECDbMassElem.Type GetType() {
    AECDbMassElem.Type ret = (AECDbMassElem.Type)CyneNix.AECImpMassElemCone_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemCone_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetRadius() {
    double ret = CyneNix.AECImpMassElemCone_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpMassElemCone_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetRadius(double dRadius) {
    CyneNix.AECImpMassElemCone_SetRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult ScaleTo(OdGeScale3d sScale) {
    // The scale is passed by its native pointer from OdGeScale3d.getCPtr, and the native status is
    // returned as an OdResult.
    int ret = CyneNix.AECImpMassElemCone_ScaleTo(swigCPtr, OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

}

}
