/*
 * Creates and owns a native object bound to a BStreamFileToolkit. Dispose or the finalizer deletes
 * it.
 */
using System;
using System.Runtime.InteropServices;

public class Outdent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Outdent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Outdent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Outdent() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only owned objects are deleted here; wrappers built with cMemoryOwn false just drop
        // their pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_Outdent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Outdent(BStreamFileToolkit tk, int n_tabs) : this(HCSSTREAMPINVOKE.new_Outdent__SWIG_0(BStreamFileToolkit.getCPtr(tk), n_tabs), true) {
  }

  /// <summary>
  /// This overload omits n_tabs and calls a separate native constructor instead of supplying a
  /// count from managed code.
  /// </summary>
  public Outdent(BStreamFileToolkit tk) : this(HCSSTREAMPINVOKE.new_Outdent__SWIG_1(BStreamFileToolkit.getCPtr(tk)), true) {
  }

}
