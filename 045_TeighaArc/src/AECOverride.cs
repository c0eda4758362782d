/*
 * Wraps a native override object derived from AECImpObj, giving managed code type queries,
 * creation, casting and DXF streaming of its fields. Each member passes swigCPtr to a matching
 * CyneNix entry point and rethrows any pending native error afterward. When a MemoryManager
 * transaction is active, creation and casting register an owning wrapper with it and return a
 * non-owning one, so only one wrapper deletes the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public partial class AECOverride : AECImpObj {
  /// <summary>
  /// Native pointer for this class's view of the object, kept separately from the upcast pointer
  /// the base holds.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
 
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECOverride obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only if owned, clearing the inherited ownership flag first so no
  /// second delete follows. It then lets the base run its disposal under the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECOverride(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECOverride cast(Teigha.Core.OdRxObject pObj) {
var retMgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	// pObj may be null, in which case getCPtr sends a zero pointer to the native cast.
	IntPtr retCppObj = CyneNix.AECOverride_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	AECOverride retVal = null;
	// Two wrappers share one pointer here: the one given to the transaction owns it and the
	// returned one does not. With no transaction, the returned wrapper owns it.
	if(retMgr != null)
	{
		retMgr.AddObject((AECOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverride), retCppObj, true));
        retVal = (AECOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverride), retCppObj, false);
	}
	else
	{
		retVal = (AECOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverride), retCppObj, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retVal;
}

  public static Teigha.Core.OdRxClass desc() {
    // Descriptor wrappers never own their native class object, so disposing them leaves the
    // descriptor in place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Returns a non-owning wrapper for whatever extension object the native side finds for
    // protocolClass.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECOverride_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECOverride createObject() {
var retMgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr retCppObj = CyneNix.AECOverride_createObject();
	AECOverride retVal = null;
	// Same ownership split as in cast.
	if(retMgr != null)
	{
		retMgr.AddObject((AECOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverride), retCppObj, true));
        retVal = (AECOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverride), retCppObj, false);
	}
	else
	{
		retVal = (AECOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverride), retCppObj, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retVal;
}

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native return code is cast straight to OdResult.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECOverride_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECOverride_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared new to hide the base version; it reads the native class name from a raw pointer, so
  /// no wrapper is needed.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
 // Teigha.Arc.AECOverride
}
 // Teigha.Arc
