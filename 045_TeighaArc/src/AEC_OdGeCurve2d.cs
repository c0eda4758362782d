/*
 * Wraps a native 2D curve whose kind getType reports as a Type value, and manages its own native
 * lifetime without a base class. Geometry is set with setToLine, setToArc or setToFullCircle and
 * read through getters. Points come back through OdGePoint2d arguments the caller supplies, and
 * scalars come back as return values. Each call forwards the stored handle to a CyneNix function
 * and afterwards rethrows any pending native exception. The dxf and dwg filer methods move the
 * curve's fields in and out of a filer.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class AEC_OdGeCurve2d : IDisposable {
  /// <summary>
  /// Handle used by every native call; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native curve. The constructor sets it, and Dispose
  /// clears it before deleting.
  /// </summary>
  protected bool swigCMemOwn;
  object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AEC_OdGeCurve2d(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AEC_OdGeCurve2d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AEC_OdGeCurve2d() {
    Dispose();
  }

  /// <summary>
  /// Ownership is rechecked under the lock, so an explicit call and the finalizer together delete
  /// the native curve at most once. There is no base class to dispose afterwards.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AEC_OdGeCurve2d(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// getType turns the native integer into this enum by a plain cast, so 0 maps to eLine and 1 to
  /// eArc.
  /// </summary>
  public enum Type {
    eLine,
    eArc
  }

  /// <summary>
  /// Creates a new native curve and takes ownership of it. A pending native exception is thrown
  /// only after the wrapper already holds the pointer.
  /// </summary>
  public AEC_OdGeCurve2d() : this(CyneNix.new_AEC_OdGeCurve2d(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native status as OdResult, while dwgInFieldsEx below returns no status at all.
  /// </summary>
  public OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AEC_OdGeCurve2d_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AEC_OdGeCurve2d_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void dwgInFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AEC_OdGeCurve2d_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AEC_OdGeCurve2d_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AEC_OdGeCurve2d.Type getType() {
    int ret = CyneNix.AEC_OdGeCurve2d_getType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AEC_OdGeCurve2d.Type)ret;
  }

  /// <summary>
  /// Nothing is returned. The native call receives the caller's point by handle, so the result can
  /// only arrive through that object; getEndPoint and getArcCenter follow the same pattern.
  /// </summary>
  public void getStartPoint(OdGePoint2d ptStart) {
    CyneNix.AEC_OdGeCurve2d_getStartPoint(swigCPtr, OdGePoint2d.getCPtr(ptStart));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getEndPoint(OdGePoint2d ptEnd) {
    CyneNix.AEC_OdGeCurve2d_getEndPoint(swigCPtr, OdGePoint2d.getCPtr(ptEnd));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getArcCenter(OdGePoint2d ptCenter) {
    CyneNix.AEC_OdGeCurve2d_getArcCenter(swigCPtr, OdGePoint2d.getCPtr(ptCenter));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double getBulge() {
    double ret = CyneNix.AEC_OdGeCurve2d_getBulge(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getLength() {
    double ret = CyneNix.AEC_OdGeCurve2d_getLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getArcRadius() {
    double ret = CyneNix.AEC_OdGeCurve2d_getArcRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isClockwise() {
    bool ret = CyneNix.AEC_OdGeCurve2d_isClockwise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bMoveStart is passed through to the native call. The one-argument overload calls a separate
  /// native entry point that takes no such flag, and both return the native bool unchanged.
  /// </summary>
  public bool setLength(double dNewLength, bool bMoveStart) {
    bool ret = CyneNix.AEC_OdGeCurve2d_setLength__SWIG_0(swigCPtr, dNewLength, bMoveStart);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setLength(double dNewLength) {
    bool ret = CyneNix.AEC_OdGeCurve2d_setLength__SWIG_1(swigCPtr, dNewLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setToLine(OdGePoint2d ptStart, OdGePoint2d ptEnd) {
    CyneNix.AEC_OdGeCurve2d_setToLine(swigCPtr, OdGePoint2d.getCPtr(ptStart), OdGePoint2d.getCPtr(ptEnd));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both points reach the native side by handle along with dBulge; a null point becomes a zero
  /// handle through getCPtr.
  /// </summary>
  public void setToArc(OdGePoint2d ptStart, OdGePoint2d ptEnd, double dBulge) {
    CyneNix.AEC_OdGeCurve2d_setToArc(swigCPtr, OdGePoint2d.getCPtr(ptStart), OdGePoint2d.getCPtr(ptEnd), dBulge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike setToArc, this takes a second point named ptMiddle and an explicit bClockwise flag
  /// instead of a bulge.
  /// </summary>
  public void setToFullCircle(OdGePoint2d ptStart, OdGePoint2d ptMiddle, bool bClockwise) {
    CyneNix.AEC_OdGeCurve2d_setToFullCircle(swigCPtr, OdGePoint2d.getCPtr(ptStart), OdGePoint2d.getCPtr(ptMiddle), bClockwise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
