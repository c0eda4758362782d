/*
 * Wraps one native grid assembly definition object held through a HandleRef and forwards most
 * members to a CyneNix entry point, passing that handle. After each forwarded call the
 * pending-exception flag is checked and any recorded error is rethrown as a managed exception.
 * Methods returning objects wrap the returned pointer through Teigha.Core.Helpers: with a current
 * MemoryTransaction the caller's wrapper does not own the native memory and a second, owning
 * wrapper is handed to the transaction, otherwise the caller's wrapper owns it. The definition
 * exposes a name, default cell and edge assignments, and three indexed collections (cell, frame
 * edge, mullion edge), each readable by count plus index, by internal index, or as a whole array.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECGeGridAssemblyDef : AECImpObj {
  /// <summary>
  /// Handle used for every instance call below; Dispose replaces it with a zero handle, so calls
  /// made after disposal pass a null pointer to CyneNix.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGeGridAssemblyDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeGridAssemblyDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeGridAssemblyDef obj) {
    // A null wrapper yields a zero handle rather than throwing, so null arguments reach the native
    // side as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    // Ownership is cleared before the delete call, so a second Dispose call cannot delete the same
    // native object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A non-owning wrapper, such as one created with cMemoryOwn false inside a transaction,
        // only drops its handle and leaves the native object alive.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeGridAssemblyDef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs on every call, including when the handle was already zero.
      base.Dispose(disposing);
    }
  }

  public static AECGeGridAssemblyDef cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // With a current transaction the returned wrapper is created with ownership false. Without one
    // it owns the native object and deletes it on Dispose.
    AECGeGridAssemblyDef result = (mt != null) ? (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridAssemblyDef), ret, false):
    (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridAssemblyDef), ret, true);
    // This second wrapper over the same pointer owns the native object and is registered with the
    // transaction, which ties the object's lifetime to that transaction rather than to the
    // returned wrapper.
    if (mt != null) mt.AddObject((AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridAssemblyDef), ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor wrapper is created without ownership, so disposing it never deletes the
    // native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeGridAssemblyDef_desc(),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    // Same as desc but resolved from this instance's handle, so a derived native object can report
    // its own descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeGridAssemblyDef_isA(swigCPtr),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The wrapper's managed type is left to odrxCreateObjectInternal instead of being fixed by
    // typeof, and it is created without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeGridAssemblyDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast: non-owning result under a transaction, plus an owning
  /// copy given to the transaction.
  /// </summary>
  public static AECGeGridAssemblyDef createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_createObject();
    AECGeGridAssemblyDef result = (mt != null) ? (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridAssemblyDef), ret, false):
    (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridAssemblyDef), ret, true);
    if (mt != null) mt.AddObject((AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridAssemblyDef), ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public virtual ushort GetAECType() {
    // The ushort type code comes straight from the native call with no managed-side mapping.
    ushort ret = CyneNix.AECGeGridAssemblyDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // Forwards with no result. Only a pending native exception is surfaced.
    CyneNix.AECGeGridAssemblyDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int result is cast to OdResult unchanged, so a value with no named member still
    // comes back as that number.
    int ret = CyneNix.AECGeGridAssemblyDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes through the given filer. A null filer reaches the native call as a zero handle via
    // getCPtr.
    CyneNix.AECGeGridAssemblyDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = CyneNix.AECGeGridAssemblyDef_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strDivisionName) {
    // The string is passed as is. Any null or empty handling happens on the native side.
    CyneNix.AECGeGridAssemblyDef_SetName(swigCPtr, strDivisionName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECGeNgCellAssignment GetDefaultCellAssignment() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetDefaultCellAssignment(swigCPtr);
    // The result is wrapped through the untyped helper and then cast, so an unexpected native type
    // would surface as an InvalidCastException here.
    AECGeNgCellAssignment result = (mt != null) ? (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Same transaction ownership split as the cell default, but yields an edge assignment.
  /// </summary>
  public AECGeNgEdgeAssignment GetDefaultBoundaryEdgeAssignment() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetDefaultBoundaryEdgeAssignment(swigCPtr);
    AECGeNgEdgeAssignment result = (mt != null) ? (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The internal-edge default is fetched by its own native call, separate from the boundary-edge
  /// default.
  /// </summary>
  public AECGeNgEdgeAssignment GetDefaultInternalEdgeAssignment() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetDefaultInternalEdgeAssignment(swigCPtr);
    AECGeNgEdgeAssignment result = (mt != null) ? (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public uint GetCellAssignmentCount() {
    // Upper bound for GetCellAssignmentByIndex. With a count of 3, valid indexes would be 0 to 2
    // if the native side is zero-based.
    uint ret = CyneNix.AECGeGridAssemblyDef_GetCellAssignmentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECGeNgCellAssignment GetCellAssignmentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // iIndex is not range-checked in managed code; it goes straight to the native call.
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetCellAssignmentByIndex(swigCPtr, iIndex);
    AECGeNgCellAssignment result = (mt != null) ? (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Takes a ushort internal index, unlike the uint positional index, so values above 65535 cannot
  /// be expressed here.
  /// </summary>
  public AECGeNgCellAssignment GetCellAssignmentByInternalIndex(ushort iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetCellAssignmentByInternalIndex(swigCPtr, iIndex);
    AECGeNgCellAssignment result = (mt != null) ? (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public uint GetFrameEdgeAssignmentCount() {
    // Count for the frame edge collection read by GetFrameEdgeAssignmentByIndex.
    uint ret = CyneNix.AECGeGridAssemblyDef_GetFrameEdgeAssignmentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECGeNgEdgeAssignment GetFrameEdgeAssignmentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // No managed bounds check on iIndex, as with the cell lookup.
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetFrameEdgeAssignmentByIndex(swigCPtr, iIndex);
    AECGeNgEdgeAssignment result = (mt != null) ? (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Lookup by ushort internal index within the frame edge collection.
  /// </summary>
  public AECGeNgEdgeAssignment GetFrameEdgeAssignmentByInternalIndex(ushort iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetFrameEdgeAssignmentByInternalIndex(swigCPtr, iIndex);
    AECGeNgEdgeAssignment result = (mt != null) ? (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public uint GetMullionEdgeAssignmentCount() {
    // Count for the mullion edge collection, paired with GetMullionEdgeAssignmentByIndex.
    uint ret = CyneNix.AECGeGridAssemblyDef_GetMullionEdgeAssignmentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECGeNgEdgeAssignment GetMullionEdgeAssignmentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // No managed bounds check on iIndex, as with the other positional lookups.
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetMullionEdgeAssignmentByIndex(swigCPtr, iIndex);
    AECGeNgEdgeAssignment result = (mt != null) ? (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Lookup by ushort internal index within the mullion edge collection.
  /// </summary>
  public AECGeNgEdgeAssignment GetMullionEdgeAssignmentByInternalIndex(ushort iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetMullionEdgeAssignmentByInternalIndex(swigCPtr, iIndex);
    AECGeNgEdgeAssignment result = (mt != null) ? (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the whole cell collection as one AECImpArray, following the same transaction ownership
  /// rule as the single-item getters.
  /// </summary>
  public AECImpArray GetCellAssignments() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetCellAssignments(swigCPtr);
    AECImpArray result = (mt != null) ? (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Whole frame edge collection as an AECImpArray, with the same ownership rule.
  /// </summary>
  public AECImpArray GetFrameEdgeAssignments() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetFrameEdgeAssignments(swigCPtr);
    AECImpArray result = (mt != null) ? (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Whole mullion edge collection as an AECImpArray, with the same ownership rule.
  /// </summary>
  public AECImpArray GetMullionEdgeAssignments() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeGridAssemblyDef_GetMullionEdgeAssignments(swigCPtr);
    AECImpArray result = (mt != null) ? (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false):
    (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and working on a raw pointer rather than swigCPtr, so it can name the class of a
    // native object before any wrapper exists for it.
    string ret = CyneNix.AECGeGridAssemblyDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
