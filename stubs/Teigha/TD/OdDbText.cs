// Stand-in for Teigha.TD.OdDbText of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbText : OdDbEntity {
  private HandleRef swigCPtr;

  public OdDbText(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbText obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDbText createObject() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setPosition(Teigha.Core.OdGePoint3d position) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setAlignmentPoint(Teigha.Core.OdGePoint3d alignmentPoint) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setHeight(double height) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setWidthFactor(double widthFactor) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setTextString(string textString) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setOblique(double oblique) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setRotation(double rotation) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setHorizontalMode(Teigha.Core.TextHorzMode mode) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setVerticalMode(Teigha.Core.TextVertMode mode) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setTextStyle(OdDbObjectId textStyleId) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
