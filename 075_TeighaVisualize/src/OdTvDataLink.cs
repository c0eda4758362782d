/*
 * Wraps a native data-link object and exposes one query, whether its data is valid, as a single
 * native call that rethrows any pending native exception. Disposal deletes an owned native object
 * at most once, clears the handle, then chains to the base wrapper.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
///  
///            The C# wrapper for the <exref target="TvModuleNamespace::OdTvDataLink" /> class.
///            
/// </summary>
public class OdTvDataLink : OdTvIObject {
  private HandleRef swigCPtr;
  private object locker = new object();  

  /// <summary>
  /// The base receives the upcast pointer and this class keeps the raw one; `cMemoryOwn` controls
  /// deletion.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvDataLink(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDataLink_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDataLink obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDataLink() {
    Dispose();
  }

  /// <summary>
  /// The double check under the lock keeps deletion single even if `Dispose` and the finalizer
  /// race.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDataLink(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Result comes straight from the native object; a pending native exception is rethrown before
  /// the value is returned.
  /// </summary>
  public virtual bool isDataValid() {
    bool ret = TV_GlobalsPINVOKE.OdTvDataLink_isDataValid(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
