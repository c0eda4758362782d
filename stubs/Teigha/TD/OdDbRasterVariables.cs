// Stand-in for Teigha.TD.OdDbRasterVariables of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbRasterVariables : OdDbObject {
  private HandleRef swigCPtr;

  public OdDbRasterVariables(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbRasterVariables obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public enum FrameSettings {
    kImageFrameOff,
  }

  public static OdDbRasterVariables openRasterVariables(OdDbDatabase pDb, OpenMode mode) { return (OdDbRasterVariables)pDb.standInNamedObject("ACAD_IMAGE_VARS", () => new OdDbRasterVariables(IntPtr.Zero, true)).safeOpenObject(mode); }
  public void setImageFrame(FrameSettings value) { standInSet("frame", value.ToString()); }
}
}
