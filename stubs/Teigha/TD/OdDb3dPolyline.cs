// Stand-in for Teigha.TD.OdDb3dPolyline of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDb3dPolyline : OdDbCurve {
  private HandleRef swigCPtr;

  public OdDb3dPolyline(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDb3dPolyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDb3dPolyline createObject() { return new OdDb3dPolyline(IntPtr.Zero, true); }
  public void setPolyType(Poly3dType type) { standInSet("polytype", type.ToString()); }
  public OdDbObjectId appendVertex(OdDb3dPolylineVertex vertex) { OdDbObjectId id = standInRequireDb().standInAdd(vertex, standInHandle); standInAppendToList("vertices", vertex.standInHandle); return id; }

  // Walks the polyline's vertices in order.
  public OdDbObjectIterator vertexIterator() {
    var vertices = new System.Collections.Generic.List<OdDbEntity>();
    foreach (long handle in standInGetList("vertices")) vertices.Add((OdDbEntity)standInRequireDb().standInLookup(handle));
    return new OdDbObjectIterator(vertices);
  }
}
}
