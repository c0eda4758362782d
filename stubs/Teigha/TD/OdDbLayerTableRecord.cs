// Stand-in for Teigha.TD.OdDbLayerTableRecord of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbLayerTableRecord : OdDbSymbolTableRecord {
  private HandleRef swigCPtr;

  public OdDbLayerTableRecord(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbLayerTableRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDbLayerTableRecord createObject() { return new OdDbLayerTableRecord(IntPtr.Zero, true); }
  public void setColor(OdCmColor color) { standInSet("color", color.standInText()); }
  public void setLinetypeObjectId(OdDbObjectId linetypeId) { standInSetHandle("linetype", linetypeId); }

  public OdCmColor color() { return OdCmColor.standInParse(standInGet("color")); }
}
}
