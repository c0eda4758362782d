// Stand-in for Teigha.TD.OdDbEntity of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbEntity : OdDbObject {
  private HandleRef swigCPtr;

  public OdDbEntity(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbEntity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public virtual CollisionType collisionType() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void gripStatus(Teigha.Core.GripStat p0) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.LineWeight lineWeight() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual string linetype() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual string material() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult subErase(bool erasing) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual uint subSetAttributes(Teigha.Core.OdGiDrawableTraits pTraits) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void subViewportDraw(Teigha.Core.OdGiViewportDraw pViewportDraw) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual bool subWorldDraw(Teigha.Core.OdGiWorldDraw pWd) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Visibility visibility() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }

  public void setDatabaseDefaults(OdDbDatabase pDb) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setLayer(OdDbObjectId layerId) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setLayer(OdDbObjectId layerId, bool doSubents) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setColor(OdCmColor color) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setLinetype(OdDbObjectId linetypeId) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setLineWeight(Teigha.Core.LineWeight lineWeight) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setVisibility(Visibility visibility) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
