// Stand-in for Teigha.Core.DisposableWrapper of the other vendor's .NET wrapper (not available here): plain
// managed code written from what the Teigha parts call; it makes no native calls. It is the common base of
// the wrapper classes and keeps the native pointer and the ownership flag the derived wrappers read.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

  public class DisposableWrapper : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public DisposableWrapper(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public virtual void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    // The native object is released by the derived wrapper that owns it; this level only forgets the
    // pointer and the ownership.
    protected virtual void Dispose(bool disposing) {
      lock (this) {
        swigCMemOwn = false;
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}
