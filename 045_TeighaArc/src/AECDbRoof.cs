/*
 * Wraps a native roof object as a managed AECDbGeo, exposing curve queries, roof properties and
 * slab geometry. Every member forwards swigCPtr and its arguments to a matching CyneNix function,
 * then rethrows an error the native side recorded in SWIGPendingException. Instances come from
 * createObject, cast or CreateAECObject, and these, like GetProfile, hand ownership to the current
 * MemoryTransaction when one is open. Dispose deletes the native object only from an owning
 * wrapper. Point, vector, plane and body-vector arguments are passed by native handle, while
 * scalar results come back through out parameters next to an OdResult code.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbRoof : AECDbGeo {
  /// <summary>
  /// Pointer for this class's own view of the native roof, while AECDbGeo holds the upcast one. It
  /// becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// The base is built on the pointer returned by AECDbRoof_SWIGUpcast and this class keeps the raw
  /// one, so both address the same object. cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbRoof(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbRoof_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a zero handle, which native calls receive as a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbRoof obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For an owning wrapper, the first call clears swigCMemOwn, deletes through delete_AECDbRoof and
  /// zeroes the handle. A second call finds the handle zero and only runs base.Dispose. A
  /// non-owning wrapper just drops its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbRoof(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbRoof cast(Teigha.Core.OdRxObject pObj) {
    // new hides the static cast inherited from AECDbGeo. With a transaction open, the transaction
    // gets an owning wrapper and the caller a non-owning one over the same pointer. Otherwise the
    // caller's wrapper owns the object.
    MemoryTransaction txt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoof_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbRoof obj = null;
    if (txt != null) {
      txt.AddObject((AECDbRoof)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), ret, true));
      obj = (AECDbRoof)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), ret, false);
    } else {
      obj = (AECDbRoof)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), ret, true);
    }
    // Turns an error recorded by the native call into a managed exception. Every native call in
    // this class is followed by this check.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it never deletes the native
    // descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRoof_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRoof_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper chooses the managed type from the native result rather than from
    // protocolClass, and the wrapper does not own it.
    Teigha.Core.OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbRoof_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbRoof createObject() {
    // Ownership follows the same transaction rule as cast.
    MemoryTransaction txt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoof_createObject();
    AECDbRoof obj = null;
    if (txt != null) {
      txt.AddObject((AECDbRoof)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), ret, true));
      obj = (AECDbRoof)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), ret, false);
    } else {
      obj = (AECDbRoof)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbRoof_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbRoof_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbRoof_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbRoof_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbRoof_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes param through the out argument, and the returned OdResult tells whether
  /// it succeeded.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// pt is passed by its native handle, so the native call works on the caller's point object
  /// rather than a copy made here.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg0 goes across as a plain double and arg1 by handle, so the caller's point is the one the
  /// native side receives.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The point is passed by handle, and arg1 is written through the out argument alongside the
  /// OdResult.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// plane is passed by handle, and planarity comes back as a Teigha.TD.Planarity value through the
  /// out argument.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload passes extend to native entry __SWIG_0. The overload below calls __SWIG_1
  /// without it, leaving that choice to the native side.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRoof_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The untyped helper picks the wrapper type from the native object, and the hard cast throws
  /// InvalidCastException if that type is not AECGeRoofProfile. Ownership follows the transaction
  /// rule used by cast.
  /// </summary>
  public AECGeRoofProfile GetProfile() {
    MemoryTransaction txt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoof_GetProfile(swigCPtr);
    AECGeRoofProfile obj = null;
    if (txt != null) {
      txt.AddObject((AECGeRoofProfile)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECGeRoofProfile)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECGeRoofProfile)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// The native int is cast straight to RoofNormal. C# enum casts do not check range, so a value
  /// outside the named members comes through unchanged.
  /// </summary>
  public RoofNormal GetNormalType() {
    RoofNormal ret = (RoofNormal)CyneNix.AECDbRoof_GetNormalType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNormalType(RoofNormal eRoofNormal) {
    // The enum goes across as its int value, again without a range check on this side.
    CyneNix.AECDbRoof_SetNormalType(swigCPtr, (int)eRoofNormal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetThickness() {
    double ret = CyneNix.AECDbRoof_GetThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetThickness(double dThickness) {
    CyneNix.AECDbRoof_SetThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetMaterial() {
    // The id wrapper is built with ownership false, so disposing it leaves the native id
    // untouched.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbRoof_GetMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbRoof_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetRoofSlabs(Teigha.FacetModeler.StdVectorBody aBody) {
    // The method returns nothing, so results reach the caller only through the aBody vector, which
    // is passed by handle.
    CyneNix.AECDbRoof_GetRoofSlabs(swigCPtr, Teigha.FacetModeler.StdVectorBody.getCPtr(aBody));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// idBlock is passed as a native handle. The new roof's ownership follows the same transaction
  /// rule as createObject.
  /// </summary>
  public static AECDbRoof CreateAECObject(Teigha.TD.OdDbObjectId idBlock) {
    MemoryTransaction txt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoof_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock));
    AECDbRoof obj = null;
    if (txt != null) {
      txt.AddObject((AECDbRoof)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), ret, true));
      obj = (AECDbRoof)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), ret, false);
    } else {
      obj = (AECDbRoof)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Static and given a raw pointer, so it works without a wrapper instance. new hides the
  /// inherited version.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbRoof_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// gripStatus is called virtually, so a subclass override runs.
  /// </summary>
  public  void vb_gripStatus(Teigha.Core.GripStat status) {
    gripStatus(status);
  }

  /// <summary>
  /// The base. call binds directly to the inherited implementation, skipping any override in this
  /// class or its subclasses. vb_material, vb_linetype and vb_lineWeight behave the same way.
  /// </summary>
  public Teigha.TD.Visibility vb_visibility() {
    return base.visibility();
  }

  public string vb_material() {
    return base.material();
  }

  /// <summary>
  /// Unlike the base-bound helpers, this one reaches collisionType through virtual dispatch.
  /// </summary>
  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return base.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  /// <summary>
  /// drawableType is called virtually, and this method itself can be overridden.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
