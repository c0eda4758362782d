/*
 * Wraps a native grid assembly object so .NET code can read and edit it. Each member passes the
 * stored native pointer to a matching CyneNix entry point, then rethrows any exception the native
 * side left pending in SWIGPendingException before returning. Scalars, booleans and OdResult codes
 * come back directly. Curve queries fill caller-supplied point, vector and plane objects or out
 * parameters, and native objects come back wrapped through Helpers. When a MemoryTransaction is
 * current, each wrapped native object is also registered with it as the owning wrapper and the
 * caller gets a non-owning one, while Dispose deletes the native object only if this wrapper owns
 * it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;
using Teigha.FacetModeler;

/// <summary>
/// Builds on AECDbCellLayoutTool. It overrides the curve, DXF filing, type and layout queries of
/// its bases, and adds accessors for cells, edges, overrides, assignments, interferences and
/// overall dimensions.
/// </summary>
public class AECDbGridAssembly : AECDbCellLayoutTool {
  /// <summary>
  /// Native pointer of this object as its own type. Every instance method passes it to native code,
  /// getCPtr returns it to other wrappers, and it becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// Wraps an existing native pointer and is hidden from editors. The base wrapper receives the
  /// pointer converted by AECDbGridAssembly_SWIGUpcast, while swigCPtr keeps cPtr as given, so each
  /// level calls native code with a pointer of its own type. cMemoryOwn decides whether Dispose
  /// deletes the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbGridAssembly(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbGridAssembly_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero HandleRef for a null wrapper, so null can be passed through to native calls
  /// without a separate check. Otherwise it returns the stored handle, which is also zero once the
  /// object has been disposed.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbGridAssembly obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so that two Dispose calls cannot both reach the native delete. The
  /// delete happens only when the handle is nonzero and this wrapper owns the memory. Example: an
  /// owning wrapper disposed twice deletes on the first call and zeroes the handle; on the second
  /// call it skips straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before delete_AECDbGridAssembly runs, so a later pass through
          // this block cannot delete the same native object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbGridAssembly(swigCPtr);
        }
        // The handle is zeroed for owning and non-owning wrappers alike, so after Dispose getCPtr
        // hands out a zero handle for this object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs on every call, including calls that found the handle already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Hides the inherited cast so that the result is typed as this class. The type is passed to
  /// odrxCreateObjectInternalUniversal as a hint for building the wrapper. With an open
  /// transaction, two wrappers are built over the same native pointer ret. The transaction gets the
  /// owning one, so disposing the returned wrapper does not delete the native object.
  /// </summary>
  public new static AECDbGridAssembly cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_cast(OdRxObject.getCPtr(pObj));
    AECDbGridAssembly fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssembly), ret, true) as AECDbGridAssembly);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssembly), ret, false) as AECDbGridAssembly; }
    else {
      // Without a current transaction the caller's wrapper is the owner, so the caller's Dispose
      // deletes the native object.
      fret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssembly), ret, true) as AECDbGridAssembly;
    }
    // The pending-exception check comes after wrapping. If the native cast failed, the wrappers
    // above have already been built, and one has already been added to mt, by the time the
    // exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Returns the class descriptor for this type, wrapped with ownership false and not registered
  /// with any transaction.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbGridAssembly_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same non-owning wrapping as desc, but asks the native object itself through swigCPtr
  /// rather than the static descriptor.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbGridAssembly_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the native protocol extension result without a type hint and without ownership, and does
  /// not register it with any transaction.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbGridAssembly_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and applies the same rule as cast. With a current
  /// MemoryTransaction the transaction holds the owning wrapper and the caller gets a non-owning
  /// one. Otherwise the caller owns it and must Dispose it to free the native object.
  /// </summary>
  public static AECDbGridAssembly createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_createObject();
    AECDbGridAssembly fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssembly), ret, true) as AECDbGridAssembly);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssembly), ret, false) as AECDbGridAssembly; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssembly), ret, true) as AECDbGridAssembly;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Returns the native type code as a ushort, unchanged; the number is not interpreted in this
  /// wrapper.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbGridAssembly_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the inherited referenceModule and calls the grid assembly entry point with this object's
  /// own pointer.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbGridAssembly_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code returns an int status, which is cast to OdResult without checking that it matches
  /// a named member.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbGridAssembly_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields through pFiler. There is no status value, so a failure shows up
  /// only as a pending exception thrown here.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbGridAssembly_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Curve query answered entirely by native code; the wrapper adds only the pending-exception
  /// check.
  /// </summary>
  public override bool isClosed() {
    bool ret = CyneNix.AECDbGridAssembly_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Answered natively like isClosed, with no caching on this side.
  /// </summary>
  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbGridAssembly_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code writes param, which C# requires for an out argument, so read it together with the
  /// returned OdResult.
  /// </summary>
  public override OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbGridAssembly_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Same pattern as getStartParam, for the end of the curve.
  /// </summary>
  public override OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbGridAssembly_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Fills the caller-supplied pt in place through its native pointer instead of returning a new
  /// point, so pt must be a live, undisposed wrapper.
  /// </summary>
  public override OdResult getStartPoint(OdGePoint3d pt) {
    int ret = CyneNix.AECDbGridAssembly_getStartPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Same in-place filling as getStartPoint, for the end point.
  /// </summary>
  public override OdResult getEndPoint(OdGePoint3d pt) {
    int ret = CyneNix.AECDbGridAssembly_getEndPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// arg0 is the parameter value and arg1 receives the point, in place, as with getStartPoint.
  /// </summary>
  public override OdResult getPointAtParam(double arg0, OdGePoint3d arg1) {
    int ret = CyneNix.AECDbGridAssembly_getPointAtParam(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Reverse of getPointAtParam: the point goes in as arg0 and the parameter comes back through the
  /// out argument arg1.
  /// </summary>
  public override OdResult getParamAtPoint(OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbGridAssembly_getParamAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Converts a parameter to a distance through the out argument dist; the returned OdResult
  /// carries the native status.
  /// </summary>
  public override OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbGridAssembly_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Opposite direction to getDistAtParam: it takes a distance and writes the parameter into param.
  /// </summary>
  public override OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbGridAssembly_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Distance for a given point, returned through out arg1 alongside the OdResult.
  /// </summary>
  public override OdResult getDistAtPoint(OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbGridAssembly_getDistAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes the point at distance arg0 into the caller's arg1 in place.
  /// </summary>
  public override OdResult getPointAtDist(double arg0, OdGePoint3d arg1) {
    int ret = CyneNix.AECDbGridAssembly_getPointAtDist(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// The derivative vector is written into the caller-supplied firstDeriv rather than returned.
  /// </summary>
  public override OdResult getFirstDeriv(double param, OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbGridAssembly_getFirstDeriv(swigCPtr, param, OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Fills plane in place and also sets planarity through an out argument; both come from the same
  /// native call.
  /// </summary>
  public override OdResult getPlane(OdGePlane plane, out Planarity planarity) {
    int ret = CyneNix.AECDbGridAssembly_getPlane(swigCPtr, OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// This overload passes extend and calls native __SWIG_0. The two-argument overload below calls
  /// __SWIG_1 with no extend value, leaving that choice to native code. Both write the result into
  /// pointOnCurve.
  /// </summary>
  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbGridAssembly_getClosestPointTo__SWIG_0(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbGridAssembly_getClosestPointTo__SWIG_1(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// GetNextCellIndex and GetNextCellIndexInc call separate native entries. The wrapper keeps no
  /// counter of its own, so any change between calls happens on the native side.
  /// </summary>
  public uint GetNextCellIndex() {
    uint ret = CyneNix.AECDbGridAssembly_GetNextCellIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from GetNextCellIndex only in the native entry point it calls.
  /// </summary>
  public uint GetNextCellIndexInc() {
    uint ret = CyneNix.AECDbGridAssembly_GetNextCellIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge counterpart of GetNextCellIndex, again with no state kept in this wrapper.
  /// </summary>
  public uint GetNextEdgeIndex() {
    uint ret = CyneNix.AECDbGridAssembly_GetNextEdgeIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from GetNextEdgeIndex only in the native entry point it calls.
  /// </summary>
  public uint GetNextEdgeIndexInc() {
    uint ret = CyneNix.AECDbGridAssembly_GetNextEdgeIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a native flag; nothing here caches it, so each call asks native code again.
  /// </summary>
  public bool IsEditInPlaceModeOn() {
    bool ret = CyneNix.AECDbGridAssembly_IsEditInPlaceModeOn(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both the bool and dAngle come from native code. dAngle is assigned on every call because it is
  /// an out parameter, so read it together with the returned bool.
  /// </summary>
  public bool GetStartMiterAngle(out double dAngle) {
    bool ret = CyneNix.AECDbGridAssembly_GetStartMiterAngle(swigCPtr, out dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes dAngle straight through, with no range check or unit conversion in this wrapper.
  /// </summary>
  public void SetStartMiterAngle(double dAngle) {
    CyneNix.AECDbGridAssembly_SetStartMiterAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// End-side counterpart of GetStartMiterAngle, with the same bool-plus-out contract.
  /// </summary>
  public bool GetEndMiterAngle(out double dAngle) {
    bool ret = CyneNix.AECDbGridAssembly_GetEndMiterAngle(swigCPtr, out dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the end angle through unchecked, like SetStartMiterAngle.
  /// </summary>
  public void SetEndMiterAngle(double dAngle) {
    CyneNix.AECDbGridAssembly_SetEndMiterAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native depth value returned as a ushort, unchanged.
  /// </summary>
  public ushort GetMarkersDepth() {
    ushort ret = CyneNix.AECDbGridAssembly_GetMarkersDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Number of cells. No range check against this count happens in GetCellByPosition or
  /// GetCellByIndex; the index value goes to native code as given.
  /// </summary>
  public uint GetCellCount() {
    uint ret = CyneNix.AECDbGridAssembly_GetCellCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned cell without a type hint and applies as. Because of as, a wrapper of
  /// another type comes back as null. The transaction ownership rule from cast applies here.
  /// </summary>
  public AECGridAssemblyCell GetCellByPosition(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetCellByPosition(swigCPtr, iIndex);
    AECGridAssemblyCell fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGridAssemblyCell);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGridAssemblyCell; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGridAssemblyCell;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Differs from GetCellByPosition only in its native entry point. One takes a uint named as a
  /// position, the other a cell index, and both follow the same ownership rule.
  /// </summary>
  public AECGridAssemblyCell GetCellByIndex(uint uiCellIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetCellByIndex(swigCPtr, uiCellIndex);
    AECGridAssemblyCell fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGridAssemblyCell);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGridAssemblyCell; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGridAssemblyCell;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Number of edges, read natively on each call.
  /// </summary>
  public uint GetEdgeCount() {
    uint ret = CyneNix.AECDbGridAssembly_GetEdgeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge counterpart of GetCellByPosition, with the same type check by as and the same transaction
  /// ownership split.
  /// </summary>
  public AECGridAssemblyEdge GetEdgeByPosition(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetEdgeByPosition(swigCPtr, iIndex);
    AECGridAssemblyEdge fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGridAssemblyEdge);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGridAssemblyEdge; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGridAssemblyEdge;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Count for the interference list read by GetInterferenceByIndex.
  /// </summary>
  public uint GetInterferenceCount() {
    uint ret = CyneNix.AECDbGridAssembly_GetInterferenceCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an interference entry wrapped under the transaction rule. iIndex goes to native code
  /// unchecked.
  /// </summary>
  public AECGaInterference GetInterferenceByIndex(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetInterferenceByIndex(swigCPtr, iIndex);
    AECGaInterference fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGaInterference);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGaInterference; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGaInterference;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Count for the merge data list read by GetMergeDataByIndex.
  /// </summary>
  public uint GetMergeDataCount() {
    uint ret = CyneNix.AECDbGridAssembly_GetMergeDataCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping and ownership pattern as GetInterferenceByIndex, for merge data.
  /// </summary>
  public AECGeNgCellMergeData GetMergeDataByIndex(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetMergeDataByIndex(swigCPtr, iIndex);
    AECGeNgCellMergeData fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgCellMergeData);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeNgCellMergeData; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgCellMergeData;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Count for the cell override list read by GetCellOverrideByIndex.
  /// </summary>
  public uint GetCellOverrideCount() {
    uint ret = CyneNix.AECDbGridAssembly_GetCellOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cell override at iIndex, wrapped under the transaction ownership rule.
  /// </summary>
  public AECGeNgCellOverride GetCellOverrideByIndex(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetCellOverrideByIndex(swigCPtr, iIndex);
    AECGeNgCellOverride fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgCellOverride);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeNgCellOverride; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgCellOverride;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Count for the edge override list read by GetEdgeOverrideByIndex.
  /// </summary>
  public uint GetEdgeOverrideCount() {
    uint ret = CyneNix.AECDbGridAssembly_GetEdgeOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge override at iIndex, with the same wrapping and ownership as the cell override getter.
  /// </summary>
  public AECGeNgEdgeOverride GetEdgeOverrideByIndex(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetEdgeOverrideByIndex(swigCPtr, iIndex);
    AECGeNgEdgeOverride fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgEdgeOverride);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeNgEdgeOverride; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgEdgeOverride;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Count for the edge profile override list read by GetEdgeProfileOverrideByIndex.
  /// </summary>
  public uint GetEdgeProfileOverrideCount() {
    uint ret = CyneNix.AECDbGridAssembly_GetEdgeProfileOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge profile override at iIndex, wrapped under the transaction rule.
  /// </summary>
  public AECGeNgEdgeProfileOverride GetEdgeProfileOverrideByIndex(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetEdgeProfileOverrideByIndex(swigCPtr, iIndex);
    AECGeNgEdgeProfileOverride fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgEdgeProfileOverride);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeNgEdgeProfileOverride; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgEdgeProfileOverride;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Like GetNextCellIndex, this pair calls two native entries and keeps no counter on the managed
  /// side.
  /// </summary>
  public uint GetNextCellAssignmentIndex() {
    uint ret = CyneNix.AECDbGridAssembly_GetNextCellAssignmentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from GetNextCellAssignmentIndex only in the native entry point it calls.
  /// </summary>
  public uint GetNextCellAssignmentIndexInc() {
    uint ret = CyneNix.AECDbGridAssembly_GetNextCellAssignmentIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge assignment counterpart, again with the value held only natively.
  /// </summary>
  public uint GetNextEdgeAssignmentIndex() {
    uint ret = CyneNix.AECDbGridAssembly_GetNextEdgeAssignmentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from GetNextEdgeAssignmentIndex only in the native entry point it calls.
  /// </summary>
  public uint GetNextEdgeAssignmentIndexInc() {
    uint ret = CyneNix.AECDbGridAssembly_GetNextEdgeAssignmentIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the grid definition wrapped under the transaction ownership rule; a result that is not
  /// an AECGeGridAssemblyDef yields null through as.
  /// </summary>
  public AECGeGridAssemblyDef GetGridDefinition() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetGridDefinition(swigCPtr);
    AECGeGridAssemblyDef fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeGridAssemblyDef);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeGridAssemblyDef; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeGridAssemblyDef;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Returns the component set, using the same ownership split between transaction and caller.
  /// </summary>
  public AECGaComponentSet GetComponentSet() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetComponentSet(swigCPtr);
    AECGaComponentSet fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGaComponentSet);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGaComponentSet; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGaComponentSet;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Count for the division override list read by GetDivisionOverrideByIndex.
  /// </summary>
  public uint GetDivisionOverrideCount() {
    uint ret = CyneNix.AECDbGridAssembly_GetDivisionOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Division override at iIndex, wrapped under the transaction rule.
  /// </summary>
  public AECGeNgDivisionOverride GetDivisionOverrideByIndex(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetDivisionOverrideByIndex(swigCPtr, iIndex);
    AECGeNgDivisionOverride fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgDivisionOverride);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeNgDivisionOverride; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgDivisionOverride;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Returns the custom profile under the transaction ownership rule; a non-profile result becomes
  /// null through as.
  /// </summary>
  public AECGeProfile GetCustomProfile() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetCustomProfile(swigCPtr);
    AECGeProfile fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeProfile);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeProfile; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeProfile;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Passes only the profile's native pointer; this wrapper keeps no reference to ptrProfile after
  /// the call.
  /// </summary>
  public void SetCustomProfile(AECGeProfile ptrProfile) {
    CyneNix.AECDbGridAssembly_SetCustomProfile(swigCPtr, AECGeProfile.getCPtr(ptrProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller's rProfile in place and reports the outcome as a bool. It is virtual, so a
  /// subclass may replace it.
  /// </summary>
  public virtual bool GetAECProfile(Profile2D rProfile) {
    bool ret = CyneNix.AECDbGridAssembly_GetAECProfile(swigCPtr, Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Width read natively on each call; no value is cached here.
  /// </summary>
  public double GetWidth() {
    double ret = CyneNix.AECDbGridAssembly_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes dWidth through with no range check in this wrapper.
  /// </summary>
  public void SetWidth(double dWidth) {
    CyneNix.AECDbGridAssembly_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Height read natively on each call.
  /// </summary>
  public double GetHeight() {
    double ret = CyneNix.AECDbGridAssembly_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes dHeight through unchecked.
  /// </summary>
  public void SetHeight(double dHeight) {
    CyneNix.AECDbGridAssembly_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Rise read natively on each call.
  /// </summary>
  public double GetRise() {
    double ret = CyneNix.AECDbGridAssembly_GetRise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes dRise through unchecked.
  /// </summary>
  public void SetRise(double dRise) {
    CyneNix.AECDbGridAssembly_SetRise(swigCPtr, dRise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned interval is wrapped with ownership true and is never registered with a
  /// MemoryTransaction. Ownership passes to the returned OdGeInterval, unlike the object getters
  /// above.
  /// </summary>
  public OdGeInterval GetDepthInterval() {
    OdGeInterval ret = new OdGeInterval(CyneNix.AECDbGridAssembly_GetDepthInterval(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same owning wrap as GetDepthInterval, for the frame interval.
  /// </summary>
  public OdGeInterval GetFrameInterval() {
    OdGeInterval ret = new OdGeInterval(CyneNix.AECDbGridAssembly_GetFrameInterval(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual radius query answered by native code.
  /// </summary>
  public virtual double GetBaseCurveRadius() {
    double ret = CyneNix.AECDbGridAssembly_GetBaseCurveRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Node count for the layout interface of AECDbCellLayoutTool. It sets the range of positions
  /// used by GetLayoutNodeIndex and GetLayoutNodeTransform.
  /// </summary>
  public override uint GetLayoutNodeCount() {
    uint ret = CyneNix.AECDbGridAssembly_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cell count for the layout interface, paired with GetLayoutCellIndex and
  /// GetLayoutCellTransform.
  /// </summary>
  public override uint GetLayoutCellCount() {
    uint ret = CyneNix.AECDbGridAssembly_GetLayoutCellCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps a layout position to a node index; iPos goes to native code without a range check here.
  /// </summary>
  public override uint GetLayoutNodeIndex(uint iPos) {
    uint ret = CyneNix.AECDbGridAssembly_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps a layout position to a cell index, like GetLayoutNodeIndex.
  /// </summary>
  public override uint GetLayoutCellIndex(uint iPos) {
    uint ret = CyneNix.AECDbGridAssembly_GetLayoutCellIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new matrix wrapped with ownership true and outside any transaction, like
  /// GetDepthInterval.
  /// </summary>
  public override OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbGridAssembly_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cell transform for iPos, wrapped as an owning OdGeMatrix3d like the node transform.
  /// </summary>
  public override OdGeMatrix3d GetLayoutCellTransform(uint iPos) {
    OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbGridAssembly_GetLayoutCellTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the infill definition for the native pointer of pCell, obtained through getCPtr, and
  /// wraps the result under the transaction rule.
  /// </summary>
  public AECGeNestedGridInfillDef GetCellDefinition(AECGridAssemblyCell pCell) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetCellDefinition(swigCPtr, AECGridAssemblyCell.getCPtr(pCell));
    AECGeNestedGridInfillDef fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNestedGridInfillDef);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeNestedGridInfillDef; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNestedGridInfillDef;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Edge counterpart of GetCellDefinition, taking pEdge by native pointer.
  /// </summary>
  public AECGeNestedGridEdgeDef GetEdgeDefinition(AECGridAssemblyEdge pEdge) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetEdgeDefinition(swigCPtr, AECGridAssemblyEdge.getCPtr(pEdge));
    AECGeNestedGridEdgeDef fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNestedGridEdgeDef);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeNestedGridEdgeDef; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNestedGridEdgeDef;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// aPath is passed by native pointer as a vector of 16-bit values, and native code chooses the
  /// grid definition it names.
  /// </summary>
  public AECGeGridAssemblyDef GetOwnerGrid(StdVectorOdUInt16 aPath) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetOwnerGrid(swigCPtr, StdVectorOdUInt16.getCPtr(aPath));
    AECGeGridAssemblyDef fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeGridAssemblyDef);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeGridAssemblyDef; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeGridAssemblyDef;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Takes a ushort index, unlike the uint counters above. Example: a value of 70000 from
  /// GetNextCellAssignmentIndex does not fit without an explicit conversion.
  /// </summary>
  public AECGeNgCellAssignment GetCellAssignment(ushort iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetCellAssignment(swigCPtr, iIndex);
    AECGeNgCellAssignment fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgCellAssignment);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeNgCellAssignment; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgCellAssignment;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// Edge assignment lookup with a ushort index, wrapped under the transaction rule.
  /// </summary>
  public AECGeNgEdgeAssignment GetEdgeAssignment(ushort iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbGridAssembly_GetEdgeAssignment(swigCPtr, iIndex);
    AECGeNgEdgeAssignment fret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgEdgeAssignment);
    fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeNgEdgeAssignment; }
    else {
      fret = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeNgEdgeAssignment;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return fret;
  }

  /// <summary>
  /// offset is passed as the raw pointer from its HandleRef rather than as the HandleRef used
  /// elsewhere. The bool carries the native outcome. It is virtual, so a subclass may replace it.
  /// </summary>
  public virtual bool GetArchGridAssemblyCellStartOffset(ushort iCellIndex, OdGeVector2d offset) {
    bool ret = CyneNix.AECDbGridAssembly_GetArchGridAssemblyCellStartOffset(swigCPtr, iCellIndex, OdGeVector2d.getCPtr(offset).Handle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// End-side counterpart of the start offset query, with the same raw pointer passing for offset.
  /// </summary>
  public virtual bool GetArchGridAssemblyCellEndOffset(ushort iCellIndex, OdGeVector2d offset) {
    bool ret = CyneNix.AECDbGridAssembly_GetArchGridAssemblyCellEndOffset(swigCPtr, iCellIndex, OdGeVector2d.getCPtr(offset).Handle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and taking a raw pointer, so it needs no wrapper instance. It hides the base version
  /// and returns the name string from native code.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbGridAssembly_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each vb_ method forwards to the inherited member of the same base name and adds nothing of its
  /// own.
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
  /// Unlike most vb_ forwarders, vb_collisionType and vb_drawableType are virtual, so a subclass
  /// may redirect them.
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

  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}
}
