// Stand-in for Teigha.TD.OdDbText of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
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

  public static OdDbText createObject() { return new OdDbText(IntPtr.Zero, true); }
  public void setPosition(Teigha.Core.OdGePoint3d position) { standInSet("position", standInPoint(position)); }
  public void setAlignmentPoint(Teigha.Core.OdGePoint3d alignmentPoint) { standInSet("alignment", standInPoint(alignmentPoint)); }
  public void setHeight(double height) { standInSet("height", standInFormat(height)); }
  public void setWidthFactor(double widthFactor) { standInSet("widthfactor", standInFormat(widthFactor)); }
  public void setTextString(string textString) { standInSet("text", textString); }
  public void setOblique(double oblique) { standInSet("oblique", standInFormat(oblique)); }
  public void setRotation(double rotation) { standInSet("rotation", standInFormat(rotation)); }
  public void setHorizontalMode(Teigha.Core.TextHorzMode mode) { standInSet("hmode", mode.ToString()); }
  public void setVerticalMode(Teigha.Core.TextVertMode mode) { standInSet("vmode", mode.ToString()); }
  public void setTextStyle(OdDbObjectId textStyleId) { standInSetHandle("style", textStyleId); }

  public string textString() { return standInGet("text") ?? ""; }
  public Teigha.Core.OdGePoint3d position() { return standInGetPoint("position"); }
  public double height() { double[] n = standInGetNumbers("height"); return n.Length == 0 ? 0.0 : n[0]; }
  public OdDbObjectId textStyle() { OdDbObject style = standInGetObject("style"); return style == null ? OdDbObjectId.kNull : style.objectId(); }
}
}
