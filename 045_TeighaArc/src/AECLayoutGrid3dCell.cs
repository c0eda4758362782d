/*
 * Extends the two-dimensional layout-grid cell with a cell number along Z and a settable cell
 * plane. The X and Y numbers are inherited and travel through the base class's upcast handle,
 * while Z and plane calls use this class's own handle. Wrapper creation, ownership through the
 * current transaction, pending-exception rethrow and guarded disposal follow the same pattern as
 * the parent. Dispose deletes this layer's native object, if owned, before handing over to the
 * parent's Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECLayoutGrid3dCell : AECLayoutGrid2dCell {
  /// <summary>
  /// Shadows the parent's private handle field: three layers of the class chain each keep their own
  /// pointer to the same native object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Passes the upcast pointer to AECLayoutGrid2dCell, which upcasts again for its own base, so
  /// every layer ends up with a pointer of its own type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECLayoutGrid3dCell(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLayoutGrid3dCell_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECLayoutGrid3dCell obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Because the ownership flag is cleared before the native delete, the parent Dispose that
  /// follows finds it false. The zeroed handle makes a second call skip the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECLayoutGrid3dCell(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Declared new and static, so AECLayoutGrid2dCell.cast still returns the parent type. If a
  /// transaction is active, it owns one wrapper and the caller gets a second, non-owning one.
  /// </summary>
  public static new AECLayoutGrid3dCell cast(Teigha.Core.OdRxObject pObj) {
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutGrid3dCell_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECLayoutGrid3dCell ret = null;
    if(mt != null) {
      mt.AddObject((AECLayoutGrid3dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dCell), cPtr, true));
      ret = (AECLayoutGrid3dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dCell), cPtr, false);
    }
    else {
      ret = (AECLayoutGrid3dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dCell), cPtr, true);
    }
    // Checked after wrapping, as in the parent.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutGrid3dCell_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutGrid3dCell_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLayoutGrid3dCell_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership again depends on whether a transaction is active.
  /// </summary>
  public new static AECLayoutGrid3dCell createObject() {
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutGrid3dCell_createObject();
    AECLayoutGrid3dCell ret = null;
    if(mt != null) {
      mt.AddObject((AECLayoutGrid3dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dCell), cPtr, true));
      ret = (AECLayoutGrid3dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dCell), cPtr, false);
    }
    else {
      ret = (AECLayoutGrid3dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dCell), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECLayoutGrid3dCell_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides rather than overrides the parent method, so a call through an AECLayoutGrid2dCell
  /// reference runs the parent's native entry point instead.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECLayoutGrid3dCell_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECLayoutGrid3dCell_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECLayoutGrid3dCell_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Z number is unsigned like X and Y, which come from the parent.
  /// </summary>
  public uint GetCellNumberAlongZ() {
    uint ret = CyneNix.AECLayoutGrid3dCell_GetCellNumberAlongZ(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCellNumberAlongZ(uint uiZPosition) {
    CyneNix.AECLayoutGrid3dCell_SetCellNumberAlongZ(swigCPtr, uiZPosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// An override, so a call through a parent reference still reaches this native entry point. The
  /// int result is cast to Cell3dPlane unchecked.
  /// </summary>
  public override Cell3dPlane GetCellPlane() {
    int ret = CyneNix.AECLayoutGrid3dCell_GetCellPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Cell3dPlane)ret;
  }

  /// <summary>
  /// The enum is sent as its int value. No setter exists on the parent, so this is reachable only
  /// through a reference of this type.
  /// </summary>
  public void SetCellPlane(Cell3dPlane ePlane) {
    CyneNix.AECLayoutGrid3dCell_SetCellPlane(swigCPtr, (int)ePlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Raw-pointer lookup that hides the parent's version.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECLayoutGrid3dCell_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
