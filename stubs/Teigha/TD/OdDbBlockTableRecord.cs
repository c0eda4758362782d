// Stand-in for Teigha.TD.OdDbBlockTableRecord of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbBlockTableRecord : OdDbObject {
  private HandleRef swigCPtr;

  public OdDbBlockTableRecord(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbBlockTableRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDbBlockTableRecord cast(Teigha.Core.OdRxObject pObj) {
    return (OdDbBlockTableRecord)pObj;
  }

  public OdDbObjectId appendOdDbEntity(OdDbEntity pEntity) { OdDbObjectId id = standInRequireDb().standInAdd(pEntity, standInHandle); standInAppendToList("entities", pEntity.standInHandle); return id; }

  public OdDbDatabase database() { return standInDb; }

  public void setName(string name) { standInSet("name", name); }
  public string getName() { return standInGet("name"); }

  // Walks the block's entities in the order they were appended.
  public OdDbObjectIterator newIterator() {
    var entities = new System.Collections.Generic.List<OdDbEntity>();
    foreach (long handle in standInGetList("entities")) entities.Add((OdDbEntity)standInRequireDb().standInLookup(handle));
    return new OdDbObjectIterator(entities);
  }
}
}
