/*
 * Creates and owns a native object built from a BStreamFileToolkit; it stays alive until Dispose
 * or the finalizer deletes it.
 */
using System;
using System.Runtime.InteropServices;

public class PutTab : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PutTab(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PutTab obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PutTab() {
    Dispose();
  }

  public virtual void Dispose() {
    // The finalizer calls this as well. The lock and the zeroed pointer limit the native delete to
    // one call.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_PutTab(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public PutTab(BStreamFileToolkit tk) : this(HCSSTREAMPINVOKE.new_PutTab(BStreamFileToolkit.getCPtr(tk)), true) {
  }

}
