// Stand-in for Teigha.TD.ExHostAppServices of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class ExHostAppServices : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;

  public ExHostAppServices(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ExHostAppServices obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public ExHostAppServices() : this(IntPtr.Zero, true) {
  }

  public void disableOutput(bool disable) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbDatabase createDatabase(bool setupDefaults) { var db = new OdDbDatabase(IntPtr.Zero, true); if (setupDefaults) db.standInSetUp(); return db; }

  // Reads a drawing written by the stand-in (OdDbDatabase.writeFile); other files are refused with OdError.
  public OdDbDatabase readFile(string fileName) {
    return OdDbDatabase.standInRead(fileName);
  }
}
}
