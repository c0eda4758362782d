/*
 * Exposes a native AEC space object to .NET. Each instance method passes this wrapper's native
 * handle to a matching CyneNix entry point, then checks CyneNix.SWIGPendingException and rethrows
 * any exception the native side recorded before it returns. Methods that return native objects
 * wrap the returned pointer through Helpers or a wrapper constructor. When a MemoryManager
 * transaction is current, an owning wrapper goes to that transaction and the caller gets a
 * non-owning one. The handle stored by the constructor is read by every method that calls CyneNix
 * on this instance and is zeroed by Dispose, so those calls belong before disposal.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.FacetModeler;
using Teigha.TD;

/// <summary>
/// Derives from AECDbCellLayoutTool and overrides its curve, DXF filing and layout-cell queries. It
/// adds space-specific profile, height, surface, name and boundary-edit accessors.
/// </summary>
public class AECDbSpace : AECDbCellLayoutTool {
  /// <summary>
  /// Native pointer as passed to the constructor, before upcasting. Every CyneNix call on this
  /// instance receives it, and it becomes a zero handle once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by CyneNix.AECDbSpace_SWIGUpcast along with the
  /// ownership flag, while this class keeps the unconverted pointer. When cMemoryOwn is true, this
  /// wrapper's Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbSpace(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbSpace_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef pairs the pointer with this wrapper, so the wrapper stays reachable for the length
    // of any native call that receives the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing object reaches native code as a null pointer
  /// instead of causing a managed dereference. It returns the stored handle otherwise, which is
  /// itself zero after Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance serializes concurrent Dispose calls, so the ownership test and the
    // native delete happen at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a repeated Dispose can never delete
          // the same native object a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbSpace(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip this branch and makes getCPtr return a
        // zero handle for this wrapper.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed whether or not this wrapper owned the native object, so the
      // handle held by the base is released as well.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code to cast pObj to a space and wraps the resulting pointer. A null pObj goes
  /// across as a zero handle through OdRxObject.getCPtr.
  /// </summary>
  public static AECDbSpace cast(OdRxObject pObj) {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_cast(OdRxObject.getCPtr(pObj));
  AECDbSpace obj = null;
  // With a transaction current, two wrappers are built over the same pointer. The owning one
  // (true) is registered with the transaction, which then decides the native lifetime. The caller
  // receives a non-owning one (false) whose Dispose does not delete the native object.
  if(transaction_ != null) {
    transaction_.AddObject(((AECDbSpace)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), ret, true)));
    obj = ((AECDbSpace)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), ret, false));
  } else {
    // With no transaction, the caller's wrapper owns the native object and deletes it when
    // disposed.
    obj = ((AECDbSpace)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), ret, true));
  }
  // Checked only after wrapping, so an exception raised inside native code surfaces here as a
  // managed exception instead of being silently dropped.
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  /// <summary>
  /// Static class descriptor, wrapped with ownership false, unlike the objects returned by cast and
  /// createObject.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbSpace_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this queries through the instance handle. The result is likewise wrapped without
  /// ownership.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbSpace_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the protocol extension for protocolClass. Helpers.odrxCreateObjectInternal chooses
  /// the wrapper type, and ownership stays false.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbSpace_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native space with no arguments. Ownership of the result follows the same
  /// transaction rule as cast.
  /// </summary>
  public static AECDbSpace createObject() {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_createObject();
  AECDbSpace obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(((AECDbSpace)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), ret, true)));
    obj = ((AECDbSpace)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), ret, false));
  } else {
    obj = ((AECDbSpace)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), ret, true));
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  /// <summary>
  /// Returns the native type code as a ushort without any interpretation on the managed side.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbSpace_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so a failure here can show up only through the pending-exception check.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbSpace_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields from the filer. The native status arrives as an int and is cast to OdResult, so
  /// callers need to check this value as well as catch exceptions.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes fields through the filer. Unlike dxfInFields, it returns no status, so an exception is
  /// the only failure signal.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbSpace_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The curve queries from here through getClosestPointTo forward straight to native code. Results
  /// come back as a returned value, as out parameters, or inside caller-supplied objects.
  /// </summary>
  public override bool isClosed() {
    bool ret = CyneNix.AECDbSpace_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbSpace_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// C# requires param to be assigned on every return, even when the native status is an error, so
  /// callers should test the returned OdResult before trusting param.
  /// </summary>
  public override OdResult getStartParam(out double param) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult getEndParam(out double param) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The point comes back through the caller-supplied pt, passed by its handle, rather than as a
  /// return value. The caller must therefore allocate pt before the call.
  /// </summary>
  public override OdResult getStartPoint(OdGePoint3d pt) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getStartPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult getEndPoint(OdGePoint3d pt) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getEndPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg1 is passed by handle like pt in getStartPoint, and the native call receives it together
  /// with the double arg0.
  /// </summary>
  public override OdResult getPointAtParam(double arg0, OdGePoint3d arg1) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getPointAtParam(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg1 is an out double set by the native call; the returned OdResult is the only status.
  /// </summary>
  public override OdResult getParamAtPoint(OdGePoint3d arg0, out double arg1) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getParamAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// dist and param in this method and getParamAtDist are out doubles, so each is assigned even
  /// when the returned status reports a failure.
  /// </summary>
  public override OdResult getDistAtParam(double param, out double dist) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult getParamAtDist(double dist, out double param) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult getDistAtPoint(OdGePoint3d arg0, out double arg1) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getDistAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult getPointAtDist(double arg0, OdGePoint3d arg1) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getPointAtDist(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// firstDeriv is supplied by the caller and handed over by its handle, like the point arguments
  /// above.
  /// </summary>
  public override OdResult getFirstDeriv(double param, OdGeVector3d firstDeriv) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getFirstDeriv(swigCPtr, param, OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The plane is passed by its handle, while planarity is an out enum set by the same native call.
  /// </summary>
  public override OdResult getPlane(OdGePlane plane, out Planarity planarity) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getPlane(swigCPtr, OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads map to distinct native entry points, __SWIG_0 and __SWIG_1. This one passes
  /// extend; the other omits it and leaves that choice to native code.
  /// </summary>
  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve, bool extend) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getClosestPointTo__SWIG_0(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_getClosestPointTo__SWIG_1(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null pDb reaches native code as a zero handle, because OdDbDatabase.getCPtr is used for the
  /// conversion.
  /// </summary>
  public override void subSetDatabaseDefaults(OdDbDatabase pDb, bool doSubent) {
    CyneNix.AECDbSpace_subSetDatabaseDefaults(swigCPtr, OdDbDatabase.getCPtr(pDb), doSubent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The profile getters for base, net, gross and usable share one pattern.
  /// Helpers.odrxCreateObjectInternal picks the wrapper type, the result is cast to AECGeProfile,
  /// and ownership follows the transaction rule in cast. The cast throws InvalidCastException if
  /// Helpers returns a different type.
  /// </summary>
  public AECGeProfile GetBaseProfile() {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_GetBaseProfile(swigCPtr);
  AECGeProfile obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, true)));
    obj = ((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, false));
  } else {
    obj = ((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, true));
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  public AECGeProfile GetNetProfile() {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_GetNetProfile(swigCPtr);
  AECGeProfile obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, true)));
    obj = ((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, false));
  } else {
    obj = ((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, true));
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  public AECGeProfile GetGrossProfile() {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_GetGrossProfile(swigCPtr);
  AECGeProfile obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, true)));
    obj = ((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, false));
  } else {
    obj = ((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, true));
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  public AECGeProfile GetUsableProfile() {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_GetUsableProfile(swigCPtr);
  AECGeProfile obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, true)));
    obj = ((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, false));
  } else {
    obj = ((AECGeProfile)Helpers.odrxCreateObjectInternal(ret, true));
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  /// <summary>
  /// Static, so it acts only on its two arguments and not on any space instance. It reports its
  /// outcome as a bool instead of an OdResult.
  /// </summary>
  public static bool InitSpaceProfile(Profile2D rBase, AECGeProfile pProfile) {
    bool ret = CyneNix.AECDbSpace_InitSpaceProfile(Profile2D.getCPtr(rBase), AECGeProfile.getCPtr(pProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The height getters and setters below pass plain doubles with no managed range check, so any
  /// limits on the values are enforced, if at all, by the native setters.
  /// </summary>
  public double GetBaseHeight() {
    double ret = CyneNix.AECDbSpace_GetBaseHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBaseHeight(double dHeight) {
    CyneNix.AECDbSpace_SetBaseHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overall and default-surface heights have getters only in this class.
  /// </summary>
  public double GetOverallSpaceHeight() {
    double ret = CyneNix.AECDbSpace_GetOverallSpaceHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetDefaultSurfaceHeight() {
    double ret = CyneNix.AECDbSpace_GetDefaultSurfaceHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetCeilingThickness() {
    double ret = CyneNix.AECDbSpace_GetCeilingThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCeilingThickness(double dThickness) {
    CyneNix.AECDbSpace_SetCeilingThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFloorThickness() {
    double ret = CyneNix.AECDbSpace_GetFloorThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFloorThickness(double dThickness) {
    CyneNix.AECDbSpace_SetFloorThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHeightBelowFloor() {
    double ret = CyneNix.AECDbSpace_GetHeightBelowFloor(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeightBelowFloor(double dHeight) {
    CyneNix.AECDbSpace_SetHeightBelowFloor(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHeightAboveCeiling() {
    double ret = CyneNix.AECDbSpace_GetHeightAboveCeiling(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeightAboveCeiling(double dHeight) {
    CyneNix.AECDbSpace_SetHeightAboveCeiling(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an AECImpArray under the transaction ownership rule. GetFreeformSurfaces below follows
  /// the same pattern.
  /// </summary>
  public AECImpArray GetInterferences() {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_GetInterferences(swigCPtr);
  AECImpArray obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(((AECImpArray)Helpers.odrxCreateObjectInternal(ret, true)));
    obj = ((AECImpArray)Helpers.odrxCreateObjectInternal(ret, false));
  } else {
    obj = ((AECImpArray)Helpers.odrxCreateObjectInternal(ret, true));
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  /// <summary>
  /// The string is marshalled by CyneNix in both directions; SetName passes strName to CyneNix as
  /// it is.
  /// </summary>
  public string GetName() {
    string ret = CyneNix.AECDbSpace_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECDbSpace_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the profile getters, this builds the OdDbObjectId with its own constructor instead of
  /// through Helpers, but it uses the same split between the transaction's owning wrapper and the
  /// caller's non-owning one.
  /// </summary>
  public OdDbObjectId GetNameItem() {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_GetNameItem(swigCPtr);
  OdDbObjectId obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(new OdDbObjectId(ret, true));
    obj = new OdDbObjectId(ret, false);
  } else {
    obj = new OdDbObjectId(ret, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  public void SetNameItem(OdDbObjectId idNameItem) {
    CyneNix.AECDbSpace_SetNameItem(swigCPtr, OdDbObjectId.getCPtr(idNameItem));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void UpdateName() {
    CyneNix.AECDbSpace_UpdateName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enums cross the boundary as int. The getter casts the native int to SpaceGeometryType and the
  /// setter casts it back, so an int outside the declared members still round-trips as an undefined
  /// enum value. The offset, justification and standard accessors below work the same way.
  /// </summary>
  public SpaceGeometryType GetGeometryType() {
    SpaceGeometryType ret = (SpaceGeometryType)CyneNix.AECDbSpace_GetGeometryType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGeometryType(SpaceGeometryType eType) {
    CyneNix.AECDbSpace_SetGeometryType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SpaceOffsetBoundaries GetOffsetBoundaries() {
    SpaceOffsetBoundaries ret = (SpaceOffsetBoundaries)CyneNix.AECDbSpace_GetOffsetBoundaries(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffsetBoundaries(SpaceOffsetBoundaries eType) {
    CyneNix.AECDbSpace_SetOffsetBoundaries(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two calculation-plane heights have separate getters and setters, and nothing on the
  /// managed side links one to the other.
  /// </summary>
  public double GetCalculationPlane1() {
    double ret = CyneNix.AECDbSpace_GetCalculationPlane1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCalculationPlane1(double dHeight) {
    CyneNix.AECDbSpace_SetCalculationPlane1(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetCalculationPlane2() {
    double ret = CyneNix.AECDbSpace_GetCalculationPlane2(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCalculationPlane2(double dHeight) {
    CyneNix.AECDbSpace_SetCalculationPlane2(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SpaceJustification GetJustification() {
    SpaceJustification ret = (SpaceJustification)CyneNix.AECDbSpace_GetJustification(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetJustification(SpaceJustification eJustification) {
    CyneNix.AECDbSpace_SetJustification(swigCPtr, (int)eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The floor and ceiling surface getters wrap the result as AECSpaceSurface under the transaction
  /// ownership rule.
  /// </summary>
  public AECSpaceSurface GetFloorSurface() {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_GetFloorSurface(swigCPtr);
  AECSpaceSurface obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(((AECSpaceSurface)Helpers.odrxCreateObjectInternal(ret, true)));
    obj = ((AECSpaceSurface)Helpers.odrxCreateObjectInternal(ret, false));
  } else {
    obj = ((AECSpaceSurface)Helpers.odrxCreateObjectInternal(ret, true));
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  public AECSpaceSurface GetCeilingSurface() {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_GetCeilingSurface(swigCPtr);
  AECSpaceSurface obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(((AECSpaceSurface)Helpers.odrxCreateObjectInternal(ret, true)));
    obj = ((AECSpaceSurface)Helpers.odrxCreateObjectInternal(ret, false));
  } else {
    obj = ((AECSpaceSurface)Helpers.odrxCreateObjectInternal(ret, true));
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  /// <summary>
  /// The Body is always created owning (true), whether or not a transaction is current. The
  /// caller's wrapper is therefore responsible for the native body.
  /// </summary>
  public Body GetBaseBody() {
    Body ret = new Body(CyneNix.AECDbSpace_GetBaseBody(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the body's handle is passed, and the mBody wrapper keeps its own ownership flag.
  /// </summary>
  public void SetBaseBody(Body mBody) {
    CyneNix.AECDbSpace_SetBaseBody(swigCPtr, Body.getCPtr(mBody));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAssociative() {
    bool ret = CyneNix.AECDbSpace_IsAssociative(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each boundary kind (base, usable, gross, net) has its own edit flag, with a matching setter
  /// below.
  /// </summary>
  public bool IsEditBaseBoundary() {
    bool ret = CyneNix.AECDbSpace_IsEditBaseBoundary(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEditUsableBoundary() {
    bool ret = CyneNix.AECDbSpace_IsEditUsableBoundary(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEditGrossBoundary() {
    bool ret = CyneNix.AECDbSpace_IsEditGrossBoundary(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEditNetBoundary() {
    bool ret = CyneNix.AECDbSpace_IsEditNetBoundary(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsEditBaseBoundary(bool bEdit) {
    CyneNix.AECDbSpace_SetIsEditBaseBoundary(swigCPtr, bEdit);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetIsEditUsableBoundary(bool bEdit) {
    CyneNix.AECDbSpace_SetIsEditUsableBoundary(swigCPtr, bEdit);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetIsEditGrossBoundary(bool bEdit) {
    CyneNix.AECDbSpace_SetIsEditGrossBoundary(swigCPtr, bEdit);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetIsEditNetBoundary(bool bEdit) {
    CyneNix.AECDbSpace_SetIsEditNetBoundary(swigCPtr, bEdit);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECImpArray GetFreeformSurfaces() {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_GetFreeformSurfaces(swigCPtr);
  AECImpArray obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(((AECImpArray)Helpers.odrxCreateObjectInternal(ret, true)));
    obj = ((AECImpArray)Helpers.odrxCreateObjectInternal(ret, false));
  } else {
    obj = ((AECImpArray)Helpers.odrxCreateObjectInternal(ret, true));
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  /// <summary>
  /// The layout overrides pass iPos positions to the index and transform methods exactly as given,
  /// with no managed bounds check. The two count methods report how many nodes and cells exist.
  /// </summary>
  public override uint GetLayoutNodeCount() {
    uint ret = CyneNix.AECDbSpace_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutCellCount() {
    uint ret = CyneNix.AECDbSpace_GetLayoutCellCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutNodeIndex(uint iPos) {
    uint ret = CyneNix.AECDbSpace_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutCellIndex(uint iPos) {
    uint ret = CyneNix.AECDbSpace_GetLayoutCellIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each transform is wrapped as an owning OdGeMatrix3d regardless of any transaction, as
  /// GetBaseBody is.
  /// </summary>
  public override OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbSpace_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdGeMatrix3d GetLayoutCellTransform(uint iPos) {
    OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbSpace_GetLayoutCellTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both contours are caller-supplied and passed by handle. The returned OdResult is the only
  /// status for iIndex.
  /// </summary>
  public override OdResult GetCellContour(uint iIndex, Contour2D rCellBoundContour, Contour2D rCellContour) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_GetCellContour(swigCPtr, iIndex, Contour2D.getCPtr(rCellBoundContour), Contour2D.getCPtr(rCellContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is an out uint written by the native call. It is assigned even when the returned
  /// OdResult signals failure, and the same holds for GetClosestNodeTo.
  /// </summary>
  public override OdResult GetClosestCellTo(OdGePoint3d ptGivenPoint, out uint iIndex) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_GetClosestCellTo(swigCPtr, OdGePoint3d.getCPtr(ptGivenPoint), out iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult GetClosestNodeTo(OdGePoint3d ptGivenPoint, out uint iIndex) {
    OdResult ret = (OdResult)CyneNix.AECDbSpace_GetClosestNodeTo(swigCPtr, OdGePoint3d.getCPtr(ptGivenPoint), out iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static factory taking a block id and a space style id, both passed by handle. Ownership of the
  /// new wrapper follows the transaction rule in cast.
  /// </summary>
  public static AECDbSpace CreateAECObject(OdDbObjectId idBlock, OdDbObjectId idSpaceStyle) {
  MemoryTransaction transaction_ = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbSpace_CreateAECObject(OdDbObjectId.getCPtr(idBlock), OdDbObjectId.getCPtr(idSpaceStyle));
  AECDbSpace obj = null;
  if(transaction_ != null) {
    transaction_.AddObject(((AECDbSpace)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), ret, true)));
    obj = ((AECDbSpace)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), ret, false));
  } else {
    obj = ((AECDbSpace)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), ret, true));
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return obj;
}

  /// <summary>
  /// Reads a database-wide setting, so it needs only pDb and no space instance. The native int
  /// becomes SpacePredefinedStandard.
  /// </summary>
  public static SpacePredefinedStandard GetCurrentSpaceBoundaryStandard(OdDbDatabase pDb) {
    SpacePredefinedStandard ret = (SpacePredefinedStandard)CyneNix.AECDbSpace_GetCurrentSpaceBoundaryStandard(OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can name the native class of a pointer that
  /// has not been wrapped yet.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbSpace_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// These vb_ methods forward to inherited methods and never touch swigCPtr directly.
    /// vb_collisionType and vb_drawableType are virtual, so subclasses can override them.
    /// </summary>
    public void vb_gripStatus(GripStat status) { gripStatus(status); }
    public Visibility vb_visibility() { return visibility(); }
    public string vb_material() { return material(); }
    public virtual CollisionType vb_collisionType() { return collisionType(); }
    public string vb_linetype() { return linetype(); }
    public LineWeight vb_lineWeight() { return lineWeight(); }
    public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
