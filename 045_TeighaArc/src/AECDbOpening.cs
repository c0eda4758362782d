/*
 * Wraps a native opening object so managed code can query and edit it. Each instance holds a
 * handle to the native object, and every method passes that handle to a matching CyneNix entry
 * point, then rethrows any exception the native side left pending. The class extends
 * AECDbOpeningBase and hands the base constructor an upcast pointer, so each level of the
 * hierarchy keeps its own handle to the same native object. The factory methods decide who owns
 * the returned object by whether a memory transaction is current. Beyond the base, it overrides
 * the curve queries, shape type and profile getter, and adds setters for shape and profile.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbOpening : AECDbOpeningBase {
  /// <summary>
  /// Native handle as this class sees it, unconverted by the upcast. Dispose sets it to
  /// IntPtr.Zero, after which getCPtr returns that zero handle and every method passes it on.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  
  /// <summary>
  /// cMemoryOwn decides whether disposing this wrapper deletes the native object. The base class
  /// receives the pointer converted by AECDbOpening_SWIGUpcast, while this class keeps cPtr as
  /// given.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbOpening(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbOpening_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  
  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight into native calls
  /// without a separate check.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbOpening obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  
  /// <summary>
  /// Runs under a lock on this instance. The native object is deleted only if this wrapper owns it,
  /// and swigCMemOwn is cleared first so a second Dispose cannot delete it again. The handle is
  /// then zeroed, and base.Dispose runs in every case, even when the handle was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
  lock(this) {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        CyneNix.delete_AECDbOpening(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    base.Dispose(disposing);
  }
}

  /// <summary>
  /// With a current memory transaction, two wrappers are built on the same pointer. The owning one
  /// goes to the transaction and a non-owning one is returned, so the native object is released
  /// with the transaction, not with the returned wrapper. Without a transaction, the returned
  /// wrapper owns it.
  /// </summary>
  public new static AECDbOpening cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbOpening_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbOpening ret = null;
    if(mtr!=null){mtr.AddObject(((AECDbOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpening), cPtr, true)));ret =((AECDbOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpening), cPtr, false));}
    else
    {ret =((AECDbOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpening), cPtr, true));}
    // Errors from the native call are recorded as pending rather than thrown, and are rethrown
    // here only after the wrappers are built. Every method in this file repeats this check after
    // its native call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static class descriptor, wrapped with ownership false so disposing the wrapper never deletes
  /// it.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbOpening_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this asks the native object behind this instance for its runtime class, so it can
  /// differ from desc when the native object is of a derived class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbOpening_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses odrxCreateObjectInternal without a target type, and the result is non-owning.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbOpening_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native object and applies the same transaction-based ownership split as cast.
  /// </summary>
  public new static AECDbOpening createObject() {
    Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbOpening_createObject();
    AECDbOpening ret = null;
    if(mtr!=null){mtr.AddObject(((AECDbOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpening), cPtr, true)));ret =((AECDbOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpening), cPtr, false));}
    else
    {ret =((AECDbOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpening), cPtr, true));}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbOpening_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbOpening_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as an int and is cast to OdResult unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbOpening_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbOpening_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbOpening_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbOpening_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// param is filled by the native call, and the return value is the native status converted to
  /// OdResult. The same shape holds for getEndParam and the other out-parameter queries below.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbOpening_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbOpening_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// pt is passed by its native handle for the native side to fill, so the caller must supply an
  /// existing point object. The return value is only the status.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbOpening_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbOpening_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the curve parameter, and arg1 is the point object that receives the position.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbOpening_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Inverse of getPointAtParam: arg0 is the input point and arg1 receives the parameter.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbOpening_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// getDistAtParam and getParamAtDist convert in opposite directions between a parameter and a
  /// distance; each takes the known value by value and returns the other through out.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbOpening_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbOpening_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbOpening_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbOpening_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// firstDeriv is a caller-owned vector passed by handle to receive the derivative at param.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbOpening_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// plane is passed by handle to be filled, while planarity comes back as an out value.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbOpening_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// This overload passes extend to the native call. The two-argument overload below calls a
  /// separate entry point with no extend flag.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbOpening_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbOpening_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The native int is cast to Shape with no range check, so an unknown value yields an undefined
  /// enum member rather than an error.
  /// </summary>
  public override Shape GetShapeType() {
    Shape ret = (Shape)CyneNix.AECDbOpening_GetShapeType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With a current transaction, ret first holds an owning id wrapper that the transaction keeps.
  /// It is then replaced by a non-owning wrapper on the same pointer, so only the transaction's
  /// copy releases the native id.
  /// </summary>
  public override Teigha.TD.OdDbObjectId GetProfileDefinition() {
    Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbOpening_GetProfileDefinition(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(mtr!=null){mtr.AddObject(ret=new Teigha.TD.OdDbObjectId(cPtr, true));ret =new Teigha.TD.OdDbObjectId(cPtr, false);}
    else
    {ret =new Teigha.TD.OdDbObjectId(cPtr, true);}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Shape value crosses as an int, the reverse of the cast in GetShapeType.
  /// </summary>
  public void SetShapeType(Shape eShape) {
    CyneNix.AECDbOpening_SetShapeType(swigCPtr, (int)eShape);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetProfile(Teigha.TD.OdDbObjectId idProfile) {
    CyneNix.AECDbOpening_SetProfile(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new object from a block id and applies the same transaction-based ownership split as
  /// cast and createObject.
  /// </summary>
  public static AECDbOpening CreateAECObject(Teigha.TD.OdDbObjectId idBlock) {
    Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbOpening_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock));
    AECDbOpening ret = null;
    if(mtr!=null){mtr.AddObject(((AECDbOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpening), cPtr, true)));ret =((AECDbOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpening), cPtr, false));}
    else
    {ret =((AECDbOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpening), cPtr, true));}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each vb_ member just forwards to the inherited member of the same name without the prefix.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) {
      gripStatus(status);
    }

    public Teigha.TD.Visibility vb_visibility() { return visibility(); }

    public string vb_material() { return material(); }

    public virtual Teigha.TD.CollisionType vb_collisionType() { return collisionType(); }

    public string vb_linetype() { return linetype(); }

    public Teigha.Core.LineWeight vb_lineWeight() { return lineWeight(); }

    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
  /// <summary>
  /// Static and takes a raw pointer instead of an instance, so it can be called before any wrapper
  /// exists.
  /// </summary>
  static protected string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbOpening_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
