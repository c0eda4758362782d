/*
 * Wraps a native dimension group so managed code can create or cast one, walk its dimension chains
 * and the points and references in each, attach or detach dimensioned objects, file its fields to
 * DWG or DXF, and get or set its style and text flip flag. Each member passes swigCPtr to the
 * matching CyneNix entry point and then rethrows any exception the native side left pending, so
 * errors surface only after the native call has returned. The swigCMemOwn flag records whether
 * this wrapper owns the native object, and Dispose reads it to decide whether to delete.
 */
namespace Teigha.Arc {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

public class AECImpDimensionGroup : AECImpGeo {
	/// <summary>
	/// Pointer to the native object as its own type; the base class keeps the upcast pointer.
	/// Wrapping it in a HandleRef keeps this wrapper reachable while a native call uses it.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// Lock for this instance only, used in Dispose so that concurrent disposals of the same
	/// wrapper delete the native object at most once.
	/// </summary>
	private object _lock = new object();

	/// <summary>
	/// The base receives the pointer converted by the upcast call, while this class keeps the
	/// pointer as given, so base and derived calls each pass the address their native type expects.
	/// cMemoryOwn decides whether Dispose will delete the native object.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public AECImpDimensionGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpDimensionGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

	/// <summary>
	/// A null wrapper yields a zero handle, so a null argument reaches native code as a null
	/// pointer instead of throwing here.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static HandleRef getCPtr(AECImpDimensionGroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	/// <summary>
	/// Runs Dispose when the wrapper was never disposed explicitly.
	/// </summary>
	~AECImpDimensionGroup() {
    Dispose();
  }

	/// <summary>
	/// Deletes the native object only if the handle is nonzero and this wrapper owns it. Ownership
	/// is cleared before the delete, so a second Dispose skips it. The handle is then zeroed,
	/// finalization is suppressed, and the base releases its part.
	/// </summary>
	public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (_lock) {
          // The outer checks ran without the lock, so they are repeated here before deleting.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpDimensionGroup(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // From here on, member calls pass a zero handle to native code.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

	/// <summary>
	/// Converts any object to this type on the native side. With a current memory transaction, an
	/// owning wrapper goes to the transaction and the caller gets a second, non-owning wrapper over
	/// the same native key, so the transaction controls the release. Without one, the caller's
	/// wrapper owns the object.
	/// </summary>
	public static AECImpDimensionGroup cast(Teigha.Core.OdRxObject pObj) {
	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr nativeKey = CyneNix.AECImpDimensionGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpDimensionGroup retVal = null;
    if (mt != null)
    {
      mt.AddObject(((AECImpDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, true)));
      retVal = ((AECImpDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, false));
    }
    else
      retVal = ((AECImpDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, true));
    // The pending check runs after the wrappers are built, so one may already be registered with
    // the transaction when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

	/// <summary>
	/// Returns the class descriptor as a non-owning wrapper, so disposing it deletes nothing.
	/// </summary>
	public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDimensionGroup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDimensionGroup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// The result is a non-owning wrapper typed only as OdRxObject; callers cast it to the protocol
	/// class they asked for.
	/// </summary>
	public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDimensionGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// Uses the same transaction split as cast: under a current transaction, two wrappers share the
	/// new native object and only the one held by the transaction owns it.
	/// </summary>
	public static AECImpDimensionGroup createObject() {
	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr nativeKey = CyneNix.AECImpDimensionGroup_createObject();
    AECImpDimensionGroup retVal = null;
    if (mt != null)
    {
      mt.AddObject(((AECImpDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, true)));
      retVal = ((AECImpDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, false));
    }
    else
      retVal = ((AECImpDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(nativeKey, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

	public override UInt16 GetAECType() {
    UInt16 ret = CyneNix.AECImpDimensionGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public void referenceModule() {
    CyneNix.AECImpDimensionGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// The native result code is returned unchanged; a failure code becomes an exception only if
	/// native code also left one pending.
	/// </summary>
	public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDimensionGroup_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpDimensionGroup_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDimensionGroup_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpDimensionGroup_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public override Teigha.TD.OdDbObjectId GetStyle() {
    // The returned id wrapper is created with ownership true, unlike the non-owning point and
    // reference wrappers below.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpDimensionGroup_GetStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECImpDimensionGroup_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public override void SubClose() {
    CyneNix.AECImpDimensionGroup_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// This count, GetReferenceCountInDimensionChain and GetPointCount give the bounds for looping
	/// over chains and their entries; the managed side checks no index before passing it on.
	/// </summary>
	public uint GetDimensionChainCount() {
    uint ret = CyneNix.AECImpDimensionGroup_GetDimensionChainCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public uint GetReferenceCountInDimensionChain(uint iDimensionChainIndex) {
    uint ret = CyneNix.AECImpDimensionGroup_GetReferenceCountInDimensionChain(swigCPtr, iDimensionChainIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// The returned reference wrapper does not own its native object, so disposing it deletes
	/// nothing.
	/// </summary>
	public SWIGTYPE_p_AECSmartReference GetReferenceInDimensionChainByIndex(uint iDimensionChainIndex, uint iIndex) {
    SWIGTYPE_p_AECSmartReference ret = new SWIGTYPE_p_AECSmartReference(CyneNix.AECImpDimensionGroup_GetReferenceInDimensionChainByIndex(swigCPtr, iDimensionChainIndex, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public uint GetPointCount(uint iChain) {
    uint ret = CyneNix.AECImpDimensionGroup_GetPointCount(swigCPtr, iChain);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// The point wrapper is non-owning, like the reference wrapper above.
	/// </summary>
	public AECDimPoint GetPointByIndex(uint iChain, uint iPoint) {
    AECDimPoint ret = new AECDimPoint(CyneNix.AECImpDimensionGroup_GetPointByIndex(swigCPtr, iChain, iPoint), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// iChainIndex goes to native code unchecked, and the point travels as its native handle.
	/// </summary>
	public void AddNonAssociativePointToChain(uint iChainIndex, AECDimPoint ptDim) {
    CyneNix.AECImpDimensionGroup_AddNonAssociativePointToChain(swigCPtr, iChainIndex, AECDimPoint.getCPtr(ptDim));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// Passes idPathToNewObj alongside the object id; the one-argument overload below calls a
	/// separate native entry that takes no path id.
	/// </summary>
	public Teigha.Core.OdResult AttachDimObject(Teigha.TD.OdDbObjectId idNewObject, Teigha.TD.OdDbObjectId idPathToNewObj) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDimensionGroup_AttachDimObject__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idNewObject), Teigha.TD.OdDbObjectId.getCPtr(idPathToNewObj));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public Teigha.Core.OdResult AttachDimObject(Teigha.TD.OdDbObjectId idNewObject) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDimensionGroup_AttachDimObject__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idNewObject));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// Mirrors the AttachDimObject pair: this overload sends a path id, and the next one calls a
	/// native entry without one.
	/// </summary>
	public Teigha.Core.OdResult DetachDimObject(Teigha.TD.OdDbObjectId idObject, Teigha.TD.OdDbObjectId idPathToObj) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDimensionGroup_DetachDimObject__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject), Teigha.TD.OdDbObjectId.getCPtr(idPathToObj));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public Teigha.Core.OdResult DetachDimObject(Teigha.TD.OdDbObjectId idObject) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDimensionGroup_DetachDimObject__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public bool isTextPositionFlipped() {
    bool ret = CyneNix.AECImpDimensionGroup_isTextPositionFlipped(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// Stores the flag read back by isTextPositionFlipped.
	/// </summary>
	public void setTextPositionFlipped(bool bFlip) {
    CyneNix.AECImpDimensionGroup_setTextPositionFlipped(swigCPtr, bFlip);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
