// Stand-in for Teigha.TD.OdDbSymbolTable of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbSymbolTable : OdDbObject {
  private HandleRef swigCPtr;

  public OdDbSymbolTable(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbSymbolTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public OdDbObjectId add(OdDbSymbolTableRecord pRecord) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbObjectId getAt(string recordName) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
