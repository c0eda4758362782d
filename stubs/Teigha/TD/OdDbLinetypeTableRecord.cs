// Stand-in for Teigha.TD.OdDbLinetypeTableRecord of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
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

  public static OdDbLinetypeTableRecord createObject() { return new OdDbLinetypeTableRecord(IntPtr.Zero, true); }
  public void setComments(string comments) { standInSet("comments", comments); }
}
}
