/*
 * Wraps a native trim object so managed code can give it polyline or curve data, link it to other
 * trims and stream it through a BStreamFileToolkit. Every method forwards swigCPtr to a matching
 * HCSSTREAMPINVOKE entry point. The base class gets the upcast form of the same pointer, so both
 * layers address one native object. Trims handed back by the getters do not own native memory, so
 * only the owning wrapper's Dispose deletes it.
 */
using System;
using System.Runtime.InteropServices;

public class HT_NURBS_Trim : BBaseOpcodeHandler {
  /// <summary>
  /// The pointer typed as this class. It is kept apart from the base class's upcast pointer so that
  /// calls reach this class's own entry points.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base constructor before swigCPtr is set. cMemoryOwn, stored by
  /// the base, decides whether Dispose deletes the native object.
  /// </summary>
  public HT_NURBS_Trim(IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HT_NURBS_TrimUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HT_NURBS_Trim obj) {
    // A null wrapper becomes a zero pointer, so passing null to SetList or SetNext sends a null
    // link to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HT_NURBS_Trim() {
    Dispose();
  }

  public override void Dispose() {
    // The lock stops the finalizer and an explicit Dispose from running at once. The ownership
    // flag is cleared before the delete and the pointer is zeroed after it, so a second call
    // deletes nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HT_NURBS_Trim(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base cleanup runs on every call, even when this class had nothing left to release.
      base.Dispose();
    }
  }

  public void SetPoly(int count, float[] points) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetPoly__SWIG_0(swigCPtr, count, points);
  }

  public void SetPoly(int count) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetPoly__SWIG_1(swigCPtr, count);
  }

  public void SetCurve(int degree, int control_count, float[] points, float[] weights, float[] knots, float start_u, float end_u) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetCurve__SWIG_0(swigCPtr, degree, control_count, points, weights, knots, start_u, end_u);
  }

  /// <summary>
  /// Each shorter SetCurve overload drops trailing parameters of the full form. It calls its own
  /// native entry point rather than passing values from managed code.
  /// </summary>
  public void SetCurve(int degree, int control_count, float[] points, float[] weights, float[] knots, float start_u) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetCurve__SWIG_1(swigCPtr, degree, control_count, points, weights, knots, start_u);
  }

  public void SetCurve(int degree, int control_count, float[] points, float[] weights, float[] knots) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetCurve__SWIG_2(swigCPtr, degree, control_count, points, weights, knots);
  }

  public void SetCurve(int degree, int control_count, float[] points, float[] weights) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetCurve__SWIG_3(swigCPtr, degree, control_count, points, weights);
  }

  public void SetCurve(int degree, int control_count, float[] points) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetCurve__SWIG_4(swigCPtr, degree, control_count, points);
  }

  public void SetCurve(int degree, int control_count) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetCurve__SWIG_5(swigCPtr, degree, control_count);
  }

  public void SetCollection() {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetCollection(swigCPtr);
  }

  public HT_NURBS_Trim PrependCollection() {
    IntPtr cPtr = HCSSTREAMPINVOKE.HT_NURBS_Trim_PrependCollection(swigCPtr);
    // The result is wrapped without ownership, so disposing it never deletes the native trim. A
    // zero pointer comes back as null.
    return (cPtr == IntPtr.Zero) ? null : new HT_NURBS_Trim(cPtr, false);
  }

  public void SetOptions(int o) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetOptions(swigCPtr, o);
  }

  public void SetList(HT_NURBS_Trim node) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetList(swigCPtr, HT_NURBS_Trim.getCPtr(node));
  }

  public void SetNext(HT_NURBS_Trim next) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetNext(swigCPtr, HT_NURBS_Trim.getCPtr(next));
  }

  public void SetStart(float start) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetStart(swigCPtr, start);
  }

  public void SetEnd(float end) {
    HCSSTREAMPINVOKE.HT_NURBS_Trim_SetEnd(swigCPtr, end);
  }

  public override TK_Status Read(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.HT_NURBS_Trim_Read(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    // An exception recorded on the native side during the call is rethrown here. The status cast
    // below is reached only when no exception was recorded.
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Write(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.HT_NURBS_Trim_Write(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public TK_Status ReadAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.HT_NURBS_Trim_ReadAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public TK_Status WriteAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.HT_NURBS_Trim_WriteAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public TK_Status read_collection_ascii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.HT_NURBS_Trim_read_collection_ascii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public TK_Status write_collection_ascii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.HT_NURBS_Trim_write_collection_ascii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public HT_NURBS_Trim GetNext() {
    IntPtr cPtr = HCSSTREAMPINVOKE.HT_NURBS_Trim_GetNext__SWIG_0(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new HT_NURBS_Trim(cPtr, false);
  }

  public int GetTKType() {
    return HCSSTREAMPINVOKE.HT_NURBS_Trim_GetTKType(swigCPtr);
  }

  public int GetCount() {
    return HCSSTREAMPINVOKE.HT_NURBS_Trim_GetCount(swigCPtr);
  }

  public IntPtr GetPoints() {
    // This returns the raw native address, so the caller must marshal the values out. Nothing here
    // ties that address's lifetime to this wrapper.
    return HCSSTREAMPINVOKE.HT_NURBS_Trim_GetPoints__SWIG_0(swigCPtr);
  }

  public int GetDegree() {
    return HCSSTREAMPINVOKE.HT_NURBS_Trim_GetDegree(swigCPtr);
  }

  public float GetStart() {
    return HCSSTREAMPINVOKE.HT_NURBS_Trim_GetStart(swigCPtr);
  }

  public float GetEnd() {
    return HCSSTREAMPINVOKE.HT_NURBS_Trim_GetEnd(swigCPtr);
  }

  public int GetOptions() {
    return HCSSTREAMPINVOKE.HT_NURBS_Trim_GetOptions(swigCPtr);
  }

  public IntPtr GetWeights() {
    return HCSSTREAMPINVOKE.HT_NURBS_Trim_GetWeights__SWIG_0(swigCPtr);
  }

  public IntPtr GetKnots() {
    return HCSSTREAMPINVOKE.HT_NURBS_Trim_GetKnots__SWIG_0(swigCPtr);
  }

  public HT_NURBS_Trim GetList() {
    IntPtr cPtr = HCSSTREAMPINVOKE.HT_NURBS_Trim_GetList__SWIG_0(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new HT_NURBS_Trim(cPtr, false);
  }

}
