/*
 * Wraps a native polygon object so managed code can set and read its vertices, its filled flag, a
 * byte of filling-mode flags and whether the inverse normal is used. Each call passes swigCPtr and
 * the arguments to one TV_GlobalsPINVOKE entry and rethrows any exception the native side left
 * pending. Setters return an OdTvResult. Getters come as a pair: one reports status through a ref
 * OdTvResult, the other returns only the value. Dispose deletes the native polygon only when this
 * wrapper owns it, clearing the handle so repeated calls do nothing.
 */
using System;
using System.Runtime.InteropServices;
namespace Teigha.Visualize {

public class OdTvPolygonData : OdTvIObject {
  /// <summary>
  /// Hides the base field and keeps the pointer as the polygon type; the base class holds the
  /// upcast pointer from the constructor.
  /// </summary>
  internal new HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvPolygonData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvPolygonData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvPolygonData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvPolygonData() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The lock and the recheck inside it stop the finalizer and an explicit Dispose from both
        // deleting the native polygon.
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Cleared before the delete so a re-entrant call cannot delete again; base.Dispose
            // later reads this inherited flag as cleared.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvPolygonData(swigCPtr);
          }
        }
      }
      swigCMemOwn = false;
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvResult setPoints(OdTvPointArray pointArray) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPolygonData_setPoints__SWIG_0(swigCPtr, OdTvPointArray.getCPtr(pointArray));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPoints(Teigha.Core.OdGePoint3d[] nPoints) {
    // The unmanaged buffer returned here is freed in the finally block, so it is released even
    // when the native call throws.
    IntPtr ptrPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    try
    {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPolygonData_setPoints__SWIG_1(swigCPtr, ptrPoints);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
    }
    finally
    {
      // ptrPoints is invalid after this, so the native side must not keep it past the call.
      Marshal.FreeCoTaskMem(ptrPoints);
    }
  }

  public virtual int getPointsCount(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvPolygonData_getPointsCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getPointsCount() {
    int ret = TV_GlobalsPINVOKE.OdTvPolygonData_getPointsCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getPoints(OdTvPointArray pointArray) {
    // The caller supplies pointArray and it is passed by handle; only the status comes back as the
    // return value.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPolygonData_getPoints(swigCPtr, OdTvPointArray.getCPtr(pointArray));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setFilled(bool bFilled) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPolygonData_setFilled(swigCPtr, bFilled);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rc receives the native status; without it a failed read cannot be told apart from a false
  /// flag.
  /// </summary>
  public virtual bool getFilled(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvPolygonData_getFilled__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFilled() {
    bool ret = TV_GlobalsPINVOKE.OdTvPolygonData_getFilled__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// flags is a single byte handed through unchanged; its meaning is not decoded here.
  /// </summary>
  public virtual OdTvResult setSpecificFillingMode(byte flags) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPolygonData_setSpecificFillingMode(swigCPtr, flags);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte getSpecificFillingMode(ref OdTvResult rc) {
    byte ret = TV_GlobalsPINVOKE.OdTvPolygonData_getSpecificFillingMode__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte getSpecificFillingMode() {
    byte ret = TV_GlobalsPINVOKE.OdTvPolygonData_getSpecificFillingMode__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setUseInverseNormal(bool bUse) {
    // Sets a separate flag from setFilled, and it has its own getter pair below.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPolygonData_setUseInverseNormal(swigCPtr, bUse);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getUseInverseNormal(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvPolygonData_getUseInverseNormal__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getUseInverseNormal() {
    bool ret = TV_GlobalsPINVOKE.OdTvPolygonData_getUseInverseNormal__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
