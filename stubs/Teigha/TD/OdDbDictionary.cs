// Stand-in for Teigha.TD.OdDbDictionary of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbDictionary : OdDbObject {
  private HandleRef swigCPtr;

  public OdDbDictionary(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbDictionary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public OdDbObjectId setAt(string key, OdDbObject newValue) { OdDbObjectId id = newValue.standInDb == standInRequireDb() && newValue.standInId != null ? newValue.standInId : standInDb.standInAdd(newValue, standInHandle); standInSetHandle("entry:" + key, id); return id; }

  // The entry of that key, or the null id.
  public OdDbObjectId getAt(string key) { OdDbObject value = standInGetObject("entry:" + key); return value == null ? OdDbObjectId.kNull : value.objectId(); }
}
}
