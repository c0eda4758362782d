/*
 * Wraps a roof component held on the unmanaged side, giving access to its profile, normal type and
 * thickness. The plumbing matches the railing wrapper above: each call passes the stored handle to
 * CyneNix and rethrows any exception left pending by it. Objects returned by cast, createObject
 * and GetProfile are split by ownership when a memory transaction is open. The owning wrapper is
 * registered on the transaction and a non-owning one is returned. Dispose deletes the object only
 * when this wrapper owns it, then defers to AECImpObj inside the same lock.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECRoofComp : AECImpObj {
  /// <summary>
  /// Builds wrappers of type AECRoofComp around the pointer from CyneNix. With a transaction open,
  /// the transaction keeps the owning copy and the caller gets a non-owning one; otherwise the
  /// caller's copy owns it.
  /// </summary>
  public new static AECRoofComp cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction autoTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECRoofComp_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); 
    AECRoofComp ret = null;
    if (autoTransaction != null) {
      autoTransaction.AddObject((AECRoofComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRoofComp), cPtr, true));
      ret = (AECRoofComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRoofComp), cPtr, false);
    } else {
      ret = (AECRoofComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRoofComp), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECRoofComp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECRoofComp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECRoofComp obj) {
    // A null wrapper becomes a zero handle and is not dereferenced.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
        // The flag is cleared before the delete, so a repeated Dispose on an owning wrapper
        // deletes only once.
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECRoofComp(swigCPtr);
        }
        // Reset even when nothing was owned, so later calls carry a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECRoofComp_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    // The descriptor is wrapped without ownership, so disposing the returned OdRxClass leaves it
    // in place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECRoofComp_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The wrapper type comes from odrxCreateObjectInternal, and the result never owns its pointer.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECRoofComp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECRoofComp createObject() {
    Teigha.Core.MemoryTransaction autoTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The new object follows the same ownership split as cast.
    IntPtr cPtr = CyneNix.AECRoofComp_createObject(); 
    AECRoofComp ret = null;
    if (autoTransaction != null) {
      autoTransaction.AddObject((AECRoofComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRoofComp), cPtr, true));
      ret = (AECRoofComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRoofComp), cPtr, false);
    } else {
      ret = (AECRoofComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRoofComp), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECRoofComp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECRoofComp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Read status comes back as an OdResult code; only a pending exception is thrown.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECRoofComp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECRoofComp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECGeRoofProfile GetProfile() {
    Teigha.Core.MemoryTransaction autoTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Unlike cast and createObject, the wrapper type here is chosen by odrxCreateObjectInternal
    // from the pointer and then cast. A wrapper not derived from AECGeRoofProfile would throw
    // InvalidCastException before the pending-exception check.
    IntPtr cPtr = CyneNix.AECRoofComp_GetProfile(swigCPtr); 
    AECGeRoofProfile ret = null;
    if (autoTransaction != null) {
      autoTransaction.AddObject((AECGeRoofProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGeRoofProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGeRoofProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public RoofNormal GetNormalType() {
    // The int from CyneNix is cast to RoofNormal without a range check.
    RoofNormal ret = (RoofNormal)CyneNix.AECRoofComp_GetNormalType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNormalType(RoofNormal eRoofNormal) {
    CyneNix.AECRoofComp_SetNormalType(swigCPtr, (int)eRoofNormal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetThickness() {
    double ret = CyneNix.AECRoofComp_GetThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetThickness(double dThickness) {
    // The thickness goes through unchanged; no sign or range check is made here.
    CyneNix.AECRoofComp_SetThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /* --- Class utility methods --- */
  /* Wrapper method to return real class name by pointer */
  protected static string getRealClassName(IntPtr ptr) {
    // Works from a raw pointer, so no wrapper is needed to ask for the class name.
    string ret = CyneNix.AECRoofComp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /* --- End utility methods --- */
  private HandleRef swigCPtr;
  private object locker = new object();
}

}
