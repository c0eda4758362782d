// Stand-in for Teigha.TD.OdDbObjectIterator of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbObjectIterator : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;

  public OdDbObjectIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbObjectIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public void start() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public bool done() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbEntity entity() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void step() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
