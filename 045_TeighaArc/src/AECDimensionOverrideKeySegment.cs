/*
 * Extends the logical override key with two native point lists, a start list and an end list, each
 * read and written through a count and an indexed get or set. Every call passes swigCPtr to a
 * CyneNix entry point and rethrows any pending native exception afterward. Creation and casting
 * follow the parent's transaction-aware ownership rule. The class-level members declared with new
 * hide the parent's static ones, so calling desc, cast or createObject through this type reaches
 * this class's native entries. Dispose deletes only this level's native object and then hands off
 * to the parent's Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDimensionOverrideKeySegment : AECDimensionOverrideKeyLogical {
  /// <summary>
  /// Separate from the parent's private swigCPtr, which the base constructor set from the upcast
  /// pointer, so each level calls native code through its own view of the object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The pointer is upcast for the parent while the original is kept here. Both levels take the
  /// same cMemoryOwn, but only the first Dispose to run while it is true performs the delete.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideKeySegment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideKeySegment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, which lets native calls taking an optional segment get a
  /// null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideKeySegment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs before the parent's Dispose: it clears the shared ownership flag, deletes through this
  /// class's entry, and zeroes its handle. The parent then sees the flag false, skips its own
  /// delete and only clears its handle. A repeated call finds a zero handle here and skips the
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero)
      {
      if (swigCMemOwn) {
      swigCMemOwn = false;
        CyneNix.delete_AECDimensionOverrideKeySegment(swigCPtr);
      }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// <summary>
/// Hides the parent's cast through new. Inside a transaction, the transaction receives the owning
/// wrapper and the caller a second, non-owning wrapper over the same pointer.
/// </summary>
public static new AECDimensionOverrideKeySegment cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDimensionOverrideKeySegment_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideKeySegment ret = null;
    if (tr != null) {
      tr.AddObject((AECDimensionOverrideKeySegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegment), res, true));
      ret = (AECDimensionOverrideKeySegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegment), res, false);
    } else {
      ret = (AECDimensionOverrideKeySegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegment), res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the parent's desc, so a call made through this type yields this class's descriptor,
  /// wrapped without ownership.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeySegment_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The override ensures that a segment held through a parent-typed reference still reports the
  /// segment class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeySegment_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideKeySegment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without a transaction, the caller owns the new native object and should dispose it; with one,
  /// the returned wrapper does not own it.
  /// </summary>
  public static new AECDimensionOverrideKeySegment createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDimensionOverrideKeySegment_createObject();
    AECDimensionOverrideKeySegment ret = null;
    if (tr != null) {
      tr.AddObject((AECDimensionOverrideKeySegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegment), res, true));
      ret = (AECDimensionOverrideKeySegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegment), res, false);
    } else {
      ret = (AECDimensionOverrideKeySegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegment), res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Overrides the parent's virtual, so the native type code comes from this class whenever the
  /// runtime object is a segment.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideKeySegment_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides rather than overrides the parent's method, so this native entry runs only when the
  /// reference is typed as a segment or a subtype.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDimensionOverrideKeySegment_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
/// <summary>
/// As in the parent, the native int status is cast straight to OdResult.
/// </summary>
public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDimensionOverrideKeySegment_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideKeySegment_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// The count comes back from native code on each call; no managed copy of the list is kept.
  /// </summary>
  public uint GetStartPointCount() {
    uint ret = CyneNix.AECDimensionOverrideKeySegment_GetStartPointCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the size is sent; what native code does to existing entries on a resize is not handled
  /// here.
  /// </summary>
  public void SetStartPointCount(uint iSize) {
    CyneNix.AECDimensionOverrideKeySegment_SetStartPointCount(swigCPtr, iSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The point is wrapped with ownership false, so this wrapper does not free the native point. The
  /// index goes to native code unchecked.
  /// </summary>
  public AECDimPoint GetStartPointAt(uint iIndex) {
    AECDimPoint ret = new AECDimPoint(CyneNix.AECDimensionOverrideKeySegment_GetStartPointAt(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the point's handle, not a managed copy; any index checking happens past this call.
  /// </summary>
  public void SetStartPointAt(uint iIndex, AECDimPoint ptDim) {
    CyneNix.AECDimensionOverrideKeySegment_SetStartPointAt(swigCPtr, iIndex, AECDimPoint.getCPtr(ptDim));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Mirrors GetStartPointCount for the second, independent list.
  /// </summary>
  public uint GetEndPointCount() {
    uint ret = CyneNix.AECDimensionOverrideKeySegment_GetEndPointCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changing this count does not touch the start list.
  /// </summary>
  public void SetEndPointCount(uint iSize) {
    CyneNix.AECDimensionOverrideKeySegment_SetEndPointCount(swigCPtr, iSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// As with GetStartPointAt, the result is a non-owning wrapper, and iIndex is not range-checked
  /// in managed code.
  /// </summary>
  public AECDimPoint GetEndPointAt(uint iIndex) {
    AECDimPoint ret = new AECDimPoint(CyneNix.AECDimensionOverrideKeySegment_GetEndPointAt(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The write goes to the end list only, at the index given.
  /// </summary>
  public void SetEndPointAt(uint iIndex, AECDimPoint ptDim) {
    CyneNix.AECDimensionOverrideKeySegment_SetEndPointAt(swigCPtr, iIndex, AECDimPoint.getCPtr(ptDim));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Hides the parent's static version, so calling it through this class uses the segment's native
  /// entry on the raw pointer.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverrideKeySegment_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }  
}
}
