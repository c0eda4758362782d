/*
 * Wraps a native hatch-pattern line definition so that .NET code can read and set its angle, base
 * point, offset vector and dash list. Every accessor passes the stored native pointer to a
 * matching TV_GlobalsPINVOKE entry point, and then rethrows any exception that the native layer
 * left pending. Geometry values come back as new owning wrappers. The native object is deleted at
 * most once, either by an explicit Dispose or by the finalizer, and only when this wrapper owns
 * it.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvHatchPatternLineDef : IDisposable {
  /// <summary>
  /// Native pointer to the wrapped line definition. It is held in a HandleRef so that this wrapper
  /// stays reachable while a P/Invoke call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing this wrapper must delete the native object. It is cleared before the
  /// delete call, so a second Dispose skips the delete.
  /// </summary>
  protected bool swigCMemOwn;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvHatchPatternLineDef(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvHatchPatternLineDef obj) {
    // A null wrapper becomes a zero native pointer, so native calls receive a null argument
    // instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets the ownership check and the native delete run as one step per instance.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Frees the native object if the caller never disposed the wrapper. Dispose then suppresses this
  /// finalizer, so the cleanup runs once.
  /// </summary>
  ~OdTvHatchPatternLineDef() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // The state is checked again under the lock. If two threads both pass the outer test,
          // only the first one deletes the object.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvHatchPatternLineDef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed even for non-owning wrappers, so later calls pass a null pointer
      // rather than a stale one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates a fresh native definition that this wrapper owns.
  /// </summary>
  public OdTvHatchPatternLineDef() : this(TV_GlobalsPINVOKE.new_OdTvHatchPatternLineDef__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the given definition into a new native object that this wrapper owns; a null def is
  /// passed on as a zero pointer.
  /// </summary>
  public OdTvHatchPatternLineDef(OdTvHatchPatternLineDef def) : this(TV_GlobalsPINVOKE.new_OdTvHatchPatternLineDef__SWIG_1(OdTvHatchPatternLineDef.getCPtr(def)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public double lineAngle() {
    double ret = TV_GlobalsPINVOKE.OdTvHatchPatternLineDef_lineAngle(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLineAngle(double dAngle) {
    TV_GlobalsPINVOKE.OdTvHatchPatternLineDef_setLineAngle(swigCPtr, dAngle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint2d basePoint() {
    // The native call returns a point that the new wrapper owns and frees when that wrapper is
    // disposed.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(TV_GlobalsPINVOKE.OdTvHatchPatternLineDef_basePoint(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBasePoint(Teigha.Core.OdGePoint2d pt) {
    TV_GlobalsPINVOKE.OdTvHatchPatternLineDef_setBasePoint(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(pt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector2d patternOffset() {
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(TV_GlobalsPINVOKE.OdTvHatchPatternLineDef_patternOffset(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPatternOffset(Teigha.Core.OdGeVector2d offset) {
    TV_GlobalsPINVOKE.OdTvHatchPatternLineDef_setPatternOffset(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(offset).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeDoubleArray dashes() {
    // The dash list comes back as a separately owned array wrapper, so changing it does not change
    // this definition until it is passed to setDashes.
    Teigha.Core.OdGeDoubleArray ret = new Teigha.Core.OdGeDoubleArray(TV_GlobalsPINVOKE.OdTvHatchPatternLineDef_dashes(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDashes(Teigha.Core.OdGeDoubleArray dash) {
    TV_GlobalsPINVOKE.OdTvHatchPatternLineDef_setDashes(swigCPtr, Teigha.Core.OdGeDoubleArray.getCPtr(dash));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
