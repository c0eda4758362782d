/*
 * Wraps a native layout-grid cell so .NET code can use it. Each method passes the stored native
 * handle to a matching CyneNix entry point and then rethrows any exception the native side left
 * pending. createObject and cast build wrappers and use the memory manager's current transaction
 * to decide which wrapper owns the native object. Dispose frees that object only while this
 * wrapper still owns it. Cell numbers along X and Y can be read and written, and the cell plane
 * can be read, through the same handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECLayoutGrid2dCell : AECLayoutCell {
  /// <summary>
  /// Handle to the native object seen as this derived type. The constructor passes the upcast
  /// pointer to the base class, so each layer keeps its own pointer for its own native calls.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose may delete the native object. The pointer is upcast before
  /// it goes to the base, so the base class's calls reach the base part of the same native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECLayoutGrid2dCell(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLayoutGrid2dCell_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so a native call given null receives a null pointer and
  /// no NullReferenceException is thrown here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECLayoutGrid2dCell obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// lock(this) stops two Dispose calls from both passing the handle check. The handle is zeroed
  /// even when not owned, so later calls through this wrapper pass a null pointer, and base.Dispose
  /// runs in every case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before the delete, so base.Dispose, which runs
          // next, finds it already false.
          swigCMemOwn = false;
          CyneNix.delete_AECLayoutGrid2dCell(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With an active transaction, an owning wrapper is registered with the transaction and a second,
  /// non-owning wrapper over the same pointer is returned, so the transaction governs the native
  /// lifetime. Without a transaction, the caller gets the owning wrapper. A null pObj sends a zero
  /// handle to the native cast.
  /// </summary>
  public static AECLayoutGrid2dCell cast(Teigha.Core.OdRxObject pObj) {
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutGrid2dCell_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECLayoutGrid2dCell ret = null;
    if(mt != null) {
      mt.AddObject((AECLayoutGrid2dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dCell), cPtr, true));
      ret = (AECLayoutGrid2dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dCell), cPtr, false);
    }
    else {
      ret = (AECLayoutGrid2dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dCell), cPtr, true);
    }
    // The check comes after wrapping, so a native failure still creates the wrappers, and
    // registers one with a transaction if present, before the exception reaches the caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and per type, while isA below asks the instance through its handle. Both wrap the class
  /// without ownership, so disposing the result leaves the native class object in place.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutGrid2dCell_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutGrid2dCell_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without a type argument and without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLayoutGrid2dCell_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership follows the same transaction rule as cast.
  /// </summary>
  public new static AECLayoutGrid2dCell createObject() {
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutGrid2dCell_createObject();
    AECLayoutGrid2dCell ret = null;
    if(mt != null) {
      mt.AddObject((AECLayoutGrid2dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dCell), cPtr, true));
      ret = (AECLayoutGrid2dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dCell), cPtr, false);
    }
    else {
      ret = (AECLayoutGrid2dCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dCell), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECLayoutGrid2dCell_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECLayoutGrid2dCell_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is converted to OdResult unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECLayoutGrid2dCell_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECLayoutGrid2dCell_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetCellNumberAlongX() {
    uint ret = CyneNix.AECLayoutGrid2dCell_GetCellNumberAlongX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is unsigned, so a negative cell number cannot be passed. For example, 3 goes to the
  /// native side as 3.
  /// </summary>
  public void SetCellNumberAlongX(uint uiXPosition) {
    CyneNix.AECLayoutGrid2dCell_SetCellNumberAlongX(swigCPtr, uiXPosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetCellNumberAlongY() {
    uint ret = CyneNix.AECLayoutGrid2dCell_GetCellNumberAlongY(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCellNumberAlongY(uint uiYPosition) {
    CyneNix.AECLayoutGrid2dCell_SetCellNumberAlongY(swigCPtr, uiYPosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual, so an AECLayoutGrid3dCell answers through its own native entry point. No setter is
  /// declared at this level. The native int is cast to Cell3dPlane without a range check.
  /// </summary>
  public virtual Cell3dPlane GetCellPlane() {
    int ret = CyneNix.AECLayoutGrid2dCell_GetCellPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Cell3dPlane)ret;
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can run before any wrapper exists. It hides
  /// the base version with new.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECLayoutGrid2dCell_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
