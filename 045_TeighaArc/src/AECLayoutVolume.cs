/*
 * Wraps a native layout-volume object so managed code can create one or cast to one, look up its
 * runtime class, read and write its DXF fields, and get or set a 32-bit index. Each method passes
 * the stored handle to a matching CyneNix entry point, then rethrows any exception the native side
 * left pending. The ownership flag set at construction decides whether Dispose deletes the native
 * object.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECLayoutVolume : AECImpObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer returned by the upcast entry point, while this class keeps
  /// the original. That way inherited calls and calls specific to this type each get the address
  /// their native signature expects. cMemoryOwn tells Dispose whether to delete the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECLayoutVolume(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLayoutVolume_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECLayoutVolume obj) {
    // A null wrapper becomes a zero handle, so null reaches native code as a null pointer instead
    // of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so a repeated Dispose cannot free the same
          // object twice. The handle is zeroed even when the wrapper does not own it, so this
          // wrapper never uses the pointer again.
          swigCMemOwn = false;
          CyneNix.delete_AECLayoutVolume(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECLayoutVolume cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutVolume_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECLayoutVolume ret = null;
    // With a transaction open, an owning wrapper goes to the transaction and the caller gets a
    // non-owning one over the same pointer, so the native object lives until the transaction ends.
    // Without a transaction, the returned wrapper owns the object and frees it on Dispose.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutVolume), cPtr, true));
      ret = (AECLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutVolume), cPtr, false);
    } else {
      ret = (AECLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutVolume), cPtr, true) ;
    }
    // Pending native errors are checked only after the wrappers are built, so a wrapper may
    // already be held by the transaction when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped as non-owning, so disposing the returned object leaves the
    // native descriptor intact.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutVolume_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutVolume_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLayoutVolume_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECLayoutVolume createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutVolume_createObject();
    AECLayoutVolume ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutVolume), cPtr, true));
      ret = (AECLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutVolume), cPtr, false);
    } else {
      ret = (AECLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutVolume), cPtr, true) ;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECLayoutVolume_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECLayoutVolume_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECLayoutVolume_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECLayoutVolume_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetIndex() {
    uint ret = CyneNix.AECLayoutVolume_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(uint iIndex) {
    CyneNix.AECLayoutVolume_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECLayoutVolume_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
