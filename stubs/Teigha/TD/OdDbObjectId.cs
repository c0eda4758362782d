// Stand-in for Teigha.TD.OdDbObjectId of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: an id names its object directly.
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

  public OdDbObject safeOpenObject(OpenMode mode) { return safeOpenObject(mode, false); }

  public OdDbObject openObject() { return standInTarget; }

  public OdDbObject openObject(OpenMode mode) { return standInTarget; }

  public OdDbDatabase database() { return standInTarget == null ? null : standInTarget.standInDb; }

  // The id of no object.
  public static OdDbObjectId kNull { get { return new OdDbObjectId(IntPtr.Zero, false); } }

  public OdDbObject safeOpenObject(OpenMode mode, bool openErasedOne) { if (standInTarget == null) throw new Teigha.Core.OdError("eNullObjectId: the id names no object."); return standInTarget; }

  // In memory: the object the id names (ids of objects in a drawing carry their handle as pointer).
  internal OdDbObject standInTarget;

  internal OdDbObjectId(OdDbObject target) : this(new IntPtr(target.standInHandle), false) {
    standInTarget = target;
  }
}
}
