/*
 * Wraps a native nested-grid segment as a subtype of AECGeSegment2d. Each call passes the stored
 * native pointer to a CyneNix entry point and afterwards rethrows any pending native exception.
 * isA, queryX, GetAECType, the DXF field methods and copyFrom override base virtuals, so calls
 * made through an AECGeSegment2d reference reach the nested-grid native functions. Native memory
 * ownership follows the constructor flag, and cast and createObject set that flag from whether a
 * transaction is current.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNestedGridSegment : AECGeSegment2d {
  /// <summary>
  /// Holds the derived pointer separately from the base, which was given the upcast address by the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridSegment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridSegment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridSegment obj) {
    // Null yields a zero handle, so native functions receive a null pointer rather than a managed
    // exception being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zeroed handle means the wrapper is already released, so only the base disposal runs
      // again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before deletion so the native segment is deleted at most once, even if Dispose
          // is called again.
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridSegment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECGeNestedGridSegment cast(Teigha.Core.OdRxObject pObj) {
    var pTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridSegment_cast(Teigha.Core.OdRxObject.getCPtr(pObj));          
    AECGeNestedGridSegment ret = null;
  
    // When a transaction is current it receives the owning wrapper and the caller gets a
    // non-owning one over the same pointer; otherwise the returned wrapper owns the native
    // segment.
    if(pTr != null)
    {
      pTr.AddObject((AECGeNestedGridSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridSegment), cPtr, true));
      ret = (AECGeNestedGridSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridSegment), cPtr, false);
    }
    else
      ret = (AECGeNestedGridSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridSegment), cPtr, true);

    // A pending native error replaces the result, even though a wrapper was already created.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridSegment_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridSegment_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership, so disposing it leaves the native extension intact.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridSegment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECGeNestedGridSegment createObject() {
    // Ownership of the freshly created native segment is decided by the same transaction rule as
    // in cast.
    var pTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridSegment_createObject();
    AECGeNestedGridSegment ret = null;

    if(pTr != null)
    {
      pTr.AddObject((AECGeNestedGridSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridSegment), cPtr, true));
      ret = (AECGeNestedGridSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridSegment), cPtr, false);
    }
    else
      ret = (AECGeNestedGridSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridSegment), cPtr, true);
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeNestedGridSegment_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNestedGridSegment_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeNestedGridSegment_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int status is cast to OdResult unchecked.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNestedGridSegment_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void copyFrom(Teigha.Core.OdRxObject pSource) {
    // The source is passed by its OdRxObject handle rather than a nested-grid handle, so any
    // OdRxObject wrapper can be supplied.
    CyneNix.AECGeNestedGridSegment_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Works on a raw pointer instead of swigCPtr, so it can run without a wrapper instance.
    string ret = CyneNix.AECGeNestedGridSegment_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
