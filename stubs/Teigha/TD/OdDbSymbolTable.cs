// Stand-in for Teigha.TD.OdDbSymbolTable of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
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

  public OdDbObjectId add(OdDbSymbolTableRecord pRecord) { OdDbObjectId id = standInRequireDb().standInAdd(pRecord, standInHandle); standInAppendToList("records", pRecord.standInHandle); return id; }
  public OdDbObjectId getAt(string recordName) { foreach (long handle in standInGetList("records")) { var record = (OdDbSymbolTableRecord)standInRequireDb().standInLookup(handle); if (string.Equals(record.getName(), recordName, StringComparison.OrdinalIgnoreCase)) return record.objectId(); } return OdDbObjectId.kNull; }

  // Whether the table holds a record of that name (names compare without case).
  public bool has(string recordName) { return !getAt(recordName).isNull(); }
}
}
