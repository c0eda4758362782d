/*
 * Wraps a native segment-network processor behind a handle, forwarding each call to a native entry
 * point and passing along plain values and the handles of other wrapped objects. Segments go in
 * through addSegment and the addSegments overloads. Results are written into caller-supplied
 * objects such as a Profile2D, a contour or a node vector, alongside an integer status cast to
 * Result. After every native call a pending exception is checked and rethrown, so native failures
 * surface as .NET exceptions. Native memory is freed only by Dispose, and only when this wrapper
 * owns it.
 */
using Teigha.FacetModeler;
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace Teigha.Arc {

public class SegNetProcessor : IDisposable {
  /// <summary>
  /// Native pointer; it becomes a zero handle after Dispose, and every call below passes it on
  /// unchanged.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; the parameterless constructor sets it,
  /// while wrappers built around returned pointers leave it false.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock, used only by Dispose so that the native delete runs at most once.
  /// </summary>
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public SegNetProcessor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(SegNetProcessor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer falls back to Dispose when the caller never disposed; Dispose then suppresses any
  /// further finalization.
  /// </summary>
  ~SegNetProcessor() {
    Dispose();
  }

  public virtual void Dispose() {
    // The unlocked checks keep the already-disposed and non-owning paths cheap; the recheck inside
    // the lock stops two concurrent Dispose calls from both deleting.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Cleared before the delete, so a second Dispose finds nothing to free.
            swigCMemOwn = false;
            CyneNix.delete_SegNetProcessor(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroed even for non-owning wrappers, so a disposed wrapper no longer refers to the native
      // object.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Values from efRemoved to efDisabled are distinct single bits and can be combined with bitwise
  /// OR; efDefault means no bits are set.
  /// </summary>
  public enum EdgeFlags : uint {
    efDefault = 0,
    efRemoved = 1,
    efFinal = 2,
    efDeadEnd = 4,
    efBoundary = 8,
    efReverse = 16,
    efBridge = 32,
    efCoincident = 64,
    efGap = 128,
    efDisabled = 256,
    efFlagsEnd = 257
  }

  /// <summary>
  /// Creates and owns a new native processor; a native exception raised during creation is thrown
  /// here, after the wrapper already exists.
  /// </summary>
  public SegNetProcessor() : this(CyneNix.new_SegNetProcessor(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual SegNetProcessor reset(Teigha.Core.OdGeTol gTol) {
    // The returned wrapper is built with ownership false, so disposing it never deletes native
    // memory.
    SegNetProcessor ret = new SegNetProcessor(CyneNix.SegNetProcessor_reset__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(gTol)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SegNetProcessor reset() {
    SegNetProcessor ret = new SegNetProcessor(CyneNix.SegNetProcessor_reset__SWIG_1(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native status is cast to Result without checking, so a value not defined in Result passes
  /// through unchanged.
  /// </summary>
  public virtual Result addSegment(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSeg) {
    int ret = CyneNix.SegNetProcessor_addSegment(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSeg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public virtual Result addSegments(SWIGTYPE_p_std__vectorT_FacetModeler__IBulgeSeg2D_const_p_t rvecSegs) {
    int ret = CyneNix.SegNetProcessor_addSegments__SWIG_0(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__IBulgeSeg2D_const_p_t.getCPtr(rvecSegs));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public virtual Result addSegments(SWIGTYPE_p_FacetModeler__IContour2D rContour) {
    int ret = CyneNix.SegNetProcessor_addSegments__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public virtual Result addSegments(Profile2D rProfile) {
    int ret = CyneNix.SegNetProcessor_addSegments__SWIG_2(swigCPtr, Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public virtual Result getOuterBoundary(SWIGTYPE_p_FacetModeler__IContour2D rDest) {
    int ret = CyneNix.SegNetProcessor_getOuterBoundary__SWIG_0(swigCPtr, SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rDest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public virtual Result getOuterBoundary(Profile2D rDest) {
    int ret = CyneNix.SegNetProcessor_getOuterBoundary__SWIG_1(swigCPtr, Profile2D.getCPtr(rDest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public virtual Result getIntersections(SWIGTYPE_p_std__vectorT_AECSegmentNet2D__Node_p_t aNodes) {
    int ret = CyneNix.SegNetProcessor_getIntersections(swigCPtr, SWIGTYPE_p_std__vectorT_AECSegmentNet2D__Node_p_t.getCPtr(aNodes));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public virtual Result getContours(Profile2D rDest) {
    int ret = CyneNix.SegNetProcessor_getContours(swigCPtr, Profile2D.getCPtr(rDest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Teigha.Core.OdGeTol getTol() {
    // The tolerance wrapper does not own its native object, so disposing it frees nothing.
    Teigha.Core.OdGeTol ret = new Teigha.Core.OdGeTol(CyneNix.SegNetProcessor_getTol(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isCached() {
    bool ret = CyneNix.SegNetProcessor_isCached(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isCachedGaps() {
    bool ret = CyneNix.SegNetProcessor_isCachedGaps(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each overload calls its own native entry point; the parameterless one passes no
  /// gap-preprocessing choice at all.
  /// </summary>
  public virtual Result BuildSpaceNet(bool bPreprocessGaps) {
    int ret = CyneNix.SegNetProcessor_BuildSpaceNet__SWIG_0(swigCPtr, bPreprocessGaps);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public virtual Result BuildSpaceNet() {
    int ret = CyneNix.SegNetProcessor_BuildSpaceNet__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Writes the found boundary into rBoundary and reports success as a bool rather than a Result.
  /// The shorter overloads below call distinct native entry points instead of forwarding here.
  /// </summary>
  public bool FindSpaceBoundary(Profile2D rBoundary, Teigha.Core.OdGePoint2d ptTest, double dGap, bool bIgnoreHoles, bool bEnableSelfIntersections, bool bIgnoreNestedHoles) {
    bool ret = CyneNix.SegNetProcessor_FindSpaceBoundary__SWIG_0(swigCPtr, Profile2D.getCPtr(rBoundary), Teigha.Core.OdGePoint2d.getCPtr(ptTest), dGap, bIgnoreHoles, bEnableSelfIntersections, bIgnoreNestedHoles);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool FindSpaceBoundary(Profile2D rBoundary, Teigha.Core.OdGePoint2d ptTest, double dGap, bool bIgnoreHoles, bool bEnableSelfIntersections) {
    bool ret = CyneNix.SegNetProcessor_FindSpaceBoundary__SWIG_1(swigCPtr, Profile2D.getCPtr(rBoundary), Teigha.Core.OdGePoint2d.getCPtr(ptTest), dGap, bIgnoreHoles, bEnableSelfIntersections);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool FindSpaceBoundary(Profile2D rBoundary, Teigha.Core.OdGePoint2d ptTest, double dGap, bool bIgnoreHoles) {
    bool ret = CyneNix.SegNetProcessor_FindSpaceBoundary__SWIG_2(swigCPtr, Profile2D.getCPtr(rBoundary), Teigha.Core.OdGePoint2d.getCPtr(ptTest), dGap, bIgnoreHoles);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool FindSpaceBoundary(Profile2D rBoundary, Teigha.Core.OdGePoint2d ptTest, double dGap) {
    bool ret = CyneNix.SegNetProcessor_FindSpaceBoundary__SWIG_3(swigCPtr, Profile2D.getCPtr(rBoundary), Teigha.Core.OdGePoint2d.getCPtr(ptTest), dGap);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns no status, so only a pending native exception signals failure.
  /// </summary>
  public virtual void ResetTemporaryData() {
    CyneNix.SegNetProcessor_ResetTemporaryData(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
