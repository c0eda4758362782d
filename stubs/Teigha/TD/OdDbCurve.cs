// Stand-in for Teigha.TD.OdDbCurve of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbCurve : OdDbEntity {
  private HandleRef swigCPtr;

  public OdDbCurve(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbCurve obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Every member from here on throws NotSupportedException, where the library's wrapper calls the
  /// native kernel and returns its result or OdResult.
  /// </summary>
  public virtual void copyFrom(Teigha.Core.OdRxObject pSource) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void dragStatus(Teigha.Core.DragStat status) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult explodeGeometry(Teigha.Core.OdRxObjectPtrArray entitySet) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getDistAtParam(double param, out double dist) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getEndParam(out double param) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getParamAtDist(double dist, out double param) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Planarity planarity) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getStartParam(out double param) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual bool isClosed() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual bool isPeriodic() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void subSetDatabaseDefaults(OdDbDatabase pDb, bool doSubent) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
