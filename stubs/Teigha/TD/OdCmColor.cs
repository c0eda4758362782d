// Stand-in for Teigha.TD.OdCmColor of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdCmColor : Teigha.Core.DisposableWrapper {
  private HandleRef swigCPtr;

  public OdCmColor(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdCmColor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  private byte red, green, blue;

  public OdCmColor() : this(IntPtr.Zero, true) {
  }

  public void setRGB(byte red, byte green, byte blue) {
    this.red = red;
    this.green = green;
    this.blue = blue;
  }

  public void setColorIndex(short colorIndex) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
