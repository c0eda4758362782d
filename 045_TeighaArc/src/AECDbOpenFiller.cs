/*
 * Wraps a native opening-filler object derived from AECDbOpeningBase, adding curve queries, open
 * percent, leaf and measure-to settings, and a profile query on top of the usual create, cast,
 * class and DXF calls. Each method passes the stored native pointer to its own CyneNix entry point
 * and then rethrows any exception that native code left pending. Curve and profile queries report
 * success through an OdResult or bool, and they deliver values through out parameters or through
 * point, vector, plane and profile objects passed by native pointer. Ownership follows the same
 * pattern as the notification-data wrapper above: a flag guards a single delete in Dispose, and a
 * current memory transaction takes ownership of new wrappers.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbOpenFiller : AECDbOpeningBase {
  /// <summary>
  /// Holds the unconverted native pointer for this type. The base holds the upcast one, and Dispose
  /// sets this one to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The pointer is upcast for the base and kept unchanged here. When cMemoryOwn is true, Dispose
  /// deletes the native filler.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbOpenFiller(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbOpenFiller_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbOpenFiller obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock serializes Dispose calls, and the zero-handle check turns a repeated Dispose into a
    // call to the base alone.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete keeps the native object from being deleted twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbOpenFiller(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is always disposed, whether or not this level still held a pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// When a memory transaction is current, the transaction receives the owning wrapper and the
  /// caller receives a non-owning one that stays valid only while the transaction lives. With no
  /// transaction, the caller's wrapper owns the reference.
  /// </summary>
  public static AECDbOpenFiller cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbOpenFiller_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbOpenFiller ret = null;
    if (mt != null) {
      mt.AddObject((AECDbOpenFiller)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpenFiller), __ret, true));
      ret = (AECDbOpenFiller)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpenFiller), __ret, false);
    } else {
      ret = (AECDbOpenFiller)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpenFiller), __ret, true);
    }
    // Checked after wrapping, so a pending native error is thrown rather than returned as a usable
    // wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbOpenFiller_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Because this overrides the base, a caller holding an AECDbOpeningBase reference still gets the
  /// filler's own class descriptor, without ownership.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbOpenFiller_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning plain OdRxObject that the caller must cast to the protocol class it asked
  /// for.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbOpenFiller_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction and ownership rule as cast, applied to a newly created filler.
  /// </summary>
  public static AECDbOpenFiller createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbOpenFiller_createObject();
    AECDbOpenFiller ret = null;
    if (mt != null) {
      mt.AddObject((AECDbOpenFiller)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpenFiller), __ret, true));
      ret = (AECDbOpenFiller)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpenFiller), __ret, false);
    } else {
      ret = (AECDbOpenFiller)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpenFiller), __ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbOpenFiller_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbOpenFiller_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status is cast to OdResult here. dxfOutFields returns nothing, so its failures can
  /// only surface as pending exceptions.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbOpenFiller_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbOpenFiller_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbOpenFiller_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The out value is assigned by the native call, and the OdResult is the only sign of whether it
  /// is valid, so check the status before using param.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller's point is passed by its native pointer so the native call can write the result
  /// into it in place, and the return value carries only the status.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg0 is the curve parameter and arg1 receives the point. No conversion happens on the managed
  /// side.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The distance and parameter conversions each go to a separate native entry point, and nothing
  /// is computed or range-checked here.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The plane is filled in place through its pointer, and planarity is returned through the out
  /// parameter alongside the status.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads call different native entry points. The overload without extend leaves that
  /// choice to the native side.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbOpenFiller_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetOpenPercent() {
    double ret = CyneNix.AECDbOpenFiller_GetOpenPercent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetLeaf() {
    double ret = CyneNix.AECDbOpenFiller_GetLeaf(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to OpeningMeasureTo, so a value with no named member still
  /// comes back without an error.
  /// </summary>
  public OpeningMeasureTo GetMeasureTo() {
    OpeningMeasureTo ret = (OpeningMeasureTo)CyneNix.AECDbOpenFiller_GetMeasureTo(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is passed unchanged, and no range check on the managed side limits the percentage.
  /// </summary>
  public void SetOpenPercent(double dOpenPercent) {
    CyneNix.AECDbOpenFiller_SetOpenPercent(swigCPtr, dOpenPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetLeaf(double dLeaf) {
    CyneNix.AECDbOpenFiller_SetLeaf(swigCPtr, dLeaf);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is sent as its int value, so any value cast into OpeningMeasureTo is passed on as it
  /// is.
  /// </summary>
  public void SetMeasureTo(OpeningMeasureTo eMeasureTo) {
    CyneNix.AECDbOpenFiller_SetMeasureTo(swigCPtr, (int)eMeasureTo);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills rProfile through its native pointer and returns true or false from the native call
  /// rather than an OdResult.
  /// </summary>
  public override bool GetAECProfile(Teigha.FacetModeler.Profile2D rProfile) {
    bool ret = CyneNix.AECDbOpenFiller_GetAECProfile(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works on a raw pointer, so it needs no wrapper for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbOpenFiller_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each vb_ method forwards to the inherited member of the same name without the prefix and adds
  /// no logic of its own.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) {      
    this.gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility() {      
    return this.visibility();
  }

  public string vb_material() {      
    return this.material();
  }

  /// <summary>
  /// Unlike the other forwarders, this one and vb_drawableType are virtual, so a derived wrapper
  /// can replace them.
  /// </summary>
  public virtual Teigha.TD.CollisionType vb_collisionType() {      
    return this.collisionType();
  }

  public string vb_linetype() {      
    return this.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {      
    return this.lineWeight();
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {      
    return this.drawableType();
  }

}

}
