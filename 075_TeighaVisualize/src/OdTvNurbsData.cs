/*
 * Wraps native NURBS curve data: degree, control points, weights, knots, start and end parameters,
 * and a thickness with a filled flag. Getters return arrays as wrappers that do not own their
 * native memory. Setters and edit methods take either native array wrappers, passed by handle, or
 * managed arrays. Control points and knots from managed arrays are copied into unmanaged buffers
 * for one call, while weight arrays go straight to the P/Invoke marshaller. Every method checks
 * for a pending native exception and rethrows it, and most report status as an OdTvResult,
 * returned or written to a ref parameter.
 */
namespace Teigha.Visualize {

using System;

public class OdTvNurbsData : OdTvIObject {
  /// <summary>
  /// Native pointer as passed to the constructor, used for every call in this class.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Serialises the native delete in Dispose between the finalizer and explicit calls.
  /// </summary>
  private Object locker = new Object();

  #region Construction&Destruction
  /// <summary>
  /// The base receives the pointer converted by OdTvNurbsData_SWIGUpcast; cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvNurbsData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvNurbsData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvNurbsData obj) {
    // A null wrapper is passed to native code as a zero handle.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvNurbsData() {
    Dispose();
  }

  /// <summary>
  /// Release happens only while the wrapper owns the pointer; the recheck inside the lock and
  /// clearing ownership first keep the delete to a single call.
  /// </summary>
  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvNurbsData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }
  #endregion

  #region Properties
  /// <summary>
  /// rc is passed by reference so the native call can write its status next to the returned degree.
  /// </summary>
  public virtual uint getDegree(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvNurbsData_getDegree__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Variant without a result code; failure shows only as a rethrown native exception.
  /// </summary>
  public virtual uint getDegree() {
    uint ret = TV_GlobalsPINVOKE.OdTvNurbsData_getDegree__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvPointArray getControlPoints(ref OdTvResult rc) {
    // Created with ownership false, so disposing the returned array wrapper does not free the
    // native array.
    OdTvPointArray ret = new OdTvPointArray(TV_GlobalsPINVOKE.OdTvNurbsData_getControlPoints__SWIG_0(swigCPtr, ref rc), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvPointArray getControlPoints() {
    OdTvPointArray ret = new OdTvPointArray(TV_GlobalsPINVOKE.OdTvNurbsData_getControlPoints__SWIG_1(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeDoubleArray getWeights(ref OdTvResult rc) {
    // Weights come back as a non-owning wrapper, like the control points.
    Teigha.Core.OdGeDoubleArray ret = new Teigha.Core.OdGeDoubleArray(TV_GlobalsPINVOKE.OdTvNurbsData_getWeights__SWIG_0(swigCPtr, ref rc), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeDoubleArray getWeights() {
    Teigha.Core.OdGeDoubleArray ret = new Teigha.Core.OdGeDoubleArray(TV_GlobalsPINVOKE.OdTvNurbsData_getWeights__SWIG_1(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeDoubleArray getKnots(ref OdTvResult rc) {
    // Knots likewise come back as a non-owning wrapper.
    Teigha.Core.OdGeDoubleArray ret = new Teigha.Core.OdGeDoubleArray(TV_GlobalsPINVOKE.OdTvNurbsData_getKnots__SWIG_0(swigCPtr, ref rc), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeDoubleArray getKnots() {
    Teigha.Core.OdGeDoubleArray ret = new Teigha.Core.OdGeDoubleArray(TV_GlobalsPINVOKE.OdTvNurbsData_getKnots__SWIG_1(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes start and end through the out parameters and returns an int status,
  /// cast here to OdTvResult.
  /// </summary>
  public virtual OdTvResult getStartEnd(out double start, out double end) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_getStartEnd(swigCPtr, out start, out end);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Sends the filled flag together with the thickness in one native call.
  /// </summary>
  public virtual OdTvResult setThickness(double thickness, bool bFilled) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_setThickness__SWIG_0(swigCPtr, thickness, bFilled);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Separate native entry point that takes only the thickness; no filled flag is passed.
  /// </summary>
  public virtual OdTvResult setThickness(double thickness) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_setThickness__SWIG_1(swigCPtr, thickness);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the thickness, writes the filled flag to bFilled and the status to rc.
  /// </summary>
  public virtual double getThickness(out bool bFilled, ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvNurbsData_getThickness__SWIG_0(swigCPtr, out bFilled, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getThickness(out bool bFilled) {
    double ret = TV_GlobalsPINVOKE.OdTvNurbsData_getThickness__SWIG_1(swigCPtr, out bFilled);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native array wrappers are passed by handle, so nothing is copied on the managed side; a null
  /// array becomes a null pointer through getCPtr.
  /// </summary>
  public virtual OdTvResult @set(uint degree, OdTvPointArray controlPoints, Teigha.Core.OdGeDoubleArray weights, Teigha.Core.OdGeDoubleArray knots, double start, double end) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_set__SWIG_0(swigCPtr, degree, OdTvPointArray.getCPtr(controlPoints), Teigha.Core.OdGeDoubleArray.getCPtr(weights), Teigha.Core.OdGeDoubleArray.getCPtr(knots), start, end);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Calls a separate native entry point that takes no end value.
  /// </summary>
  public virtual OdTvResult @set(uint degree, OdTvPointArray controlPoints, Teigha.Core.OdGeDoubleArray weights, Teigha.Core.OdGeDoubleArray knots, double start) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_set__SWIG_1(swigCPtr, degree, OdTvPointArray.getCPtr(controlPoints), Teigha.Core.OdGeDoubleArray.getCPtr(weights), Teigha.Core.OdGeDoubleArray.getCPtr(knots), start);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Calls a separate native entry point that takes neither start nor end.
  /// </summary>
  public virtual OdTvResult @set(uint degree, OdTvPointArray controlPoints, Teigha.Core.OdGeDoubleArray weights, Teigha.Core.OdGeDoubleArray knots) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_set__SWIG_2(swigCPtr, degree, OdTvPointArray.getCPtr(controlPoints), Teigha.Core.OdGeDoubleArray.getCPtr(weights), Teigha.Core.OdGeDoubleArray.getCPtr(knots));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Control points and knots are copied into unmanaged buffers by the Helpers methods, while
  /// weights go to the P/Invoke marshaller as a plain double array.
  /// </summary>
  public virtual OdTvResult @set(uint degree, Teigha.Core.OdGePoint3d[] nControlPoints, double[] weights, double[] nKnots, double start, double end) {
    IntPtr nControlPoints_basePtr = Teigha.Core.Helpers.MarshalPoint3dArray(nControlPoints);
    IntPtr nKnots_basePtr = Teigha.Core.Helpers.MarshaldoubleFixedArray(nKnots);
    // The try begins once both buffers exist, so the finally frees them whether the call returns,
    // reports a pending exception, or throws.
    try {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_set__SWIG_3(swigCPtr, degree, nControlPoints_basePtr, weights, nKnots_basePtr, start, end);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
    } finally {
      // Frees both unmanaged copies after the native call has returned.
      System.Runtime.InteropServices.Marshal.FreeCoTaskMem(nControlPoints_basePtr); System.Runtime.InteropServices.Marshal.FreeCoTaskMem(nKnots_basePtr);
    }
  }

  /// <summary>
  /// Same copy-and-free path as the six-argument version, calling the native entry point that takes
  /// no end value.
  /// </summary>
  public virtual OdTvResult @set(uint degree, Teigha.Core.OdGePoint3d[] nControlPoints, double[] weights, double[] nKnots, double start) {
    IntPtr nControlPoints_basePtr = Teigha.Core.Helpers.MarshalPoint3dArray(nControlPoints);
    IntPtr nKnots_basePtr = Teigha.Core.Helpers.MarshaldoubleFixedArray(nKnots);
    try {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_set__SWIG_4(swigCPtr, degree, nControlPoints_basePtr, weights, nKnots_basePtr, start);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
    } finally {
      System.Runtime.InteropServices.Marshal.FreeCoTaskMem(nControlPoints_basePtr); System.Runtime.InteropServices.Marshal.FreeCoTaskMem(nKnots_basePtr);
    }
  }

  /// <summary>
  /// Same copy-and-free path, calling the native entry point that takes neither start nor end.
  /// </summary>
  public virtual OdTvResult @set(uint degree, Teigha.Core.OdGePoint3d[] nControlPoints, double[] weights, double[] nKnots) {
    IntPtr nControlPoints_basePtr = Teigha.Core.Helpers.MarshalPoint3dArray(nControlPoints);
    IntPtr nKnots_basePtr = Teigha.Core.Helpers.MarshaldoubleFixedArray(nKnots);
    try {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_set__SWIG_5(swigCPtr, degree, nControlPoints_basePtr, weights, nKnots_basePtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
    } finally {
      System.Runtime.InteropServices.Marshal.FreeCoTaskMem(nControlPoints_basePtr); System.Runtime.InteropServices.Marshal.FreeCoTaskMem(nKnots_basePtr);
    }
  }

  /// <summary>
  /// Passes the start position and the native point array by handle; the OdTvResult reports how the
  /// native side handled the edit.
  /// </summary>
  public virtual OdTvResult editControlPoints(uint startPos, OdTvPointArray controlPoints) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_editControlPoints__SWIG_0(swigCPtr, startPos, OdTvPointArray.getCPtr(controlPoints));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The managed points are copied into an unmanaged buffer that the finally block frees after the
  /// call.
  /// </summary>
  public virtual OdTvResult editControlPoints(uint startPos, Teigha.Core.OdGePoint3d[] nControlPoints) {
    IntPtr nControlPoints_basePtr = Teigha.Core.Helpers.MarshalPoint3dArray(nControlPoints);
    try {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_editControlPoints__SWIG_1(swigCPtr, startPos, nControlPoints_basePtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
    } finally {
      System.Runtime.InteropServices.Marshal.FreeCoTaskMem(nControlPoints_basePtr);
    }
  }

  public virtual OdTvResult editWeights(uint startPos, Teigha.Core.OdGeDoubleArray weights) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_editWeights__SWIG_0(swigCPtr, startPos, Teigha.Core.OdGeDoubleArray.getCPtr(weights));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Unlike the other managed-array edits, this one takes an explicit count nWeights and hands the
  /// double array straight to the P/Invoke marshaller with no Helpers buffer.
  /// </summary>
  public virtual OdTvResult editWeights(uint startPos, uint nWeights, double[] weights) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_editWeights__SWIG_1(swigCPtr, startPos, nWeights, weights);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Passes the native knot array by handle, with no copy.
  /// </summary>
  public virtual OdTvResult editKnots(uint startPos, Teigha.Core.OdGeDoubleArray knots) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_editKnots__SWIG_0(swigCPtr, startPos, Teigha.Core.OdGeDoubleArray.getCPtr(knots));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The knots are copied to an unmanaged buffer, freed in finally even if a pending exception is
  /// rethrown.
  /// </summary>
  public virtual OdTvResult editKnots(uint startPos, double[] nKnots) {
    IntPtr nKnots_basePtr = Teigha.Core.Helpers.MarshaldoubleFixedArray(nKnots);
    try {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_editKnots__SWIG_1(swigCPtr, startPos, nKnots_basePtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
    } finally {
      System.Runtime.InteropServices.Marshal.FreeCoTaskMem(nKnots_basePtr);
    }
  }

  /// <summary>
  /// Sets both parameters in one native call and returns its int status as an OdTvResult.
  /// </summary>
  public virtual OdTvResult setStartEnd(double start, double end) {
    int ret = TV_GlobalsPINVOKE.OdTvNurbsData_setStartEnd(swigCPtr, start, end);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }
  #endregion

}

}
