/*
 * Wraps a native point group object so managed code can create, cast, query and edit it, with most
 * members passing the stored native pointer and their arguments to a matching CyneNix call. After
 * each call the code checks for a pending native exception and rethrows it on the managed side, so
 * failures show up as exceptions rather than return codes. An ownership flag governs the native
 * object's lifetime: an owning wrapper deletes the native object on Dispose or finalization. When
 * a memory-manager transaction is active, the factory methods give ownership to that transaction
 * and return a non-owning wrapper instead.
 */
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

public class AECCDbPointGroup : AECCDbEntity {
  /// <summary>
  /// Pointer at this type's address, while the base class is handed the upcast pointer, so the two
  /// may differ and every call in this class must use this one. HandleRef keeps the wrapper
  /// reachable until each native call returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Per-instance lock so that an explicit Dispose and the finalizer cannot both reach the native
  /// delete for this wrapper.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbPointGroup(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbPointGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbPointGroup obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // the managed side throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If the wrapper still owns the native object when it is collected, Dispose deletes it here.
  /// </summary>
  ~AECCDbPointGroup() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it, then zeroes the handle so that a
  /// second call, including the finalizer's, skips the delete.
  /// </summary>
  override public void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock because another thread may have deleted the object and
          // cleared ownership between the outer test and taking the lock. The flag is cleared
          // before the delete, so any later pass sees nothing to free.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbPointGroup(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Non-owning wrappers also drop the pointer here, so after Dispose any method call on this
      // instance would pass a zero handle.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // The native object is now released or was never owned, so the finalizer has nothing left to
    // do.
    GC.SuppressFinalize(this);
    // Runs the base class's own cleanup after this type's pointer is cleared.
    base.Dispose();
  }

  /// <summary>
  /// Converts a generic object to a point group on the native side. With a current transaction, two
  /// wrappers are built over the same pointer. The owning one is registered with the transaction,
  /// which then controls release, and the non-owning one is returned, so disposing it does not free
  /// the object. Without a transaction the caller receives the owning wrapper and must dispose it.
  /// </summary>
  public new static AECCDbPointGroup cast(Teigha.Core.OdRxObject pObj) {
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retval = CyneNix.AECCDbPointGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCDbPointGroup obj = null;
    if(mt != null)
    {
      mt.AddObject((AECCDbPointGroup) Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
      obj = (AECCDbPointGroup) Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
    }
    else
    {
      obj = (AECCDbPointGroup) Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
    }
    // Native errors are recorded rather than thrown across the interop boundary. This line
    // rethrows any pending error as a managed exception, after the wrapper has been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Passing false leaves the returned class descriptor unowned, so disposing it never deletes
    // the native descriptor; isA and queryX below do the same.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointGroup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  override public Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointGroup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  override public Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // A null protocolClass reaches native code as a zero handle through getCPtr.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast. Under a transaction, the transaction holds the owning
  /// wrapper and the caller gets a non-owning one; otherwise the caller owns the new native object.
  /// </summary>
  public new static AECCDbPointGroup createObject() {
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retval = CyneNix.AECCDbPointGroup_createObject();
    AECCDbPointGroup obj = null;
    if(mt != null)
    {
      mt.AddObject((AECCDbPointGroup) Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
      obj = (AECCDbPointGroup) Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
    }
    else
    {
      obj = (AECCDbPointGroup) Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbPointGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCDbPointGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECCDbPointGroup_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native result code arrives as an int and is cast directly to OdResult, so an unlisted
    // code yields an enum value with no named member.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields through the given filer. Unlike dxfInFields, no status comes
    // back, so a failure is seen only as a rethrown pending exception.
    CyneNix.AECCDbPointGroup_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetPointCount() {
    uint ret = CyneNix.AECCDbPointGroup_GetPointCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the vector the caller supplies rather than returning a new one, so the caller creates
  /// and disposes it.
  /// </summary>
  public void GetNumbers(Teigha.Core.StdVectorOdUInt32 aNumbers) {
    CyneNix.AECCDbPointGroup_GetNumbers(swigCPtr, Teigha.Core.StdVectorOdUInt32.getCPtr(aNumbers));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool HasPoint(uint iIndex) {
    bool ret = CyneNix.AECCDbPointGroup_HasPoint(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetName(string strName) {
    bool ret = CyneNix.AECCDbPointGroup_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public TD.OdDbObjectId GetLabelStyle() {
    // The native id is wrapped with ownership set to true, so the returned OdDbObjectId frees its
    // native id when disposed. Every style, node and ExtDataRef getter below follows this pattern.
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECCDbPointGroup_GetLabelStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabelStyle(TD.OdDbObjectId idValue) {
    // Each setter passes the id's native handle, and a null idValue becomes a zero handle through
    // getCPtr.
    CyneNix.AECCDbPointGroup_SetLabelStyle(swigCPtr, TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public TD.OdDbObjectId GetPointStyle() {
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECCDbPointGroup_GetPointStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointStyle(TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPointGroup_SetPointStyle(swigCPtr, TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public TD.OdDbObjectId GetQueryStatement() {
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECCDbPointGroup_GetQueryStatement(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetQueryStatement(TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPointGroup_SetQueryStatement(swigCPtr, TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public TD.OdDbObjectId GetPointsNode() {
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECCDbPointGroup_GetPointsNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointsNode(TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPointGroup_SetPointsNode(swigCPtr, TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public TD.OdDbObjectId GetPointGroupsNode() {
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECCDbPointGroup_GetPointGroupsNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointGroupsNode(TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPointGroup_SetPointGroupsNode(swigCPtr, TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public TD.OdDbObjectId GetSettingsNode() {
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECCDbPointGroup_GetSettingsNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSettingsNode(TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPointGroup_SetSettingsNode(swigCPtr, TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public TD.OdDbObjectId GetPointElevationExtDataRef() {
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECCDbPointGroup_GetPointElevationExtDataRef(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointElevationExtDataRef(TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPointGroup_SetPointElevationExtDataRef(swigCPtr, TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public TD.OdDbObjectId GetRawDescriptionExtDataRef() {
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECCDbPointGroup_GetRawDescriptionExtDataRef(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRawDescriptionExtDataRef(TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPointGroup_SetRawDescriptionExtDataRef(swigCPtr, TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMinPointElevation() {
    // Elevations pass through unchanged as doubles. This wrapper applies no range or ordering
    // check among the min, max and group values.
    double ret = CyneNix.AECCDbPointGroup_GetMinPointElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMinPointElevation(double dValue) {
    CyneNix.AECCDbPointGroup_SetMinPointElevation(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMaxPointElevation() {
    double ret = CyneNix.AECCDbPointGroup_GetMaxPointElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxPointElevation(double dValue) {
    CyneNix.AECCDbPointGroup_SetMaxPointElevation(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetPointGroupElevation() {
    double ret = CyneNix.AECCDbPointGroup_GetPointGroupElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointGroupElevation(double dValue) {
    CyneNix.AECCDbPointGroup_SetPointGroupElevation(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverrideRawDescription() {
    // Each IsOverride getter is paired with a SetIsOverride setter that sends a plain bool to
    // native code.
    bool ret = CyneNix.AECCDbPointGroup_IsOverrideRawDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverrideRawDescription(bool bValue) {
    CyneNix.AECCDbPointGroup_SetIsOverrideRawDescription(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverrideElevation() {
    bool ret = CyneNix.AECCDbPointGroup_IsOverrideElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverrideElevation(bool bValue) {
    CyneNix.AECCDbPointGroup_SetIsOverrideElevation(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverridePointStyle() {
    bool ret = CyneNix.AECCDbPointGroup_IsOverridePointStyle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverridePointStyle(bool bValue) {
    CyneNix.AECCDbPointGroup_SetIsOverridePointStyle(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverridePointLabelStyle() {
    bool ret = CyneNix.AECCDbPointGroup_IsOverridePointLabelStyle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverridePointLabelStyle(bool bValue) {
    CyneNix.AECCDbPointGroup_SetIsOverridePointLabelStyle(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetRawDescription() {
    string ret = CyneNix.AECCDbPointGroup_GetRawDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRawDescription(string strValue) {
    CyneNix.AECCDbPointGroup_SetRawDescription(swigCPtr, strValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverall() {
    bool ret = CyneNix.AECCDbPointGroup_IsOverall(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPriority() {
    uint ret = CyneNix.AECCDbPointGroup_GetPriority(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddPointByNumber(uint iNumber) {
    // Point numbers are unsigned 32-bit values; any native failure comes back as a rethrown
    // pending exception after the call.
    CyneNix.AECCDbPointGroup_AddPointByNumber(swigCPtr, iNumber);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemovePointByNumber(uint iNumber) {
    CyneNix.AECCDbPointGroup_RemovePointByNumber(swigCPtr, iNumber);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
