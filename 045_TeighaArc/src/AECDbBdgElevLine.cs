/*
 * Wraps a native AECDbBdgElevLine object for .NET. Most members pass the pointer held in swigCPtr
 * to a CyneNix entry point, then check for a pending native exception and rethrow it before
 * returning. The factory methods cast, createObject and CreateAECObject share one pattern: they
 * consult the current MemoryTransaction to decide how the returned wrapper is built. Dispose frees
 * the native object at this level at most once and then hands off to the base class. Curve queries
 * return an OdResult status and deliver their values through out parameters or through point,
 * vector and plane objects that the caller supplies.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from AECDbClipVol, so the curve, DXF and layout-node members here override the base
/// class with calls into native code for this type.
/// </summary>
public class AECDbBdgElevLine : AECDbClipVol {
  /// <summary>
  /// The base class receives the pointer converted by AECDbBdgElevLine_SWIGUpcast, while this class
  /// keeps the unconverted cPtr. This class and its base therefore each hold their own handle.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbBdgElevLine(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbBdgElevLine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a HandleRef over IntPtr.Zero instead of throwing, so the methods here
  /// can forward possibly-null wrappers without checking them first.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbBdgElevLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on this keeps two threads that dispose at the same moment from both seeing a nonzero
    // handle and both deleting the object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call. If delete_AECDbBdgElevLine throws, a
          // later Dispose still finds a nonzero handle but skips the delete.
          swigCMemOwn = false;
          CyneNix.delete_AECDbBdgElevLine(swigCPtr);
        }
        // Zeroing the handle makes a second Dispose go straight to base.Dispose. A wrapper that
        // never owned its memory is detached here without anything being deleted.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every call, even when this level had nothing left to free, so the
      // base can release its own handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code to convert pObj to this type. A null pObj becomes a zero handle through
  /// getCPtr before the call.
  /// </summary>
  public static AECDbBdgElevLine cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBdgElevLine_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbBdgElevLine ret = null;
    // With an active transaction, two wrappers are built over the same cPtr: one built with true
    // is registered through mtr.AddObject, and one built with false is returned. With no
    // transaction, a single wrapper built with true is returned.
    if (mtr != null) {
      mtr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbBdgElevLine), cPtr, true) as Teigha.Arc.AECDbBdgElevLine);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbBdgElevLine), cPtr, false) as Teigha.Arc.AECDbBdgElevLine;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbBdgElevLine), cPtr, true) as Teigha.Arc.AECDbBdgElevLine;
    }
    // The pending-exception check runs after the wrappers are built. A native failure therefore
    // surfaces here as a .NET exception, and ret is never returned. Every native call below is
    // followed by the same check.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it needs no instance. The class descriptor wrapper is built with false, unlike the
  /// wrapper that a factory returns when no transaction exists.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbBdgElevLine_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this reads the class from the instance through swigCPtr.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbBdgElevLine_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses odrxCreateObjectInternal rather than the Universal variant, because the type of the
  /// result depends on protocolClass and is not fixed here.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbBdgElevLine_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same transaction split as in cast, applied to a freshly created native object.
  /// </summary>
  public static AECDbBdgElevLine createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBdgElevLine_createObject();
    AECDbBdgElevLine ret = null;
    if (mtr != null) {
      mtr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbBdgElevLine), cPtr, true) as Teigha.Arc.AECDbBdgElevLine);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbBdgElevLine), cPtr, false) as Teigha.Arc.AECDbBdgElevLine;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbBdgElevLine), cPtr, true) as Teigha.Arc.AECDbBdgElevLine;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged as a ushort.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbBdgElevLine_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbBdgElevLine_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer result is cast straight to OdResult, with no mapping on this side.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbBdgElevLine_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbBdgElevLine_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbBdgElevLine_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The out value is always assigned on return, so check the returned OdResult before trusting
  /// param.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The method returns only a status, so the point result can only come back through the
  /// caller-created pt.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg0 is the input parameter and arg1 receives the point. getParamAtPoint below maps in the
  /// opposite direction, with arg0 as the point and arg1 as the out parameter.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getDistAtParam and getParamAtDist are opposite mappings between curve parameter and distance,
  /// and each returns its own status.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// firstDeriv is a caller-supplied vector that receives the result for param.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// planarity is always assigned as an out value, while plane is a caller-created object handed to
  /// native code by handle.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload passes extend to __SWIG_0. The two-argument overload calls a separate entry
  /// point, __SWIG_1, instead of forwarding here with a default.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbBdgElevLine_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Distinct from getStartPoint: this returns a new 2D point built with false over the native
  /// result, instead of filling a caller's 3D point and returning a status.
  /// </summary>
  public Teigha.Core.OdGePoint2d GetStartPoint() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDbBdgElevLine_GetStartPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// pt is passed by handle. SetEndPoint follows the same path for the other end.
  /// </summary>
  public void SetStartPoint(Teigha.Core.OdGePoint2d pt) {
    CyneNix.AECDbBdgElevLine_SetStartPoint(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint2d GetEndPoint() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDbBdgElevLine_GetEndPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndPoint(Teigha.Core.OdGePoint2d pt) {
    CyneNix.AECDbBdgElevLine_SetEndPoint(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override uint GetLayoutNodeCount() {
    uint ret = CyneNix.AECDbBdgElevLine_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iPos is passed as given, with no range check against GetLayoutNodeCount on this side.
  /// </summary>
  public override uint GetLayoutNodeIndex(uint iPos) {
    uint ret = CyneNix.AECDbBdgElevLine_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    // Built with true, unlike the 2D points returned by GetStartPoint and GetEndPoint, which are
    // built with false.
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECDbBdgElevLine_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same transaction split as in cast. idBlock is passed by handle to the native creation call.
  /// </summary>
  public static AECDbBdgElevLine CreateAECObject(Teigha.TD.OdDbObjectId idBlock) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBdgElevLine_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock));
    AECDbBdgElevLine ret = null;
    if (mtr != null) {
      mtr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbBdgElevLine), cPtr, true) as Teigha.Arc.AECDbBdgElevLine);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbBdgElevLine), cPtr, false) as Teigha.Arc.AECDbBdgElevLine;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbBdgElevLine), cPtr, true) as Teigha.Arc.AECDbBdgElevLine;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw IntPtr rather than an instance, so it can be called for a pointer before any
  /// wrapper exists.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbBdgElevLine_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ members call inherited methods directly and make no native call of their own.
  /// vb_collisionType and vb_drawableType are virtual, so subclasses can replace them.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) { gripStatus(status); }

  public Teigha.TD.Visibility vb_visibility() { return visibility(); }

  public string vb_material() { return material(); }

  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() { return linetype(); }

  public Teigha.Core.LineWeight vb_lineWeight() { return lineWeight(); }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

  /// <summary>
  /// Holds the unconverted native pointer for this class. Every instance call above passes it, and
  /// Dispose resets it to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
}
}
