/*
 * Wraps a native space-boundary object behind a managed class. Every method forwards through
 * CyneNix to the native object and then checks for a pending native exception, which it rethrows
 * in .NET. Each wrapper keeps its own native handle, and the base class holds the upcast pointer.
 * Dispose deletes the native object only when the wrapper owns it. Factory-style methods (cast,
 * createObject, GetSpaceGraph) split ownership: while a MemoryTransaction is active, the owning
 * wrapper goes to the transaction and the caller gets a non-owning one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpSpaceBoundary : AECImpGeo {
  /// <summary>
  /// Hides the base handle. The base receives the upcast pointer, while this field keeps the
  /// original cPtr that the type-specific CyneNix calls expect.
  /// </summary>
  private new HandleRef swigCPtr;
  /// <summary>
  /// This lock is per instance. It serializes the native delete when the finalizer thread and an
  /// explicit Dispose call race.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpSpaceBoundary(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpSpaceBoundary_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpSpaceBoundary obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // marshaller throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose from the finalizer, so an owned native object is still released if the caller
  /// never disposes.
  /// </summary>
  ~AECImpSpaceBoundary() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock, and the flag is cleared before the delete, so a second
          // concurrent caller finds swigCMemOwn false and never deletes twice.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpSpaceBoundary(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes later Dispose calls skip the native work, whether or not this
      // wrapper owned the object.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Chains to the base so it can release its own upcast handle after this level is done.
    base.Dispose();
  }

  public static new AECImpSpaceBoundary cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpSpaceBoundary_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpSpaceBoundary obj = null;
    if (mtr != null) {
      // With a transaction active, two wrappers share the same pointer. The owning one is
      // registered with the transaction, which controls its lifetime. The returned one has
      // ownership false, so disposing it never deletes the native object.
      mtr.AddObject((AECImpSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECImpSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    // The wrapper is already built, and registered if a transaction is active, before any pending
    // native exception is rethrown here.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned OdRxClass
    // leaves the native descriptor alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpSpaceBoundary_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpSpaceBoundary_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The protocol extension comes back as a plain OdRxObject without ownership. Callers must
      // cast it to the protocol type themselves.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpSpaceBoundary_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native instance and applies the same transaction ownership split as cast.
  /// </summary>
  public static AECImpSpaceBoundary createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpSpaceBoundary_createObject();
    AECImpSpaceBoundary obj = null;
    if (mtr != null) {
      mtr.AddObject((AECImpSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECImpSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpSpaceBoundary_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpSpaceBoundary_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status arrives as an int and is cast straight to OdResult. Values with no enum
    // member still pass through unchanged.
    int ret = CyneNix.AECImpSpaceBoundary_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpSpaceBoundary_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpSpaceBoundary_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpSpaceBoundary_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSpaceGraph GetSpaceGraph() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The returned graph follows the transaction ownership rule, so its lifetime may belong to the
    // active transaction rather than to the caller.
    IntPtr ret = CyneNix.AECImpSpaceBoundary_GetSpaceGraph(swigCPtr);
    AECSpaceGraph obj = null;
    if (mtr != null) {
      mtr.AddObject((AECSpaceGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECSpaceGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECSpaceGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public bool IsManageContainedSpaces() {
    bool ret = CyneNix.AECImpSpaceBoundary_IsManageContainedSpaces(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsManageContainedSpaces(bool bManage) {
    CyneNix.AECImpSpaceBoundary_SetIsManageContainedSpaces(swigCPtr, bManage);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetInteriorMaterial() {
    // The id wrapper is created with ownership false, unlike GetMaterial below.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpSpaceBoundary_GetInteriorMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInteriorMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECImpSpaceBoundary_SetInteriorMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetExteriorMaterial() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpSpaceBoundary_GetExteriorMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetExteriorMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECImpSpaceBoundary_SetExteriorMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
    // The vector travels as its native pointer, so the native call works on the caller's object
    // itself rather than on a copy.
    CyneNix.AECImpSpaceBoundary_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.TD.OdDbObjectId GetMaterial(ushort iMaterialId) {
    // This id wrapper is created with ownership true, so disposing it affects the native id. The
    // interior and exterior getters use false.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpSpaceBoundary_GetMaterial(swigCPtr, iMaterialId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SubClose() {
    CyneNix.AECImpSpaceBoundary_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
