/*
 * Wraps a native curve record that is either a line or an arc. Each accessor makes one native call
 * for the type, origin, direction, X axis, radius or start and end angle, and four more calls read
 * and write the record's DXF and DWG fields through filer wrappers. Every call passes the stored
 * handle and then checks SWIGPendingException, so a native error becomes a managed exception right
 * after the call that raised it. The wrapper either owns the native object, in which case Dispose
 * or the finalizer deletes it once, or only borrows it. After Dispose the handle is zero, and
 * later calls pass a null pointer.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AEC_OdGeCurve3d : IDisposable {
  /// <summary>
  /// Native pointer; HandleRef keeps this wrapper reachable until each native call that receives it
  /// has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; set by the constructor and cleared once
  /// the delete has run.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Serialises the owned-delete path so that two Dispose calls on different threads delete the
  /// native object at most once.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AEC_OdGeCurve3d(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AEC_OdGeCurve3d obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
    // managed null reference error.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AEC_OdGeCurve3d() {
    // Finalizer path: frees an owned native object that the caller never disposed.
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Test again, just in case Dispose was called between first check and lock
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Cleared before the delete so that a reentrant or later Dispose sees the object as
            // already released.
            swigCMemOwn = false;
            CyneNix.delete_AEC_OdGeCurve3d(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Reset for owning and non-owning wrappers alike, so a disposed wrapper never hands out the
      // old pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Once the handle is zero the finalizer has nothing left to do, so it is skipped; a second
    // Dispose also falls through to here.
    GC.SuppressFinalize(this);
  }

  public AEC_OdGeCurve3d() : this(CyneNix.new_AEC_OdGeCurve3d(), true) {
    // If the native constructor set a pending exception, it is rethrown here, and the partly built
    // wrapper is then left to its finalizer.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Type getType() {
    int ret = CyneNix.AEC_OdGeCurve3d_getType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int is cast without a range check: 3 gives eLine, 4 gives eArc, and any other value
    // comes through as an unnamed Type value.
    return (Type)ret;
  }

  public void setType(Type eType) {
    CyneNix.AEC_OdGeCurve3d_setType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AEC_OdGeCurve3d_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status code is cast to OdResult unchanged, so callers must inspect it; only a
    // pending native exception throws.
    return (OdResult)ret;
  }

  public void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AEC_OdGeCurve3d_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AEC_OdGeCurve3d_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AEC_OdGeCurve3d_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGePoint3d getOrigin() {
    // Wrapped with ownership false, so disposing the returned point does not free native memory;
    // its lifetime stays with the native side.
    OdGePoint3d ret = new OdGePoint3d(CyneNix.AEC_OdGeCurve3d_getOrigin(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setOrigin(OdGePoint3d pt) {
    CyneNix.AEC_OdGeCurve3d_setOrigin(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGeVector3d getDirection() {
    OdGeVector3d ret = new OdGeVector3d(CyneNix.AEC_OdGeCurve3d_getDirection(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDirection(OdGeVector3d v) {
    CyneNix.AEC_OdGeCurve3d_setDirection(swigCPtr, OdGeVector3d.getCPtr(v));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGeVector3d getXAxis() {
    OdGeVector3d ret = new OdGeVector3d(CyneNix.AEC_OdGeCurve3d_getXAxis(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setXAxis(OdGeVector3d v) {
    CyneNix.AEC_OdGeCurve3d_setXAxis(swigCPtr, OdGeVector3d.getCPtr(v));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double getRadius() {
    double ret = CyneNix.AEC_OdGeCurve3d_getRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setRadius(double r) {
    CyneNix.AEC_OdGeCurve3d_setRadius(swigCPtr, r);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double getStartAngle() {
    double ret = CyneNix.AEC_OdGeCurve3d_getStartAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStartAngle(double a) {
    CyneNix.AEC_OdGeCurve3d_setStartAngle(swigCPtr, a);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double getEndAngle() {
    double ret = CyneNix.AEC_OdGeCurve3d_getEndAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEndAngle(double a) {
    CyneNix.AEC_OdGeCurve3d_setEndAngle(swigCPtr, a);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The values match the ints that getType and setType exchange with native code; setType passes
  /// (int)eType, so eArc is sent as 4.
  /// </summary>
  public enum Type {
    eLine = 3,
    eArc = 4
  }

}

}
