/*
 * Wraps the native append-parameters object as a specialisation of OdTvBimImportParams and adds no
 * accessors of its own. Its Dispose deletes the native object through the append-specific entry
 * point before the base Dispose runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Reflection.Emit;
using System.ComponentModel;

namespace Teigha.Visualize {
public class OdTvBimAppendParams : OdTvBimImportParams {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvBimAppendParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBimAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBimAppendParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBimAppendParams() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Clearing the shared ownership flag before the delete means the base Dispose calls
            // below skip their own delete of the same object.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBimAppendParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }
  public OdTvBimAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvBimAppendParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
