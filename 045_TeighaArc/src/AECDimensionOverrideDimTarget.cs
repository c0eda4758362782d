/*
 * Wraps a native AECDimensionOverrideDimTarget object and routes each call through CyneNix using
 * the pointer held in swigCPtr. Besides RX type queries and DXF reading and writing, it exposes no
 * data of its own. createObject and cast both look up the current memory transaction: if one
 * exists, the transaction receives the owning wrapper and the caller a non-owning one; otherwise
 * the caller's wrapper owns the native object. Each native call is followed by a check that
 * rethrows any error the native side recorded.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDimensionOverrideDimTarget : AECDimensionOverride {
  /// <summary>
  /// Native pointer for this level of the hierarchy, separate from the upcast pointer the base
  /// stores; zeroed once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new Object();
  /// <summary>
  /// The upcast pointer goes to the base and the original cPtr stays here, so calls at each level
  /// use the matching native type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideDimTarget(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideDimTarget_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideDimTarget obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before calling delete means a second Dispose cannot free the object
  /// again. Zeroing the handle afterwards makes later calls skip this block, while base.Dispose
  /// still runs each time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverrideDimTarget(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  new public static AECDimensionOverrideDimTarget cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native cast. When present, the transaction holds the
    // owning wrapper, and the returned one is built with ownership false, so its own Dispose only
    // clears its handle.
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDimensionOverrideDimTarget_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideDimTarget ret = null;
    if(memoryTr != null)
    {
      memoryTr.AddObject((AECDimensionOverrideDimTarget)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDimTarget), cPtr, true ));
      ret = (AECDimensionOverrideDimTarget)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDimTarget), cPtr, false);
    }
    else
    {
      ret = (AECDimensionOverrideDimTarget)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDimTarget), cPtr, true);
    }
    // Converts an error recorded during the native call into a managed exception before ret is
    // returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDimensionOverrideDimTarget_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDimensionOverrideDimTarget_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is built with ownership false, so the wrapper returned here never deletes the
    // native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideDimTarget_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDimensionOverrideDimTarget createObject() {
    // Same split as cast: the owning wrapper goes to the current transaction if there is one, and
    // otherwise the returned wrapper owns the new native object.
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDimensionOverrideDimTarget_createObject();
    AECDimensionOverrideDimTarget ret = null;
    if(memoryTr != null)
    {
      memoryTr.AddObject((AECDimensionOverrideDimTarget)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDimTarget), cPtr, true ));
      ret = (AECDimensionOverrideDimTarget)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDimTarget), cPtr, false);
    }
    else
    {
      ret = (AECDimensionOverrideDimTarget)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDimTarget), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideDimTarget_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDimensionOverrideDimTarget_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDimensionOverrideDimTarget_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int status is cast straight to OdResult, so the caller must check it; a failure status
    // does not throw.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideDimTarget_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base version; since it is static, the declared type at the call site decides which
  /// native lookup runs.
  /// </summary>
  protected new static string getRealClassName(System.IntPtr ptr)
  {
    string ret = CyneNix.AECDimensionOverrideDimTarget_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
