// Stand-in for Teigha.Core.OdRxModule of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdRxModule : OdRxObject {
  private HandleRef swigCPtr;

  public OdRxModule(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdRxModule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public virtual void initApp() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void uninitApp() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
