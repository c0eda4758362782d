/*
 * Exposes a native AEC entity to managed code as a curve-derived wrapper. Each member passes the
 * stored native pointer to a matching entry point on CyneNix, then rethrows any exception the
 * native side left pending before it returns. Results that are native objects come back as
 * wrappers whose ownership flag decides who frees the native memory. When a memory transaction is
 * current, an owning wrapper goes to the transaction and the caller gets a non-owning one;
 * otherwise the caller's wrapper owns it. Dispose deletes the native entity only while this
 * wrapper still owns it, then clears the handle.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <remarks>
/// The C# wrapper for <see cref="OdAEC::AECDbEntity"/> class.
/// </remarks>
public class AECDbEntity : Teigha.TD.OdDbCurve {
  /// <summary>
  /// Native pointer of this entity as used by the methods of this class. The base class is given
  /// the upcast pointer instead, so the two values may differ. It is reset to a zero handle by
  /// Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <exclude/>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbEntity(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbEntity_SWIGUpcast(cPtr), cMemoryOwn) {
    // The original pointer is kept here while the base receives the result of
    // AECDbEntity_SWIGUpcast, so calls below reach the native object through its own type.
    // cMemoryOwn tells the base whether this wrapper is responsible for deleting the native
    // object.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <exclude/>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbEntity obj) {
    // A null wrapper maps to a zero handle, so passing null to a native call sends a null pointer
    // rather than throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <exclude/>
  protected override void Dispose(bool disposing) {
    // Locking the instance keeps two concurrent Dispose calls from both seeing a live handle and
    // deleting the native object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. Clearing swigCMemOwn before the delete means a repeated
        // Dispose cannot reach delete_AECDbEntity again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbEntity(swigCPtr);
        }
        // The handle is zeroed for non-owning wrappers too, so later calls on this instance pass a
        // null pointer instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base level is disposed last, still under the lock, after this level's handle has been
      // cleared.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// <para>Returns a smart pointer to this object provided the specified OdRxObject can be dynamically cast to <see cref="OdAEC::AECDbEntity"/></para>
  /// <para>See <see cref="Teigha.Core.Helpers"/>: for details on smart pointers.</para>
  /// <para>See <see cref="OdRxObject.isKindOf(OdRxClass)"/>: for details on dynamic casting.</para>
  /// </summary>
  /// <param name="pObj">Any OdRxObject.</param>
  /// <returns>A smart pointer to this object.</returns>
  public static AECDbEntity cast(OdRxObject pObj) {
    // Whether a memory transaction is current decides which of the wrappers built below owns the
    // native result.
    MemoryTransaction pTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The dynamic cast itself is performed natively on the pointer taken from pObj. The result is
    // then wrapped as AECDbEntity.
    IntPtr SwigCPtr = CyneNix.AECDbEntity_cast(OdRxObject.getCPtr(pObj));
    AECDbEntity retVal = null;
    if (pTransaction != null) {
      // Two wrappers share one native pointer here. The one added to the transaction owns it
      // (true). The returned one does not (false), so disposing the returned wrapper leaves the
      // native object in place.
      pTransaction.AddObject(((AECDbEntity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntity), SwigCPtr, true)));
      retVal = (AECDbEntity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntity), SwigCPtr, false);
    }
    else {
      // With no transaction the caller's wrapper is the owner and frees the native object when
      // disposed.
      retVal = (AECDbEntity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntity), SwigCPtr, true);
    }
    // The pending-exception check runs after wrapping. So if it throws inside a transaction, the
    // transaction already holds the owning wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// <para>Returns the OdRxClass object that represents the definition of this object's class, and imbeds the class's version number.</para>
  /// <para>See <see cref="OdRxObject.isA()"/>: for details of use.</para>
  /// </summary>
  /// <returns>The OdRxClass object: that represents the definition of this object's class.</returns>
  public static OdRxClass desc() {
    // The class descriptor is wrapped as non-owning, so disposing the returned OdRxClass does not
    // delete the native descriptor.
    OdRxClass retVal = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbEntity_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public override OdRxClass isA() {
    // Unlike the static desc(), this asks the native instance through swigCPtr. The result is
    // again a non-owning wrapper.
    OdRxClass retVal = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbEntity_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The returned protocol object is wrapped through the untyped helper, with no managed type
    // requested, and as non-owning.
    OdRxObject retVal = Helpers.odrxCreateObjectInternal(CyneNix.AECDbEntity_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public static new AECDbEntity createObject() {
    // Same ownership split as cast(). With a current transaction, the transaction's wrapper owns
    // the new native object and the returned wrapper does not.
    MemoryTransaction pTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr SwigCPtr = CyneNix.AECDbEntity_createObject();
    AECDbEntity retVal = null;
    if (pTransaction != null) {
      pTransaction.AddObject(((AECDbEntity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntity), SwigCPtr, true)));
      retVal = (AECDbEntity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntity), SwigCPtr, false);
    }
    else {
      retVal = (AECDbEntity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntity), SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public virtual ushort GetAECType() {
    // The type code is returned as a raw native ushort; no mapping to an enumeration happens here.
    ushort retVal = CyneNix.AECDbEntity_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public void referenceModule() {
    // No result is returned; a failure can surface only as the pending native exception rethrown
    // on the next line.
    CyneNix.AECDbEntity_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without a range check. An
    // unlisted value therefore passes through as a bare numeric enum value. The other OdResult
    // methods below follow the same pattern.
    int retVal = CyneNix.AECDbEntity_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Writing through the DXF filer yields no status, unlike dxfInFields, which reads and returns
    // one.
    CyneNix.AECDbEntity_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public override bool isClosed() {
    bool retVal = CyneNix.AECDbEntity_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public override bool isPeriodic() {
    bool retVal = CyneNix.AECDbEntity_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public override OdResult getStartParam(out double param) {
    // param is written by the native call. Check the returned OdResult before relying on it;
    // getEndParam below works the same way.
    int retVal = CyneNix.AECDbEntity_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getEndParam(out double param) {
    int retVal = CyneNix.AECDbEntity_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getStartPoint(OdGePoint3d pt) {
    // pt is an output. Its native storage is passed by handle and filled in place, so the caller
    // supplies the point object that receives the result.
    int retVal = CyneNix.AECDbEntity_getStartPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getEndPoint(OdGePoint3d pt) {
    int retVal = CyneNix.AECDbEntity_getEndPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getPointAtParam(double arg0, OdGePoint3d arg1) {
    // arg0 is the curve parameter going in. arg1 receives the point, written through its handle.
    int retVal = CyneNix.AECDbEntity_getPointAtParam(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getParamAtPoint(OdGePoint3d arg0, out double arg1) {
    // The reverse of getPointAtParam: the point goes in by handle and the parameter comes back
    // through arg1.
    int retVal = CyneNix.AECDbEntity_getParamAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getDistAtParam(double param, out double dist) {
    // A parameter goes in and a distance comes back in dist. getParamAtDist below takes the
    // opposite direction.
    int retVal = CyneNix.AECDbEntity_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getParamAtDist(double dist, out double param) {
    int retVal = CyneNix.AECDbEntity_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getDistAtPoint(OdGePoint3d arg0, out double arg1) {
    // The point goes in by handle and the distance comes back through arg1. getPointAtDist below
    // writes a point into arg1 for a given distance.
    int retVal = CyneNix.AECDbEntity_getDistAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getPointAtDist(double arg0, OdGePoint3d arg1) {
    int retVal = CyneNix.AECDbEntity_getPointAtDist(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getFirstDeriv(double param, OdGeVector3d firstDeriv) {
    // firstDeriv is an output vector filled through its handle at the given parameter.
    int retVal = CyneNix.AECDbEntity_getFirstDeriv(swigCPtr, param, OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getPlane(OdGePlane plane, out Teigha.TD.Planarity planarity) {
    // The plane is filled through its handle, and planarity is an enum written back by the same
    // native call.
    int retVal = CyneNix.AECDbEntity_getPlane(swigCPtr, OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve, bool extend) {
    // extend is forwarded as given. The two-argument overload below calls a separate native entry
    // point, so its behaviour without extend is decided natively.
    int retVal = CyneNix.AECDbEntity_getClosestPointTo__SWIG_0(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve) {
    int retVal = CyneNix.AECDbEntity_getClosestPointTo__SWIG_1(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override bool subWorldDraw(OdGiWorldDraw pWorldDraw) {
    // Drawing is done by the native implementation through the world-draw context handle, and its
    // bool result is returned unchanged.
    bool retVal = CyneNix.AECDbEntity_subWorldDraw(swigCPtr, OdGiWorldDraw.getCPtr(pWorldDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public override void subViewportDraw(OdGiViewportDraw pViewportDraw) {
    // Viewport drawing has no result; it goes to the native side through the viewport-draw context
    // handle.
    CyneNix.AECDbEntity_subViewportDraw(swigCPtr, OdGiViewportDraw.getCPtr(pViewportDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public override uint subSetAttributes(OdGiDrawableTraits pTraits) {
    // The uint returned by the native traits call is passed through unchanged.
    uint retVal = CyneNix.AECDbEntity_subSetAttributes(swigCPtr, OdGiDrawableTraits.getCPtr(pTraits));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public virtual OdResult subExplode(OdRxObjectPtrArray entitySet) {
    // entitySet is filled by the native side. explodeGeometry below uses a separate entry point
    // with the same array type.
    int retVal = CyneNix.AECDbEntity_subExplode(swigCPtr, OdRxObjectPtrArray.getCPtr(entitySet));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override OdResult explodeGeometry(OdRxObjectPtrArray entitySet) {
    int retVal = CyneNix.AECDbEntity_explodeGeometry(swigCPtr, OdRxObjectPtrArray.getCPtr(entitySet));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override void subClose() {
    CyneNix.AECDbEntity_subClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public override OdResult dwgInFields(OdDbDwgFiler pFiler) {
    // This DWG pair mirrors the DXF pair: reading returns a status, and writing returns none.
    int retVal = CyneNix.AECDbEntity_dwgInFields(swigCPtr, OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public override void dwgOutFields(OdDbDwgFiler pFiler) {
    CyneNix.AECDbEntity_dwgOutFields(swigCPtr, OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public override void dxfOut(OdDbDxfFiler pFiler) {
    // This writes through the filer as a whole-object DXF output, separate from dxfOutFields
    // above.
    CyneNix.AECDbEntity_dxfOut(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public virtual ushort minSupportedVersion() {
    // The version is a raw ushort from the native side and is not mapped to an enum here.
    ushort retVal = CyneNix.AECDbEntity_minSupportedVersion(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public virtual void subHighlight(bool bDoIt, OdDbFullSubentPath pSubId, bool highlightAll) {
    // Each of the four subHighlight overloads calls its own native entry point. Omitted arguments
    // are therefore filled natively, not in C#.
    CyneNix.AECDbEntity_subHighlight__SWIG_0(swigCPtr, bDoIt, OdDbFullSubentPath.getCPtr(pSubId), highlightAll);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
}

  /// <exclude/>
  public virtual void subHighlight(bool bDoIt, OdDbFullSubentPath pSubId) {
    CyneNix.AECDbEntity_subHighlight__SWIG_1(swigCPtr, bDoIt, OdDbFullSubentPath.getCPtr(pSubId));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
}

  /// <exclude/>
  public virtual void subHighlight(bool bDoIt) {
    CyneNix.AECDbEntity_subHighlight__SWIG_2(swigCPtr, bDoIt);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
}

  /// <exclude/>
  public virtual void subHighlight() {
    CyneNix.AECDbEntity_subHighlight__SWIG_3(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public virtual OdResult subGetGripPoints(OdGePoint3dArray gripPoints) {
    // The grip points are written into the caller's array by the native call.
    int retVal = CyneNix.AECDbEntity_subGetGripPoints__SWIG_0(swigCPtr, OdGePoint3dArray.getCPtr(gripPoints));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual OdResult subMoveGripPointsAt(OdIntArray indices, OdGeVector3d offset) {
    // indices is passed as the raw IntPtr taken from its HandleRef, not as the HandleRef itself.
    // offset goes by handle.
    int retVal = CyneNix.AECDbEntity_subMoveGripPointsAt__SWIG_0(swigCPtr, OdIntArray.getCPtr(indices).Handle, OdGeVector3d.getCPtr(offset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual OdResult subGetStretchPoints(OdGePoint3dArray stretchPoints) {
    // Stretch points are written into the caller's array by the native call, as with
    // subGetGripPoints.
    int retVal = CyneNix.AECDbEntity_subGetStretchPoints(swigCPtr, OdGePoint3dArray.getCPtr(stretchPoints));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual OdResult subMoveStretchPointsAt(OdIntArray indices, OdGeVector3d offset) {
    // indices is passed as a raw pointer here too, matching subMoveGripPointsAt.
    int retVal = CyneNix.AECDbEntity_subMoveStretchPointsAt(swigCPtr, OdIntArray.getCPtr(indices).Handle, OdGeVector3d.getCPtr(offset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual OdResult subGetGripPoints(OdDbGripDataPtrArray grips, double curViewUnitSize, int gripSize, OdGeVector3d curViewDir, int bitFlags) {
    // In this grip overload, the view unit size, grip size, view direction and bit flags are
    // forwarded unchanged, and grips is filled natively.
    int retVal = CyneNix.AECDbEntity_subGetGripPoints__SWIG_1(swigCPtr, OdDbGripDataPtrArray.getCPtr(grips), curViewUnitSize, gripSize, OdGeVector3d.getCPtr(curViewDir), bitFlags);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual OdResult subMoveGripPointsAt(OdDbVoidPtrArray grips, OdGeVector3d offset, int bitFlags) {
    // grips is a void-pointer array here, passed by handle. bitFlags is forwarded as given.
    int retVal = CyneNix.AECDbEntity_subMoveGripPointsAt__SWIG_1(swigCPtr, OdDbVoidPtrArray.getCPtr(grips), OdGeVector3d.getCPtr(offset), bitFlags);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual OdResult subGetOsnapPoints(OsnapMode osnapMode, IntPtr gsSelectionMark, OdGePoint3d pickPoint, OdGePoint3d lastPoint, OdGeMatrix3d xWorldToEye, OdGePoint3dArray snapPoints) {
    // osnapMode is passed as its int value. gsSelectionMark is an IntPtr handed straight to the
    // native call. Snap points are written into snapPoints.
    int retVal = CyneNix.AECDbEntity_subGetOsnapPoints__SWIG_0(swigCPtr, (int)osnapMode, gsSelectionMark, OdGePoint3d.getCPtr(pickPoint), OdGePoint3d.getCPtr(lastPoint), OdGeMatrix3d.getCPtr(xWorldToEye), OdGePoint3dArray.getCPtr(snapPoints));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual OdResult subGetOsnapPoints(OsnapMode osnapMode, IntPtr gsSelectionMark, OdGePoint3d pickPoint, OdGePoint3d lastPoint, OdGeMatrix3d xWorldToEye, OdGePoint3dArray snapPoints, OdGeMatrix3d insertionMat) {
    // The same as the previous overload plus insertionMat, which goes through a separate native
    // entry point.
    int retVal = CyneNix.AECDbEntity_subGetOsnapPoints__SWIG_1(swigCPtr, (int)osnapMode, gsSelectionMark, OdGePoint3d.getCPtr(pickPoint), OdGePoint3d.getCPtr(lastPoint), OdGeMatrix3d.getCPtr(xWorldToEye), OdGePoint3dArray.getCPtr(snapPoints), OdGeMatrix3d.getCPtr(insertionMat));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual OdResult subIntersectWith(OdDbEntity pEnt, Intersect intType, OdGePoint3dArray points, IntPtr thisGsMarker, IntPtr otherGsMarker) {
    // intType is passed as its int value, and points receives the intersections. The shorter
    // overloads drop the marker arguments and call other entry points, leaving the defaults to
    // native code.
    int retVal = CyneNix.AECDbEntity_subIntersectWith__SWIG_0(swigCPtr, OdDbEntity.getCPtr(pEnt), (int)intType, OdGePoint3dArray.getCPtr(points), thisGsMarker, otherGsMarker);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual OdResult subIntersectWith(OdDbEntity pEnt, Intersect intType, OdGePoint3dArray points, IntPtr thisGsMarker) {
    int retVal = CyneNix.AECDbEntity_subIntersectWith__SWIG_1(swigCPtr, OdDbEntity.getCPtr(pEnt), (int)intType, OdGePoint3dArray.getCPtr(points), thisGsMarker);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual OdResult subIntersectWith(OdDbEntity pEnt, Intersect intType, OdGePoint3dArray points) {
    int retVal = CyneNix.AECDbEntity_subIntersectWith__SWIG_2(swigCPtr, OdDbEntity.getCPtr(pEnt), (int)intType, OdGePoint3dArray.getCPtr(points));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)retVal;
  }

  /// <exclude/>
  public virtual bool subCloneMeForDragging() {
    // The native bool is returned directly; subHideMeForDragging below follows the same pattern.
    bool retVal = CyneNix.AECDbEntity_subCloneMeForDragging(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public virtual bool subHideMeForDragging() {
    bool retVal = CyneNix.AECDbEntity_subHideMeForDragging(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public override void dragStatus(DragStat status) {
    // The status enum is passed as its int value; subGripStatus below does the same.
    CyneNix.AECDbEntity_dragStatus(swigCPtr, (int)status);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public virtual void subGripStatus(GripStat status) {
    CyneNix.AECDbEntity_subGripStatus(swigCPtr, (int)status);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public OdDbObjectId GetStyle() {
    // Object ids are built with the OdDbObjectId constructor directly rather than through Helpers,
    // but they follow the same transaction ownership split as cast().
    MemoryTransaction pTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr SwigCPtr = CyneNix.AECDbEntity_GetStyle(swigCPtr);
    OdDbObjectId retVal = null;
    if (pTransaction != null) {
      pTransaction.AddObject(new OdDbObjectId(SwigCPtr, true));
      retVal = new OdDbObjectId(SwigCPtr, false);
    }
    else {
      retVal = new OdDbObjectId(SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public void SetStyle(OdDbObjectId idStyle) {
    // idStyle is only passed by handle to the native call; no wrapper is created or stored here.
    CyneNix.AECDbEntity_SetStyle(swigCPtr, OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public string GetDescription() {
    // The string is marshaled back by the CyneNix entry point. No null or empty check is made
    // here.
    string retVal = CyneNix.AECDbEntity_GetDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public void SetDescription(string strDescription) {
    // strDescription is handed to the native setter as is; this wrapper keeps no copy.
    CyneNix.AECDbEntity_SetDescription(swigCPtr, strDescription);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public uint GetOverrideCount() {
    // This count pairs with GetOverrideByIndex, which takes a uint index. Any range checking
    // happens natively.
    uint retVal = CyneNix.AECDbEntity_GetOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public AECOverride GetOverrideByIndex(uint iIndex) {
    MemoryTransaction pTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr SwigCPtr = CyneNix.AECDbEntity_GetOverrideByIndex(swigCPtr, iIndex);
    AECOverride retVal = null;
    if (pTransaction != null) {
      // The override is wrapped through the untyped helper and then cast to AECOverride. By C#
      // cast rules, a wrapper of another managed type would throw InvalidCastException, and null
      // would stay null.
      pTransaction.AddObject(((AECOverride)Helpers.odrxCreateObjectInternal(SwigCPtr, true)));
      retVal = (AECOverride)Helpers.odrxCreateObjectInternal(SwigCPtr, false);
    }
    else {
      retVal = (AECOverride)Helpers.odrxCreateObjectInternal(SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public AECImpArray GetOverrides() {
    MemoryTransaction pTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr SwigCPtr = CyneNix.AECDbEntity_GetOverrides(swigCPtr);
    AECImpArray retVal = null;
    if (pTransaction != null) {
      // This uses the same untyped-wrap-then-cast pattern and transaction ownership split as
      // GetOverrideByIndex.
      pTransaction.AddObject(((AECImpArray)Helpers.odrxCreateObjectInternal(SwigCPtr, true)));
      retVal = (AECImpArray)Helpers.odrxCreateObjectInternal(SwigCPtr, false);
    }
    else {
      retVal = (AECImpArray)Helpers.odrxCreateObjectInternal(SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public AECClassificationArray GetClassificationArray() {
    MemoryTransaction pTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr SwigCPtr = CyneNix.AECDbEntity_GetClassificationArray(swigCPtr);
    AECClassificationArray retVal = null;
    if (pTransaction != null) {
      // This again wraps untyped and then casts, so the result type depends on the wrapper the
      // helper builds.
      pTransaction.AddObject(((AECClassificationArray)Helpers.odrxCreateObjectInternal(SwigCPtr, true)));
      retVal = (AECClassificationArray)Helpers.odrxCreateObjectInternal(SwigCPtr, false);
    }
    else {
      retVal = (AECClassificationArray)Helpers.odrxCreateObjectInternal(SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public OdDbObjectId GetCurrentDispProps(OdDbObjectId idDispRep) {
    MemoryTransaction pTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // idDispRep is forwarded by handle, and the returned id follows the same transaction ownership
    // split.
    IntPtr SwigCPtr = CyneNix.AECDbEntity_GetCurrentDispProps(swigCPtr, OdDbObjectId.getCPtr(idDispRep));
    OdDbObjectId retVal = null;
    if (pTransaction != null) {
      pTransaction.AddObject(new OdDbObjectId(SwigCPtr, true));
      retVal = new OdDbObjectId(SwigCPtr, false);
    }
    else {
      retVal = new OdDbObjectId(SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public OdDbObjectId OverrideDispProps(OdDbObjectId idDispRep, bool bCopyContents) {
    MemoryTransaction pTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // bCopyContents is forwarded as given. The one-argument overload below calls its own native
    // entry point.
    IntPtr SwigCPtr = CyneNix.AECDbEntity_OverrideDispProps__SWIG_0(swigCPtr, OdDbObjectId.getCPtr(idDispRep), bCopyContents);
    OdDbObjectId retVal = null;
    if (pTransaction != null) {
      pTransaction.AddObject(new OdDbObjectId(SwigCPtr, true));
      retVal = new OdDbObjectId(SwigCPtr, false);
    }
    else {
      retVal = new OdDbObjectId(SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public OdDbObjectId OverrideDispProps(OdDbObjectId idDispRep) {
    MemoryTransaction pTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr SwigCPtr = CyneNix.AECDbEntity_OverrideDispProps__SWIG_1(swigCPtr, OdDbObjectId.getCPtr(idDispRep));
    OdDbObjectId retVal = null;
    if (pTransaction != null) {
      pTransaction.AddObject(new OdDbObjectId(SwigCPtr, true));
      retVal = new OdDbObjectId(SwigCPtr, false);
    }
    else {
      retVal = new OdDbObjectId(SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public void RemoveDispProps(OdDbObjectId idDispRep) {
    // idDispRep is forwarded by handle; no status comes back.
    CyneNix.AECDbEntity_RemoveDispProps(swigCPtr, OdDbObjectId.getCPtr(idDispRep));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public void GetMaterialIds(StdVectorOdUInt16 aIds) {
    // aIds is filled by the native call with ushort values, the same type that GetMaterial below
    // takes.
    CyneNix.AECDbEntity_GetMaterialIds(swigCPtr, StdVectorOdUInt16.getCPtr(aIds));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public OdDbObjectId GetMaterial(ushort iMaterialId) {
    MemoryTransaction pTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // iMaterialId is forwarded unchanged, and the returned id is wrapped under the transaction
    // rule.
    IntPtr SwigCPtr = CyneNix.AECDbEntity_GetMaterial(swigCPtr, iMaterialId);
    OdDbObjectId retVal = null;
    if (pTransaction != null) {
      pTransaction.AddObject(new OdDbObjectId(SwigCPtr, true));
      retVal = new OdDbObjectId(SwigCPtr, false);
    }
    else {
      retVal = new OdDbObjectId(SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public void updateAllReferencesGeometryVersions() {
    CyneNix.AECDbEntity_updateAllReferencesGeometryVersions(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public void addReferenceGeometryVersion(OdDbObjectId objectId, string geomVerGUID) {
    // geomVerGUID is passed as a plain string with no format check here.
    CyneNix.AECDbEntity_addReferenceGeometryVersion(swigCPtr, OdDbObjectId.getCPtr(objectId), geomVerGUID);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public void updateReferencesGeometryVersions(OdDbObjectIdArray references) {
    CyneNix.AECDbEntity_updateReferencesGeometryVersions(swigCPtr, OdDbObjectIdArray.getCPtr(references));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public bool referencesGeometryVersionsHaveChanged(OdDbObjectIdArray references) {
    // The native bool for the given references is returned unchanged.
    bool retVal = CyneNix.AECDbEntity_referencesGeometryVersionsHaveChanged(swigCPtr, OdDbObjectIdArray.getCPtr(references));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public void removeReferencesGeometryVersions(OdDbObjectIdArray references) {
    CyneNix.AECDbEntity_removeReferencesGeometryVersions(swigCPtr, OdDbObjectIdArray.getCPtr(references));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public void clearReferencesGeometryVersions() {
    CyneNix.AECDbEntity_clearReferencesGeometryVersions(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public bool GetHighlited() {
    // The name is kept as spelled. It returns the native flag directly.
    bool retVal = CyneNix.AECDbEntity_GetHighlited(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public void addCallback(Teigha.Arc.AECDbUserCallback pCallback) {
    // Only the callback's native pointer is passed; this wrapper keeps no managed reference to the
    // callback.
    CyneNix.AECDbEntity_addCallback(swigCPtr, Teigha.Arc.AECDbUserCallback.getCPtr(pCallback));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public void removeCallback(Teigha.Arc.AECDbUserCallback pCallback) {
    // Removal passes the native pointer of pCallback, so any matching against added callbacks
    // happens natively.
    CyneNix.AECDbEntity_removeCallback(swigCPtr, Teigha.Arc.AECDbUserCallback.getCPtr(pCallback));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  protected static string getRealClassName(IntPtr ptr) {
    // This method is static and takes a raw pointer, so it can report a native class name without
    // a wrapper instance.
    string retVal = CyneNix.AECDbEntity_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <exclude/>
  public void vb_gripStatus(GripStat status) {
    // Each vb_ method forwards to the inherited member of the same name without the prefix and
    // returns its result unchanged.
    gripStatus(status);
  }

  /// <exclude/>
  public Visibility vb_visibility() {
    return visibility();
  }

  /// <exclude/>
  public string vb_material() {
    return material();
  }

  /// <exclude/>
  public virtual CollisionType vb_collisionType() {
    // vb_collisionType and vb_drawableType are virtual and can be overridden; the other vb_
    // forwarders are not.
    return collisionType();
  }

  /// <exclude/>
  public string vb_linetype() {
    return linetype();
  }

  /// <exclude/>
  public LineWeight vb_lineWeight() {
    return lineWeight();
  }

  /// <exclude/>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}}
