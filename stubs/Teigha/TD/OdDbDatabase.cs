// Stand-in for Teigha.TD.OdDbDatabase of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbDatabase : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;

  public OdDbDatabase(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbDatabase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public bool newRegApp(string name) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbObjectId getModelSpaceId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbObjectId getPaperSpaceId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbObjectId getBlockTableId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbObjectId getLayerTableId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbObjectId getTextStyleTableId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbObjectId getLinetypeTableId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbObjectId getLayerZeroId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbObjectId getLinetypeByLayerId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setTILEMODE(bool tileMode) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void writeFile(string fileName, SaveType fileType, Teigha.Core.DwgVersion version, bool saveThumbnailImage) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public string getFilename() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
