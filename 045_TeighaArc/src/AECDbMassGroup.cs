/*
 * Wraps a native mass-group object in a managed class, and most members forward to a CyneNix
 * function, passing the native pointer held in swigCPtr. The factories cast, createObject and
 * CreateAECObject share one ownership rule. If a memory transaction is current, an owning wrapper
 * is registered with the transaction and a non-owning wrapper is returned; otherwise the returned
 * wrapper owns the native object. After most CyneNix calls the wrapper checks for a pending native
 * exception and rethrows it. Curve queries return the native int status cast to OdResult, and body
 * and material members work through object ids.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Derives from AECDbGeo, so the curve, DXF and runtime-class members below override base versions
/// with calls bound to this type's native functions.
/// </summary>
public class AECDbMassGroup : AECDbGeo {
  /// <summary>
  /// Native pointer for this type's part of the object. HandleRef keeps this wrapper reachable
  /// until a P/Invoke call that receives it returns. It is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbMassGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbMassGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbMassGroup obj) {
    // A null wrapper maps to a zero handle, so passing null to a native call sends a null pointer
    // rather than throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance, so concurrent disposals cannot both delete the native
  /// object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Deletion happens only for an owning wrapper, and the flag is cleared before the delete.
        // Non-owning wrappers, such as the copy returned while a transaction is active, just drop
        // the pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbMassGroup(swigCPtr);
        }
        // Zeroing the handle makes a second Dispose skip straight to base.Dispose. For example,
        // after a first call Handle is IntPtr.Zero, so the delete is not reached again.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to convert pObj to this type, then wraps the resulting pointer under the
  /// transaction ownership rule described in the overview.
  /// </summary>
  public static AECDbMassGroup cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMassGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbMassGroup ret = null;
    if(mt != null) {
      // The transaction holds the owning wrapper, so the native object is released through the
      // transaction, and the caller's copy below never deletes it.
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassGroup), cPtr, true) as AECDbMassGroup);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassGroup), cPtr, false) as AECDbMassGroup;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassGroup), cPtr, true) as AECDbMassGroup;
    // The pending-exception check runs after the wrappers are built, so a native error surfaces as
    // a managed exception at this point.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the class descriptor for this type. It is wrapped with ownership false, so disposing
  /// the result never deletes the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMassGroup_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like desc, but asks the native instance for its runtime class, which can differ from desc when
  /// the pointer refers to a derived native type.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMassGroup_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal without a target type, so the wrapper type follows the native
    // object returned. Ownership false leaves the extension object to the native side.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbMassGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and wraps it with the same transaction rule as cast.
  /// </summary>
  public static AECDbMassGroup createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMassGroup_createObject();
    AECDbMassGroup ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassGroup), cPtr, true) as AECDbMassGroup);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassGroup), cPtr, false) as AECDbMassGroup;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassGroup), cPtr, true) as AECDbMassGroup;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbMassGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbMassGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast to OdResult. dxfOutFields has no status and reports failure only
  /// through the pending-exception check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbMassGroup_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbMassGroup_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbMassGroup_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbMassGroup_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// param is written by the native call through the out argument. The OdResult tells whether that
  /// value is meaningful.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbMassGroup_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbMassGroup_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Only the native pointer of pt is passed, so the result is written into the caller's existing
  /// point object, which therefore must be allocated beforehand.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbMassGroup_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbMassGroup_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the curve parameter and arg1 receives the point in place, following the same pattern
  /// as getStartPoint.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbMassGroup_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbMassGroup_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Converts a parameter to a distance along the curve through an out argument; getParamAtDist
  /// performs the reverse query.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbMassGroup_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbMassGroup_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbMassGroup_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbMassGroup_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The derivative is written into the firstDeriv vector passed in, not returned as a new object.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbMassGroup_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// plane is filled in place, and planarity comes back through the out argument.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbMassGroup_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// This overload passes extend explicitly and binds to a separate native entry point from the
  /// two-argument overload below.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbMassGroup_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbMassGroup_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Returns the native count of bodies in the group as an unsigned value.
  /// </summary>
  public uint GetBodyCount() {
    uint ret = CyneNix.AECDbMassGroup_GetBodyCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new OdDbObjectId wrapper under the transaction ownership rule. eOperation receives
  /// the operation stored with that body.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetBodyByIndex(uint iIndex, out MassElemOperation eOperation) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMassGroup_GetBodyByIndex(swigCPtr, iIndex, out eOperation);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddBody(Teigha.TD.OdDbObjectId idBody, MassElemOperation eOperation) {
    // The MassElemOperation enum crosses to native code as its int value.
    CyneNix.AECDbMassGroup_AddBody(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBody), (int)eOperation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveBody(Teigha.TD.OdDbObjectId idBody) {
    CyneNix.AECDbMassGroup_RemoveBody(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBody));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetMaterial() {
    // Unlike GetBodyByIndex, this wrapper is created with ownership false and is never registered
    // with a transaction.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbMassGroup_GetMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbMassGroup_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAnchoredToAttachedObjects() {
    bool ret = CyneNix.AECDbMassGroup_IsAnchoredToAttachedObjects(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAnchoredToAttachedObjects(bool bAnchored) {
    CyneNix.AECDbMassGroup_SetAnchoredToAttachedObjects(swigCPtr, bAnchored);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.FacetModeler.Body GetBody() {
    // The Body wrapper is created as owner regardless of any active transaction, so the caller is
    // responsible for disposing it.
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECDbMassGroup_GetBody(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setter overload. It shares the name SupportsAnchoring with the getter below, and each binds to
  /// its own native entry point.
  /// </summary>
  public void SupportsAnchoring(bool bSupports) {
    CyneNix.AECDbMassGroup_SupportsAnchoring__SWIG_0(swigCPtr, bSupports);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool SupportsAnchoring() {
    bool ret = CyneNix.AECDbMassGroup_SupportsAnchoring__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native object from the block id idBlock and applies the same transaction
  /// ownership rule as createObject.
  /// </summary>
  public static AECDbMassGroup CreateAECObject(Teigha.TD.OdDbObjectId idBlock) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMassGroup_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock));
    AECDbMassGroup ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassGroup), cPtr, true) as AECDbMassGroup);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassGroup), cPtr, false) as AECDbMassGroup;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassGroup), cPtr, true) as AECDbMassGroup;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, and works on a raw pointer instead of an instance, so it can be called before any
  /// wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbMassGroup_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void vb_gripStatus(Teigha.Core.GripStat status) {
    // Calls gripStatus through normal virtual dispatch, so an override in a derived wrapper is
    // used.
    gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility() {
    // The base. call binds to the inherited implementation and bypasses any override in a
    // subclass. The same applies to vb_material, vb_linetype and vb_lineWeight.
    return base.visibility();
  }

  public string vb_material() {
    return base.material();
  }

  public virtual Teigha.TD.CollisionType vb_collisionType() {
    // Unlike vb_visibility, this uses virtual dispatch through this, and the method is itself
    // virtual so subclasses can replace it.
    return this.collisionType();
  }

  public string vb_linetype() {
    return base.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Casting to OdGiDrawable does not change dispatch. The call still reaches the most-derived
    // override of drawableType.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
