// Stand-in for Teigha.TD.OdDb3dPolylineVertex of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDb3dPolylineVertex : OdDbEntity {
  private HandleRef swigCPtr;

  public OdDb3dPolylineVertex(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDb3dPolylineVertex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDb3dPolylineVertex createObject() { return new OdDb3dPolylineVertex(IntPtr.Zero, true); }
  public void setPosition(Teigha.Core.OdGePoint3d position) { standInSet("position", standInPoint(position)); }

  public Teigha.Core.OdGePoint3d position() { return standInGetPoint("position"); }
}
}
