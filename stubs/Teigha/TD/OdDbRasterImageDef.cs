// Stand-in for Teigha.TD.OdDbRasterImageDef of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbRasterImageDef : OdDbObject {
  private HandleRef swigCPtr;

  public OdDbRasterImageDef(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbRasterImageDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDbObjectId createImageDictionary(OdDbDatabase pDb) { return pDb.standInNamedObject("ACAD_IMAGE_DICT", () => new OdDbDictionary(IntPtr.Zero, true)); }
  public static OdDbRasterImageDef createObject() { return new OdDbRasterImageDef(IntPtr.Zero, true); }
  public void setSourceFileName(string fileName) { standInSet("source", fileName); }
  public void setImage(Teigha.Core.OdGiRasterImage image) { standInSet("size", standInFormat(image.pixelWidth(), image.pixelHeight())); }

  public string sourceFileName() { return standInGet("source") ?? ""; }
}
}
