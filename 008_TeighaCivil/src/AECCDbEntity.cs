namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>Corresponding C++ library: axaecDb20</para>
/// </summary>
public class AECCDbEntity : Teigha.Arc.AECDbEntity {
  /// <summary>
  /// Native address of the object as this class sees it; the base classes keep their own upcast
  /// copy. HandleRef ties this wrapper to the pointer, so the garbage collector cannot finalize the
  /// wrapper while a native call that received it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  private System.Object locker = new System.Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbEntity(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbEntity_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base receives the address produced by the native upcast, which may differ from cPtr, so
    // each level keeps the address that fits its own native type.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbEntity obj) {
    // A null wrapper becomes a zero handle, so passing null to any method here hands a null
    // pointer to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbEntity() {
    // The finalizer runs the same path as Dispose; after an explicit Dispose the finalizer is
    // suppressed, so the object is not freed twice.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      // Wrappers created without ownership only drop their handle here and never delete the native
      // object.
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again under the lock so a concurrent Dispose on another thread cannot delete
          // the same native object twice.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // swigCMemOwn is inherited, so clearing it here also stops the base Dispose from
            // deleting the same object through its upcast pointer.
            swigCMemOwn = false;
            CyneNix.delete_AECCDbEntity(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is cleared even when not owned, so later calls through this wrapper pass a null
      // pointer instead of a stale address.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    GC.SuppressFinalize(this);
    // Runs after this level has released the object; the base levels then only clear their own
    // handles.
    base.Dispose();
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdSmartPtr&lt; OdDbEntity &gt; AECCDbEntity::cast(const OdRxObject *pObj)</para>
  /// </summary>
  public static AECCDbEntity cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call; if one is active, it takes over the object's
    // lifetime.
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCDbEntity_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCDbEntity obj = null;
    if (memoryTransaction != null) {
      // The owning wrapper goes to the transaction, and the returned wrapper is created without
      // ownership, so disposing it does not free the native object. Without a transaction the
      // caller's wrapper owns it.
      memoryTransaction.AddObject((AECCDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECCDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECCDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // A native exception is stored instead of crossing the boundary and is rethrown here as a
    // managed exception once the call returns.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdRxClass* AECCDbEntity::desc()</para>
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it leaves the native class in
    // place. Being declared with new, AECDbEntity.desc() still returns the base descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbEntity_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdRxClass* AECCDbEntity::isA()</para>
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbEntity_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: void* AECCDbEntity::queryX(const OdRxClass *protocolClass) const</para>
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbEntity_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: static OdSmartPtr&lt; AECCDbEntity &gt; AECCDbEntity::createObject()</para>
  /// </summary>
  new public static AECCDbEntity createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCDbEntity_createObject();
    AECCDbEntity obj = null;
    if (memoryTransaction != null) {
      // Same ownership split as in cast: the transaction holds the owning wrapper.
      memoryTransaction.AddObject((AECCDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECCDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECCDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdUInt16 AECCDbEntity::GetAECType() const</para>
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbEntity_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual void AECCDbEntity::referenceModule() const</para>
  /// </summary>
  new public void referenceModule() {
    // Declared with new rather than override, so a call through a base-typed reference runs the
    // base version.
    CyneNix.AECCDbEntity_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdResult AECCDbEntity::dxfInFields(OdDbDxfFiler *pFiler)</para>
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result code is cast unchanged, so a number outside the OdResult members still
    // comes back as that number.
    int ret = CyneNix.AECCDbEntity_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual void AECCDbEntity::dxfOutFields(OdDbDxfFiler *pFiler) const</para>
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbEntity_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdString AECCDbEntity::GetName() const</para>
  /// </summary>
  public string GetName() {
    string ret = CyneNix.AECCDbEntity_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual void AECCDbEntity::audit(OdDbAuditInfo *pAuditInfo)</para>
  /// </summary>
  public override void audit(Teigha.TD.OdDbAuditInfo pAuditInfo) {
    CyneNix.AECCDbEntity_audit(swigCPtr, Teigha.TD.OdDbAuditInfo.getCPtr(pAuditInfo));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Corresponding C++ API: void AECCDbEntity::SetName(LPCWSTR strName)</para>
  /// </summary>
  public void SetName(string strName) {
    CyneNix.AECCDbEntity_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdString AECCDbEntity::GetDescription() const</para>
  /// </summary>
  public string GetDescription() {
    string ret = CyneNix.AECCDbEntity_GetDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdResult AECCDbEntity::subGetGripPoints(OdDbGripDataPtrArray &amp;grips, const double curViewUnitSize, const int gripSize, const OdGeVector3d &amp;curViewDir, const int bitFlags) const</para>
  /// </summary>
  public override Teigha.Core.OdResult subGetGripPoints(Teigha.TD.OdDbGripDataPtrArray grips, double curViewUnitSize, int gripSize, Teigha.Core.OdGeVector3d curViewDir, int bitFlags) {
    // grips is passed by pointer, so whatever native code puts into it appears in the caller's
    // array; the result code reports the outcome.
    int ret = CyneNix.AECCDbEntity_subGetGripPoints(swigCPtr, Teigha.TD.OdDbGripDataPtrArray.getCPtr(grips), curViewUnitSize, gripSize, Teigha.Core.OdGeVector3d.getCPtr(curViewDir), bitFlags);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: bool AECCDbEntity::LocateCustomProperty(LPCWSTR strCustomPropId, AECCVariant *vResult)</para>
  /// <para>Parameter 'AECCVariant * vResult ' is a POD object. Any changes to it in unmanaged code will not be captured in managed code.</para>
  /// </summary>
  public bool LocateCustomProperty(string strCustomPropId, AECCVariant vResult) {
    bool ret = CyneNix.AECCDbEntity_LocateCustomProperty(swigCPtr, strCustomPropId, AECCVariant.getCPtr(vResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdResult AECCDbEntity::subExplode(OdRxObjectPtrArray &amp;entitySet) const</para>
  /// </summary>
  public override Teigha.Core.OdResult subExplode(Teigha.Core.OdRxObjectPtrArray entitySet) {
    // entitySet is passed by pointer, so entities native code adds land in the caller's array.
    int ret = CyneNix.AECCDbEntity_subExplode(swigCPtr, Teigha.Core.OdRxObjectPtrArray.getCPtr(entitySet));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}

}
