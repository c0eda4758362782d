/*
 * Wraps a native layout curve tool through a handle; every method forwards to a CyneNix entry
 * point and rethrows any pending native error as a managed exception. Callers get instances from
 * createObject or cast, set the curve's object id, spacing type, offsets, spacing and node count,
 * and read nodes back one at a time or as an array. Wrappers returned for new or cast objects,
 * nodes and the node array are owned by the current memory transaction when there is one, and by
 * the caller otherwise. Dispose deletes the native object only when this wrapper owns it, then
 * runs base.Dispose.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECImpLayoutCurve : AECImpLayoutTool {
  /// <summary>
  /// Holds this class's own native pointer; the base class holds the upcast form. A zero handle
  /// here marks a disposed wrapper.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Guards the owned delete in Dispose so that concurrent calls can't release the native object
  /// twice.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpLayoutCurve(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpLayoutCurve_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpLayoutCurve obj) {
    // Returns a zero handle for a null wrapper, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpLayoutCurve() {
    // Dispose is safe to reach from the finalizer because it checks the handle and the ownership
    // flag before deleting.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // This is a double check under the lock. The ownership flag is cleared before
          // delete_AECImpLayoutCurve, so any later Dispose finds nothing left to delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                     swigCMemOwn = false;
                CyneNix.delete_AECImpLayoutCurve(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroed even when the wrapper never owned the object, so the wrapper stops referring to it
      // either way.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new static AECImpLayoutCurve cast(Teigha.Core.OdRxObject pObj) {
    // When a transaction is current, it keeps the owning wrapper and the caller's wrapper is
    // non-owning. When none is current, the caller's wrapper owns the result and deletes it on
    // Dispose.
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpLayoutCurve_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpLayoutCurve retValue = null;
    if (mTrans != null) {
      mTrans.AddObject((AECImpLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      retValue = (AECImpLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      retValue = (AECImpLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // desc, isA and queryX return non-owning wrappers, so disposing them leaves the native objects
    // in place.
    Teigha.Core.OdRxClass retValue = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpLayoutCurve_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass retValue = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpLayoutCurve_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject retValue = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpLayoutCurve_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public new static AECImpLayoutCurve createObject() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creation uses the same transaction split as cast, and the exception check follows only after
    // the wrapper exists.
    IntPtr cPtr = CyneNix.AECImpLayoutCurve_createObject();
    AECImpLayoutCurve retValue = null;
    if (mTrans != null) {
      mTrans.AddObject((AECImpLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      retValue = (AECImpLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      retValue = (AECImpLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override ushort GetAECType() {
    ushort retValue = CyneNix.AECImpLayoutCurve_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void referenceModule() {
    CyneNix.AECImpLayoutCurve_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The int from native code is cast to OdResult without checking, so codes pass through
    // unchanged.
    int retValue = CyneNix.AECImpLayoutCurve_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)retValue;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpLayoutCurve_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int retValue = CyneNix.AECImpLayoutCurve_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)retValue;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpLayoutCurve_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetCurve() {
    // A new OdDbObjectId wrapper is built on each call and marked as owning the pointer the native
    // side returns.
    Teigha.TD.OdDbObjectId retValue = new Teigha.TD.OdDbObjectId(CyneNix.AECImpLayoutCurve_GetCurve(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void SetCurve(Teigha.TD.OdDbObjectId idCurve) {
    // Only the id's native pointer is passed, so a null id arrives as a null pointer.
    CyneNix.AECImpLayoutCurve_SetCurve(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_AECDefs__SpacingType GetSpacingType() {
    // The spacing type comes back as an opaque pointer wrapper, not as an enum value. It is marked
    // as owning the returned pointer, and SetSpacingType hands such a wrapper's pointer back to
    // native code.
    SWIGTYPE_p_AECDefs__SpacingType retValue = new SWIGTYPE_p_AECDefs__SpacingType(CyneNix.AECImpLayoutCurve_GetSpacingType(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void SetSpacingType(SWIGTYPE_p_AECDefs__SpacingType eType) {
    CyneNix.AECImpLayoutCurve_SetSpacingType(swigCPtr, SWIGTYPE_p_AECDefs__SpacingType.getCPtr(eType));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStartOffset() {
    // Offsets and spacing are plain doubles passed straight through; no sign or range check
    // happens on the managed side.
    double retValue = CyneNix.AECImpLayoutCurve_GetStartOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void SetStartOffset(double dOffset) {
    CyneNix.AECImpLayoutCurve_SetStartOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndOffset() {
    double retValue = CyneNix.AECImpLayoutCurve_GetEndOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void SetEndOffset(double dOffset) {
    CyneNix.AECImpLayoutCurve_SetEndOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSpacing() {
    double retValue = CyneNix.AECImpLayoutCurve_GetSpacing(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void SetSpacing(double dSpacing) {
    CyneNix.AECImpLayoutCurve_SetSpacing(swigCPtr, dSpacing);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetNextNodeIndex() {
    // GetNextNodeIndex and GetNextNodeIndexInc call separate native entry points. No managed field
    // holds a counter, so any next-index state lives in the native object.
    uint retValue = CyneNix.AECImpLayoutCurve_GetNextNodeIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public uint GetNextNodeIndexInc() {
    uint retValue = CyneNix.AECImpLayoutCurve_GetNextNodeIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public uint GetNodeCount() {
    uint retValue = CyneNix.AECImpLayoutCurve_GetNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void SetNodeCount(uint iCount) {
    // The count goes straight to the native object; no node wrappers are created or dropped here.
    CyneNix.AECImpLayoutCurve_SetNodeCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECLayoutCurveNode GetNodeByIndex(uint iIndex) {
    // The index isn't checked against GetNodeCount here. The returned node follows the transaction
    // ownership rule.
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpLayoutCurve_GetNodeByIndex(swigCPtr, iIndex);
    AECLayoutCurveNode retValue = null;
    if (mTrans != null) {
      mTrans.AddObject((AECLayoutCurveNode)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      retValue = (AECLayoutCurveNode)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      retValue = (AECLayoutCurveNode)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public AECImpArray GetNodes() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // All nodes come back as one AECImpArray wrapper, owned by the transaction when one is
    // current.
    IntPtr cPtr = CyneNix.AECImpLayoutCurve_GetNodes(swigCPtr);
    AECImpArray retValue = null;
    if (mTrans != null) {
      mTrans.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      retValue = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      retValue = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override void SubClose() {
    // Overrides the base close step and forwards it to the native layout curve implementation.
    CyneNix.AECImpLayoutCurve_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
