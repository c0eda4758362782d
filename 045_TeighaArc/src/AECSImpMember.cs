/*
 * Exposes a native member object to managed code: its path, justification, type, start and end
 * offsets, trim planes, interferences, body modifiers, style, materials and filing. Every method
 * forwards swigCPtr to a CyneNix entry point and then rethrows any pending native exception.
 * Methods that return newly wrapped objects check the current memory transaction. When one is
 * open, the transaction gets the owning wrapper and the caller gets a non-owning one. Dispose is
 * guarded by a per-instance lock and the inherited ownership flag, so the native delete happens
 * once before the base class disposes its own handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSImpMember : AECImpLayoutTool {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class gets the upcast pointer, while swigCPtr keeps the original one used by every
  /// call below.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSImpMember(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSImpMember_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECSImpMember obj) {
    // A null argument yields a HandleRef around IntPtr.Zero, so native code receives a null
    // pointer rather than a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path, so a wrapper that owns its object and is never
  /// disposed still deletes it during collection.
  /// </summary>
  ~AECSImpMember() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Rechecked under the lock: a caller that waited sees the flag already cleared and skips
          // delete_AECSImpMember.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECSImpMember(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed even when this wrapper never owned the object, so a later Dispose
      // skips this block entirely.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Ownership depends on the current transaction. With one open, two wrappers share cPtr: the
  /// owning one goes into the transaction, which releases it later, and the caller receives the
  /// non-owning one, whose Dispose deletes nothing. With no transaction, the single returned
  /// wrapper owns cPtr.
  /// </summary>
  public static AECSImpMember cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSImpMember_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSImpMember ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECSImpMember)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECSImpMember)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECSImpMember)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the returned OdRxClass never
  /// deletes the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSImpMember_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSImpMember_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership and cast to no specific type. The caller decides what
  /// protocolClass implies.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSImpMember_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction rule as cast: inside a transaction the caller's wrapper does not
  /// own the new object.
  /// </summary>
  public static AECSImpMember createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSImpMember_createObject();
    AECSImpMember ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECSImpMember)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECSImpMember)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECSImpMember)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override UInt16 GetAECType() {
    UInt16 ret = CyneNix.AECSImpMember_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSImpMember_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as an int and is cast directly to OdResult, so any value the
  /// native side returns passes through unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECSImpMember_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// No status is returned. A failure shows up only through the pending-exception check.
  /// </summary>
  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECSImpMember_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSImpMember_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSImpMember_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned id wrapper owns its native pointer and deletes it when disposed or finalized.
  /// </summary>
  public override Teigha.TD.OdDbObjectId GetStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECSImpMember_GetStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECSImpMember_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The path wrapper follows the transaction rule shown in cast.
  /// </summary>
  public AECGePolyline2d GetPath() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSImpMember_GetPath(swigCPtr);
    AECGePolyline2d ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is an opaque pointer wrapper that owns what it points to. It is only useful for
  /// passing back to SetJustification.
  /// </summary>
  public SWIGTYPE_p_AECDefs__MemberJustification GetJustification() {
    SWIGTYPE_p_AECDefs__MemberJustification ret = new SWIGTYPE_p_AECDefs__MemberJustification(CyneNix.AECSImpMember_GetJustification(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetJustification(SWIGTYPE_p_AECDefs__MemberJustification eJustification) {
    CyneNix.AECSImpMember_SetJustification(swigCPtr, SWIGTYPE_p_AECDefs__MemberJustification.getCPtr(eJustification));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_AECDefs__MemberType GetMemberType() {
    SWIGTYPE_p_AECDefs__MemberType ret = new SWIGTYPE_p_AECDefs__MemberType(CyneNix.AECSImpMember_GetMemberType(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMemberType(SWIGTYPE_p_AECDefs__MemberType eType) {
    CyneNix.AECSImpMember_SetMemberType(swigCPtr, SWIGTYPE_p_AECDefs__MemberType.getCPtr(eType));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Offsets pass through as plain doubles. No range check happens on the managed side.
  /// </summary>
  public double GetStartOffset() {
    double ret = CyneNix.AECSImpMember_GetStartOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartOffset(double dOffset) {
    CyneNix.AECSImpMember_SetStartOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndOffset() {
    double ret = CyneNix.AECSImpMember_GetEndOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndOffset(double dOffset) {
    CyneNix.AECSImpMember_SetEndOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetTrimPlaneCount() {
    uint ret = CyneNix.AECSImpMember_GetTrimPlaneCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is not checked here against GetTrimPlaneCount. With a count of 3, the indices in range
  /// are 0, 1 and 2. The result follows the transaction rule.
  /// </summary>
  public AECSTrimPlane GetTrimPlaneByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSImpMember_GetTrimPlaneByIndex(swigCPtr, iIndex);
    AECSTrimPlane ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECSTrimPlane)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECSTrimPlane)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECSTrimPlane)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The whole collection comes back as one AECImpArray, wrapped under the same transaction rule as
  /// single elements.
  /// </summary>
  public AECImpArray GetTrimPlanes() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSImpMember_GetTrimPlanes(swigCPtr);
    AECImpArray ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOverallExtents() {
    bool ret = CyneNix.AECSImpMember_IsOverallExtents(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverallExtents(bool bOverall) {
    CyneNix.AECSImpMember_SetIsOverallExtents(swigCPtr, bOverall);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetInterferenceCount() {
    uint ret = CyneNix.AECSImpMember_GetInterferenceCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with GetInterferenceCount the way GetTrimPlaneByIndex pairs with GetTrimPlaneCount. The
  /// index is passed through unchecked.
  /// </summary>
  public AECSMemberInterference GetInterferenceByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSImpMember_GetInterferenceByIndex(swigCPtr, iIndex);
    AECSMemberInterference ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECSMemberInterference)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECSMemberInterference)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECSMemberInterference)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECImpArray GetInterferences() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSImpMember_GetInterferences(swigCPtr);
    AECImpArray ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There is no count or index accessor for body modifiers. The array is the only way to reach
  /// them.
  /// </summary>
  public AECImpArray GetBodyModifiers() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSImpMember_GetBodyModifiers(swigCPtr);
    AECImpArray ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string GetDispRepPrefix() {
    string ret = CyneNix.AECSImpMember_GetDispRepPrefix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is written into the caller's vector through its pointer, not returned, so aIds must
  /// be a live wrapper.
  /// </summary>
  public override void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
    CyneNix.AECSImpMember_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// iMaterialId is expected to be one of the ids that GetMaterialIds produced. The returned id
  /// wrapper owns its pointer.
  /// </summary>
  public override Teigha.TD.OdDbObjectId GetMaterial(UInt16 iMaterialId) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECSImpMember_GetMaterial(swigCPtr, iMaterialId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards straight to the native override. Only a recorded native error reaches the caller, as
  /// an exception.
  /// </summary>
  public override void SubClose() {
    CyneNix.AECSImpMember_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like dwgInFieldsEx, the int result is cast directly to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    int ret = CyneNix.AECSImpMember_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}

}
