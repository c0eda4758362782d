/*
 * Wraps one native mass element so managed code can create it, query and set its shape sizes,
 * profile, style and materials, read and write it through DWG and DXF filers, and get a faceted
 * body from it. Each method passes the stored handle to a matching CyneNix entry point. After the
 * call it checks CyneNix.SWIGPendingException and rethrows any error the native side recorded.
 * Native objects that come back are either owned by the new wrapper or handed to the current
 * memory transaction. Dispose releases this level's handle first and then chains to the base
 * class.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpMassElem : AECImpBody {
  /// <summary>
  /// Holds the native pointer as this class sees it. It is set once by the constructor, zeroed by
  /// Dispose, and passed as the first argument to every instance call below.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// A lock for this instance only, so a finalizer and an explicit Dispose on different threads
  /// cannot both reach the native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer after CyneNix.AECImpMassElem_SWIGUpcast, while this class keeps
  /// the original cPtr. Both wrap the same native object at different class levels. cMemoryOwn is
  /// forwarded to the base, where it becomes the swigCMemOwn flag that Dispose tests.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElem(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// managed side throwing NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If an owning wrapper is never disposed, the finalizer still frees the native object through
  /// the same Dispose path.
  /// </summary>
  ~AECImpMassElem() {
    Dispose();
  }

  /** \details
    Deletes the underlying unmanaged C++ object if necessary.
  */
  public override void Dispose() {
    // swigCMemOwn is tested again inside the lock and cleared before the delete, so a second
    // caller that gets past the outer test finds it false and deletes nothing.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElem(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes a repeated Dispose skip this block. SuppressFinalize and
      // base.Dispose still run every time.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // By now swigCMemOwn is false, so the base class's Dispose only clears its own handle and does
    // not delete the native object a second time.
    base.Dispose();
  }

  public static AECImpMassElem cast(Teigha.Core.OdRxObject pObj) {
    // With an open memory transaction, two wrappers are built over the same pointer. The
    // transaction gets the one that owns it (true), and the caller gets a non-owning one (false),
    // so disposing the returned wrapper leaves the native object alone. Without a transaction, the
    // caller's wrapper owns it.
    Teigha.Core.MemoryTransaction memTransactionRet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECImpMassElem_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpMassElem ret = null;
    if (memTransactionRet != null) {
      memTransactionRet.AddObject((AECImpMassElem)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECImpMassElem)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    } else {
      ret = (AECImpMassElem)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    }
    // Native errors are not thrown across the call. They are stored as pending, and this line
    // turns them into a managed exception after the result is already built.
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // never deletes it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElem_desc(), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElem_isA(swigCPtr), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol object comes back non-owning, as with desc and isA.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElem_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpMassElem createObject() {
    Teigha.Core.MemoryTransaction memTransactionRet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Follows the same transaction-or-own split as cast.
    IntPtr pRet = CyneNix.AECImpMassElem_createObject();
    AECImpMassElem ret = null;
    if (memTransactionRet != null) {
      memTransactionRet.AddObject((AECImpMassElem)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECImpMassElem)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    } else {
      ret = (AECImpMassElem)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    }
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the numeric kind code straight from the native object, with no mapping on the managed
  /// side.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElem_GetAECType(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElem_referenceModule(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as an int and is cast to OdResult unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpMassElem_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElem_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElem_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElem_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This has the same name as object.GetType but no parameters, so it hides it. A call through a
  /// reference typed as object or another base reaches the CLR GetType instead. The native int is
  /// cast to AECDbMassElem.Type without a range check.
  /// </summary>
  public virtual AECDbMassElem.Type GetType() {
    int ret = CyneNix.AECImpMassElem_GetType(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDbMassElem.Type)ret;
  }

  /// <summary>
  /// Each getter reads the native value on every call. Nothing is cached here, so the result
  /// reflects any earlier setter immediately.
  /// </summary>
  public virtual double GetWidth() {
    double ret = CyneNix.AECImpMassElem_GetWidth(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetDepth() {
    double ret = CyneNix.AECImpMassElem_GetDepth(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetHeight() {
    double ret = CyneNix.AECImpMassElem_GetHeight(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetRise() {
    double ret = CyneNix.AECImpMassElem_GetRise(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetRadius() {
    double ret = CyneNix.AECImpMassElem_GetRadius(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the location into the caller's pt in place. The bool returned comes from the native
  /// call.
  /// </summary>
  public override bool GetLocation(Teigha.Core.OdGePoint3d pt) {
    bool ret = CyneNix.AECImpMassElem_GetLocation(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECGeProfile GetEmbeddedProfile() {
    // The profile is wrapped with the same transaction-or-own split as createObject.
    Teigha.Core.MemoryTransaction memTransactionRet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECImpMassElem_GetEmbeddedProfile(swigCPtr);
    AECGeProfile ret = null;
    if (memTransactionRet != null) {
      memTransactionRet.AddObject((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    } else {
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    }
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.TD.OdDbObjectId GetProfile() {
    // The returned object id is wrapped with ownership true, so its wrapper frees the native id
    // copy it was given.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpMassElem_GetProfile(swigCPtr), true);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.TD.OdDbObjectId GetStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpMassElem_GetStyle(swigCPtr), true);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values are passed to the native object as given. No range or sign check happens on the managed
  /// side.
  /// </summary>
  public virtual void SetWidth(double dWidth) {
    CyneNix.AECImpMassElem_SetWidth(swigCPtr, dWidth);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void SetDepth(double dDepth) {
    CyneNix.AECImpMassElem_SetDepth(swigCPtr, dDepth);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void SetHeight(double dHeight) {
    CyneNix.AECImpMassElem_SetHeight(swigCPtr, dHeight);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void SetRadius(double dRadius) {
    CyneNix.AECImpMassElem_SetRadius(swigCPtr, dRadius);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void SetRise(double dRise) {
    CyneNix.AECImpMassElem_SetRise(swigCPtr, dRise);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a hard pointer id, not the OdDbObjectId that GetProfile returns.
  /// </summary>
  public virtual void SetProfile(Teigha.TD.OdDbHardPointerId hpidProfileDef) {
    CyneNix.AECImpMassElem_SetProfile(swigCPtr, Teigha.TD.OdDbHardPointerId.getCPtr(hpidProfileDef));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller's vector with ids. Each id can then be passed to GetMaterial.
  /// </summary>
  public override void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
    CyneNix.AECImpMassElem_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.TD.OdDbObjectId GetMaterial(ushort iMaterialId) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpMassElem_GetMaterial(swigCPtr, iMaterialId), true);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SubClose() {
    CyneNix.AECImpMassElem_SubClose(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual SWIGTYPE_p_FacetModeler__Body GetBody(DeviationParams devDeviation) {
    // The body wrapper owns the native result. devDeviation is passed through to control faceting.
    SWIGTYPE_p_FacetModeler__Body ret = new SWIGTYPE_p_FacetModeler__Body(CyneNix.AECImpMassElem_GetBody(swigCPtr, DeviationParams.getCPtr(devDeviation)), true);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void GetBaseProfile(Profile2D cProfile) {
    // Fills cProfile in place instead of returning a new profile.
    CyneNix.AECImpMassElem_GetBaseProfile(swigCPtr, Profile2D.getCPtr(cProfile));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECImpMassElem_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
