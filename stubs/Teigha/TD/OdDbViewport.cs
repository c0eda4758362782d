// Stand-in for Teigha.TD.OdDbViewport of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbViewport : OdDbEntity {
  private HandleRef swigCPtr;

  public OdDbViewport(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbViewport obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Every member here throws NotSupportedException; the wrapper creates and edits the viewport
  /// through the native kernel.
  /// </summary>
  public static OdDbViewport createObject() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setCenterPoint(Teigha.Core.OdGePoint3d centerPoint) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setWidth(double width) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setHeight(double height) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setViewTarget(Teigha.Core.OdGePoint3d viewTarget) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setViewDirection(Teigha.Core.OdGeVector3d viewDirection) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setViewHeight(double viewHeight) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setLensLength(double lensLength) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setViewCenter(Teigha.Core.OdGePoint2d viewCenter) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setSnapIncrement(Teigha.Core.OdGeVector2d snapIncrement) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setGridIncrement(Teigha.Core.OdGeVector2d gridIncrement) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setCircleSides(ushort circleSides) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void freezeLayersInViewport(OdDbObjectIdArray layerIds) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
