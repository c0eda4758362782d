/*
 * Wraps an unmanaged area-group object in a managed class. Each method passes the pointer held in
 * swigCPtr to the matching CyneNix function, then throws any exception that
 * CyneNix.SWIGPendingException reports as pending, and only then returns. The three factory
 * methods (cast, createObject and CreateAECObject) work the same way. When a MemoryTransaction is
 * current, they register an owning wrapper with it and return a non-owning one; otherwise the
 * caller gets the owning wrapper. Dispose deletes the unmanaged object at most once, under a lock,
 * and then lets the base class release its own handle. Besides curve queries and DWG/DXF filing,
 * the object exposes a name, a proposal-names id, lists of area ids and sub-group ids, and several
 * boolean flags.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from AECDbGeo. The base is built from a pointer converted by AECDbAreaGroup_SWIGUpcast,
/// while this class keeps the original pointer, so base and derived each hold their own handle to
/// the same object.
/// </summary>
public class AECDbAreaGroup : AECDbGeo {
  /// <summary>
  /// Handle to the unmanaged object as this type. Dispose resets it to a zero handle, after which
  /// every method here passes that zero handle to CyneNix.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that serializes Dispose calls on the same wrapper, for example the finalizer
  /// and an explicit call, so the delete cannot run twice.
  /// </summary>
  object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAreaGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAreaGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAreaGroup obj) {
    // A null wrapper maps to a zero handle, so CyneNix calls receive a null pointer instead of the
    // caller hitting a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDbAreaGroup() {
    // Runs only if Dispose was never called explicitly, because Dispose calls GC.SuppressFinalize.
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means the wrapper was already disposed, so only the finalizer suppression and
    // base disposal run.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
        // Ownership and handle are checked again inside the lock because another thread may have
        // deleted the object between the outer checks and acquiring the lock.
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // Ownership is cleared before the delete, so a reentrant or concurrent Dispose sees
          // nothing left to free.
          swigCMemOwn = false;
          CyneNix.delete_AECDbAreaGroup(swigCPtr);
        }
        }
        swigCMemOwn = false;
      }
      // A non-owning wrapper reaches this point without deleting anything, so it simply forgets
      // the pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base is disposed last so that it releases its own upcast handle after this level has
    // finished.
    base.Dispose();
  }

  /// <summary>
  /// Converts pObj through AECDbAreaGroup_cast; what the result holds when pObj is not an area
  /// group is decided by that call.
  /// </summary>
  public static new AECDbAreaGroup cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr pRes = CyneNix.AECDbAreaGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAreaGroup ret = null;
    // Two wrappers share one pointer here. The owning one goes to the transaction, which frees the
    // object later; the non-owning one returned to the caller never deletes it, so it must not be
    // used after the transaction releases the object.
    if (mt != null) {
      mt.AddObject((AECDbAreaGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(pRes, true));
      ret = (AECDbAreaGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(pRes, false);
    } else
      ret = (AECDbAreaGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(pRes, true);
    // The pending check runs after the wrappers are built, so on a CyneNix error an owning wrapper
    // may already be registered with the transaction when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership (false), so disposing the returned object
    // never deletes it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAreaGroup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Same non-owning wrapping as desc, but the descriptor is obtained from this instance through
    // swigCPtr.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAreaGroup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The returned protocol object is wrapped without ownership, so the caller is not responsible
    // for freeing it.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAreaGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction-or-owning pattern as cast, with a fresh object from
  /// AECDbAreaGroup_createObject.
  /// </summary>
  static public new AECDbAreaGroup createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr pRes = CyneNix.AECDbAreaGroup_createObject();
    AECDbAreaGroup ret = null;
    if (mt != null) {
      mt.AddObject((AECDbAreaGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(pRes, true));
      ret = (AECDbAreaGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(pRes, false);
    } else
      ret = (AECDbAreaGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(pRes, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAreaGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAreaGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reading reports an OdResult status, whereas dwgOutFieldsEx returns nothing, so errors from
  /// writing surface only through the pending exception.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECDbAreaGroup_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Mirrors dwgInFieldsEx for DXF filers: the status comes back for reading, while dxfOutFields
  /// reports errors only by exception.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAreaGroup_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbAreaGroup_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbAreaGroup_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// C# requires the out parameter to be assigned, but its value is meaningful only if the returned
  /// OdResult reports success, so check the result first.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies an existing point object, which CyneNix fills in place through its handle;
  /// the return value is only a status.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg0 is the curve parameter to evaluate; arg1 is filled in place with the point at that
  /// parameter.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The inverse of getPointAtParam: arg0 is the point on the curve and arg1 receives its
  /// parameter.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts a parameter into a distance along the curve; getParamAtDist performs the reverse
  /// mapping.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg1 receives the distance along the curve to arg0, and getPointAtDist below maps a distance
  /// back to a point filled into arg1.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// firstDeriv is an existing vector filled in place with the derivative at param.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// plane is filled in place, and planarity is passed as a pointer wrapper to the same call.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, SWIGTYPE_p_OdDb__Planarity planarity) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), SWIGTYPE_p_OdDb__Planarity.getCPtr(planarity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// extend is forwarded unchanged; its effect on the closest-point search is decided by CyneNix.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate CyneNix entry (__SWIG_1) instead of forwarding a default extend value, so the
  /// behaviour without extend is set there.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbAreaGroup_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = CyneNix.AECDbAreaGroup_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECDbAreaGroup_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned id is wrapped with ownership true, so the new OdDbObjectId wrapper frees its own
  /// copy when disposed.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetProposalNames() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbAreaGroup_GetProposalNames(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProposalNames(Teigha.TD.OdDbObjectId idProposalNames) {
    CyneNix.AECDbAreaGroup_SetProposalNames(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProposalNames));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pairs with GetAreaByIndex: valid indices run from 0 to count minus 1, and a count of 0 means
  /// there is nothing to read. Index checking, if any, happens inside CyneNix.
  /// </summary>
  public uint GetAreaCount() {
    uint ret = CyneNix.AECDbAreaGroup_GetAreaCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetAreaByIndex(uint iIndex) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbAreaGroup_GetAreaByIndex(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds or removes by object id; how duplicates or ids not in the list are handled is decided by
  /// CyneNix.
  /// </summary>
  public void AddArea(Teigha.TD.OdDbObjectId idArea) {
    CyneNix.AECDbAreaGroup_AddArea(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idArea));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveArea(Teigha.TD.OdDbObjectId idArea) {
    CyneNix.AECDbAreaGroup_RemoveArea(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idArea));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sub-groups are kept in a list separate from areas, with the same count, index and add/remove
  /// pattern.
  /// </summary>
  public uint GetAreaGroupCount() {
    uint ret = CyneNix.AECDbAreaGroup_GetAreaGroupCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetAreaGroupByIndex(uint iIndex) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbAreaGroup_GetAreaGroupByIndex(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddAreaGroup(Teigha.TD.OdDbObjectId idAreaGroup) {
    CyneNix.AECDbAreaGroup_AddAreaGroup(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idAreaGroup));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAreaGroup(Teigha.TD.OdDbObjectId idAreaGroup) {
    CyneNix.AECDbAreaGroup_RemoveAreaGroup(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idAreaGroup));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each May... getter has a matching Set... method that writes the same flag through CyneNix.
  /// </summary>
  public bool MayCalculateArea() {
    bool ret = CyneNix.AECDbAreaGroup_MayCalculateArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMayCalculateArea(bool bCalc) {
    CyneNix.AECDbAreaGroup_SetMayCalculateArea(swigCPtr, bCalc);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool MayCalculatePerimeter() {
    bool ret = CyneNix.AECDbAreaGroup_MayCalculatePerimeter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMayCalculatePerimeter(bool bCalc) {
    CyneNix.AECDbAreaGroup_SetMayCalculatePerimeter(swigCPtr, bCalc);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The group lock and the sub-group lock are separate flags, read and written independently.
  /// </summary>
  public bool IsGroupLocked() {
    bool ret = CyneNix.AECDbAreaGroup_IsGroupLocked(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGroupLocked(bool bLocked) {
    CyneNix.AECDbAreaGroup_SetGroupLocked(swigCPtr, bLocked);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSubgroupLocked() {
    bool ret = CyneNix.AECDbAreaGroup_IsSubgroupLocked(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setter paired with IsSubgroupLocked.
  /// </summary>
  public void SetsSubgroupLocked(bool bLocked) {
    CyneNix.AECDbAreaGroup_SetsSubgroupLocked(swigCPtr, bLocked);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool MayIncludeAreas() {
    bool ret = CyneNix.AECDbAreaGroup_MayIncludeAreas(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMayIncludeAreas(bool bIncludes) {
    CyneNix.AECDbAreaGroup_SetMayIncludeAreas(swigCPtr, bIncludes);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Governs sub-groups, while MayIncludeAreas governs plain areas; AddAreaGroup here does not
  /// check either flag before calling CyneNix.
  /// </summary>
  public bool MayIncludeAreaGroups() {
    bool ret = CyneNix.AECDbAreaGroup_MayIncludeAreaGroups(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMayIncludeAreaGroups(bool bIncludes) {
    CyneNix.AECDbAreaGroup_SetMayIncludeAreaGroups(swigCPtr, bIncludes);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates the object from a block id and an area-group style id, then applies the same
  /// transaction-or-owning wrapping as createObject.
  /// </summary>
  static public AECDbAreaGroup CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idAreaGroupStyle) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr pRes = CyneNix.AECDbAreaGroup_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idAreaGroupStyle));
    AECDbAreaGroup ret = null;
    if (mt != null) {
      mt.AddObject((AECDbAreaGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(pRes, true));
      ret = (AECDbAreaGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(pRes, false);
    } else
      ret = (AECDbAreaGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(pRes, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
