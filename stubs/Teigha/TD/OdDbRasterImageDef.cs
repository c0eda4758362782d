// Stand-in for Teigha.TD.OdDbRasterImageDef of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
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

  public static OdDbObjectId createImageDictionary(OdDbDatabase pDb) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public static OdDbRasterImageDef createObject() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setSourceFileName(string fileName) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setImage(Teigha.Core.OdGiRasterImage image) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
