/*
 * Wraps a native door muntins block and adds no properties of its own. Every member either
 * overrides or hides an AECMuntinsBlock member so calls reach this class's native entry points.
 * Each native call is followed by a pending-exception check. cast and createObject give ownership
 * to an open memory transaction when there is one, and otherwise to the returned wrapper. Dispose
 * deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDoorMuntinsBlock : AECMuntinsBlock {
  /// <summary>
  /// This class's own typed pointer. AECMuntinsBlock receives the upcast pointer in its
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDoorMuntinsBlock(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDoorMuntinsBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDoorMuntinsBlock obj) {
    // Null becomes a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The shared ownership flag is cleared before deleting, so the object is deleted through
        // this class's delete call and the flag already reads false when the base Dispose runs.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDoorMuntinsBlock(swigCPtr);
        }
        // The handle is zeroed even when not owned, so repeated Dispose calls skip the delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDoorMuntinsBlock cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction open, the result is non-owning and the owning wrapper is given to the
    // transaction. With no transaction, the result owns the native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDoorMuntinsBlock_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDoorMuntinsBlock ret = (mt != null) ? (AECDoorMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDoorMuntinsBlock), cPtr, false) : null;
    if (mt != null)
      mt.AddObject((AECDoorMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDoorMuntinsBlock), cPtr, true));
    else
      ret = (AECDoorMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDoorMuntinsBlock), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it leaves the class descriptor
    // alive.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDoorMuntinsBlock_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDoorMuntinsBlock_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The wrapper type is picked by odrxCreateObjectInternal rather than fixed to a class, and the
    // result is not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDoorMuntinsBlock_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDoorMuntinsBlock createObject() {
    // Ownership follows the same transaction rule as cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDoorMuntinsBlock_createObject();
    AECDoorMuntinsBlock ret = (mt != null) ? (AECDoorMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDoorMuntinsBlock), cPtr, false) : null;
    if (mt != null)
      mt.AddObject((AECDoorMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDoorMuntinsBlock), cPtr, true));
    else
      ret = (AECDoorMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDoorMuntinsBlock), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDoorMuntinsBlock_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDoorMuntinsBlock_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast to OdResult without a range check.
    int ret = CyneNix.AECDoorMuntinsBlock_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDoorMuntinsBlock_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Hides the base version, so the caller's static type chooses which native name lookup runs.
    string ret = CyneNix.AECDoorMuntinsBlock_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
