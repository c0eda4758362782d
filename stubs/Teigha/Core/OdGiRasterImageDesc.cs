// Stand-in for Teigha.Core.OdGiRasterImageDesc of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: the description keeps the size it was made with.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdGiRasterImageDesc : OdGiRasterImage {
  private HandleRef swigCPtr;

  public OdGiRasterImageDesc(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdGiRasterImageDesc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdGiRasterImageDesc createObject(uint pixelWidth, uint pixelHeight, OdGiRasterImage.Units units) { var desc = new OdGiRasterImageDesc(IntPtr.Zero, true); desc.standInWidth = pixelWidth; desc.standInHeight = pixelHeight; desc.standInUnits = units; return desc; }

  // In memory: the image's size in pixels and its units.
  private uint standInWidth, standInHeight;
  private OdGiRasterImage.Units standInUnits;

  public override uint pixelWidth() { return standInWidth; }
  public override uint pixelHeight() { return standInHeight; }
}
}
