// Stand-in for Teigha.TD.OdDbTextStyleTableRecord of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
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

  public static OdDbTextStyleTableRecord createObject() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setTextSize(double textSize) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setXScale(double xScale) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setPriorSize(double priorSize) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setObliquingAngle(double obliquingAngle) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setFileName(string fileName) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setIsShapeFile(bool isShapeFile) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setFont(string typeface, bool bold, bool italic, int charset, int pitchAndFamily) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
