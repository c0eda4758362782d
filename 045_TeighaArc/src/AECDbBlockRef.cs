/*
 * Wraps a native block-reference geometry object so .NET code can create it, cast to it, read and
 * write its fields through a DXF filer, query it as a curve and get or set its scale. Each member
 * passes its arguments to a matching CyneNix entry point as native handles. After the call it
 * checks CyneNix.SWIGPendingException and rethrows any error the native side left pending. Objects
 * handed back are wrapped as owning or non-owning depending on whether a Teigha memory transaction
 * is current. Dispose frees the native object only while this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbBlockRef : AECDbGeo {
  /// <summary>
  /// Handle to the native object at this class's own level. The base class receives the upcast
  /// pointer instead, so each level holds a handle of its own type to the same native object.
  /// Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether this wrapper must delete the native object on Dispose. The pointer
  /// is upcast before it reaches the base constructor so the base's handle matches the base type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbBlockRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbBlockRef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so callers can pass null straight into a native call,
  /// which then receives a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbBlockRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock on the instance keeps two threads disposing at once from both deleting. The ownership
  /// flag is cleared before delete_AECDbBlockRef, so a repeated Dispose finds it false and skips
  /// the delete. The handle is zeroed whether or not it was owned, and base.Dispose runs in every
  /// case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbBlockRef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type on the native side; a null pObj reaches the native call
  /// as a zero handle.
  /// </summary>
  new public static AECDbBlockRef cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtsxx00001 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBlockRef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbBlockRef ret = null;
    // With a memory transaction open, an owning wrapper goes to the transaction and the caller
    // gets a second, non-owning wrapper over the same pointer, so the native object lives until
    // the transaction ends rather than until the caller disposes. Without a transaction, the
    // caller's wrapper owns it.
    if (mtsxx00001 != null) {
      mtsxx00001.AddObject((AECDbBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRef), cPtr, true));
      ret = (AECDbBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRef), cPtr, false);
    } else {
      ret = (AECDbBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRef), cPtr, true);
    }
    // Native errors do not cross the boundary as exceptions; they are left pending and rethrown
    // here, after the wrappers have already been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so this wrapper is not responsible for
  /// freeing it.
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbBlockRef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runtime class of the object behind swigCPtr, wrapped without ownership like desc.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbBlockRef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the protocol extension for protocolClass through the untyped
  /// odrxCreateObjectInternal, so the result comes back as a plain OdRxObject that the caller must
  /// cast, and it is not owned.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbBlockRef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native object; ownership of the wrapper follows the same transaction rule as
  /// cast.
  /// </summary>
  new public static AECDbBlockRef createObject() {
    Teigha.Core.MemoryTransaction mtsxx00001 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBlockRef_createObject();
    AECDbBlockRef ret = null;
    if (mtsxx00001 != null) {
      mtsxx00001.AddObject((AECDbBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRef), cPtr, true));
      ret = (AECDbBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRef), cPtr, false);
    } else {
      ret = (AECDbBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRef), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbBlockRef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so a call made through a base-typed reference runs the base version, not
  /// this one.
  /// </summary>
  new public void referenceModule() {
    CyneNix.AECDbBlockRef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields from the filer and casts the native int status to OdResult. Ordinary failures
  /// come back in that result, not as an exception, so callers must check it.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbBlockRef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Returns nothing, so only a pending native exception signals a failed write.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbBlockRef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbBlockRef_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbBlockRef_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The curve queries below share one shape: out doubles are filled by the native call, point,
  /// vector and plane arguments are caller-made objects the native side writes into through their
  /// handles, and the int status is cast to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbBlockRef_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbBlockRef_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbBlockRef_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbBlockRef_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the parameter; arg1 receives the point.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbBlockRef_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the point to locate; arg1 receives its parameter.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbBlockRef_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbBlockRef_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbBlockRef_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg1 receives the distance for point arg0.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbBlockRef_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is a distance; arg1 receives the point.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbBlockRef_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbBlockRef_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Fills the caller's plane and returns the planarity kind through the out argument.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbBlockRef_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// extend is passed through. The overload below omits it and calls a separate native entry point,
  /// so its behaviour comes from the native side.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbBlockRef_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbBlockRef_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The returned pointer is wrapped with ownership false, so disposing this wrapper does not free
  /// that native memory.
  /// </summary>
  public Teigha.Core.OdGeScale3d GetScale() {
    Teigha.Core.OdGeScale3d ret = new Teigha.Core.OdGeScale3d(CyneNix.AECDbBlockRef_GetScale(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetScale(Teigha.Core.OdGeScale3d sScale) {
    CyneNix.AECDbBlockRef_SetScale(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so the native class name can be read for a raw pointer before any
  /// wrapper for it exists.
  /// </summary>
  new protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbBlockRef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ members hide same-named base members with new and forward to the ordinary accessors;
  /// vb_collisionType and vb_drawableType are also virtual, so subclasses may override them.
  /// </summary>
  new public void vb_gripStatus(Teigha.Core.GripStat status) {
    this.gripStatus(status);
  }

  new public Teigha.TD.Visibility vb_visibility() {
    return visibility();
  }

  new public string vb_material() {
    return material();
  }

  new public virtual Teigha.TD.CollisionType vb_collisionType() {
    return this.collisionType();
  }

  new public string vb_linetype() {
    return linetype();
  }

  new public Teigha.Core.LineWeight vb_lineWeight() {
    return lineWeight();
  }

  new public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
