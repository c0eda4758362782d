/*
 * Wraps a native section line object for managed callers. Each method passes the stored native
 * handle to a matching CyneNix entry point, throws any exception the native side left pending, and
 * converts int status codes to OdResult. The factory methods cast, createObject and
 * CreateAECObject decide who owns the native object, depending on whether a MemoryTransaction is
 * current. Dispose frees the native object only when this wrapper owns it. Curve queries write
 * into point, vector and plane objects the caller passes in, or into out parameters, instead of
 * returning new objects.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;

public class AECDbBdgSectionLine : AECDbClipVol {
  /// <summary>
  /// Handle to the native object as this class sees it. The base class gets the upcast pointer
  /// instead, so the two values need not be equal. Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether this wrapper deletes the native object when disposed. It is handed
  /// to the base constructor and read back here as the inherited swigCMemOwn.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbBdgSectionLine(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbBdgSectionLine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbBdgSectionLine obj) {
    // A null wrapper maps to a zero handle, so a native call receives a null pointer instead of a
    // NullReferenceException being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two threads from disposing the same wrapper at once and
    // deleting the native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the native delete, so a repeated Dispose can
          // never delete the same object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbBdgSectionLine(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object. Later calls through
        // this instance then pass a null pointer instead of a freed one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs in every case, including when the handle was already zero, so the base
      // class can release its own state.
      base.Dispose(disposing);
    }
  }

  public static new AECDbBdgSectionLine cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.
      AECDbBdgSectionLine_cast(OdRxObject.getCPtr(pObj));
    AECDbBdgSectionLine ret = null;
    // While a transaction is current, the transaction receives an owning wrapper and the caller
    // gets a second, non-owning wrapper over the same pointer. The object's lifetime therefore
    // follows the transaction, not the returned reference. With no transaction, the returned
    // wrapper owns the object outright.
    if (mtr != null) {
      mtr.AddObject((AECDbBdgSectionLine)Helpers.
        odrxCreateObjectInternalUniversal(typeof(AECDbBdgSectionLine), ptr, true)
      );
      ret = (AECDbBdgSectionLine)Helpers.
        odrxCreateObjectInternalUniversal(typeof(AECDbBdgSectionLine), ptr, false);
    } else {
      ret = (AECDbBdgSectionLine)Helpers.
        odrxCreateObjectInternalUniversal(typeof(AECDbBdgSectionLine), ptr, true);
    }
    // This check runs only after the wrappers are built. When a transaction is active, the owning
    // wrapper is already registered with it by the time this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned OdRxClass never
    // frees the native descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),
      CyneNix.AECDbBdgSectionLine_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Unlike desc, this asks the native object for its own class, so it can report the runtime
    // class behind this handle.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),
      CyneNix.AECDbBdgSectionLine_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // This uses the untyped helper, so the managed type of the result follows the native object
    // and not a fixed class. The wrapper does not take ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbBdgSectionLine_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbBdgSectionLine createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.
      AECDbBdgSectionLine_createObject();
    AECDbBdgSectionLine ret = null;
    // Same ownership split as in cast: the transaction owns the new object and the caller's
    // wrapper does not.
    if (mtr != null) {
      mtr.AddObject((AECDbBdgSectionLine)Helpers.
        odrxCreateObjectInternalUniversal(typeof(AECDbBdgSectionLine), ptr, true)
      );
      ret = (AECDbBdgSectionLine)Helpers.
        odrxCreateObjectInternalUniversal(typeof(AECDbBdgSectionLine), ptr, false);
    } else {
      ret = (AECDbBdgSectionLine)Helpers.
        odrxCreateObjectInternalUniversal(typeof(AECDbBdgSectionLine), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbBdgSectionLine_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbBdgSectionLine_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native side returns a plain int, which is cast to OdResult without checking that it
    // names a defined member.
    int ret = CyneNix.AECDbBdgSectionLine_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbBdgSectionLine_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbBdgSectionLine_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbBdgSectionLine_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult getStartParam(out double param) {
    // The out parameter is written directly by the native call. Callers should read the OdResult
    // before trusting the value.
    int ret = CyneNix.AECDbBdgSectionLine_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbBdgSectionLine_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getStartPoint(OdGePoint3d pt) {
    // The caller's point object is filled in place. It must therefore already exist, since a null
    // argument becomes a null native pointer.
    int ret = CyneNix.AECDbBdgSectionLine_getStartPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getEndPoint(OdGePoint3d pt) {
    int ret = CyneNix.AECDbBdgSectionLine_getEndPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getPointAtParam(double arg0, OdGePoint3d arg1) {
    int ret = CyneNix.AECDbBdgSectionLine_getPointAtParam(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getParamAtPoint(OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbBdgSectionLine_getParamAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbBdgSectionLine_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbBdgSectionLine_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getDistAtPoint(OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbBdgSectionLine_getDistAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getPointAtDist(double arg0, OdGePoint3d arg1) {
    int ret = CyneNix.AECDbBdgSectionLine_getPointAtDist(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// The vector argument receives the derivative at param and is overwritten in place, like the
  /// point arguments above.
  /// </summary>
  public override OdResult getFirstDeriv(double param, OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbBdgSectionLine_getFirstDeriv(swigCPtr, param, OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getPlane(OdGePlane plane, out Planarity planarity) {
    // The plane is filled in place, and planarity reports how the curve lies relative to it.
    int ret = CyneNix.AECDbBdgSectionLine_getPlane(swigCPtr, OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve, bool extend) {
    // This overload forwards the extend flag, which the two-argument overload below does not take.
    // The two overloads call separate native entry points.
    int ret = CyneNix.AECDbBdgSectionLine_getClosestPointTo__SWIG_0(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve) {
    // Without an extend argument, this overload's behavior is whatever its own native entry point
    // chooses.
    int ret = CyneNix.AECDbBdgSectionLine_getClosestPointTo__SWIG_1(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public void SetVertexCount(uint iCount) {
    // The count is passed straight through. This side does no range check.
    CyneNix.AECDbBdgSectionLine_SetVertexCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override uint GetLayoutNodeCount() {
    uint ret = CyneNix.AECDbBdgSectionLine_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutNodeIndex(uint iPos) {
    // iPos is not bounds-checked here. Callers should keep it below GetLayoutNodeCount.
    uint ret = CyneNix.AECDbBdgSectionLine_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    // The matrix wrapper is created with ownership, so disposing the returned OdGeMatrix3d frees
    // its native copy.
    OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbBdgSectionLine_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbBdgSectionLine CreateAECObject(OdDbObjectId idBlock) {
    // idBlock is handed to the native factory as a handle. The result follows the same transaction
    // ownership rule as createObject.
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.
      AECDbBdgSectionLine_CreateAECObject(OdDbObjectId.getCPtr(idBlock));
    AECDbBdgSectionLine ret = null;
    if (mtr != null) {
      mtr.AddObject((AECDbBdgSectionLine)Helpers.
        odrxCreateObjectInternalUniversal(typeof(AECDbBdgSectionLine), ptr, true)
      );
      ret = (AECDbBdgSectionLine)Helpers.
        odrxCreateObjectInternalUniversal(typeof(AECDbBdgSectionLine), ptr, false);
    } else {
      ret = (AECDbBdgSectionLine)Helpers.
        odrxCreateObjectInternalUniversal(typeof(AECDbBdgSectionLine), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than an instance, so it can name the native class before any
    // wrapper exists. The new modifier hides the base class version of the same name.
    string ret = CyneNix.AECDbBdgSectionLine_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ members forward to inherited members of the same base name, giving them fixed entry
  /// points.
  /// </summary>
  public void vb_gripStatus(GripStat status) {
    gripStatus(status);
  }

  public Visibility vb_visibility() {
    return visibility();
  }

  public string vb_material() {
    return material();
  }

  /// <summary>
  /// This one is virtual, unlike the non-virtual forwarders, so a subclass can change what it
  /// returns.
  /// </summary>
  public virtual CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return linetype();
  }

  public LineWeight vb_lineWeight() {
    return lineWeight();
  }

  /// <summary>
  /// Also virtual. It returns the inherited drawableType result unchanged unless a subclass
  /// overrides it.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
