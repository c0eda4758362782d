// Stand-in for Teigha.Core.OdError of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls. The parts catch it, so it is an
// exception that also keeps the wrapper's pointer and ownership.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdError : Exception, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public OdError(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  // An error the stand-in raises itself, with its description.
  public OdError(string description) : base(description) {
    swigCPtr = new HandleRef(this, IntPtr.Zero);
  }

  public static HandleRef getCPtr(OdError obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock (this) {
      swigCMemOwn = false;
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public string description() {
    return Message;
  }

  public virtual OdErrorContext context() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
