/*
 * Wraps a native cached segment as a CommonSeg2DImpl, keeping the pre-upcast pointer here and
 * giving the base the pointer from CyneNix.CachedSeg2D_SWIGUpcast. Beyond the segment data
 * BulgeSeg2D exposes, it offers derived geometry: deviation, direction and its length, length, arc
 * center, radius and angles, and circle or arc data returned through out parameters. It copies
 * from another CachedSeg2D or an IBulgeSeg2D through set and Assign, and changes in place with
 * transformBy and reverse. Each member forwards to a CyneNix entry point, rethrows any pending
 * native exception, and casts integer codes to Result or the segment enums.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

using Teigha.Arc;
  
public class CachedSeg2D : CommonSeg2DImpl {
  /// <summary>
  /// Pointer before the upcast, used by every CachedSeg2D_* call; the base class keeps the upcast
  /// one.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Both handles share one ownership flag, the inherited swigCMemOwn, set from cMemoryOwn.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public CachedSeg2D(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.CachedSeg2D_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(CachedSeg2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CachedSeg2D() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Trace: a first Dispose with ownership deletes, clears the flag and zeroes the
            // handle; a later call, including the finalizer, sees a zero handle and skips straight
            // to SuppressFinalize and base.Dispose.
            swigCMemOwn = false;
            CyneNix.delete_CachedSeg2D(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Called on every Dispose, after the flag is cleared, so the base finds ownership already
    // false.
    base.Dispose();
  }

  public Result set(CachedSeg2D rSeg) {
    // getCPtr turns a null rSeg into a zero handle, so the native side receives a null pointer
    // rather than a .NET exception being thrown here.
    int ret = CyneNix.CachedSeg2D_set__SWIG_0(swigCPtr, CachedSeg2D.getCPtr(rSeg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public CachedSeg2D Assign(CachedSeg2D rSeg) {
    // The returned wrapper is built with ownership false, so this class's Dispose on it skips
    // deletion and only zeroes its handle.
    CachedSeg2D ret = new CachedSeg2D(CyneNix.CachedSeg2D_Assign__SWIG_0(swigCPtr, CachedSeg2D.getCPtr(rSeg)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SegmentImplClass implClass() {
    int ret = CyneNix.CachedSeg2D_implClass(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SegmentImplClass)ret;
  }

  public override Teigha.Core.OdGePoint2d startPt() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.CachedSeg2D_startPt(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGePoint2d endPt() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.CachedSeg2D_endPt(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double bulge() {
    double ret = CyneNix.CachedSeg2D_bulge(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SegmentType type() {
    int ret = CyneNix.CachedSeg2D_type(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // Integer codes are cast to SegmentType without range checking.
    return (SegmentType)ret;
  }

  public override double deviation() {
    // Returns the native value as is; nothing is computed or stored in this wrapper.
    double ret = CyneNix.CachedSeg2D_deviation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void getDir(Teigha.Core.OdGeVector2d vDir) {
    // Returns nothing; the direction can reach the caller only through the native vector behind
    // vDir, whose raw pointer is passed.
    CyneNix.CachedSeg2D_getDir(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(vDir).Handle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override double dirLength() {
    double ret = CyneNix.CachedSeg2D_dirLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double length() {
    double ret = CyneNix.CachedSeg2D_length(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGePoint2d arcCenter() {
    // Unlike startPt and endPt, the center is wrapped with ownership true.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.CachedSeg2D_arcCenter(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double arcRadius() {
    double ret = CyneNix.CachedSeg2D_arcRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result getCircleData(Teigha.Core.OdGePoint2d ptCenter, out System.Double dRadius) {
    // dRadius is written by the native call through the out parameter; ptCenter is passed by
    // pointer into the same call.
    int ret = CyneNix.CachedSeg2D_getCircleData(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptCenter), out dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override double arcAngle() {
    // Angle units are whatever the native call returns; no conversion happens here.
    double ret = CyneNix.CachedSeg2D_arcAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double arcStartAngle() {
    double ret = CyneNix.CachedSeg2D_arcStartAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result getArcData(Teigha.Core.OdGePoint2d ptCenter, out double dRadius, out double dStartAngle, out double dInclAngle) {
    // The center and three out values come from one native call; the integer status is cast to
    // Result.
    int ret = CyneNix.CachedSeg2D_getArcData(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptCenter), out dRadius, out dStartAngle, out dInclAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, double dBulge, SWIGTYPE_p_FacetModeler__Attributes2D rAttr) {
    // These set overloads mirror BulgeSeg2D's but call CachedSeg2D_* entry points, so the cached
    // segment's own native implementation handles them.
    int ret = CyneNix.CachedSeg2D_set__SWIG_1_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), dBulge, SWIGTYPE_p_FacetModeler__Attributes2D.getCPtr(rAttr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSeg) {
    int ret = CyneNix.CachedSeg2D_set__SWIG_1_1(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSeg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, double dBulge) {
    int ret = CyneNix.CachedSeg2D_set__SWIG_4(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), dBulge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB) {
    int ret = CyneNix.CachedSeg2D_set__SWIG_5(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, Teigha.Core.OdGePoint2d ptIntermediate) {
    int ret = CyneNix.CachedSeg2D_set__SWIG_6(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), Teigha.Core.OdGePoint2d.getCPtr(ptIntermediate));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(Teigha.Core.OdGeLineSeg2d geLine) {
    int ret = CyneNix.CachedSeg2D_set__SWIG_7(swigCPtr, Teigha.Core.OdGeLineSeg2d.getCPtr(geLine));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(Teigha.Core.OdGeCircArc2d geArc) {
    int ret = CyneNix.CachedSeg2D_set__SWIG_8(swigCPtr, Teigha.Core.OdGeCircArc2d.getCPtr(geArc));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public SWIGTYPE_p_FacetModeler__IBulgeSeg2D Assign(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSeg) {
    // The returned IBulgeSeg2D wrapper has ownership false, so it does not delete what the native
    // assignment returned.
    SWIGTYPE_p_FacetModeler__IBulgeSeg2D ret = new SWIGTYPE_p_FacetModeler__IBulgeSeg2D(CyneNix.CachedSeg2D_Assign__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSeg)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result transformBy(Teigha.Core.OdGeMatrix2d mTrans) {
    // Applies mTrans to the segment in place on the native side and returns the native status as
    // Result.
    int ret = CyneNix.CachedSeg2D_transformBy(swigCPtr, Teigha.Core.OdGeMatrix2d.getCPtr(mTrans));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result reverse() {
    // Reverses in place natively; like transformBy, no new segment wrapper is created.
    int ret = CyneNix.CachedSeg2D_reverse(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override SWIGTYPE_p_FacetModeler__Attributes2D attributes() {
    // Non-owning wrappers, as for the points; attributes4U is wrapped the same way.
    SWIGTYPE_p_FacetModeler__Attributes2D ret = new SWIGTYPE_p_FacetModeler__Attributes2D(CyneNix.CachedSeg2D_attributes(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_FacetModeler__Attributes2D attributes4U() {
    SWIGTYPE_p_FacetModeler__Attributes2D ret = new SWIGTYPE_p_FacetModeler__Attributes2D(CyneNix.CachedSeg2D_attributes4U(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
