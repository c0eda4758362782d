/*
 * Wraps a native hatch-pattern definition: its pattern lines, deviation and pattern scale. Unlike
 * the handled objects, it has no wrapper base class and implements IDisposable directly. Both
 * public constructors create a new native object that this wrapper owns. Accessors forward
 * swigCPtr to TV_GlobalsPINVOKE and rethrow pending native errors.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;

public class OdTvHatchPatternDef : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared inside the lock in Dispose
  /// before the delete, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvHatchPatternDef(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvHatchPatternDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvHatchPatternDef() {
    Dispose();
  }

  /// <summary>
  /// A zero handle means the object is already disposed, so calling Dispose again only suppresses
  /// finalization.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvHatchPatternDef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The pending-exception check runs after this(...) has already stored the native pointer with
  /// ownership true. If native creation reports an error, the exception is thrown from the
  /// constructor.
  /// </summary>
  public OdTvHatchPatternDef() : this(TV_GlobalsPINVOKE.new_OdTvHatchPatternDef__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// def is passed through getCPtr, so a null def reaches the native call as a zero handle. The new
  /// native object is owned by this wrapper.
  /// </summary>
  public OdTvHatchPatternDef(OdTvHatchPatternDef def) : this(TV_GlobalsPINVOKE.new_OdTvHatchPatternDef__SWIG_1(OdTvHatchPatternDef.getCPtr(def)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned array wrapper has ownership false, so disposing or finalizing it never frees the
  /// native array.
  /// </summary>
  public SWIGTYPE_p_OdArrayT_OdTvHatchPatternLineDef_OdObjectsAllocatorT_OdTvHatchPatternLineDef_t_t patternLines() {
    SWIGTYPE_p_OdArrayT_OdTvHatchPatternLineDef_OdObjectsAllocatorT_OdTvHatchPatternLineDef_t_t ret = new SWIGTYPE_p_OdArrayT_OdTvHatchPatternLineDef_OdObjectsAllocatorT_OdTvHatchPatternLineDef_t_t(TV_GlobalsPINVOKE.OdTvHatchPatternDef_patternLines__SWIG_0(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null argument is passed to the native call as a zero handle.
  /// </summary>
  public void setPatternLines(SWIGTYPE_p_OdArrayT_OdTvHatchPatternLineDef_OdObjectsAllocatorT_OdTvHatchPatternLineDef_t_t hatchPattern) {
    TV_GlobalsPINVOKE.OdTvHatchPatternDef_setPatternLines(swigCPtr, SWIGTYPE_p_OdArrayT_OdTvHatchPatternLineDef_OdObjectsAllocatorT_OdTvHatchPatternLineDef_t_t.getCPtr(hatchPattern));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public double deviation() {
    double ret = TV_GlobalsPINVOKE.OdTvHatchPatternDef_deviation(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDeviation(double d) {
    TV_GlobalsPINVOKE.OdTvHatchPatternDef_setDeviation(swigCPtr, d);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public double patternScale() {
    double ret = TV_GlobalsPINVOKE.OdTvHatchPatternDef_patternScale(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The scale is passed unchecked, so zero or negative values go to the native object as they are.
  /// </summary>
  public void setPatternScale(double scale) {
    TV_GlobalsPINVOKE.OdTvHatchPatternDef_setPatternScale(swigCPtr, scale);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
