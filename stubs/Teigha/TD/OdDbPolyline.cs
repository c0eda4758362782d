// Stand-in for Teigha.TD.OdDbPolyline of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbPolyline : OdDbCurve {
  private HandleRef swigCPtr;

  public OdDbPolyline(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbPolyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public void setElevation(double elevation) { standInSet("elevation", standInFormat(elevation)); }
  public void setNormal(Teigha.Core.OdGeVector3d normal) { standInSet("normal", standInFormat(normal.x, normal.y, normal.z)); }

  public static OdDbPolyline createObject() { return new OdDbPolyline(IntPtr.Zero, true); }

  // Puts a vertex (x, y in the polyline's plane, with the bulge of the segment it starts) at that place.
  public void addVertexAt(uint index, Teigha.Core.OdGePoint2d point, double bulge) {
    var numbers = new System.Collections.Generic.List<double>(standInGetNumbers("vertices"));
    int at = (int)Math.Min(index, (uint)(numbers.Count / 3)) * 3;
    numbers.InsertRange(at, new[] { point.x, point.y, bulge });
    standInSet("vertices", standInFormat(numbers.ToArray()));
  }

  public uint numVerts() { return (uint)(standInGetNumbers("vertices").Length / 3); }
  public void getPointAt(uint index, Teigha.Core.OdGePoint2d point) { double[] n = standInGetNumbers("vertices"); point.x = n[index * 3]; point.y = n[index * 3 + 1]; }
  public double getBulgeAt(uint index) { return standInGetNumbers("vertices")[index * 3 + 2]; }
  public void setClosed(bool closed) { standInSet("closed", closed ? "1" : "0"); }
  public override bool isClosed() { return standInGet("closed") == "1"; }
  public double elevation() { double[] n = standInGetNumbers("elevation"); return n.Length == 0 ? 0.0 : n[0]; }
  public Teigha.Core.OdGeVector3d normal() { double[] n = standInGetNumbers("normal"); return n.Length < 3 ? new Teigha.Core.OdGeVector3d(0, 0, 1) : new Teigha.Core.OdGeVector3d(n[0], n[1], n[2]); }
}
}
