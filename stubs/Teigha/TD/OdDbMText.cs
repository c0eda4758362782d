// Stand-in for Teigha.TD.OdDbMText of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbMText : OdDbEntity {
  private HandleRef swigCPtr;

  public OdDbMText(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbMText obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty here, unlike the wrapper, where it names the attachment positions.
  /// </summary>
  public enum AttachmentPoint {

  }

  public static OdDbMText cast(Teigha.Core.OdRxObject pObj) {
    return (OdDbMText)pObj;
  }

  public Teigha.Core.OdGeVector3d normal() { double[] n = standInGetNumbers("normal"); return n.Length < 3 ? new Teigha.Core.OdGeVector3d(0, 0, 1) : new Teigha.Core.OdGeVector3d(n[0], n[1], n[2]); }
  public void setNormal(Teigha.Core.OdGeVector3d normal) { standInSet("normal", standInFormat(normal.x, normal.y, normal.z)); }
  public Teigha.Core.OdGePoint3d location() { return standInGetPoint("location"); }
  public void setLocation(Teigha.Core.OdGePoint3d location) { standInSet("location", standInPoint(location)); }
  public Teigha.Core.OdGeVector3d direction() { double[] n = standInGetNumbers("direction"); return n.Length < 3 ? new Teigha.Core.OdGeVector3d(1, 0, 0) : new Teigha.Core.OdGeVector3d(n[0], n[1], n[2]); }
  public void setDirection(Teigha.Core.OdGeVector3d direction) { standInSet("direction", standInFormat(direction.x, direction.y, direction.z)); }

  public static OdDbMText createObject() { return new OdDbMText(IntPtr.Zero, true); }
  public void setContents(string contents) { standInSet("contents", contents); }
  public string contents() { return standInGet("contents") ?? ""; }
  public void setTextHeight(double height) { standInSet("height", standInFormat(height)); }
  public double textHeight() { double[] n = standInGetNumbers("height"); return n.Length == 0 ? 0.0 : n[0]; }
}
}
