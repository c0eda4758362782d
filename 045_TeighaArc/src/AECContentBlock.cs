/*
 * Wraps a native content block object for managed code, exposing only the common object protocol:
 * type queries, creation, casting, its AEC type code, and DXF field reading and writing. Each
 * method passes this wrapper's handle to a native entry point, then rethrows any pending native
 * exception as a managed one. An object obtained from cast or createObject is owned by the current
 * memory transaction, or by the returned wrapper when no transaction is active.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECContentBlock : AECImpObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECContentBlock(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECContentBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECContentBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object, and it clears the flag before deleting
        // so a second Dispose cannot delete twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECContentBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when this level was already released, so the base handle is also cleared.
      base.Dispose(disposing);
    }
  }

  public static new AECContentBlock cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECContentBlock_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECContentBlock returnRef = null;

    // With a transaction active, one owning wrapper goes to the transaction and the caller gets a
    // non-owning wrapper on the same pointer, so disposing the caller's copy leaves the native
    // object alive. With none, the caller's wrapper owns it.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECContentBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECContentBlock), ret, true));
      returnRef = (AECContentBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECContentBlock), ret, false);
    } else {
      returnRef = (AECContentBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECContentBlock), ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnRef;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it never deletes it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECContentBlock_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECContentBlock_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECContentBlock_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECContentBlock createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECContentBlock_createObject();
    AECContentBlock returnRef = null;

    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECContentBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECContentBlock), ret, true));
      returnRef = (AECContentBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECContentBlock), ret, false);
    } else {
      returnRef = (AECContentBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECContentBlock), ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnRef;
  }

  public virtual ushort GetAECType() {
    // The type code comes straight from the native object as an unsigned 16-bit value.
    ushort ret = CyneNix.AECContentBlock_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECContentBlock_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECContentBlock_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int status from native code is cast to OdResult without any mapping.
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECContentBlock_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Works on a raw pointer, so it can name the native class before a wrapper exists.
    string ret = CyneNix.AECContentBlock_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
