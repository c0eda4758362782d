/*
 * Wraps a native integer device-coordinate point. Its `x` and `y` properties read and write the
 * native fields directly, with no managed copy. Every public constructor creates a native object
 * that the wrapper owns. `Assign` copies another point's values into this one. `Dispose` deletes
 * an owned native object once and zeroes the handle.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
///  
///            The C# wrapper for the <exref target="TvModuleNamespace::OdTvDCPoint" /> class.
///            
/// </summary>
public class OdTvDCPoint : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Declared here because this type has no wrapper base; derived wrappers share this flag.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Serializes deletion between an explicit `Dispose` and the finalizer.
  /// </summary>
  private object locker = new object();  

  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvDCPoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDCPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDCPoint() {
    Dispose();
  }

  /// <summary>
  /// Virtual, with no base to chain to, so derived wrappers override it and call up; double-checked
  /// under the lock so deletion happens at most once.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDCPoint(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Each get or set is a native round trip, so reading `x` twice can observe a change made
  /// natively in between.
  /// </summary>
  public int x { 
    set {
      TV_GlobalsPINVOKE.OdTvDCPoint_x_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = TV_GlobalsPINVOKE.OdTvDCPoint_x_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int y { 
    set {
      TV_GlobalsPINVOKE.OdTvDCPoint_y_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = TV_GlobalsPINVOKE.OdTvDCPoint_y_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public OdTvDCPoint() : this(TV_GlobalsPINVOKE.new_OdTvDCPoint__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvDCPoint(int xx, int yy) : this(TV_GlobalsPINVOKE.new_OdTvDCPoint__SWIG_1(xx, yy), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Makes an independent, owned native copy; a null argument is passed as a zero handle.
  /// </summary>
  public OdTvDCPoint(OdTvDCPoint dcPoint) : this(TV_GlobalsPINVOKE.new_OdTvDCPoint__SWIG_2(OdTvDCPoint.getCPtr(dcPoint)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies `dcPoint`'s values into this native object; the returned wrapper has ownership `false`,
  /// so disposing it frees nothing.
  /// </summary>
  public OdTvDCPoint Assign(OdTvDCPoint dcPoint) {
    OdTvDCPoint ret = new OdTvDCPoint(TV_GlobalsPINVOKE.OdTvDCPoint_Assign(swigCPtr, OdTvDCPoint.getCPtr(dcPoint)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
