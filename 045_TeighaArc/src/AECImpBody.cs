/*
 * Wraps a native AECImpBody object for .NET: each method passes swigCPtr to a matching CyneNix
 * call and then rethrows any exception the native side left pending. Instances come from cast or
 * createObject, which choose wrapper ownership by whether a memory transaction is open. Dispose or
 * the finalizer deletes the native object only while this wrapper owns it. The base AECImpGeo
 * holds its own upcast pointer, so each level tracks a separate handle.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECImpBody : AECImpGeo {
  /// <summary>
  /// Hides the base field and keeps the pointer exactly as passed in, while the base constructor
  /// receives the pointer returned by AECImpBody_SWIGUpcast.
  /// </summary>
  internal new HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpBody(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpBody_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpBody obj) {
    // A null wrapper yields a zero handle, so the native call gets a null pointer instead of this
    // method dereferencing null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpBody() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again under the lock, and the flag is cleared before deleting, so a second or
          // concurrent Dispose, including the finalizer's, deletes the native object at most once.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpBody(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }

      // With the handle zeroed, later calls skip the release block, but SuppressFinalize and
      // base.Dispose still run on every call.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    
    base.Dispose();
  }

  public static new AECImpBody cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpBody_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	AECImpBody ret = null;
	
	// With a transaction open, an owning wrapper is handed to the transaction and a non-owning
	// wrapper is returned, so disposing the returned object leaves the native object to the
	// transaction. Otherwise the returned wrapper owns it.
	if(transaction != null) {
		transaction.AddObject((AECImpBody)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
		ret = (AECImpBody)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
	} else {
		ret = (AECImpBody)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
	}

	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Wrapped with ownership false, so disposing the returned class object does not delete the
    // native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpBody_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpBody_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpBody_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECImpBody createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpBody_createObject();
	AECImpBody ret = null;
	
	if(transaction != null) {
		transaction.AddObject((AECImpBody)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
		ret = (AECImpBody)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
	} else {
		ret = (AECImpBody)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
	}

	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpBody_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpBody_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result arrives as an int and is cast to OdResult without any check.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpBody_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpBody_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpBody_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpBody_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}

}
