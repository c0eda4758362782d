/*
 * Wraps a native boundary-finding object behind a disposable managed handle. Constructors create
 * the native object and own it, and each instance method passes swigCPtr, plus the handles of its
 * arguments, to a CyneNix entry point. After every such call the wrapper checks
 * CyneNix.SWIGPendingException and rethrows any exception recorded during that call, while normal
 * outcomes come back as a FacetModeler_Result code. Geometry goes in through the addGeometry
 * overloads. Queries through getBoundary or getOuterBoundary pass a caller-supplied Profile2D
 * handle for the result. Dispose, or failing that the finalizer, releases the native object at
 * most once.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class Profile2DBoundary : IDisposable {
  /// <summary>
  /// Handle of the native object; reset to a zero handle on disposal, so a second Dispose finds
  /// nothing to do.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; cleared before the delete call so
  /// neither a repeated Dispose nor the finalizer can delete it twice.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether disposal deletes it, so pass
  /// false for a pointer whose lifetime is managed elsewhere.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Profile2DBoundary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Profile2DBoundary obj) {
    // A null wrapper becomes a zero handle, so null arguments reach native calls as a zero pointer
    // instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Profile2DBoundary() {
    // Runs only when Dispose was never called, because Dispose suppresses finalization.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Only the first call with a live handle does work; the handle is cleared even for a
      // non-owning wrapper, which simply forgets the pointer without deleting it.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_Profile2DBoundary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// gTol is passed by handle; the new native object is owned by this wrapper, as the true argument
  /// says.
  /// </summary>
  public Profile2DBoundary(Teigha.Core.OdGeTol gTol) : this(CyneNix.new_Profile2DBoundary__SWIG_0(Teigha.Core.OdGeTol.getCPtr(gTol)), true) {
    // Rethrows any exception the native constructor recorded.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Profile2DBoundary() : this(CyneNix.new_Profile2DBoundary__SWIG_1(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeTol tol() {
    // The tolerance wrapper is created with ownership false, so disposing it never deletes the
    // native tolerance.
    Teigha.Core.OdGeTol ret = new Teigha.Core.OdGeTol(CyneNix.Profile2DBoundary_tol(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setTol(Teigha.Core.OdGeTol tTol) {
    CyneNix.Profile2DBoundary_setTol(swigCPtr, Teigha.Core.OdGeTol.getCPtr(tTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.FacetModeler.FacetModeler_Result addGeometry(Teigha.FacetModeler.Segment2D rGeometry) {
    // The native int is cast to FacetModeler_Result; the three addGeometry overloads differ only
    // in entry point and in which argument type's handle they pass.
    int ret = CyneNix.Profile2DBoundary_addGeometry__SWIG_0(swigCPtr, Teigha.FacetModeler.Segment2D.getCPtr(rGeometry));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.FacetModeler.FacetModeler_Result)ret;
  }

  public Teigha.FacetModeler.FacetModeler_Result addGeometry(Teigha.FacetModeler.Contour2D rGeometry) {
    int ret = CyneNix.Profile2DBoundary_addGeometry__SWIG_1(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rGeometry));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.FacetModeler.FacetModeler_Result)ret;
  }

  public Teigha.FacetModeler.FacetModeler_Result addGeometry(Teigha.FacetModeler.Profile2D rGeometry) {
    int ret = CyneNix.Profile2DBoundary_addGeometry__SWIG_2(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(rGeometry));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.FacetModeler.FacetModeler_Result)ret;
  }

  public Teigha.FacetModeler.FacetModeler_Result clearGeometry() {
    int ret = CyneNix.Profile2DBoundary_clearGeometry(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.FacetModeler.FacetModeler_Result)ret;
  }

  /// <summary>
  /// The three getBoundary overloads drop trailing flags from the right and each calls its own
  /// native entry point, so values for omitted flags are decided on the native side.
  /// </summary>
  public Teigha.FacetModeler.FacetModeler_Result getBoundary(Teigha.Core.OdGePoint2d ptInside, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rResult, bool bEnableSelfIntersections, bool bIgnoreNestedHoles) {
    int ret = CyneNix.Profile2DBoundary_getBoundary__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptInside), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rResult), bEnableSelfIntersections, bIgnoreNestedHoles);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.FacetModeler.FacetModeler_Result)ret;
  }

  public Teigha.FacetModeler.FacetModeler_Result getBoundary(Teigha.Core.OdGePoint2d ptInside, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rResult, bool bEnableSelfIntersections) {
    int ret = CyneNix.Profile2DBoundary_getBoundary__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptInside), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rResult), bEnableSelfIntersections);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.FacetModeler.FacetModeler_Result)ret;
  }

  public Teigha.FacetModeler.FacetModeler_Result getBoundary(Teigha.Core.OdGePoint2d ptInside, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rResult) {
    int ret = CyneNix.Profile2DBoundary_getBoundary__SWIG_2(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptInside), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.FacetModeler.FacetModeler_Result)ret;
  }

  /// <summary>
  /// Same result convention as getBoundary, but without ptInside, dGap or any flags.
  /// </summary>
  public Teigha.FacetModeler.FacetModeler_Result getOuterBoundary(Teigha.FacetModeler.Profile2D rResult) {
    int ret = CyneNix.Profile2DBoundary_getOuterBoundary(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.FacetModeler.FacetModeler_Result)ret;
  }
}

}
