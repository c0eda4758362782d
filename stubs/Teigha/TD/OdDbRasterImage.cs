// Stand-in for Teigha.TD.OdDbRasterImage of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbRasterImage : OdDbEntity {
  private HandleRef swigCPtr;

  public OdDbRasterImage(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbRasterImage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public enum ImageDisplayOpt {
    kShow,
    kShowUnAligned,
    kClip,
    kTransparent,
  }

  public static OdDbRasterImage createObject() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setImageDefId(OdDbObjectId imageDefId) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public bool setOrientation(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGeVector3d u, Teigha.Core.OdGeVector3d v) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setDisplayOpt(ImageDisplayOpt option, bool value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setClipBoundary(Teigha.Core.OdGePoint2dArray clipPoints) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
