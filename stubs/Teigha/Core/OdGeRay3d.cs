// Stand-in for Teigha.Core.OdGeRay3d of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdGeRay3d : DisposableWrapper {
  private HandleRef swigCPtr;

  public OdGeRay3d(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdGeRay3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public virtual OdGeVector3d direction() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdGe.EntityId type() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
