/*
 * Wraps a native 2D section object in a managed class: each member forwards to a static entry
 * point on CyneNix with the stored native handle, then checks CyneNix.SWIGPendingException and
 * rethrows any pending native error before returning. Members that return objects ask
 * MemoryManager for the current MemoryTransaction. When a transaction is active, an owning wrapper
 * goes to the transaction and a non-owning wrapper goes to the caller; otherwise the caller gets
 * the owning wrapper. Dispose frees the native object only while this wrapper still owns it. Curve
 * queries, boundary and segment group access, and Regenerate all act on the same pointer held in
 * swigCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc
{

  /// <summary>
  /// Every member here acts on the native object at swigCPtr. AECDbGeo receives the upcast form of
  /// the same pointer, so inherited members reach the same native object through its base-class
  /// view.
  /// </summary>
  public class AECDb2dSection : AECDbGeo {
    /// <summary>
    /// Holds the native pointer for this level of the hierarchy. It is set in the constructor,
    /// returned by getCPtr and reset to zero by Dispose. Wrapping it in a HandleRef keeps this
    /// wrapper reachable for the length of each native call that receives it.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// The pointer given to the base constructor goes through CyneNix.AECDb2dSection_SWIGUpcast,
    /// while the unconverted cPtr is kept here. This lets this class and AECDbGeo each pass native
    /// code a pointer typed for their own level. cMemoryOwn is handed to the base, where it becomes
    /// the swigCMemOwn flag that Dispose checks.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDb2dSection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDb2dSection_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so native calls can receive a missing object without a
    /// separate null test. Otherwise the stored handle is returned, and after Dispose that handle
    /// is zero as well.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDb2dSection obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// swigCMemOwn is cleared before delete_AECDb2dSection runs, and the handle is zeroed
    /// afterwards, so a second Dispose finds a zero handle and skips the delete. A wrapper that
    /// never owned the pointer only drops its handle. In every case the base Dispose still runs,
    /// inside the same lock on this instance.
    /// </summary>
    protected override void Dispose(bool disposing) {
		lock (this) {
			if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
					swigCMemOwn = false;
					CyneNix.delete_AECDb2dSection(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			base.Dispose(disposing);
		}
    }

    /// <summary>
    /// Asks native code to view pObj as this type and wraps the returned pointer. With an active
    /// transaction, two wrappers are built over that one pointer: the one passed to AddObject is
    /// created with ownership true, and the one returned is created with ownership false. The
    /// transaction therefore holds the owning reference. Without a transaction, the returned
    /// wrapper is the owner.
    /// </summary>
    public static AECDb2dSection cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDb2dSection obj = null;
      if (mt != null) {
        mt.AddObject((AECDb2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSection), ret, true));
        obj = (AECDb2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSection), ret, false);
      } else {
        obj = (AECDb2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSection), ret, true);
      }

      // This check follows the wrapping step. If the native call failed, the wrappers already
      // exist (and, with a transaction, one is already registered) by the time the exception is
      // thrown.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    /// <summary>
    /// Being static, this needs no instance and returns the descriptor for the type itself. The
    /// wrapper is created with ownership false and bypasses the transaction split used by the
    /// object factories.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDb2dSection_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike desc, this asks the native instance through swigCPtr for its class rather than
    /// reading the static type.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDb2dSection_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// odrxCreateObjectInternal receives no target type, so the wrapper's type comes from the
    /// returned native object. It is built with ownership false and is not registered with any
    /// transaction.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDb2dSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Allocates a new native object and follows the same ownership split as cast. Inside a
    /// transaction the caller's copy does not own the pointer, so its lifetime is tied to the
    /// transaction.
    /// </summary>
    public static AECDb2dSection createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_createObject();
      AECDb2dSection obj = null;
      if (mt != null) {
        mt.AddObject((AECDb2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSection), ret, true));
        obj = (AECDb2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSection), ret, false);
      } else {
        obj = (AECDb2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSection), ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDb2dSection_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDb2dSection_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native int result is cast to OdResult without being checked here, so the caller must
    /// inspect the result. Only a pending native exception turns into a managed throw.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDb2dSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECDb2dSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override bool isClosed() {
      bool ret = CyneNix.AECDb2dSection_isClosed(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override bool isPeriodic() {
      bool ret = CyneNix.AECDb2dSection_isPeriodic(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The native call writes param directly. The returned OdResult tells whether the written value
    /// can be used, so callers should test the result before reading param.
    /// </summary>
    public override Teigha.Core.OdResult getStartParam(out double param) {
      int ret = CyneNix.AECDb2dSection_getStartParam(swigCPtr, out param);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override Teigha.Core.OdResult getEndParam(out double param) {
      int ret = CyneNix.AECDb2dSection_getEndParam(swigCPtr, out param);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// The caller supplies pt, and its native pointer is passed so that native code writes the
    /// start point into that existing object. No new point is created or returned.
    /// </summary>
    public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
      int ret = CyneNix.AECDb2dSection_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
      int ret = CyneNix.AECDb2dSection_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// arg0 is the parameter and arg1 receives the point in place. getParamAtPoint takes the same
    /// pair in the other direction, with the parameter as an out value.
    /// </summary>
    public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
      int ret = CyneNix.AECDb2dSection_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
      int ret = CyneNix.AECDb2dSection_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// dist is an out value written natively. As with the other getters, its meaning depends on the
    /// returned OdResult.
    /// </summary>
    public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
      int ret = CyneNix.AECDb2dSection_getDistAtParam(swigCPtr, param, out dist);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
      int ret = CyneNix.AECDb2dSection_getParamAtDist(swigCPtr, dist, out param);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
      int ret = CyneNix.AECDb2dSection_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// arg1 is filled in place, as in getPointAtParam, but here the position is selected by
    /// distance instead of by parameter.
    /// </summary>
    public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
      int ret = CyneNix.AECDb2dSection_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// firstDeriv is a caller-owned vector that native code overwrites.
    /// </summary>
    public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
      int ret = CyneNix.AECDb2dSection_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// plane is filled in place and planarity comes back as an out value. Both depend on the
    /// returned OdResult.
    /// </summary>
    public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
      int ret = CyneNix.AECDb2dSection_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// The two getClosestPointTo overloads call separate native entry points. This one passes
    /// extend explicitly. The overload below has no extend argument, so that choice is left to the
    /// native side.
    /// </summary>
    public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
      int ret = CyneNix.AECDb2dSection_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
      int ret = CyneNix.AECDb2dSection_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// The id wrapper is built directly with new rather than through the odrx helpers, but it uses
    /// the same ownership split: with a transaction, the owning copy goes to mt and the returned
    /// copy does not own.
    /// </summary>
    public Teigha.TD.OdDbObjectId GetElevationLine() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_GetElevationLine(swigCPtr);
      Teigha.TD.OdDbObjectId obj = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        obj = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        obj = new Teigha.TD.OdDbObjectId(ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    public void SetElevationLine(Teigha.TD.OdDbObjectId idElevationLine) {
      CyneNix.AECDb2dSection_SetElevationLine(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idElevationLine));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This count comes straight from native code on each call and is not cached, so it reflects
    /// the object after any Regenerate.
    /// </summary>
    public uint GetBoundaryCount() {
      uint ret = CyneNix.AECDb2dSection_GetBoundaryCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// iIndex goes to native code with no managed bounds check against GetBoundaryCount. The cast
    /// to AEC2dSectionHatchRegion throws InvalidCastException if the helper builds a wrapper of
    /// another type.
    /// </summary>
    public AEC2dSectionHatchRegion GetBoundaryByIndex(uint iIndex) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_GetBoundaryByIndex(swigCPtr, iIndex);
      AEC2dSectionHatchRegion obj = null;
      if (mt != null) {
        mt.AddObject((AEC2dSectionHatchRegion)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AEC2dSectionHatchRegion)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        obj = (AEC2dSectionHatchRegion)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    /// <summary>
    /// Returns every boundary at once as a single AECImpArray, under the same transaction ownership
    /// split as the single-index accessor.
    /// </summary>
    public AECImpArray GetBoundaries() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_GetBoundaries(swigCPtr);
      AECImpArray obj = null;
      if (mt != null) {
        mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    /// <summary>
    /// The profile wrapper's type comes from the returned pointer, and the explicit cast checks it.
    /// </summary>
    public AECGeProfile GetShrinkwrapProfile() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_GetShrinkwrapProfile(swigCPtr);
      AECGeProfile obj = null;
      if (mt != null) {
        mt.AddObject((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        obj = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    public AEC2dSectionSegmentGroup GetShrinkwrapSegmentGroup() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_GetShrinkwrapSegmentGroup(swigCPtr);
      AEC2dSectionSegmentGroup obj = null;
      if (mt != null) {
        mt.AddObject((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        obj = (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    /// <summary>
    /// This count is read natively on each call, like GetBoundaryCount, and bounds the indexes
    /// callers would pass to GetSegmentGroupByIndex.
    /// </summary>
    public uint GetSegmentGroupCount() {
      uint ret = CyneNix.AECDb2dSection_GetSegmentGroupCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// As with GetBoundaryByIndex, the index is not checked on the managed side before it goes to
    /// native code.
    /// </summary>
    public AEC2dSectionSegmentGroup GetSegmentGroupByIndex(uint iIndex) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_GetSegmentGroupByIndex(swigCPtr, iIndex);
      AEC2dSectionSegmentGroup obj = null;
      if (mt != null) {
        mt.AddObject((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        obj = (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    /// <summary>
    /// Looks up a segment group by the material definition's id instead of by position. The id's
    /// native pointer is passed through getCPtr.
    /// </summary>
    public AEC2dSectionSegmentGroup GetSegmentGroupByMaterial(Teigha.TD.OdDbObjectId idMaterialDef) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_GetSegmentGroupByMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idMaterialDef));
      AEC2dSectionSegmentGroup obj = null;
      if (mt != null) {
        mt.AddObject((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        obj = (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    /// <summary>
    /// The component id is forwarded unchanged, and the returned entity is wrapped under the
    /// transaction ownership split.
    /// </summary>
    public AECDispCompEnt GetDisplayComponentForLinework(uint iLineworkDisplayComponentId) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_GetDisplayComponentForLinework(swigCPtr, iLineworkDisplayComponentId);
      AECDispCompEnt obj = null;
      if (mt != null) {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    /// <summary>
    /// Unlike every other member, this passes the raw IntPtr taken from the array's HandleRef
    /// (.Handle) rather than the HandleRef itself.
    /// </summary>
    public void Regenerate(AEC2dSectionSegmentGroupPtrArray pNotMergedManualLineworkEdits) {
      CyneNix.AECDb2dSection_Regenerate__SWIG_0(swigCPtr, AEC2dSectionSegmentGroupPtrArray.getCPtr(pNotMergedManualLineworkEdits).Handle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This overload calls a separate native entry point and supplies no array.
    /// </summary>
    public void Regenerate() {
      CyneNix.AECDb2dSection_Regenerate__SWIG_1(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static factory that takes a block id and a style id and wraps the new native object. Inside
    /// a transaction the caller receives a non-owning wrapper, so the new object is released with
    /// the transaction.
    /// </summary>
    public static AECDb2dSection CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId id2dSectionStyle) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDb2dSection_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(id2dSectionStyle));
      AECDb2dSection obj = null;
      if (mt != null) {
        mt.AddObject((AECDb2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSection), ret, true));
        obj = (AECDb2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSection), ret, false);
      } else {
        obj = (AECDb2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSection), ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return obj;
    }

    /// <summary>
    /// Static, and works on a raw pointer, so it can report the native class name before any
    /// wrapper for that pointer exists.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECDb2dSection_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The vb_ members forward to inherited members. Those that call base.X bypass any override of
    /// X in a subclass, while those that call this.X dispatch virtually. vb_collisionType and
    /// vb_drawableType are virtual themselves.
    /// </summary>
    public void vb_gripStatus(Teigha.Core.GripStat status) {
      this.gripStatus(status);
    }

    public Teigha.TD.Visibility vb_visibility() {
      return base.visibility();
    }

    public string vb_material() {
      return base.material();
    }

    public virtual Teigha.TD.CollisionType vb_collisionType() {
      return this.collisionType();
    }

    public string vb_linetype() {
      return base.linetype();
    }

    public Teigha.Core.LineWeight vb_lineWeight() {
      return base.lineWeight();
    }

    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return this.drawableType();
    }
  }

}
