/*
 * Wraps a native area-group object so managed code can read and change it: a name, a style id, a
 * proposal-names id, lists of member area ids and nested area-group ids, and several lock and
 * permission flags. Each method passes the stored native handle to a matching CyneNix entry point,
 * then checks CyneNix.SWIGPendingException and rethrows any error the native side recorded during
 * that call. Instances come from createObject or cast, and who owns the native object depends on
 * whether a MemoryTransaction is current. Dispose or the finalizer releases the native object at
 * most once.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECImpAreaGroup : AECImpGeo {
  /// <summary>
  /// Handle to the native object at this class's own type. The base class was given the upcast
  /// pointer, so both refer to the same native object. Dispose zeroes this handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// A null argument yields a zero handle, so callers can pass a missing object straight to a
  /// native call without checking for null first.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECImpAreaGroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// cMemoryOwn goes to the base and ends up in swigCMemOwn; when it is true, Dispose deletes the
  /// native object. The base receives the upcast pointer, while this class keeps the unconverted
  /// one.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpAreaGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpAreaGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Makes the ownership check and the delete in Dispose atomic when the finalizer thread and an
  /// explicit caller race.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~AECImpAreaGroup() {
    Dispose();
  }

  public override void Dispose() {
    // The handle and ownership test is repeated inside the lock, so two concurrent callers delete
    // the object only once. Ownership is cleared before the delete, so swigCMemOwn is already
    // false when base.Dispose runs. A second call finds a zero handle and goes straight to the
    // base.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpAreaGroup(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // After this, any later member call passes IntPtr.Zero to native code instead of a pointer
      // to a deleted object.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Returns pObj viewed as an area group by wrapping the pointer that AECImpAreaGroup_cast yields.
  /// </summary>
  public static new AECImpAreaGroup cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpAreaGroup_cast(OdRxObject.getCPtr(pObj));
    AECImpAreaGroup ret = null;
    // When a transaction is current, the transaction receives an owning wrapper and the caller
    // gets a second, non-owning wrapper for the same pointer. Disposing the returned object
    // therefore never deletes the native object. With no transaction, the returned wrapper owns
    // the object and deletes it on Dispose.
    if (mtr != null) {
      mtr.AddObject((AECImpAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Native errors are queued rather than thrown across the boundary. This line rethrows one
    // after ownership has already been arranged.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the result leaves the native
    // descriptor alive. isA and queryX follow the same rule.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpAreaGroup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpAreaGroup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpAreaGroup_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native area group. Ownership follows the same transaction rule as cast.
  /// </summary>
  public static new AECImpAreaGroup createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpAreaGroup_createObject();
    AECImpAreaGroup ret = null;
    if (mtr != null) {
      mtr.AddObject((AECImpAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpAreaGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpAreaGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this group's fields from an extended DWG filer and returns the native status code.
  /// </summary>
  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECImpAreaGroup_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the read, the write returns nothing, so a failure here can only surface as a rethrown
  /// pending exception.
  /// </summary>
  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpAreaGroup_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECImpAreaGroup_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpAreaGroup_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdDbObjectId GetStyle() {
    // Passing true makes the returned id wrapper own the native id it wraps, unlike the non-owning
    // OdRxClass results above.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECImpAreaGroup_GetStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetStyle(OdDbObjectId idStyle) {
    CyneNix.AECImpAreaGroup_SetStyle(swigCPtr, OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = CyneNix.AECImpAreaGroup_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECImpAreaGroup_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetProposalNames() {
    // The proposal names are reached through an object id rather than returned as strings.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECImpAreaGroup_GetProposalNames(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProposalNames(OdDbObjectId idProposalNames) {
    CyneNix.AECImpAreaGroup_SetProposalNames(swigCPtr, OdDbObjectId.getCPtr(idProposalNames));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pair this with GetAreaByIndex to walk the member areas. Nested groups have their own count and
  /// index pair below, and both indices are unsigned.
  /// </summary>
  public uint GetAreaCount() {
    uint ret = CyneNix.AECImpAreaGroup_GetAreaCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetAreaByIndex(uint iIndex) {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECImpAreaGroup_GetAreaByIndex(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetAreaGroupCount() {
    uint ret = CyneNix.AECImpAreaGroup_GetAreaGroupCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetAreaGroupByIndex(uint iIndex) {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECImpAreaGroup_GetAreaGroupByIndex(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members are identified by object id. Areas and nested groups have separate add and remove
  /// calls, matching their separate count and index pairs.
  /// </summary>
  public void AddArea(OdDbObjectId idArea) {
    CyneNix.AECImpAreaGroup_AddArea(swigCPtr, OdDbObjectId.getCPtr(idArea));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveArea(OdDbObjectId idArea) {
    CyneNix.AECImpAreaGroup_RemoveArea(swigCPtr, OdDbObjectId.getCPtr(idArea));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddAreaGroup(OdDbObjectId idAreaGroup) {
    CyneNix.AECImpAreaGroup_AddAreaGroup(swigCPtr, OdDbObjectId.getCPtr(idAreaGroup));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAreaGroup(OdDbObjectId idAreaGroup) {
    CyneNix.AECImpAreaGroup_RemoveAreaGroup(swigCPtr, OdDbObjectId.getCPtr(idAreaGroup));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each flag getter and setter goes straight to native code with no managed caching, so a value
  /// that was set is read back from the native object.
  /// </summary>
  public bool IsGroupLocked() {
    bool ret = CyneNix.AECImpAreaGroup_IsGroupLocked(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGroupLocked(bool bLocked) {
    CyneNix.AECImpAreaGroup_SetGroupLocked(swigCPtr, bLocked);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSubgroupLocked() {
    bool ret = CyneNix.AECImpAreaGroup_IsSubgroupLocked(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the setter paired with IsSubgroupLocked, despite the extra s in its name.
  /// </summary>
  public void SetsSubgroupLocked(bool bLocked) {
    CyneNix.AECImpAreaGroup_SetsSubgroupLocked(swigCPtr, bLocked);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// MayIncludeAreas, MayIncludeAreaGroups, MayCalculateArea and MayCalculatePerimeter each have a
  /// matching setter taking a bool. The managed side keeps none of these values.
  /// </summary>
  public bool MayIncludeAreas() {
    bool ret = CyneNix.AECImpAreaGroup_MayIncludeAreas(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMayIncludeAreas(bool bIncludes) {
    CyneNix.AECImpAreaGroup_SetMayIncludeAreas(swigCPtr, bIncludes);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool MayIncludeAreaGroups() {
    bool ret = CyneNix.AECImpAreaGroup_MayIncludeAreaGroups(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMayIncludeAreaGroups(bool bIncludes) {
    CyneNix.AECImpAreaGroup_SetMayIncludeAreaGroups(swigCPtr, bIncludes);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool MayCalculateArea() {
    bool ret = CyneNix.AECImpAreaGroup_MayCalculateArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMayCalculateArea(bool bCalc) {
    CyneNix.AECImpAreaGroup_SetMayCalculateArea(swigCPtr, bCalc);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool MayCalculatePerimeter() {
    bool ret = CyneNix.AECImpAreaGroup_MayCalculatePerimeter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMayCalculatePerimeter(bool bCalc) {
    CyneNix.AECImpAreaGroup_SetMayCalculatePerimeter(swigCPtr, bCalc);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to the native SubClose for this group. The managed side does nothing else here.
  /// </summary>
  public override void SubClose() {
    CyneNix.AECImpAreaGroup_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
