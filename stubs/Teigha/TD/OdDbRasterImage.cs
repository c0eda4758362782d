// Stand-in for Teigha.TD.OdDbRasterImage of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbRasterImage : OdDbEntity {
  private HandleRef swigCPtr;

  public OdDbRasterImage(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbRasterImage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// These count 0 to 3 here; the library gives them the flag values 1, 2, 4 and 8.
  /// </summary>
  public enum ImageDisplayOpt {
    kShow,
    kShowUnAligned,
    kClip,
    kTransparent,
  }

  public static OdDbRasterImage createObject() { return new OdDbRasterImage(IntPtr.Zero, true); }
  public void setImageDefId(OdDbObjectId imageDefId) { standInSetHandle("imagedef", imageDefId); }
  public bool setOrientation(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGeVector3d u, Teigha.Core.OdGeVector3d v) { standInSet("origin", standInPoint(origin)); standInSet("u", standInFormat(u.x, u.y, u.z)); standInSet("v", standInFormat(v.x, v.y, v.z)); return true; }
  public void setDisplayOpt(ImageDisplayOpt option, bool value) { standInSet("opt:" + option, value ? "1" : "0"); }
  public void setClipBoundary(Teigha.Core.OdGePoint2dArray clipPoints) { var numbers = new System.Collections.Generic.List<double>(); for (int i = 0; i < clipPoints.Count; i++) { numbers.Add(clipPoints[i].x); numbers.Add(clipPoints[i].y); } standInSet("clip", standInFormat(numbers.ToArray())); }

  public OdDbObjectId imageDefId() { OdDbObject def = standInGetObject("imagedef"); return def == null ? OdDbObjectId.kNull : def.objectId(); }
  public bool isSetDisplayOpt(ImageDisplayOpt option) { return standInGet("opt:" + option) == "1"; }
  public void getOrientation(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGeVector3d u, Teigha.Core.OdGeVector3d v) {
    double[] o = standInGetNumbers("origin"), a = standInGetNumbers("u"), b = standInGetNumbers("v");
    if (o.Length == 3) { origin.x = o[0]; origin.y = o[1]; origin.z = o[2]; }
    if (a.Length == 3) { u.x = a[0]; u.y = a[1]; u.z = a[2]; }
    if (b.Length == 3) { v.x = b[0]; v.y = b[1]; v.z = b[2]; }
  }
}
}
