/*
 * Wraps a native integer device-coordinate rectangle whose four bounds are properties backed
 * directly by native fields. Constructors create owned native objects: default, from four bounds,
 * or copied from another rectangle. `Assign` copies values between native objects. No managed code
 * checks that a minimum is at most its maximum.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
///  
///            The C# wrapper for the <exref target="TvModuleNamespace::OdTvDCRect" /> class.
///            
/// </summary>
public class OdTvDCRect : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag declared here because this wrapper has no base class; it decides whether
  /// `Dispose` deletes.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Lock used only in `Dispose`, to keep native deletion single.
  /// </summary>
  private object locker = new object();  

  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvDCRect(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDCRect obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDCRect() {
    Dispose();
  }

  /// <summary>
  /// Frees an owned native rectangle once, then zeroes the handle so repeated calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDCRect(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Every bound accessor is a separate native call, so setting four bounds costs four crossings
  /// and four pending-exception checks.
  /// </summary>
  public int xmin { 
    set {
      TV_GlobalsPINVOKE.OdTvDCRect_xmin_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = TV_GlobalsPINVOKE.OdTvDCRect_xmin_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int xmax { 
    set {
      TV_GlobalsPINVOKE.OdTvDCRect_xmax_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = TV_GlobalsPINVOKE.OdTvDCRect_xmax_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int ymin { 
    set {
      TV_GlobalsPINVOKE.OdTvDCRect_ymin_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = TV_GlobalsPINVOKE.OdTvDCRect_ymin_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int ymax { 
    set {
      TV_GlobalsPINVOKE.OdTvDCRect_ymax_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = TV_GlobalsPINVOKE.OdTvDCRect_ymax_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public OdTvDCRect() : this(TV_GlobalsPINVOKE.new_OdTvDCRect__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Arguments go in the order `xMin`, `xMax`, `yMin`, `yMax` (the x range first, then the y
  /// range), not as two corner points; for example, `(0, 100, 0, 50)` spans x 0..100 and y 0..50.
  /// </summary>
  public OdTvDCRect(int xMin, int xMax, int yMin, int yMax) : this(TV_GlobalsPINVOKE.new_OdTvDCRect__SWIG_1(xMin, xMax, yMin, yMax), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Produces an owned, independent native copy; a null source is passed as a zero handle.
  /// </summary>
  public OdTvDCRect(OdTvDCRect dcRect) : this(TV_GlobalsPINVOKE.new_OdTvDCRect__SWIG_2(OdTvDCRect.getCPtr(dcRect)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes `dcRect`'s bounds into this object; the returned wrapper has ownership `false`, so
  /// disposing it frees nothing.
  /// </summary>
  public OdTvDCRect Assign(OdTvDCRect dcRect) {
    OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvDCRect_Assign(swigCPtr, OdTvDCRect.getCPtr(dcRect)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
