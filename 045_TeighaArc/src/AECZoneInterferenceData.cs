/*
 * Wraps a native zone interference profile object in a managed handle and forwards each call to a
 * CyneNix native entry point. After every native call the code checks the pending-exception slot
 * and rethrows, so native errors surface as managed exceptions. The constructor gives the base
 * wrapper an upcast pointer and keeps the raw pointer for this class's own calls. Dispose deletes
 * the native object only when this wrapper owns it, then always runs the base Dispose. cast and
 * createObject choose who owns the new wrapper by checking whether a MemoryTransaction is active.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;

using Teigha.Core;

public class AECZoneInterferenceData : AECInterferenceEntityProfileData {
  /// <summary>
  /// Raw pointer used by this class's native calls; the base class holds the upcast form of the
  /// same object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The ownership flag goes to the base, which stores it in swigCMemOwn, read here by Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECZoneInterferenceData(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECZoneInterferenceData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECZoneInterferenceData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Checking and clearing the handle inside one lock keeps two Dispose calls from both reaching
    // the native delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose cannot delete the same
          // object again.
          swigCMemOwn = false;
          CyneNix.delete_AECZoneInterferenceData(swigCPtr);
        }
        // A zeroed handle makes later Dispose calls skip native work, and getCPtr then returns a
        // zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the base wrapper still releases its own
      // pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With an active transaction, an owning wrapper is registered with the transaction and the
  /// caller gets a second, non-owning wrapper over the same pointer. Without one, the caller's
  /// wrapper owns the native object.
  /// </summary>
  public static AECZoneInterferenceData cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECZoneInterferenceData_cast(OdRxObject.getCPtr(pObj));
	AECZoneInterferenceData ret_AecZoneInterferenceData = null;
	if (mt != null)
	{
		mt.AddObject((AECZoneInterferenceData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneInterferenceData), cPtr, true));
		ret_AecZoneInterferenceData = (AECZoneInterferenceData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneInterferenceData), cPtr, false);
	}
	else
	{
		ret_AecZoneInterferenceData = (AECZoneInterferenceData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneInterferenceData), cPtr, true);
	}
	if (CyneNix.SWIGPendingException.Pending)
	{
		throw CyneNix.SWIGPendingException.Retrieve();
	}
	return ret_AecZoneInterferenceData; 
  }

  public static OdRxClass desc() {
    // The wrapper does not own the class descriptor, so disposing it leaves the native descriptor
    // in place.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECZoneInterferenceData_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECZoneInterferenceData_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // No target type is passed, unlike desc and isA, so the result is returned as a plain
    // OdRxObject that does not own the native object.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECZoneInterferenceData_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction-dependent ownership split as cast.
  /// </summary>
  public static AECZoneInterferenceData createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECZoneInterferenceData_createObject();
	AECZoneInterferenceData ret_AecZoneInterferenceData = null;
	if (mt != null)
	{
		mt.AddObject((AECZoneInterferenceData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneInterferenceData), cPtr, true));
		ret_AecZoneInterferenceData = (AECZoneInterferenceData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneInterferenceData), cPtr, false);
	}
	else
	{
		ret_AecZoneInterferenceData = (AECZoneInterferenceData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneInterferenceData), cPtr, true);
	}
	if (CyneNix.SWIGPendingException.Pending)
	{
		throw CyneNix.SWIGPendingException.Retrieve();
	}
	return ret_AecZoneInterferenceData; 
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECZoneInterferenceData_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECZoneInterferenceData_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECZoneInterferenceData_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int status is cast to OdResult without any range check.
    return (OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECZoneInterferenceData_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base static method and takes a raw pointer, so it can be called before any wrapper
  /// exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECZoneInterferenceData_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
