// Stand-in for Teigha.Core.OdGePoint2dArray of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdGePoint2dArray : DisposableWrapper {
  private HandleRef swigCPtr;

  public OdGePoint2dArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdGePoint2dArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  private readonly System.Collections.Generic.List<OdGePoint2d> items = new System.Collections.Generic.List<OdGePoint2d>();

  public OdGePoint2dArray() : this(IntPtr.Zero, true) {
  }

  public void Add(OdGePoint2d value) {
    items.Add(value);
  }

  public int Count { get { return items.Count; } }

  public OdGePoint2d this[int index] { get { return items[index]; } }
}
}
