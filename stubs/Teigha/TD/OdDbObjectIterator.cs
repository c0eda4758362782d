// Stand-in for Teigha.TD.OdDbObjectIterator of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbObjectIterator : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;

  public OdDbObjectIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbObjectIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public void start() { standInIndex = 0; }
  public bool done() { return standInItems == null || standInIndex >= standInItems.Count; }
  public OdDbEntity entity() { return done() ? null : standInItems[standInIndex]; }
  public void step() { standInIndex++; }

  // In memory: the entities walked and the place reached.
  private readonly System.Collections.Generic.IList<OdDbEntity> standInItems;
  private int standInIndex;

  internal OdDbObjectIterator(System.Collections.Generic.IList<OdDbEntity> items) : this(IntPtr.Zero, true) {
    standInItems = items;
  }

  public OdDbObjectId objectId() { return done() ? OdDbObjectId.kNull : standInItems[standInIndex].objectId(); }
}
}
