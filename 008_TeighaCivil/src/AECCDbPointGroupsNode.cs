/*
 * Wraps a native point-groups tree node so managed code can create, cast, file and query it. Each
 * method passes the stored native handle to a CyneNix entry point, then rethrows any native error
 * that CyneNix recorded as pending. Objects returned by cast or createObject follow the current
 * memory transaction when there is one: the transaction gets the owning wrapper and the caller
 * gets a non-owning one. Dispose deletes the native object at most once, and only when this
 * wrapper owns it. The node holds label and point style ids and point group ids, which are read by
 * count and index.
 */
namespace Teigha.Civil { 

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECCDbPointGroupsNode : AECCDbTreeNode {
  /// <summary>
  /// Pointer to this class's view of the native object, kept apart from the base wrapper, which
  /// receives the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Lock for this instance, so an explicit Dispose racing the finalizer deletes the native object
  /// only once.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCDbPointGroupsNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbPointGroupsNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbPointGroupsNode obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // wrapper raising a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbPointGroupsNode() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Ownership is rechecked inside the lock and cleared before the delete, so a second
          // Dispose, such as the finalizer after an explicit call, skips the delete; the handle is
          // zeroed either way.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbPointGroupsNode(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Running the finalizer would only repeat this release, so it is suppressed before the base
    // class disposes its own state.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECCDbPointGroupsNode cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECCDbPointGroupsNode_cast(OdRxObject.getCPtr(pObj));
    AECCDbPointGroupsNode ret = null;
    // With a transaction, the owning wrapper goes to the transaction and the caller gets a second
    // wrapper with ownership false, so disposing it leaves the native object alone; without one,
    // the returned wrapper owns it.
    if (txn != null) {
      txn.AddObject(ret = (AECCDbPointGroupsNode)Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECCDbPointGroupsNode)Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else {
      ret = ((AECCDbPointGroupsNode)Helpers.odrxCreateObjectInternal(pRet, true));
    }
    // CyneNix records a native error as pending, and it surfaces here as a managed exception after
    // the wrapper is built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // Class descriptors are wrapped without ownership, so disposing the result does not delete the
    // native descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointGroupsNode_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointGroupsNode_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointGroupsNode_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCDbPointGroupsNode createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECCDbPointGroupsNode_createObject();
    AECCDbPointGroupsNode ret = null;
    // Same split as cast: the transaction holds the owner and the caller holds a non-owning
    // wrapper.
    if (txn != null) {
      txn.AddObject(ret = (AECCDbPointGroupsNode)Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECCDbPointGroupsNode)Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else {
      ret = ((AECCDbPointGroupsNode)Helpers.odrxCreateObjectInternal(pRet, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbPointGroupsNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCDbPointGroupsNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECCDbPointGroupsNode_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECCDbPointGroupsNode_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetLabelStyle() {
    // The id wrapper is created with ownership of the returned native id.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbPointGroupsNode_GetLabelStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabelStyle(OdDbObjectId value) {
    CyneNix.AECCDbPointGroupsNode_SetLabelStyle(swigCPtr, OdDbObjectId.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetPointStyle() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbPointGroupsNode_GetPointStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointStyle(OdDbObjectId value) {
    CyneNix.AECCDbPointGroupsNode_SetPointStyle(swigCPtr, OdDbObjectId.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool AddPointGroup(OdDbObjectId idGroup) {
    bool ret = CyneNix.AECCDbPointGroupsNode_AddPointGroup(swigCPtr, OdDbObjectId.getCPtr(idGroup));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetAllPointsGroup() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbPointGroupsNode_GetAllPointsGroup(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPointGroupCount() {
    uint ret = CyneNix.AECCDbPointGroupsNode_GetPointGroupCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetPointGroup(uint iIndex) {
    // The index reaches the native side unchecked; GetPointGroupCount gives how many entries
    // exist.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbPointGroupsNode_GetPointGroup(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetConvertedPG(OdDbObjectId idPointGroup) {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbPointGroupsNode_GetConvertedPG(swigCPtr, OdDbObjectId.getCPtr(idPointGroup)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void composeForLoad(SaveType format, DwgVersion version, OdDbAuditInfo pAuditInfo) {
    // Both enums are passed as their underlying int values.
    CyneNix.AECCDbPointGroupsNode_composeForLoad(swigCPtr, (int)format, (int)version, OdDbAuditInfo.getCPtr(pAuditInfo));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
