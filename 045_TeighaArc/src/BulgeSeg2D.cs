/*
 * Wraps a native bulge segment as a CommonSeg2DImpl: the base receives the pointer upcast by
 * CyneNix.BulgeSeg2D_SWIGUpcast, while this class keeps the original pointer for its own calls.
 * The overrides read the end points, bulge, type and attributes. Set overloads replace the segment
 * from points and a bulge, an intermediate point, another segment, a line or a circular arc. Each
 * call forwards to a CyneNix entry point, rethrows any pending native exception, and casts integer
 * codes to Result, SegmentImplClass or SegmentType.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

using Teigha.Arc;
  
public class BulgeSeg2D : CommonSeg2DImpl {
  /// <summary>
  /// Separate from the base class's handle: this one holds the pointer before the upcast, which the
  /// BulgeSeg2D_* entry points take.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Passes the same cMemoryOwn to the base, so the inherited swigCMemOwn decides whether Dispose
  /// deletes the native segment.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public BulgeSeg2D(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.BulgeSeg2D_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(BulgeSeg2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulgeSeg2D() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The inherited flag is cleared before deleting, so when base.Dispose runs below it
            // finds the ownership flag already false.
            swigCMemOwn = false;
            CyneNix.delete_BulgeSeg2D(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Called last, after this handle is zeroed and finalization suppressed, and on every Dispose,
    // even one that found the handle already zero.
    base.Dispose();
  }

  public override SegmentImplClass implClass() {
    int ret = CyneNix.BulgeSeg2D_implClass(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast without range checking; a value with no SegmentImplClass member still
    // casts.
    return (SegmentImplClass)ret;
  }

  public override Teigha.Core.OdGePoint2d startPt() {
    // Wrapped with ownership false, so the returned point's wrapper is not responsible for
    // deleting the native point.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.BulgeSeg2D_startPt(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGePoint2d endPt() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.BulgeSeg2D_endPt(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double bulge() {
    double ret = CyneNix.BulgeSeg2D_bulge(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each set overload forwards to its own CyneNix entry point and returns the native status as
  /// Result; the segment changes on the native side, not in this wrapper.
  /// </summary>
  public override Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, double dBulge, SWIGTYPE_p_FacetModeler__Attributes2D rAttr) {
    int ret = CyneNix.BulgeSeg2D_set__SWIG_0_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), dBulge, SWIGTYPE_p_FacetModeler__Attributes2D.getCPtr(rAttr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSeg) {
    int ret = CyneNix.BulgeSeg2D_set__SWIG_0_1(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSeg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, double dBulge) {
    int ret = CyneNix.BulgeSeg2D_set__SWIG_2(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), dBulge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB) {
    int ret = CyneNix.BulgeSeg2D_set__SWIG_3(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Three-point form: ptIntermediate is passed alongside the end points instead of a bulge value.
  /// </summary>
  public override Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, Teigha.Core.OdGePoint2d ptIntermediate) {
    int ret = CyneNix.BulgeSeg2D_set__SWIG_4(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), Teigha.Core.OdGePoint2d.getCPtr(ptIntermediate));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(Teigha.Core.OdGeLineSeg2d geLine) {
    int ret = CyneNix.BulgeSeg2D_set__SWIG_6(swigCPtr, Teigha.Core.OdGeLineSeg2d.getCPtr(geLine));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override Result set(Teigha.Core.OdGeCircArc2d geArc) {
    int ret = CyneNix.BulgeSeg2D_set__SWIG_7(swigCPtr, Teigha.Core.OdGeCircArc2d.getCPtr(geArc));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public override SWIGTYPE_p_FacetModeler__Attributes2D attributes() {
    // Like the points, attributes come back in a non-owning wrapper; attributes4U is wrapped the
    // same way.
    SWIGTYPE_p_FacetModeler__Attributes2D ret = new SWIGTYPE_p_FacetModeler__Attributes2D(CyneNix.BulgeSeg2D_attributes(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_FacetModeler__Attributes2D attributes4U() {
    SWIGTYPE_p_FacetModeler__Attributes2D ret = new SWIGTYPE_p_FacetModeler__Attributes2D(CyneNix.BulgeSeg2D_attributes4U(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SegmentType type() {
    int ret = CyneNix.BulgeSeg2D_type(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SegmentType)ret;
  }

}
}
