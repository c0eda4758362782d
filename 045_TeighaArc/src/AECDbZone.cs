/*
 * Wraps a native zone object for managed callers. Each member passes the stored native handle to a
 * matching CyneNix entry point, then turns any exception the native side left pending into a
 * managed throw before returning. Objects that come back from native code follow one ownership
 * rule. When a memory transaction is open, an owning wrapper goes to the transaction and the
 * caller gets a non-owning one; otherwise the caller's wrapper owns the native object. Dispose
 * deletes the native zone only through the wrapper that owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base classes get the upcast pointer, while this class keeps its own handle for the
/// zone-specific native calls.
/// </summary>
public class AECDbZone : AECDbGeo {
  /// <summary>
  /// Native handle used by every instance call in this class. Dispose resets it to zero, after
  /// which getCPtr returns a zero handle for this wrapper.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object ();

  /// <summary>
  /// cPtr is upcast for the base, so both layers refer to the same native object. cMemoryOwn
  /// decides whether Dispose deletes that object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbZone(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbZone_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper reachable while a native call that uses the pointer is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbZone obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
    // a managed null dereference happening here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance makes a concurrent second Dispose wait and then find the zeroed handle,
    // so the native delete runs at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a repeated or re-entrant Dispose
          // cannot delete the same object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbZone(swigCPtr);
        }
        // The handle is zeroed for non-owning wrappers too, so later calls through this wrapper
        // pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs last and inside the lock, after this layer has already let go of its
      // pointer.
      base.Dispose(disposing);
    }
  }

  public static new AECDbZone cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The native side reinterprets pObj as a zone, and the returned pointer is then wrapped under
    // the transaction rule.
    IntPtr ret = CyneNix.AECDbZone_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbZone retObj = null;
    // With an open transaction, two wrappers share one pointer. The transaction holds the owning
    // copy, and the returned copy does not own it, so disposing the result leaves the native
    // object alone.
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZone), ret, true));
        // The as cast gives null if the helper builds an object of some other type.
        retObj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZone), ret, false) as AECDbZone;
    }
    else
    {
        // With no transaction, the caller's wrapper owns the pointer and deletes it on Dispose.
        retObj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZone), ret, true) as AECDbZone;
    }     
    // The check comes after wrapping. On a pending exception the wrappers already exist, and with
    // a transaction one of them is already registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing the returned class never deletes
    // the native class description.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbZone_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Same non-owning wrapping as desc, but the class is read from this instance's native object.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbZone_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol object is wrapped without ownership, so its lifetime stays with the native
    // side.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbZone_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native zone and applies the same transaction ownership rule as cast.
  /// </summary>
  public new static AECDbZone createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZone_createObject();
    AECDbZone retObj = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZone), ret, true));
        retObj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZone), ret, false) as AECDbZone;
    }
    else
    {
        retObj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZone), ret, true) as AECDbZone;
    }  

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbZone_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbZone_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is returned as OdResult. Only a pending native exception becomes a
    // throw.
    int ret = CyneNix.AECDbZone_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // This call has no status value, so errors surface only as pending native exceptions.
    CyneNix.AECDbZone_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbZone_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbZone_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getStartParam(out double param) {
    // The native side writes param through the out slot, and the returned code is the status of
    // that call.
    int ret = CyneNix.AECDbZone_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbZone_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    // The result is written into pt's native storage rather than returned, so pt must be a point
    // object the caller keeps.
    int ret = CyneNix.AECDbZone_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbZone_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    // arg0 is the curve parameter, and arg1 receives the point in place.
    int ret = CyneNix.AECDbZone_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    // arg0 is the point to locate, and arg1 receives its parameter.
    int ret = CyneNix.AECDbZone_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    // The distance along the curve for param is written to dist.
    int ret = CyneNix.AECDbZone_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    // Takes a distance and writes back the parameter, the reverse direction of getDistAtParam.
    int ret = CyneNix.AECDbZone_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    // arg1 receives the distance measured to the given point.
    int ret = CyneNix.AECDbZone_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    // arg0 is the distance, and arg1 receives the resulting point in place.
    int ret = CyneNix.AECDbZone_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    // firstDeriv is filled in place with the derivative at param.
    int ret = CyneNix.AECDbZone_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    // plane is filled in place, and planarity comes back through the out slot.
    int ret = CyneNix.AECDbZone_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    // extend is passed straight through. This overload and the next call separate native entry
    // points.
    int ret = CyneNix.AECDbZone_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    // The overload without extend uses its own native entry point rather than forwarding here with
    // a default value.
    int ret = CyneNix.AECDbZone_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public string GetName() {
    // The string is marshalled from the native name on every call, so there is no cached copy.
    string ret = CyneNix.AECDbZone_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    // Changes the native name directly. GetName reflects it on the next call.
    CyneNix.AECDbZone_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetNameItem() {
    // Object ids follow the same transaction ownership rule, but they are built directly instead
    // of through the helper.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZone_GetNameItem(swigCPtr);
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null)
    {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
        retObj = new Teigha.TD.OdDbObjectId(ret, true);
    }  
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public void SetNameItem(Teigha.TD.OdDbObjectId idNameItem) {
    // Only the id's native pointer is passed. A null id becomes a zero handle through getCPtr.
    CyneNix.AECDbZone_SetNameItem(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idNameItem));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void UpdateName() {
    // Takes no input and acts only on the native object's own state.
    CyneNix.AECDbZone_UpdateName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECImpArray GetSpaces() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The array is wrapped under the transaction rule. The as cast gives null if the wrapped
    // object is not an AECImpArray.
    IntPtr ret = CyneNix.AECDbZone_GetSpaces(swigCPtr);
    AECImpArray retObj = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retObj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECImpArray;
    }
    else
    {
        retObj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECImpArray;
    }  
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public AECImpArray GetZones() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same wrapping and null case as GetSpaces, for the zone list.
    IntPtr ret = CyneNix.AECDbZone_GetZones(swigCPtr);
    AECImpArray retObj = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retObj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECImpArray;
    }
    else
    {
        retObj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECImpArray;
    }  
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public bool IsCalculateArea() {
    // Reads the native flag on every call. SetIsCalculateArea changes the same flag.
    bool ret = CyneNix.AECDbZone_IsCalculateArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCalculateArea(bool bCalculate) {
    CyneNix.AECDbZone_SetIsCalculateArea(swigCPtr, bCalculate);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCalculatePerimeter() {
    // Perimeter flag, read and written the same way as the area flag.
    bool ret = CyneNix.AECDbZone_IsCalculatePerimeter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCalculatePerimeter(bool bCalculate) {
    CyneNix.AECDbZone_SetIsCalculatePerimeter(swigCPtr, bCalculate);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool CanIncludeSpaces() {
    // Flag that SetCanIncludeSpaces changes.
    bool ret = CyneNix.AECDbZone_CanIncludeSpaces(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCanIncludeSpaces(bool bInclude) {
    CyneNix.AECDbZone_SetCanIncludeSpaces(swigCPtr, bInclude);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool CanIncludeZones() {
    // Flag that SetCanIncludeZones changes.
    bool ret = CyneNix.AECDbZone_CanIncludeZones(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCanIncludeZones(bool bInclude) {
    CyneNix.AECDbZone_SetCanIncludeZones(swigCPtr, bInclude);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBoundaryOffset() {
    // The offset is a raw double from the native object, with no range applied here.
    double ret = CyneNix.AECDbZone_GetBoundaryOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBoundaryOffset(double dOffset) {
    // The value goes to native code unchanged, with no check on this side.
    CyneNix.AECDbZone_SetBoundaryOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and taking a raw pointer, so it works before any wrapper exists for that pointer.
    string ret = CyneNix.AECDbZone_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void vb_gripStatus(Teigha.Core.GripStat status) {
    // Calls the virtual gripStatus, so an override in a subclass runs.
    gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility() {
    // base.visibility skips any override of visibility in this class or its subclasses.
    return base.visibility();
  }

  public string vb_material() {
    // base.material likewise bypasses overrides below the base class.
    return base.material();
  }

  /// <summary>
  /// Both this method and the collisionType it calls are virtual, so subclasses can change either
  /// one.
  /// </summary>
  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    // base call: overrides of linetype below the base class do not run.
    return base.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    // base call: overrides of lineWeight below the base class do not run.
    return base.lineWeight();
  }

  /// <summary>
  /// Both this method and drawableType are virtual, so the most-derived implementation decides the
  /// result.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

}
