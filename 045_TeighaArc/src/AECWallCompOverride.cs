/*
 * Wraps a native wall component override object in a managed class. Each method passes the stored
 * native handle to a CyneNix entry point, then throws any exception the native call left pending
 * before returning. Methods that return objects wrap the returned pointer with
 * Helpers.odrxCreateObjectInternalUniversal. When a MemoryTransaction is current, an owning
 * wrapper is registered with the transaction and the caller gets a non-owning one; otherwise the
 * caller gets the owning wrapper. Dispose deletes the native object only when this wrapper owns
 * it, and clears the handle so that later calls skip the delete.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECWallCompOverride : AECImpObj {
  /// <summary>
  /// The pointer for this exact type, kept apart from the upcast pointer held by the base class.
  /// getCPtr hands it to native calls, and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallCompOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallCompOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallCompOverride obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // managed code throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or never bound, so only the base
      // disposal runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a second pass through this block
          // cannot delete the same native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECWallCompOverride(swigCPtr);
        }
        // The handle is cleared even when this wrapper never owned the object, so it no longer
        // refers to native memory that something else may free.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, including the already-disposed one, so the base class always releases
      // its own state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// setAppliedToFaces passes these values to native code as ints, and appliedToFaces casts them
  /// back. The numbers must therefore match the native enumeration.
  /// </summary>
  public enum FaceType {kLeftFace = 0, kRightFace = 1, kBothFaces = 2 }

  public static new AECWallCompOverride cast(OdRxObject pObj) {
  {
    // Read before the native call, so the wrapper's ownership follows whichever transaction is
    // active at this moment.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECWallCompOverride_cast(OdRxObject.getCPtr(pObj));
    AECWallCompOverride ret = null;
    if (mt != null) {
      // Two wrappers share one pointer: the transaction holds the owning one (true) and frees the
      // native object when it ends. The caller's wrapper (false) does not own it, so disposing it
      // deletes nothing.
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCompOverride), cPtr, true) as AECWallCompOverride);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCompOverride), cPtr, false) as AECWallCompOverride;
    }
    else 
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCompOverride), cPtr, true) as AECWallCompOverride;
    // A failure recorded by the native layer surfaces here as a managed exception, after the
    // wrappers are created but before the caller receives one.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  }

  public static new OdRxClass desc() {
  {
    // The class descriptor is wrapped without ownership (false), so disposing the returned object
    // never deletes the native descriptor.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECWallCompOverride_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  }

  public virtual new OdRxClass isA() {
  {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECWallCompOverride_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  }

  public virtual new OdRxObject queryX(OdRxClass protocolClass) {
    // Uses the non-generic helper with ownership false, so the returned protocol object is never
    // deleted through this wrapper. The result's managed type is left to the helper rather than
    // fixed here.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECWallCompOverride_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECWallCompOverride createObject() {
  {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creates a new native instance and then follows the same ownership split as cast: the
    // transaction owns it when one is current, otherwise the caller does.
    IntPtr cPtr = CyneNix.AECWallCompOverride_createObject();
    AECWallCompOverride ret = null;
    if (mt != null) {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCompOverride), cPtr, true) as AECWallCompOverride);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCompOverride), cPtr, false) as AECWallCompOverride;
    }
    else 
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCompOverride), cPtr, true) as AECWallCompOverride;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  }

  public virtual new ushort GetAECType() {
    // Hides the base version with new, so a call through an AECImpObj reference resolves to the
    // base method, not this one.
    ushort ret = CyneNix.AECWallCompOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECWallCompOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual new OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // Reading fields reports its outcome as an OdResult status. It throws only when the native
    // side leaves an exception pending.
    OdResult ret = (OdResult)CyneNix.AECWallCompOverride_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual new void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECWallCompOverride_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public FaceType appliedToFaces() {
    // The cast does not check its range: a native value outside 0 to 2 becomes an unnamed FaceType
    // rather than an error.
    FaceType ret = (FaceType)CyneNix.AECWallCompOverride_appliedToFaces(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdResult setAppliedToFaces(FaceType ft) {
    // The enum is sent as its int value, for example kBothFaces as 2. The returned OdResult
    // carries any rejection by the native side.
    OdResult ret = (OdResult)CyneNix.AECWallCompOverride_setAppliedToFaces(swigCPtr, (int)ft);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECAnchorToCurveX xPos() {
  {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Each call creates a fresh wrapper around the returned pointer, using the same
    // transaction-based ownership split as cast.
    IntPtr cPtr = CyneNix.AECWallCompOverride_xPos(swigCPtr);
    AECAnchorToCurveX ret = null;
    if (mt != null) {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveX), cPtr, true) as AECAnchorToCurveX);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveX), cPtr, false) as AECAnchorToCurveX;
    }
    else 
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveX), cPtr, true) as AECAnchorToCurveX;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  }

  public AECAnchorToCurveY yPos() {
  {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same pattern as xPos, but wrapped as AECAnchorToCurveY.
    IntPtr cPtr = CyneNix.AECWallCompOverride_yPos(swigCPtr);
    AECAnchorToCurveY ret = null;
    if (mt != null) {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveY), cPtr, true) as AECAnchorToCurveY);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveY), cPtr, false) as AECAnchorToCurveY;
    }
    else 
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveY), cPtr, true) as AECAnchorToCurveY;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  }

  public AECWallElev startElevation() {
  {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The start and end elevations come from separate native calls, each with its own wrapper and
    // ownership registration.
    IntPtr cPtr = CyneNix.AECWallCompOverride_startElevation(swigCPtr);
    AECWallElev ret = null;
    if (mt != null) {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, true) as AECWallElev);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, false) as AECWallElev;
    }
    else 
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, true) as AECWallElev;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  }

  public AECWallElev endElevation() {
  {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECWallCompOverride_endElevation(swigCPtr);
    AECWallElev ret = null;
    if (mt != null) {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, true) as AECWallElev);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, false) as AECWallElev;
    }
    else 
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, true) as AECWallElev;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  }

  public int componentIndex() {
    // The getter returns int while setComponentIndex takes ushort. A value read here must be
    // converted before it can be passed back, and negatives cannot be.
    int ret = CyneNix.AECWallCompOverride_componentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdResult setComponentIndex(ushort index) {
    OdResult ret = (OdResult)CyneNix.AECWallCompOverride_setComponentIndex(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdGePoint2d refPoint() {
    // The point wrapper is created with ownership true, so it is responsible for freeing the
    // native point returned by this call.
    OdGePoint2d ret = new OdGePoint2d(CyneNix.AECWallCompOverride_refPoint(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdResult setRefPoint(OdGePoint2d pnt) {
    // Passes the point's native handle. The result status reports whether the native side accepted
    // the value.
    OdResult ret = (OdResult)CyneNix.AECWallCompOverride_setRefPoint(swigCPtr, OdGePoint2d.getCPtr(pnt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECGePolyline2d polyline() {
  {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The polyline is wrapped like the other sub-objects, so disposing the caller's copy during a
    // transaction does not free it.
    IntPtr cPtr = CyneNix.AECWallCompOverride_polyline(swigCPtr);
    AECGePolyline2d ret = null;
    if (mt != null) {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECGePolyline2d), cPtr, true) as AECGePolyline2d);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGePolyline2d), cPtr, false) as AECGePolyline2d;
    }
    else 
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGePolyline2d), cPtr, true) as AECGePolyline2d;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  }

  public bool isEditAtStart() {
    // The start and end edit flags are independent booleans, each with its own getter and setter.
    bool ret = CyneNix.AECWallCompOverride_isEditAtStart(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEditAtStart(bool val) {
    CyneNix.AECWallCompOverride_setEditAtStart(swigCPtr, val);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool isEditAtEnd() {
    bool ret = CyneNix.AECWallCompOverride_isEditAtEnd(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEditAtEnd(bool val) {
    CyneNix.AECWallCompOverride_setEditAtEnd(swigCPtr, val);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double getRefAngle() {
    // The angle is returned as stored by the native object, with no conversion in this wrapper.
    double ret = CyneNix.AECWallCompOverride_getRefAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setRefAngle(double angle) {
    CyneNix.AECWallCompOverride_setRefAngle(swigCPtr, angle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Static and takes a raw pointer, so the native class name can be read before any managed
    // wrapper exists for that pointer.
    string ret = CyneNix.AECWallCompOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
