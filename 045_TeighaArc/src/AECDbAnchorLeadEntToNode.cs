/*
 * Wraps a native lead-entity-to-node anchor, which hangs off the layout-node anchor base, for .NET
 * through CyneNix P/Invoke calls. Besides the lifetime, cast and DXF members that each anchor
 * wrapper has, it exposes two extension lengths, an angle from the node and an indexed list of 2D
 * path offsets. The offset count and each offset are read and written through separate calls, so a
 * caller sets the count first and then fills the indexes. Ownership of returned objects follows
 * the current memory transaction, and each native call ends with a SWIGPendingException check that
 * rethrows native errors.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each accessor is a thin pass-through: values go to and from native code with no managed-side
/// validation or caching.
/// </summary>
public class AECDbAnchorLeadEntToNode : AECDbAnchorEntToLayoutNode {
  /// <summary>
  /// Pointer for this class's own native calls, separate from the upcast pointer the base holds,
  /// and reset to a zero handle when disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorLeadEntToNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorLeadEntToNode_SWIGUpcast(cPtr), cMemoryOwn) {
    // Stores the pointer as received, because this class's entry points expect it rather than the
    // upcast one handed to the base.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbAnchorLeadEntToNode obj) {
    // A null argument yields a zero handle, which native code receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The owning flag is cleared before the native delete, so a second Dispose, or a later
        // Dispose from the base, cannot free the same object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorLeadEntToNode(swigCPtr);
        }
        // After this the handle is zero and the block is skipped on later calls, but base.Dispose
        // still runs each time.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECDbAnchorLeadEntToNode cast(Teigha.Core.OdRxObject pObj) {
    // If a transaction is current, it receives an owning wrapper while the caller gets a
    // non-owning one, so the caller's Dispose leaves the native object alone; otherwise the
    // returned wrapper owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retPtr = CyneNix.AECDbAnchorLeadEntToNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorLeadEntToNode ret = null;
    if (mt != null) {
	    mt.AddObject((AECDbAnchorLeadEntToNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorLeadEntToNode), retPtr, true));
	    ret = (AECDbAnchorLeadEntToNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorLeadEntToNode), retPtr, false);
    }
    else {
	    ret = (AECDbAnchorLeadEntToNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorLeadEntToNode), retPtr, true);
    }
    // Errors raised natively during the cast are held as pending and thrown here, after the
    // wrappers have been created.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Both desc and isA wrap the class descriptor without ownership, so disposing the result never
    // deletes native class data.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorLeadEntToNode_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorLeadEntToNode_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol extension found for protocolClass comes back as a non-owning wrapper.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorLeadEntToNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbAnchorLeadEntToNode createObject() {
    // Ownership of the new instance follows the same transaction rule as cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retPtr = CyneNix.AECDbAnchorLeadEntToNode_createObject();
    AECDbAnchorLeadEntToNode ret = null;
    if (mt != null) {
	    mt.AddObject((AECDbAnchorLeadEntToNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorLeadEntToNode), retPtr, true));
	    ret = (AECDbAnchorLeadEntToNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorLeadEntToNode), retPtr, false);
    }
    else {
	    ret = (AECDbAnchorLeadEntToNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorLeadEntToNode), retPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorLeadEntToNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorLeadEntToNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int status from native reading is cast straight to OdResult.
    int ret = CyneNix.AECDbAnchorLeadEntToNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // No status is returned, so a failure while writing can only surface through the
    // pending-exception check.
    CyneNix.AECDbAnchorLeadEntToNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFirstExtension() {
    // The first and second extensions are separate native values, each with its own getter and
    // setter, and any double is passed through unchecked.
    double ret = CyneNix.AECDbAnchorLeadEntToNode_GetFirstExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFirstExtension(double dExtension) {
    CyneNix.AECDbAnchorLeadEntToNode_SetFirstExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSecondExtension() {
    double ret = CyneNix.AECDbAnchorLeadEntToNode_GetSecondExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSecondExtension(double dExtension) {
    CyneNix.AECDbAnchorLeadEntToNode_SetSecondExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetAngleFromNode() {
    // The angle is stored and returned as given; no unit conversion or normalisation is done in
    // managed code.
    double ret = CyneNix.AECDbAnchorLeadEntToNode_GetAngleFromNode(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAngleFromNode(double dAngle) {
    CyneNix.AECDbAnchorLeadEntToNode_SetAngleFromNode(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetPathOffsetCount() {
    // Tells how many path offsets the indexed accessors below can address.
    uint ret = CyneNix.AECDbAnchorLeadEntToNode_GetPathOffsetCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPathOffsetCount(uint iCount) {
    // Changing the count is a separate step from setting offsets, so after raising it the new
    // indexes should be filled with SetPathOffsetByIndex.
    CyneNix.AECDbAnchorLeadEntToNode_SetPathOffsetCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector2d GetPathOffsetByIndex(uint iIndex) {
    // iIndex is not range-checked here, and the returned vector wrapper does not own its native
    // memory, so disposing it never deletes that vector.
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(CyneNix.AECDbAnchorLeadEntToNode_GetPathOffsetByIndex(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPathOffsetByIndex(uint iIndex, Teigha.Core.OdGeVector2d vOffset) {
    // Only the raw handle of the vector is passed, so vOffset is kept alive until this call
    // returns.
    CyneNix.AECDbAnchorLeadEntToNode_SetPathOffsetByIndex(swigCPtr, iIndex, Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle);
    GC.KeepAlive(vOffset);
    // The pending check runs after KeepAlive, so vOffset stays reachable for the whole native call
    // even when an error is then thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
    // Passes bUpdateAnchor through and converts the native int status to OdResult.
    int ret = CyneNix.AECDbAnchorLeadEntToNode_Reposition(swigCPtr, bUpdateAnchor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  protected new static string getRealClassName(System.IntPtr ptr) {
    // Static and taking a raw pointer, so it works before any wrapper exists for that pointer; new
    // hides the base version.
    string ret = CyneNix.AECDbAnchorLeadEntToNode_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Virtual forwarder to drawableType that subclasses can override; new hides the base member of
    // that name.
    return drawableType();
  } 
}
}
