// Stand-in for Teigha.TD.OdDbLinetypeTableRecord of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbLinetypeTableRecord : OdDbSymbolTableRecord {
  private HandleRef swigCPtr;

  public OdDbLinetypeTableRecord(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbLinetypeTableRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDbLinetypeTableRecord createObject() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setComments(string comments) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
