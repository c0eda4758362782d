// Stand-in for Teigha.Core.OdGiRasterImage of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdGiRasterImage : OdRxObject {
  private HandleRef swigCPtr;

  public OdGiRasterImage(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdGiRasterImage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public enum Units {
    kMillimeter,
  }

  // The image's size in pixels (the description made with a size answers it).
  public virtual uint pixelWidth() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual uint pixelHeight() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
