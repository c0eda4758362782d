/*
 * Wraps three native drawing-cache classes for managed callers: AECDrawCache, and AECDrawCamera
 * and AECDrawCeilingGrid, which extend the cache hierarchy. Each method passes its arguments as
 * raw handles to a CyneNix entry point. It then checks CyneNix.SWIGPendingException and rethrows
 * any error the native call recorded. Each class keeps its own native pointer in a private
 * swigCPtr and frees the native object only when it owns it, guarded by its own locker, before
 * chaining Dispose to its base. Factory methods check the current MemoryTransaction to decide
 * whether the caller or the transaction holds the owning wrapper.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  using Teigha.TD;
  using Teigha.Core;

  /// <summary>
  /// Managed handle to a native draw cache. Subclasses override the virtual DispPropsDraw family,
  /// and every instance method works through swigCPtr, so calling one after Dispose passes a zero
  /// handle.
  /// </summary>
  public class AECDrawCache : OdRxObject {
    /// <summary>
    /// The base class receives the pointer converted by AECDrawCache_SWIGUpcast, while this class
    /// keeps the unconverted pointer for its own native calls. cMemoryOwn decides whether Dispose
    /// deletes the native object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDrawCache(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawCache_SWIGUpcast(cPtr), cMemoryOwn)
    {
        swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null, so native methods given a null argument receive a null
    /// pointer instead of throwing in managed code.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDrawCache obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs Dispose from the finalizer if the caller never did, so owned native memory is still
    /// released. Dispose then suppresses any further finalization.
    /// </summary>
    ~AECDrawCache() {
      Dispose();
    }

    /// <summary>
    /// No explicit values are given, so the members number 0 to 3 in declaration order. Inserting
    /// or reordering members changes those numbers.
    /// </summary>
    public enum PlanPosition {
      eOn,
      eBelow,
      eAbove,
      eNotApplicable
    }

    /// <summary>
    /// Frees the native object once, even if Dispose runs from several threads or from the
    /// finalizer. swigCMemOwn is checked again inside the lock and cleared before the delete call,
    /// so a second caller finds it false and skips the delete. The handle is zeroed either way, so
    /// a non-owning wrapper also stops using the pointer.
    /// </summary>
    public override void Dispose() {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECDrawCache(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // Zeroing the handle makes later Dispose calls skip the whole block and only chain to the
        // base.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base class clears its own upcast pointer and ownership, so the chain must run even
      // when this level owned nothing.
      base.Dispose();
    }

    /// <summary>
    /// Converts any OdRxObject to this type on the native side. With a transaction open, two
    /// wrappers over the same pointer are built: the owning one is handed to the transaction, and
    /// the caller gets a non-owning one. The caller's wrapper therefore never deletes the object,
    /// and its lifetime follows the transaction. Without a transaction, the caller's wrapper owns
    /// it.
    /// </summary>
    public static AECDrawCache cast(OdRxObject pObj) {
      MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDrawCache_cast(OdRxObject.getCPtr(pObj));
      AECDrawCache ret = null;
      if (txn != null)
      {
        txn.AddObject((AECDrawCache)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawCache)Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else
      {
        ret = (AECDrawCache)Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      // Wrappers are already constructed before this check, so an error thrown here leaves any
      // transaction-registered wrapper in place.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The class descriptor is wrapped without ownership, so disposing the returned OdRxClass never
    /// deletes the native descriptor.
    /// </summary>
    public static OdRxClass desc() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCache_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCache_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The result is wrapped as a plain OdRxObject with no ownership. Callers cast it themselves,
    /// and a zero pointer from the native side is passed to Helpers.odrxCreateObjectInternal
    /// unchanged.
    /// </summary>
    public override OdRxObject queryX(OdRxClass protocolClass) {
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCache_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native cache and splits ownership between the current transaction and the
    /// caller, as cast does.
    /// </summary>
    public static AECDrawCache createObject() {
      MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDrawCache_createObject();
      AECDrawCache ret = null;
      if (txn != null)
      {
        txn.AddObject((AECDrawCache)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawCache)Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else
      {
        ret = (AECDrawCache)Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The owner entity is wrapped without ownership, so it stays alive only as long as the native
    /// side keeps it. Compare AccessEntity, which takes ownership.
    /// </summary>
    public AECDbEntity GetOwner() {
      AECDbEntity ret = (AECDbEntity)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCache_GetOwner(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetOwner(AECDbEntity pEntity) {
      CyneNix.AECDrawCache_SetOwner(swigCPtr, AECDbEntity.getCPtr(pEntity));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The returned id wraps a native value with ownership set, so disposing it frees that copy and
    /// not the entity.
    /// </summary>
    public OdDbObjectId GetObjectId() {
      OdDbObjectId ret = new OdDbObjectId(CyneNix.AECDrawCache_GetObjectId(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetObjectId(OdDbObjectId idEntity) {
      CyneNix.AECDrawCache_SetObjectId(swigCPtr, OdDbObjectId.getCPtr(idEntity));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void Draw(AECGiDraw pAECDraw) {
      CyneNix.AECDrawCache_Draw(swigCPtr, AECGiDraw.getCPtr(pAECDraw));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void DrawAnchor(AECGiDraw pAECDraw) {
      CyneNix.AECDrawCache_DrawAnchor(swigCPtr, AECGiDraw.getCPtr(pAECDraw));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DispPropsDraw(AECGiDraw pAECDraw, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
      CyneNix.AECDrawCache_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pAECDraw), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DispPropsDrawAnchor(AECGiDraw pAECDraw, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
      CyneNix.AECDrawCache_DispPropsDrawAnchor(swigCPtr, AECGiDraw.getCPtr(pAECDraw), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void GetModelBody(SWIGTYPE_p_std__vectorT_FacetModeler__Body_t aBody) {
      CyneNix.AECDrawCache_GetModelBody(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(aBody));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// iKey is a byte, so keys range from 0 to 255. The native side receives the body vector by
    /// pointer.
    /// </summary>
    public void GetByKey(byte iKey, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t aBody) {
      CyneNix.AECDrawCache_GetByKey(swigCPtr, iKey, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(aBody));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overload that takes an explicit AECGiDraw target. The one-argument form calls a separate
    /// native entry point, _SWIG_1, with no target.
    /// </summary>
    public bool DrawByKey(byte iKey, AECGiDraw pGi) {
      bool ret = CyneNix.AECDrawCache_DrawByKey__SWIG_0(swigCPtr, iKey, AECGiDraw.getCPtr(pGi));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool DrawByKey(byte iKey) {
      bool ret = CyneNix.AECDrawCache_DrawByKey__SWIG_1(swigCPtr, iKey);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The two DrawAndCache overloads differ only in whether a draw target is passed. Each maps to
    /// its own native entry point.
    /// </summary>
    public void DrawAndCache(byte iKey, SWIGTYPE_p_FacetModeler__Body rBody, AECGiDraw pGi) {
      CyneNix.AECDrawCache_DrawAndCache__SWIG_0(swigCPtr, iKey, SWIGTYPE_p_FacetModeler__Body.getCPtr(rBody), AECGiDraw.getCPtr(pGi));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void DrawAndCache(byte iKey, SWIGTYPE_p_FacetModeler__Body rBody) {
      CyneNix.AECDrawCache_DrawAndCache__SWIG_1(swigCPtr, iKey, SWIGTYPE_p_FacetModeler__Body.getCPtr(rBody));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void CacheBody(byte iKey, SWIGTYPE_p_FacetModeler__Body rBody) {
      CyneNix.AECDrawCache_CacheBody(swigCPtr, iKey, SWIGTYPE_p_FacetModeler__Body.getCPtr(rBody));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsModelCached() {
      bool ret = CyneNix.AECDrawCache_IsModelCached(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike GetOwner, this applies the transaction ownership split. With a transaction open, the
    /// caller receives a non-owning wrapper, and the owning one is registered with the transaction.
    /// </summary>
    public AECDbEntity AccessEntity() {
      MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDrawCache_AccessEntity(swigCPtr);
      AECDbEntity ret = null;
      if (txn != null)
      {
        txn.AddObject((AECDbEntity)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDbEntity)Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else
      {
        ret = (AECDbEntity)Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public double GetCalculatedCutPlane(double dOverride) {
      double ret = CyneNix.AECDrawCache_GetCalculatedCutPlane(swigCPtr, dOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public double GetCalculatedWorldCutPlane(AECGiDraw pGi, double dCutPlane) {
      double ret = CyneNix.AECDrawCache_GetCalculatedWorldCutPlane(swigCPtr, AECGiDraw.getCPtr(pGi), dCutPlane);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// iIndex is passed unsigned and unchecked. The id comes back as an owned wrapper, as
    /// GetObjectId does.
    /// </summary>
    public OdDbObjectId GetMaterialDef(uint iIndex) {
      OdDbObjectId ret = new OdDbObjectId(CyneNix.AECDrawCache_GetMaterialDef(swigCPtr, iIndex), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns an owned DeviationParams wrapper around the native result, so disposing it frees
    /// only that returned object.
    /// </summary>
    public DeviationParams Deviation() {
      DeviationParams ret = new DeviationParams(CyneNix.AECDrawCache_Deviation(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void UpdateModelCache() {
      CyneNix.AECDrawCache_UpdateModelCache(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void ClearCache() {
      CyneNix.AECDrawCache_ClearCache(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void UpdateFields() {
      CyneNix.AECDrawCache_UpdateFields(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native status code is cast straight to OdResult. Callers should test it rather than rely
    /// on an exception, since only pending native errors throw.
    /// </summary>
    public OdResult GetBlockExtents(OdDbBlockTableRecord pBlock, OdGeExtents3d extExtents) {
      OdResult ret = (OdResult)CyneNix.AECDrawCache_GetBlockExtents(swigCPtr, OdDbBlockTableRecord.getCPtr(pBlock), OdGeExtents3d.getCPtr(extExtents));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native unsigned value unchanged.
    /// </summary>
    public uint PushAECMasks(AECGiDraw pAECDraw, OdDbObjectId idDispRep) {
      uint ret = CyneNix.AECDrawCache_PushAECMasks(swigCPtr, AECGiDraw.getCPtr(pAECDraw), OdDbObjectId.getCPtr(idDispRep));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Reports a flag held by the native object. It is separate from the pending-exception check
    /// made after each call.
    /// </summary>
    public bool ExceptionOccured() {
      bool ret = CyneNix.AECDrawCache_ExceptionOccured(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Pointer to this level of the native object. It is private, so it is kept separately from the
    /// base class's copy, and each Dispose in the chain clears its own.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Per-instance lock object, so Dispose calls on different instances never contend.
    /// </summary>
    private object locker = new object();
  }

  /// <summary>
  /// Camera variant of the draw cache. It overrides only DispPropsDraw and reuses every other
  /// AECDrawCache method through the base class's upcast pointer.
  /// </summary>
  public class AECDrawCamera : AECDrawCache {
    /// <summary>
    /// Passes the pointer converted by AECDrawCamera_SWIGUpcast to AECDrawCache and keeps the
    /// camera pointer for its own calls.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDrawCamera(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawCamera_SWIGUpcast(cPtr), cMemoryOwn)
    {
        swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDrawCamera obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~AECDrawCamera() {
      Dispose();
    }

    /// <summary>
    /// Deletes through delete_AECDrawCamera when owned, then chains to AECDrawCache.Dispose.
    /// swigCMemOwn is already false at that point, so the base only clears its handle.
    /// </summary>
    public override void Dispose() {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECDrawCamera(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    /// <summary>
    /// Same transaction ownership split as AECDrawCache.cast, but the conversion is done by the
    /// camera entry point.
    /// </summary>
    public static AECDrawCamera cast(OdRxObject pObj) {
      MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDrawCamera_cast(OdRxObject.getCPtr(pObj));
      AECDrawCamera ret = null;
      if (txn != null)
      {
        txn.AddObject((AECDrawCamera)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawCamera)Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else
      {
        ret = (AECDrawCamera)Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static OdRxClass desc() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCamera_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCamera_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCamera_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a native camera cache, with ownership handled as in AECDrawCache.createObject.
    /// </summary>
    public static AECDrawCamera createObject() {
      MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDrawCamera_createObject();
      AECDrawCamera ret = null;
      if (txn != null)
      {
        txn.AddObject((AECDrawCamera)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawCamera)Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else
      {
        ret = (AECDrawCamera)Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Because the base method is virtual, a call through an AECDrawCache reference reaches this
    /// camera entry point.
    /// </summary>
    public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
      CyneNix.AECDrawCamera_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Private camera-level pointer, kept separately from the AECDrawCache copy.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();
  }

  /// <summary>
  /// Ceiling-grid variant. Like the camera class, it adds only a DispPropsDraw override and the
  /// standard lifetime members to its base AECDrawLayoutGrid2d.
  /// </summary>
  public class AECDrawCeilingGrid : AECDrawLayoutGrid2d {
    /// <summary>
    /// The pointer given to AECDrawLayoutGrid2d is converted by AECDrawCeilingGrid_SWIGUpcast. This
    /// class keeps the unconverted one.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDrawCeilingGrid(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawCeilingGrid_SWIGUpcast(cPtr), cMemoryOwn)
    {
        swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDrawCeilingGrid obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~AECDrawCeilingGrid() {
      Dispose();
    }

    /// <summary>
    /// Uses the same double-checked, lock-guarded delete as the other classes, then chains to
    /// AECDrawLayoutGrid2d.Dispose.
    /// </summary>
    public override void Dispose() {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECDrawCeilingGrid(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    /// <summary>
    /// Converts through the ceiling-grid entry point and splits ownership with any open
    /// MemoryTransaction, as the other cast methods do.
    /// </summary>
    public static AECDrawCeilingGrid cast(OdRxObject pObj) {
      MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDrawCeilingGrid_cast(OdRxObject.getCPtr(pObj));
      AECDrawCeilingGrid ret = null;
      if (txn != null)
      {
        txn.AddObject((AECDrawCeilingGrid)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawCeilingGrid)Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else
      {
        ret = (AECDrawCeilingGrid)Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static OdRxClass desc() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCeilingGrid_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCeilingGrid_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCeilingGrid_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Factory with the same transaction-dependent ownership as the other createObject methods.
    /// </summary>
    public static AECDrawCeilingGrid createObject() {
      MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDrawCeilingGrid_createObject();
      AECDrawCeilingGrid ret = null;
      if (txn != null)
      {
        txn.AddObject((AECDrawCeilingGrid)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawCeilingGrid)Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else
      {
        ret = (AECDrawCeilingGrid)Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Routes virtual DispPropsDraw calls for this type to the ceiling-grid native entry point.
    /// </summary>
    public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
      CyneNix.AECDrawCeilingGrid_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Ceiling-grid pointer, cleared by this class's Dispose before the base chain runs.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();
  }
}
