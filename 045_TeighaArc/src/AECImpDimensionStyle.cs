/*
 * Wraps a native dimension style dictionary record: lifetime handling, creation and casting under
 * the current memory transaction, type queries, DWG and DXF field filing, and a chain count that
 * can be read and set. Each method passes swigCPtr to the matching CyneNix entry point, then
 * rethrows any exception the native side left pending. Dispose deletes the native record only when
 * this wrapper owns it, and then passes on to the AECImpDictRecord base.
 */
namespace Teigha.Arc {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

public class AECImpDimensionStyle : AECImpDictRecord {
	/// <summary>
	/// Pointer to the record as its own native type, kept apart from the upcast pointer held by the
	/// base.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// Lock for this instance only, so that racing Dispose calls delete the record at most once.
	/// </summary>
	private object _lock = new object();

	/// <summary>
	/// The base gets the upcast pointer and this class keeps the original. cMemoryOwn decides
	/// whether disposal deletes the native record.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public AECImpDimensionStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpDimensionStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

	/// <summary>
	/// Returns a zero handle for null, so native calls receive a null pointer instead of a managed
	/// exception.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static HandleRef getCPtr(AECImpDimensionStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~AECImpDimensionStyle() {
    Dispose();
  }

	/// <summary>
	/// Clears ownership before calling delete and re-checks it under the lock, so repeated or
	/// concurrent calls delete once. It then zeroes the handle, suppresses finalization and
	/// disposes the base.
	/// </summary>
	public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (_lock) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpDimensionStyle(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

	/// <summary>
	/// Under a current memory transaction, the transaction keeps the owning wrapper and the caller
	/// gets a non-owning one over the same key. Otherwise the caller's wrapper owns the record.
	/// </summary>
	public static AECImpDimensionStyle cast(Teigha.Core.OdRxObject pObj) {
	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr nativeKey = CyneNix.AECImpDimensionStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpDimensionStyle retVal = null;
    if (mt != null)
    {
      mt.AddObject(((AECImpDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, true)));
      retVal = ((AECImpDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, false));
    }
    else
      retVal = ((AECImpDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, true));
    // Checked after the wrappers exist, so a wrapper may already sit in the transaction when this
    // throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

	public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDimensionStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDimensionStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDimensionStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// Same ownership split as cast, applied to a newly created native record.
	/// </summary>
	public static AECImpDimensionStyle createObject() {
	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr nativeKey = CyneNix.AECImpDimensionStyle_createObject();
    AECImpDimensionStyle retVal = null;
    if (mt != null)
    {
      mt.AddObject(((AECImpDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, true)));
      retVal = ((AECImpDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, false));
    }
    else
      retVal = ((AECImpDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

	public override UInt16 GetAECType() {
    UInt16 ret = CyneNix.AECImpDimensionStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public void referenceModule() {
    CyneNix.AECImpDimensionStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDimensionStyle_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpDimensionStyle_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// The result code is returned as is and is not turned into an exception by itself.
	/// </summary>
	public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDimensionStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpDimensionStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// The value comes straight from the native record, and nothing on the managed side caches it.
	/// </summary>
	public uint GetChainCount() {
    uint ret = CyneNix.AECImpDimensionStyle_GetChainCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// The new count is passed through without range checks; any limit is enforced natively if at
	/// all.
	/// </summary>
	public void SetChainCount(uint uCCount) {
    CyneNix.AECImpDimensionStyle_SetChainCount(swigCPtr, uCCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
