// Stand-in for Teigha.TD.OdDbObjectId of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbObjectId : Teigha.Core.DisposableWrapper {
  private HandleRef swigCPtr;

  public OdDbObjectId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbObjectId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  // An id that points at no object.
  public bool isNull() {
    return getCPtr(this).Handle == IntPtr.Zero;
  }

  public OdDbObject safeOpenObject(OpenMode mode) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }

  public OdDbObject openObject() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }

  public OdDbObject openObject(OpenMode mode) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }

  public OdDbDatabase database() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }

  // The id of no object.
  public static OdDbObjectId kNull { get { return new OdDbObjectId(IntPtr.Zero, false); } }

  public OdDbObject safeOpenObject(OpenMode mode, bool openErasedOne) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
