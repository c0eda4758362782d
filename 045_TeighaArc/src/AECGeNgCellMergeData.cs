/*
 * Wraps a native cell-merge record that holds two cell paths. Each path is a list of 16-bit values
 * moved in and out through a StdVectorOdUInt16 that the caller supplies. Every method forwards
 * this object's handle to a CyneNix entry point and rethrows any exception the native side left
 * pending. When a MemoryTransaction is active, objects are created or cast so that the transaction
 * holds the owning wrapper and the caller gets a non-owning one. Dispose deletes the native object
 * only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNgCellMergeData : AECImpObj {
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNgCellMergeData(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNgCellMergeData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECGeNgCellMergeData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The owner flag is cleared before the delete, which stops a repeated Dispose from freeing the
  /// object twice. The handle is zeroed even when this wrapper is not the owner.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNgCellMergeData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction active, the owning wrapper goes to the transaction and the returned one
  /// does not own the object. Without a transaction, the returned wrapper is the owner.
  /// </summary>
  public static AECGeNgCellMergeData cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgCellMergeData_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    if (mt != null)
      mt.AddObject((AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellMergeData), ret, true));
    AECGeNgCellMergeData obj = (mt != null) ? (AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellMergeData), ret, false) : (AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellMergeData), ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgCellMergeData_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgCellMergeData_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership, and the helper chooses its concrete type from the
  /// native pointer.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
	IntPtr cPtr = CyneNix.AECGeNgCellMergeData_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGeNgCellMergeData createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgCellMergeData_createObject();
    if (mt != null)
      mt.AddObject((AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellMergeData), ret, true));
    AECGeNgCellMergeData obj = (mt != null) ? (AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellMergeData), ret, false) : (AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellMergeData), ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGeNgCellMergeData_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNgCellMergeData_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int status is cast straight to OdResult, and a value with no named member is kept as is.
    int ret = CyneNix.AECGeNgCellMergeData_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNgCellMergeData_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The method returns nothing, so any path it reads out can only reach the caller through the
  /// vector passed in. The caller creates that vector and keeps ownership of it.
  /// </summary>
  public void GetFirstCellPath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGeNgCellMergeData_GetFirstCellPath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the vector's native handle is passed, so the native side reads the path from the caller's
  /// vector during this call.
  /// </summary>
  public void SetFirstCellPath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGeNgCellMergeData_SetFirstCellPath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the same vector-in-place convention as GetFirstCellPath, but through a separate native
  /// entry point, so the two paths are read independently.
  /// </summary>
  public void GetSecondCellPath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGeNgCellMergeData_GetSecondCellPath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Mirrors SetFirstCellPath for the second path, passing the vector by handle.
  /// </summary>
  public void SetSecondCellPath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGeNgCellMergeData_SetSecondCellPath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method is static and takes a raw pointer, so the native class name can be read without a
  /// wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeNgCellMergeData_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private object locker = new object();
}

}
