/*
 * Wraps a native cogo point entity for managed callers. Most members convert their arguments to
 * native handles, forward them to a matching CyneNix call, and rethrow any exception that call
 * left pending. The wrapper holds the native pointer in swigCPtr and uses the swigCMemOwn flag
 * from its base class. Dispose, whether called directly or from the finalizer, deletes the native
 * object only while that flag is set. The factories cast, createObject and CreateAECCObject look
 * for a current MemoryTransaction; when one exists they register an owning wrapper with it and
 * hand the caller a second, non-owning one. The remaining members read and write point data
 * (coordinates, styles, labels, groups, descriptions, user defined attributes) or forward the
 * entity's filing, drawing, erase, explode, transform and audit hooks.
 */
namespace Teigha.Civil {

using global::System;
using global::System.Runtime.InteropServices;

using global::Teigha.Core;
using global::Teigha.TD;

public class AECCDbCogoPoint : OdDbEntity {
  /// <summary>
  /// Native pointer to this object as its own type, kept apart from the upcast pointer given to the
  /// base constructor. Every native call in this class passes it. Dispose zeroes it, so any call
  /// made after Dispose passes a null handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock around the ownership re-check and delete in Dispose. If two threads dispose
  /// the same wrapper, only one of them reaches the native delete.
  /// </summary>
  object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbCogoPoint(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbCogoPoint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbCogoPoint obj) {
    // A null wrapper maps to a zero handle instead of throwing, so a null argument arrives at the
    // native side as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Routes collection to Dispose, so a wrapper that owns its native object still releases it when
  /// the program never disposed it explicitly.
  /// </summary>
  ~AECCDbCogoPoint() {
    Dispose();
  }

  public override void Dispose() {
    // Once the handle has been zeroed this whole block is skipped, which makes a second Dispose do
    // nothing here except pass on to the base.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
      lock(locker) {
        // Checked again inside the lock because another thread may have deleted the object and
        // cleared the flag between the outer test and taking the lock.
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // The flag is cleared before the delete, so any later or concurrent caller that reaches
          // this check sees the object as no longer owned.
          swigCMemOwn = false;
          CyneNix.delete_AECCDbCogoPoint(swigCPtr);
        }
      }
      swigCMemOwn = false;
     }
      // The handle is zeroed for owning and non-owning wrappers alike, so later calls through this
      // wrapper never reach the old address.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Nothing is left for the finalizer once native cleanup has run; the base class then disposes
    // its own part.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECCDbCogoPoint cast(OdRxObject pObj) {
    // The transaction is looked up before the native call, so the wrappers below are created
    // against the transaction that is current at entry.
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCDbCogoPoint_cast(OdRxObject.getCPtr(pObj));
    AECCDbCogoPoint ret = null;
    if(mt != null) {
         // With a transaction active, the wrapper created with true is handed to the transaction,
         // and the returned wrapper is created with false over the same pointer. Only the
         // transaction's copy is flagged as owner, so disposing the returned object does not
         // delete the native one.
         mt.AddObject(    (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
         ret =           (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      // Without a transaction the caller's wrapper is created with true and is responsible for the
      // native object.
      ret =           (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The native call records failures instead of throwing across the boundary. This check turns a
    // recorded failure into a managed exception and discards the wrapper built from the failed
    // call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Class descriptor for the type itself, needing no instance. It is wrapped with false, so
    // disposing it leaves the native descriptor alone.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbCogoPoint_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Same as desc, but asked of this instance's native object. Its result therefore reflects the
    // runtime class of the object swigCPtr points to.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbCogoPoint_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Looks up the extension object registered for protocolClass on this object's class. The
    // result is wrapped with false, so the caller does not own it.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbCogoPoint_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCDbCogoPoint createObject() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creates a fresh native object with no arguments; ownership then follows the same transaction
    // rule as cast.
    IntPtr cPtr = CyneNix.AECCDbCogoPoint_createObject();
    AECCDbCogoPoint ret = null;
    if(mt != null) {
         mt.AddObject(    (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
         ret =           (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret =           (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    // Returns the native type code unchanged, without mapping it to any managed enum.
    ushort ret = CyneNix.AECCDbCogoPoint_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // No result value; the only managed-side effect is the pending-exception check.
    CyneNix.AECCDbCogoPoint_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without validation.
    int ret = CyneNix.AECCDbCogoPoint_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECCDbCogoPoint_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGePoint3d GetPoint() {
    // The point wrapper is created with true, so it owns the native point returned by the call.
    OdGePoint3d ret = new OdGePoint3d(CyneNix.AECCDbCogoPoint_GetPoint(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPoint(OdGePoint3d pt) {
    // The point is passed by handle, so the native side reads the caller's OdGePoint3d directly.
    CyneNix.AECCDbCogoPoint_SetPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsLocked(out bool bValue) {
    // Both the return value and bValue are filled by the native call. The locked state itself is
    // delivered through bValue, separately from the returned bool.
    bool ret = CyneNix.AECCDbCogoPoint_IsLocked(swigCPtr, out bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsLocked(bool bValue) {
    CyneNix.AECCDbCogoPoint_SetIsLocked(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSurvey() {
    bool ret = CyneNix.AECCDbCogoPoint_IsSurvey(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMovable() {
    bool ret = CyneNix.AECCDbCogoPoint_IsMovable(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLabelVisible(out bool bValue) {
    // Same pattern as IsLocked: the label visibility comes back through bValue.
    bool ret = CyneNix.AECCDbCogoPoint_IsLabelVisible(swigCPtr, out bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsLabelVisible(bool bValue) {
    CyneNix.AECCDbCogoPoint_SetIsLabelVisible(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetPointGroup() {
    // This overload takes no index; the other overload selects a group by iIndex.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbCogoPoint_GetPointGroup__SWIG_0(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetPointGroup(uint iIndex) {
    // iIndex is passed unchecked to the native call. No comparison with GetPointGroupsCount
    // happens on this side.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbCogoPoint_GetPointGroup__SWIG_1(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPointGroupsCount() {
    uint ret = CyneNix.AECCDbCogoPoint_GetPointGroupsCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetEasting() {
    double ret = CyneNix.AECCDbCogoPoint_GetEasting(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check is made here; any double, including NaN or infinity, goes straight to the
  /// native call. The same holds for every numeric setter in this class.
  /// </summary>
  public void SetEasting(double dValue) {
    CyneNix.AECCDbCogoPoint_SetEasting(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetNorthing() {
    double ret = CyneNix.AECCDbCogoPoint_GetNorthing(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNorthing(double dValue) {
    CyneNix.AECCDbCogoPoint_SetNorthing(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetElevation() {
    double ret = CyneNix.AECCDbCogoPoint_GetElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetElevation(double dValue) {
    CyneNix.AECCDbCogoPoint_SetElevation(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRotation() {
    double ret = CyneNix.AECCDbCogoPoint_GetRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRotation(double dValue) {
    CyneNix.AECCDbCogoPoint_SetRotation(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLabelRotation() {
    double ret = CyneNix.AECCDbCogoPoint_GetLabelRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabelRotation(double dValue) {
    CyneNix.AECCDbCogoPoint_SetLabelRotation(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetXYScale() {
    double ret = CyneNix.AECCDbCogoPoint_GetXYScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetXYScale(double dValue) {
    CyneNix.AECCDbCogoPoint_SetXYScale(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetZScale() {
    double ret = CyneNix.AECCDbCogoPoint_GetZScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetZScale(double dValue) {
    CyneNix.AECCDbCogoPoint_SetZScale(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetLabelStyle() {
    // Returns an owning wrapper around the object id that the native call yields for the label
    // style.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbCogoPoint_GetLabelStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabelStyle(OdDbObjectId idValue) {
    // The id is passed by handle; this class does not check whether it refers to a style.
    CyneNix.AECCDbCogoPoint_SetLabelStyle(swigCPtr, OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetPointStyle() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbCogoPoint_GetPointStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointStyle(OdDbObjectId idValue) {
    CyneNix.AECCDbCogoPoint_SetPointStyle(swigCPtr, OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetLeaderOffset(OdGeVector3d vOffset) {
    // vOffset is passed by handle, so the native call works on the caller's vector. The bool is
    // returned alongside it.
    bool ret = CyneNix.AECCDbCogoPoint_GetLeaderOffset(swigCPtr, OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public LeaderAttachmentOption GetLeaderAttachment() {
    int ret = CyneNix.AECCDbCogoPoint_GetLeaderAttachment(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int is cast without checking, so a value outside LeaderAttachmentOption still comes
    // through; for example, 7 becomes (LeaderAttachmentOption)7.
    return (LeaderAttachmentOption)ret;
  }

  public void SetLeaderAttachment(LeaderAttachmentOption iLeaderAtt) {
    // The enum is sent as its underlying int.
    CyneNix.AECCDbCogoPoint_SetLeaderAttachment(swigCPtr, (int)iLeaderAtt);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetFullDescription(ref string strValue) {
    // The incoming string is copied into unmanaged UTF-16 memory, and its address is kept in
    // strValue_ip for comparison after the call.
    IntPtr strValue_cPtr = Marshal.StringToCoTaskMemUni(strValue);
    IntPtr strValue_ip = strValue_cPtr;
    try {
      // The pointer goes by reference, so the native side may replace it with the address of a new
      // string.
      bool ret = CyneNix.AECCDbCogoPoint_GetFullDescription(swigCPtr, ref strValue_cPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The result is read back only when the pointer changed. If the native side leaves the
      // address alone, strValue keeps its input value, and text written into the original buffer
      // is not read back.
      if (strValue_cPtr != strValue_ip)
        strValue = Marshal.PtrToStringUni(strValue_cPtr);
    }}
  public override OdResult dwgInFields(OdDbDwgFiler pFiler) {
    // Binary-filer counterpart of dxfInFields; the status is cast to OdResult in the same
    // unchecked way.
    int ret = CyneNix.AECCDbCogoPoint_dwgInFields(swigCPtr, OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFields(OdDbDwgFiler pFiler) {
    CyneNix.AECCDbCogoPoint_dwgOutFields(swigCPtr, OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override uint subSetAttributes(OdGiDrawableTraits pTraits) {
    // Returns the native flag word as is; its bits are not interpreted here.
    uint ret = CyneNix.AECCDbCogoPoint_subSetAttributes(swigCPtr, OdGiDrawableTraits.getCPtr(pTraits));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool subWorldDraw(OdGiWorldDraw pWorldDraw) {
    // The native draw result is passed back unchanged to the framework that called the hook.
    bool ret = CyneNix.AECCDbCogoPoint_subWorldDraw(swigCPtr, OdGiWorldDraw.getCPtr(pWorldDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void subViewportDraw(OdGiViewportDraw pViewportDraw) {
    CyneNix.AECCDbCogoPoint_subViewportDraw(swigCPtr, OdGiViewportDraw.getCPtr(pViewportDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult subExplode(OdRxObjectPtrArray entitySet) {
    // entitySet is passed by handle, so any entities the native explode produces are added to the
    // caller's array.
    int ret = CyneNix.AECCDbCogoPoint_subExplode(swigCPtr, OdRxObjectPtrArray.getCPtr(entitySet));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void subClose() {
    // Declared virtual rather than override; it forwards the close hook and returns nothing.
    CyneNix.AECCDbCogoPoint_subClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult subErase(bool erasing) {
    // erasing is forwarded as given and the native status is cast to OdResult.
    int ret = CyneNix.AECCDbCogoPoint_subErase(swigCPtr, erasing);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void audit(OdDbAuditInfo pAuditInfo) {
    // Results go into the audit info object passed by handle; nothing is returned.
    CyneNix.AECCDbCogoPoint_audit(swigCPtr, OdDbAuditInfo.getCPtr(pAuditInfo));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetIndex() {
    // Returns the native index unchanged.
    uint ret = CyneNix.AECCDbCogoPoint_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(uint iIndex) {
    // Forwards iIndex unchanged, with no check against other points.
    CyneNix.AECCDbCogoPoint_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetRawDescription(ref string strValue) {
    // Same marshaling as GetFullDescription: strValue changes only when the native call supplies a
    // new pointer.
    IntPtr strValue_cPtr = Marshal.StringToCoTaskMemUni(strValue);
    IntPtr strValue_ip = strValue_cPtr;
    try {
      bool ret = CyneNix.AECCDbCogoPoint_GetRawDescription(swigCPtr, ref strValue_cPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      if (strValue_cPtr != strValue_ip)
        strValue = Marshal.PtrToStringUni(strValue_cPtr);
    }}
  public void SetRawDescription(string value) {
    // The string is passed directly; how it is marshaled depends on the CyneNix declaration.
    CyneNix.AECCDbCogoPoint_SetRawDescription(swigCPtr, value);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetDescriptionFormat(ref string strValue) {
    // Same marshaling as GetFullDescription, applied to the description format.
    IntPtr strValue_cPtr = Marshal.StringToCoTaskMemUni(strValue);
    IntPtr strValue_ip = strValue_cPtr;
    try {
      bool ret = CyneNix.AECCDbCogoPoint_GetDescriptionFormat(swigCPtr, ref strValue_cPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      if (strValue_cPtr != strValue_ip)
        strValue = Marshal.PtrToStringUni(strValue_cPtr);
    }}
  public void SetDescriptionFormat(string value) {
    CyneNix.AECCDbCogoPoint_SetDescriptionFormat(swigCPtr, value);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetUDPBool(AECCDbUserDefinedAttribute udp) {
    // Reads this point's value for the attribute definition udp. The caller picks the getter that
    // matches the attribute's type, because no conversion is done here.
    bool ret = CyneNix.AECCDbCogoPoint_GetUDPBool(swigCPtr, AECCDbUserDefinedAttribute.getCPtr(udp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetUDPDouble(AECCDbUserDefinedAttribute udp) {
    double ret = CyneNix.AECCDbCogoPoint_GetUDPDouble(swigCPtr, AECCDbUserDefinedAttribute.getCPtr(udp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetUDPEnum(AECCDbUserDefinedAttribute udp) {
    uint ret = CyneNix.AECCDbCogoPoint_GetUDPEnum(swigCPtr, AECCDbUserDefinedAttribute.getCPtr(udp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetUDPInteger(AECCDbUserDefinedAttribute udp) {
    uint ret = CyneNix.AECCDbCogoPoint_GetUDPInteger(swigCPtr, AECCDbUserDefinedAttribute.getCPtr(udp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUDPString(AECCDbUserDefinedAttribute udp) {
    // Returns the string the CyneNix call produces for udp.
    string ret = CyneNix.AECCDbCogoPoint_GetUDPString(swigCPtr, AECCDbUserDefinedAttribute.getCPtr(udp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCDbCogoPoint CreateAECCObject(OdDbObjectId idBlock, OdGePoint3d pt, uint iNumber) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creates the point from a block id, a position and iNumber. The returned wrapper follows the
    // same transaction ownership rule as cast.
    IntPtr cPtr = CyneNix.AECCDbCogoPoint_CreateAECCObject__SWIG_0(OdDbObjectId.getCPtr(idBlock), OdGePoint3d.getCPtr(pt), iNumber);
    AECCDbCogoPoint ret = null;
    if(mt != null) {
         mt.AddObject(    (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
         ret =           (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret =           (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCDbCogoPoint CreateAECCObject(OdDbObjectId idBlock, OdGePoint3d pt) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same as the overload above but without iNumber; only the native entry point differs.
    IntPtr cPtr = CyneNix.AECCDbCogoPoint_CreateAECCObject__SWIG_1(OdDbObjectId.getCPtr(idBlock), OdGePoint3d.getCPtr(pt));
    AECCDbCogoPoint ret = null;
    if(mt != null) {
         mt.AddObject(    (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
         ret =           (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret =           (AECCDbCogoPoint)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant GetAutomaticProperty(OdDbObjectId idObject, uint iPropId) {
    // Static: reads property iPropId of the object named by idObject, with no wrapper instance
    // needed. The returned variant wrapper is created with true and owns its native value.
    AECCVariant ret = new AECCVariant(CyneNix.AECCDbCogoPoint_GetAutomaticProperty(OdDbObjectId.getCPtr(idObject), iPropId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdResult subTransformBy(OdGeMatrix3d mTr) {
    // Declared virtual, not override. The matrix is passed by handle and the native status is cast
    // to OdResult.
    int ret = CyneNix.AECCDbCogoPoint_subTransformBy(swigCPtr, OdGeMatrix3d.getCPtr(mTr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public double GetLongitude() {
    // Returns the native longitude unchanged; no unit conversion happens on this side.
    double ret = CyneNix.AECCDbCogoPoint_GetLongitude(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLongitude(double degrees) {
    // Forwards the value unchanged, like the other numeric setters.
    CyneNix.AECCDbCogoPoint_SetLongitude(swigCPtr, degrees);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLatitude() {
    // Returns the native latitude unchanged.
    double ret = CyneNix.AECCDbCogoPoint_GetLatitude(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLatitude(double degrees) {
    // Forwards the value unchanged.
    CyneNix.AECCDbCogoPoint_SetLatitude(swigCPtr, degrees);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    // Returns the string produced by the CyneNix call.
    string ret = CyneNix.AECCDbCogoPoint_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string name) {
    // The name is passed through without checks for null or empty text.
    CyneNix.AECCDbCogoPoint_SetName(swigCPtr, name);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}

}
