/*
 * Wraps a native AECGeNestedGridEdgeDef object so managed code can create, cast, query and edit
 * it, and every call is forwarded to a CyneNix function together with the stored pointer. The
 * constructor keeps the raw pointer for this class and hands the upcast pointer to the base, so
 * each level of the hierarchy calls native code with the pointer it expects. Whether native memory
 * is deleted depends on the cMemoryOwn flag and on the current MemoryTransaction, and Dispose
 * deletes at most once. After each native call, a pending native exception is checked and
 * rethrown, so a failure surfaces as a managed exception before any result is returned.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Several members below are declared new virtual, which starts a fresh virtual slot, so a call
/// made through an AECImpObj reference reaches the base version and not these.
/// </summary>
public class AECGeNestedGridEdgeDef : AECImpObj {
  /// <summary>
  /// Native pointer typed for this class, separate from the upcast pointer held by the base;
  /// Dispose sets it to zero, so later native calls receive a null handle.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();
  /// <summary>
  /// Builds a wrapper over an existing native pointer; cMemoryOwn goes to the base and decides
  /// whether Dispose deletes the native object or only drops the handle.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridEdgeDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridEdgeDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridEdgeDef obj) {
    // A null wrapper yields a zero handle, so native functions receive a null pointer instead of
    // the code dereferencing a null reference here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance stops two concurrent Dispose calls from both passing the zero check and
    // deleting the same native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose can never reach the
          // delete a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridEdgeDef(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the memory, so every later
        // Dispose skips straight to the base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs on every call, even when this level already had a zero handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With no current MemoryTransaction, the caller gets an owning wrapper. Otherwise, an owning
  /// wrapper over the same pointer goes to the transaction and the caller gets a second, non-owning
  /// one. For example, inside a transaction two wrappers share one pointer, and disposing the
  /// returned one never deletes the native object.
  /// </summary>
  public new static AECGeNestedGridEdgeDef cast(Teigha.Core.OdRxObject pObj) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECGeNestedGridEdgeDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); AECGeNestedGridEdgeDef retObj = null; if (mt is null) retObj = (AECGeNestedGridEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridEdgeDef), ret, true); else { mt.AddObject((AECGeNestedGridEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridEdgeDef), ret, true)); retObj = (AECGeNestedGridEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridEdgeDef), ret, false); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return retObj; }
  /// <summary>
  /// Static, so no instance pointer is passed; the descriptor is wrapped with ownership false, so
  /// this wrapper's Dispose issues no delete for it.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridEdgeDef_desc(), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Unlike desc, this passes the object's own pointer, so the answer comes from the native
  /// instance and not from the static class.
  /// </summary>
  public new virtual Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridEdgeDef_isA(swigCPtr), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The result is wrapped through odrxCreateObjectInternal with ownership false, whatever the
  /// transaction state.
  /// </summary>
  public new virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridEdgeDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Creates a new native object and applies the same ownership split as cast, based on whether a
  /// MemoryTransaction is active.
  /// </summary>
  public new static AECGeNestedGridEdgeDef createObject() { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECGeNestedGridEdgeDef_createObject(); AECGeNestedGridEdgeDef retObj = null; if (mt is null) retObj = (AECGeNestedGridEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridEdgeDef), ret, true); else { mt.AddObject((AECGeNestedGridEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridEdgeDef), ret, true)); retObj = (AECGeNestedGridEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridEdgeDef), ret, false); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return retObj; }
  public new virtual ushort GetAECType() { ushort ret = CyneNix.AECGeNestedGridEdgeDef_GetAECType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Returns nothing, so a failure can only show up through the pending exception check.
  /// </summary>
  public void referenceModule() { CyneNix.AECGeNestedGridEdgeDef_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// The native status is cast to OdResult and returned, so an error status comes back as a value;
  /// a pending native exception is thrown instead of returned.
  /// </summary>
  public new virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) { Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECGeNestedGridEdgeDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// There is no return value, so write errors surface only through the pending exception check.
  /// </summary>
  public new virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECGeNestedGridEdgeDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// The index is read-only here, since this class exposes no setter for it.
  /// </summary>
  public ushort GetIndex() { ushort ret = CyneNix.AECGeNestedGridEdgeDef_GetIndex(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public string GetName() { string ret = CyneNix.AECGeNestedGridEdgeDef_GetName(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The string goes to native code as given, with no null or empty check on the managed side.
  /// </summary>
  public void SetName(string strEdgeDefName) { CyneNix.AECGeNestedGridEdgeDef_SetName(swigCPtr, strEdgeDefName); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Width, depth, the offsets and the profile rotation are plain doubles passed to and from native
  /// code, with no range check or conversion on this side.
  /// </summary>
  public double GetWidth() { double ret = CyneNix.AECGeNestedGridEdgeDef_GetWidth(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetWidth(double dWidth) { CyneNix.AECGeNestedGridEdgeDef_SetWidth(swigCPtr, dWidth); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetDepth() { double ret = CyneNix.AECGeNestedGridEdgeDef_GetDepth(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetDepth(double dDepth) { CyneNix.AECGeNestedGridEdgeDef_SetDepth(swigCPtr, dDepth); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetXOffset() { double ret = CyneNix.AECGeNestedGridEdgeDef_GetXOffset(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetXOffset(double dXOffset) { CyneNix.AECGeNestedGridEdgeDef_SetXOffset(swigCPtr, dXOffset); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetYOffset() { double ret = CyneNix.AECGeNestedGridEdgeDef_GetYOffset(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetYOffset(double dYOffset) { CyneNix.AECGeNestedGridEdgeDef_SetYOffset(swigCPtr, dYOffset); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetStartOffset() { double ret = CyneNix.AECGeNestedGridEdgeDef_GetStartOffset(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetStartOffset(double dStartOffset) { CyneNix.AECGeNestedGridEdgeDef_SetStartOffset(swigCPtr, dStartOffset); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetEndOffset() { double ret = CyneNix.AECGeNestedGridEdgeDef_GetEndOffset(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetEndOffset(double dEndOffset) { CyneNix.AECGeNestedGridEdgeDef_SetEndOffset(swigCPtr, dEndOffset); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Unlike GetMaterial, the returned id follows the transaction rule: it is owning when no
  /// transaction is active, and otherwise non-owning with an owning copy handed to the transaction.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetProfileDefinition() { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECGeNestedGridEdgeDef_GetProfileDefinition(swigCPtr); Teigha.TD.OdDbObjectId retObj = null; if (mt is null) retObj = new Teigha.TD.OdDbObjectId(ret, true); else { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); retObj = new Teigha.TD.OdDbObjectId(ret, false); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return retObj; }
  public void SetProfileDefinition(Teigha.TD.OdDbObjectId hpidProfileDef) { CyneNix.AECGeNestedGridEdgeDef_SetProfileDefinition(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(hpidProfileDef)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetProfileRotation() { double ret = CyneNix.AECGeNestedGridEdgeDef_GetProfileRotation(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetProfileRotation(double dRotation) { CyneNix.AECGeNestedGridEdgeDef_SetProfileRotation(swigCPtr, dRotation); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Each flag pair below forwards a bool unchanged in both directions.
  /// </summary>
  public bool IsAutoAdjustWidth() { bool ret = CyneNix.AECGeNestedGridEdgeDef_IsAutoAdjustWidth(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetIsAutoAdjustWidth(bool bAutoAdjustWidth) { CyneNix.AECGeNestedGridEdgeDef_SetIsAutoAdjustWidth(swigCPtr, bAutoAdjustWidth); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public bool IsAutoAdjustDepth() { bool ret = CyneNix.AECGeNestedGridEdgeDef_IsAutoAdjustDepth(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetIsAutoAdjustDepth(bool bAutoAdjustDepth) { CyneNix.AECGeNestedGridEdgeDef_SetIsAutoAdjustDepth(swigCPtr, bAutoAdjustDepth); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public bool IsMirrorInX() { bool ret = CyneNix.AECGeNestedGridEdgeDef_IsMirrorInX(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetIsMirrorInX(bool bMirrorInX) { CyneNix.AECGeNestedGridEdgeDef_SetIsMirrorInX(swigCPtr, bMirrorInX); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public bool IsMirrorInY() { bool ret = CyneNix.AECGeNestedGridEdgeDef_IsMirrorInY(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetIsMirrorInY(bool bMirrorInY) { CyneNix.AECGeNestedGridEdgeDef_SetIsMirrorInY(swigCPtr, bMirrorInY); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// The returned id is wrapped with ownership false whatever the transaction state, so disposing
  /// it never deletes the native id.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetMaterial() { Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECGeNestedGridEdgeDef_GetMaterial(swigCPtr), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetMaterial(Teigha.TD.OdDbObjectId id) { CyneNix.AECGeNestedGridEdgeDef_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Static and given a raw pointer, so it can be called without any wrapper instance for that
  /// pointer.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECGeNestedGridEdgeDef_getRealClassName(ptr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
}
}
