// Stand-in for Teigha.TD.OdDbMText of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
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

  public enum AttachmentPoint {

  }

  public static OdDbMText cast(Teigha.Core.OdRxObject pObj) {
    return (OdDbMText)pObj;
  }

  public Teigha.Core.OdGeVector3d normal() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setNormal(Teigha.Core.OdGeVector3d normal) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public Teigha.Core.OdGePoint3d location() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setLocation(Teigha.Core.OdGePoint3d location) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public Teigha.Core.OdGeVector3d direction() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setDirection(Teigha.Core.OdGeVector3d direction) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
