/*
 * Wraps a native cell assignment in a managed class. Each method hands this object's native handle
 * to a CyneNix entry point, then rethrows any exception the native call left pending, so failures
 * surface at the call site. Native objects come back to the caller under one ownership rule.
 * Inside an active MemoryTransaction, an owning wrapper is registered with the transaction and a
 * non-owning twin is returned. Otherwise the returned wrapper owns the native object. Dispose
 * deletes the native object only when this wrapper is the owner.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNgCellAssignment : AECImpObj {
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNgCellAssignment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNgCellAssignment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECGeNgCellAssignment obj) {
    // A null wrapper maps to a zero handle, so passing null into a native call sends a null
    // pointer instead of failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is cleared before the native delete, so a second Dispose cannot free the same
  /// object twice. The handle is zeroed even when this wrapper does not own it, so the wrapper no
  /// longer points at the native object. base.Dispose runs inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNgCellAssignment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction active, two wrappers share one native pointer. The copy added to the
  /// transaction is the owner, and the returned copy is not, so disposing the returned object does
  /// not delete the native one. With no transaction, the returned wrapper owns the object.
  /// </summary>
  public static AECGeNgCellAssignment cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgCellAssignment_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    if (mt != null)
      mt.AddObject((AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellAssignment), ret, true));
    AECGeNgCellAssignment obj = (mt != null) ? (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellAssignment), ret, false) : (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellAssignment), ret, true);
    // This check runs after the wrappers are built, so a failing native cast still goes through
    // wrapping before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the returned object never
  /// deletes the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgCellAssignment_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This returns the descriptor of this instance's native object rather than the static one from
  /// desc, and it is likewise wrapped without ownership.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgCellAssignment_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
	IntPtr cPtr = CyneNix.AECGeNgCellAssignment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    // The result is non-owning, and no target type is given, so the helper picks the wrapper type
    // from the native pointer rather than this method fixing it.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast: a transaction-held owner plus a non-owning returned
  /// twin, or a single owning wrapper when no transaction is active.
  /// </summary>
  public static AECGeNgCellAssignment createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgCellAssignment_createObject();
    if (mt != null)
      mt.AddObject((AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellAssignment), ret, true));
    AECGeNgCellAssignment obj = (mt != null) ? (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellAssignment), ret, false) : (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellAssignment), ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGeNgCellAssignment_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNgCellAssignment_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status comes back as an int and is cast directly to OdResult. A code with no
    // named member still passes through as an unnamed enum value.
    int ret = CyneNix.AECGeNgCellAssignment_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNgCellAssignment_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetIndex() {
    ushort ret = CyneNix.AECGeNgCellAssignment_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = CyneNix.AECGeNgCellAssignment_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strAssignmentName) {
    CyneNix.AECGeNgCellAssignment_SetName(swigCPtr, strAssignmentName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Applies the same ownership split as createObject. The helper builds the wrapper, and the
  /// result is then cast to AECIndexSpecifier, so a wrapper of another type makes this line throw
  /// InvalidCastException.
  /// </summary>
  public AECIndexSpecifier GetIndexSpecifier() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgCellAssignment_GetIndexSpecifier(swigCPtr);
    if (mt != null)
      mt.AddObject((AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    AECIndexSpecifier obj = (mt != null) ? (AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) : (AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public AECIndexSpecifier CreateIndexSpecifier(AECIndexSpecifier.IndexSpecifierType eIndexSpecifierType) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The enum crosses to native code as its int value, so it must match the native numbering of
    // the specifier kinds.
    IntPtr ret = CyneNix.AECGeNgCellAssignment_CreateIndexSpecifier(swigCPtr, (int)eIndexSpecifierType);
    if (mt != null)
      mt.AddObject((AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    AECIndexSpecifier obj = (mt != null) ? (AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) : (AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public void RemoveIndexSpecifier() {
    CyneNix.AECGeNgCellAssignment_RemoveIndexSpecifier(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetInfillIndex() {
    ushort ret = CyneNix.AECGeNgCellAssignment_GetInfillIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInfill(ushort iIndex) {
    CyneNix.AECGeNgCellAssignment_SetInfill(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the same transaction-based ownership split as GetIndexSpecifier, with the wrapper cast to
  /// AECGeGridAssemblyDef.
  /// </summary>
  public AECGeGridAssemblyDef GetGridDefinition() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgCellAssignment_GetGridDefinition(swigCPtr);
    if (mt != null)
      mt.AddObject((AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    AECGeGridAssemblyDef obj = (mt != null) ? (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) : (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public AECGeGridAssemblyDef CreateGridDefinition() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgCellAssignment_CreateGridDefinition(swigCPtr);
    if (mt != null)
      mt.AddObject((AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    AECGeGridAssemblyDef obj = (mt != null) ? (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) : (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public void RemoveGridDefinition() {
    CyneNix.AECGeNgCellAssignment_RemoveGridDefinition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method is static and takes a raw pointer, so it can name the native class without a
  /// wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeNgCellAssignment_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private object locker = new object();
}

}
