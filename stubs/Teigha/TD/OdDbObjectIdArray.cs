// Stand-in for Teigha.TD.OdDbObjectIdArray of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbObjectIdArray : Teigha.Core.DisposableWrapper {
  private HandleRef swigCPtr;

  public OdDbObjectIdArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbObjectIdArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  private readonly System.Collections.Generic.List<OdDbObjectId> items = new System.Collections.Generic.List<OdDbObjectId>();

  public OdDbObjectIdArray() : this(IntPtr.Zero, true) {
  }

  public void Add(OdDbObjectId value) {
    items.Add(value);
  }
}
}
