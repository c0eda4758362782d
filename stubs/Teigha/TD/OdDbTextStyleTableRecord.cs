// Stand-in for Teigha.TD.OdDbTextStyleTableRecord of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbTextStyleTableRecord : OdDbSymbolTableRecord {
  private HandleRef swigCPtr;

  public OdDbTextStyleTableRecord(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbTextStyleTableRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDbTextStyleTableRecord createObject() { return new OdDbTextStyleTableRecord(IntPtr.Zero, true); }
  public void setTextSize(double textSize) { standInSet("textsize", standInFormat(textSize)); }
  public void setXScale(double xScale) { standInSet("xscale", standInFormat(xScale)); }
  public void setPriorSize(double priorSize) { standInSet("priorsize", standInFormat(priorSize)); }
  public void setObliquingAngle(double obliquingAngle) { standInSet("oblique", standInFormat(obliquingAngle)); }
  public void setFileName(string fileName) { standInSet("filename", fileName); }
  public void setIsShapeFile(bool isShapeFile) { standInSet("shapefile", isShapeFile ? "1" : "0"); }
  public void setFont(string typeface, bool bold, bool italic, int charset, int pitchAndFamily) { standInSet("font", typeface); standInSet("bold", bold ? "1" : "0"); standInSet("italic", italic ? "1" : "0"); }

  public double textSize() { double[] n = standInGetNumbers("textsize"); return n.Length == 0 ? 0.0 : n[0]; }
}
}
