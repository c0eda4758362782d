/*
 * Wraps a native sweep-type wall custom geometry. Its profile reference, two flags, start and end
 * miters and two offsets are exposed as getter/setter pairs that forward straight to the native
 * object. Further methods build a faceted body or a slice profile from a baseline contour or
 * segment plus a 2D offset vector. Lifetime works as in AECWallCustomGeometryBody: a handle plus
 * an inherited ownership flag, with Dispose deleting only owned objects. createObject, cast and
 * GetProfile hand an owning wrapper to any open memory transaction and return a non-owning one.
 * Each native call is followed by a rethrow of any pending native exception.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECWallCustomGeometrySweep : AECWallCustomGeometry {
  /// <summary>
  /// Pointer to the native object as this derived type. The base class holds the separately upcast
  /// pointer passed in from the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cPtr must point to the native sweep object. The base receives the upcast pointer so its
  /// inherited calls address the base part. cMemoryOwn decides whether Dispose deletes the native
  /// object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallCustomGeometrySweep(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallCustomGeometrySweep_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallCustomGeometrySweep obj) {
    // A null wrapper yields a zero handle instead of throwing, so optional arguments can be passed
    // straight through.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first means a repeated Dispose sees it false and never issues a
          // second delete.
          swigCMemOwn = false;
          CyneNix.delete_AECWallCustomGeometrySweep(swigCPtr);
        }
        // The zeroed handle makes later Dispose calls skip native cleanup, but base.Dispose still
        // runs on every call so the base can release its own pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECWallCustomGeometrySweep cast(Teigha.Core.OdRxObject pObj) {
    // If mt is non-null, two wrappers share one pointer. The owning one goes to the transaction,
    // which frees the object when the transaction ends, and the caller gets a non-owning one.
    // Without a transaction, the returned wrapper owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECWallCustomGeometrySweep_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECWallCustomGeometrySweep ret = null;
    if (mt != null)
    {
      mt.AddObject((AECWallCustomGeometrySweep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometrySweep), cPtr, true));
      ret = (AECWallCustomGeometrySweep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometrySweep), cPtr, false);
    }
    else
    {
      ret = (AECWallCustomGeometrySweep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometrySweep), cPtr, true);
    }
    // Native failures are held as pending and rethrown here, after wrapper creation, so the
    // managed caller sees them as ordinary exceptions.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it does not delete the shared
    // class object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),  CyneNix.AECWallCustomGeometrySweep_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),  CyneNix.AECWallCustomGeometrySweep_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The extension is returned non-owning, so disposing the result does not delete the native
    // object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallCustomGeometrySweep_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECWallCustomGeometrySweep createObject() {
    // Follows the same transaction ownership rule as cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECWallCustomGeometrySweep_createObject();
    AECWallCustomGeometrySweep ret = null;
    if (mt != null)
    {
      mt.AddObject((AECWallCustomGeometrySweep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometrySweep), cPtr, true));
      ret = (AECWallCustomGeometrySweep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometrySweep), cPtr, false);
    }
    else
    {
      ret = (AECWallCustomGeometrySweep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometrySweep), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECWallCustomGeometrySweep_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallCustomGeometrySweep_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status is an int, converted to OdResult for the caller.
    int ret = CyneNix.AECWallCustomGeometrySweep_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallCustomGeometrySweep_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetProfile() {
    // The object id is wrapped with the same split: an owning copy goes to an open transaction and
    // a non-owning one is returned. Otherwise the caller's id wrapper owns the native id.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECWallCustomGeometrySweep_GetProfile(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool UseProfileDimensions() {
    // Getter overload. The setter below shares its name and takes the new flag value.
    bool ret = CyneNix.AECWallCustomGeometrySweep_UseProfileDimensions__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UseProfileDimensions(bool bUse) {
    CyneNix.AECWallCustomGeometrySweep_UseProfileDimensions__SWIG_1(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool ApplyWallCutLine() {
    // Getter overload paired with the bool setter below. Both read or write a single native flag.
    bool ret = CyneNix.AECWallCustomGeometrySweep_ApplyWallCutLine__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ApplyWallCutLine(bool bApply) {
    CyneNix.AECWallCustomGeometrySweep_ApplyWallCutLine__SWIG_1(swigCPtr, bApply);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetProfile(Teigha.TD.OdDbObjectId id) {
    // Stores the id of the profile referenced by this sweep. The id wrapper is only read here, and
    // its ownership is not changed.
    CyneNix.AECWallCustomGeometrySweep_SetProfile(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStartMiter() {
    // Returns the stored start miter angle unchanged. The value is not range-checked on this side.
    double ret = CyneNix.AECWallCustomGeometrySweep_GetStartMiter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// dAngle is passed through unchecked, so any range rule is left to the native side.
  /// </summary>
  public void SetStartMiter(double dAngle) {
    CyneNix.AECWallCustomGeometrySweep_SetStartMiter(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndMiter() {
    double ret = CyneNix.AECWallCustomGeometrySweep_GetEndMiter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like SetStartMiter, forwards the angle without validation.
  /// </summary>
  public void SetEndMiter(double dAngle) {
    CyneNix.AECWallCustomGeometrySweep_SetEndMiter(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOffsetWithin() {
    double ret = CyneNix.AECWallCustomGeometrySweep_GetOffsetWithin(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the offset unchanged. No sign or range check is done here.
  /// </summary>
  public void SetOffsetWithin(double dOffset) {
    CyneNix.AECWallCustomGeometrySweep_SetOffsetWithin(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOffsetVertical() {
    double ret = CyneNix.AECWallCustomGeometrySweep_GetOffsetVertical(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the offset unchanged. No sign or range check is done here.
  /// </summary>
  public void SetOffsetVertical(double dOffset) {
    CyneNix.AECWallCustomGeometrySweep_SetOffsetVertical(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.FacetModeler.Body GetBody(Teigha.FacetModeler.Contour2D rBaseContour, Teigha.Core.OdGeVector2d vOffset, out Teigha.FacetModeler.DeviationParams devDeviation) {
    // vOffset is passed as its raw handle rather than a HandleRef, so vOffset must not be
    // collected during the call. The returned Body owns its native pointer and devDeviation is
    // filled by the native side.
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECWallCustomGeometrySweep_GetBody__SWIG_0(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rBaseContour), Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle, out devDeviation), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.FacetModeler.Body GetBody(Teigha.FacetModeler.Contour2D rBaseContour, Teigha.Core.OdGeVector2d vOffset) {
    // Contour-based overload without deviation output. The returned Body still owns its native
    // pointer and must be disposed by the caller.
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECWallCustomGeometrySweep_GetBody__SWIG_1(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rBaseContour), Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.FacetModeler.Body GetBody(Teigha.FacetModeler.Segment2D rBaselineSeg, Teigha.Core.OdGeVector2d vOffset, out Teigha.FacetModeler.DeviationParams devDeviation) {
    // Segment-based overload. Instead of a whole base contour it takes one baseline segment, with
    // the same offset, deviation and ownership handling.
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECWallCustomGeometrySweep_GetBody__SWIG_2(swigCPtr, Teigha.FacetModeler.Segment2D.getCPtr(rBaselineSeg), Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle, out devDeviation), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.FacetModeler.Body GetBody(Teigha.FacetModeler.Segment2D rBaselineSeg, Teigha.Core.OdGeVector2d vOffset) {
    // Segment-based overload without deviation output. The result is owned by the returned Body
    // wrapper.
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECWallCustomGeometrySweep_GetBody__SWIG_3(swigCPtr, Teigha.FacetModeler.Segment2D.getCPtr(rBaselineSeg), Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetSliceProfile(Teigha.FacetModeler.Segment2D rBaselineSeg, Teigha.Core.OdGeVector2d vOffset, double dSecantZ, Teigha.FacetModeler.Profile2D rDestProfile) {
    // Writes its result into rDestProfile, which the caller supplies, instead of returning a new
    // object. dSecantZ is the Z value passed to the native slice, and vOffset goes as a raw
    // handle, as in GetBody.
    CyneNix.AECWallCustomGeometrySweep_GetSliceProfile(swigCPtr, Teigha.FacetModeler.Segment2D.getCPtr(rBaselineSeg), Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle, dSecantZ, Teigha.FacetModeler.Profile2D.getCPtr(rDestProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(System.IntPtr ptr) {
    // Static and pointer-based, so it can be called on a raw native pointer before any managed
    // wrapper exists.
    string ret = CyneNix.AECWallCustomGeometrySweep_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
