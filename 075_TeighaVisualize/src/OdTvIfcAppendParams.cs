/*
 * Adds nothing to the import-parameter wrapper beyond its own native object, constructor and
 * disposal. It inherits every setting, and the disposal chain runs from this class up through each
 * base.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvIfcAppendParams : OdTvIfcImportParams {
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvIfcAppendParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvIfcAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvIfcAppendParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private object locker = new object();

  ~OdTvIfcAppendParams() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object through this class's entry point and clears the shared ownership
  /// flag. The base Dispose calls then only zero their handles.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvIfcAppendParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // This runs after the native delete, so base classes see ownership already cleared.
    base.Dispose();
  }

  public OdTvIfcAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvIfcAppendParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
