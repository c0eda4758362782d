/*
 * Wraps a native 2D segment-network edge. Through this wrapper the edge exposes its bulge segment,
 * a chain of coincident edges, per-end points, nodes, tangent values and node indices, and a flags
 * word. Every member forwards to a CyneNix entry point and rethrows any exception the native side
 * left pending. Only the two public constructors create wrappers that own their native edge. Every
 * edge, node, point or segment returned from a method is wrapped with ownership false, so
 * disposing those wrappers never frees native memory. `Dispose` frees the native edge only when
 * this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class Edge_AECSegmentNet2D : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Used only by `Dispose`, to make the owned native edge be deleted at most once when several
  /// threads dispose together.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Edge_AECSegmentNet2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Edge_AECSegmentNet2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Edge_AECSegmentNet2D() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      // Wrappers built with ownership false, such as those returned by `nextCoincident` or
      // `setNode`, skip this branch and only drop their handle.
      if (swigCMemOwn) {
       lock (locker)
       {
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_Edge_AECSegmentNet2D(swigCPtr);
        }
       }
       swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates and owns a native edge built with no arguments.
  /// </summary>
  public Edge_AECSegmentNet2D() : this(CyneNix.new_Edge_AECSegmentNet2D__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned native edge from `rSeg`; a null `rSeg` reaches native code as a zero pointer.
  /// </summary>
  public Edge_AECSegmentNet2D(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSeg) : this(CyneNix.new_Edge_AECSegmentNet2D__SWIG_1(SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSeg)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void reset() {
    CyneNix.Edge_AECSegmentNet2D_reset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_FacetModeler__IBulgeSeg2D segment2d() {
    // There is no null check here. A zero native pointer becomes a segment wrapper holding a zero
    // handle, not null.
    SWIGTYPE_p_FacetModeler__IBulgeSeg2D ret = new SWIGTYPE_p_FacetModeler__IBulgeSeg2D(CyneNix.Edge_AECSegmentNet2D_segment2d(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Edge_AECSegmentNet2D nextCoincident() {
    IntPtr cPtr = CyneNix.Edge_AECSegmentNet2D_nextCoincident(swigCPtr);
    // Returns null when native code reports no further coincident edge, so callers can loop until
    // null.
    Edge_AECSegmentNet2D ret = (cPtr == IntPtr.Zero) ? null : new Edge_AECSegmentNet2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Edge_AECSegmentNet2D addCoincident(Edge_AECSegmentNet2D pEdge) {
    // `pEdge` is passed by pointer and is not taken over. The result is null when native code
    // returns a zero pointer.
    IntPtr cPtr = CyneNix.Edge_AECSegmentNet2D_addCoincident(swigCPtr, Edge_AECSegmentNet2D.getCPtr(pEdge));
    Edge_AECSegmentNet2D ret = (cPtr == IntPtr.Zero) ? null : new Edge_AECSegmentNet2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isCoincidentWith(Edge_AECSegmentNet2D pEdge) {
    bool ret = CyneNix.Edge_AECSegmentNet2D_isCoincidentWith(swigCPtr, Edge_AECSegmentNet2D.getCPtr(pEdge));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdGePoint2d point(int iPos) {
    // `iPos` goes to native code unchanged, with no range check on the managed side. The point
    // wrapper does not own its native memory.
    OdGePoint2d ret = new OdGePoint2d(CyneNix.Edge_AECSegmentNet2D_point(swigCPtr, iPos), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double tangentInside(int iPos) {
    // Like `point`, the value is read for the end chosen by `iPos`, and no managed check limits
    // `iPos`.
    double ret = CyneNix.Edge_AECSegmentNet2D_tangentInside(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Node node(int iPos) {
    IntPtr cPtr = CyneNix.Edge_AECSegmentNet2D_node(swigCPtr, iPos);
    // A zero pointer means no node is attached at `iPos` and comes back as null.
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint indexInNode(int iPos) {
    uint ret = CyneNix.Edge_AECSegmentNet2D_indexInNode(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Edge_AECSegmentNet2D setNode(int iPos, Node pNode) {
    // Unlike `nextCoincident`, `setNode`, `setIndex` and `updateSegment` wrap whatever pointer
    // native code returns without a null check. Their results are non-owning.
    Edge_AECSegmentNet2D ret = new Edge_AECSegmentNet2D(CyneNix.Edge_AECSegmentNet2D_setNode(swigCPtr, iPos, Node.getCPtr(pNode)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Edge_AECSegmentNet2D setIndex(int iPos, uint uIndex) {
    Edge_AECSegmentNet2D ret = new Edge_AECSegmentNet2D(CyneNix.Edge_AECSegmentNet2D_setIndex(swigCPtr, iPos, uIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Edge_AECSegmentNet2D updateSegment() {
    Edge_AECSegmentNet2D ret = new Edge_AECSegmentNet2D(CyneNix.Edge_AECSegmentNet2D_updateSegment(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint flags() {
    uint ret = CyneNix.Edge_AECSegmentNet2D_flags__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getFlags(uint uMask) {
    // `uMask` is forwarded as is, and the native return value is passed back unchanged.
    uint ret = CyneNix.Edge_AECSegmentNet2D_getFlags(swigCPtr, uMask);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint setFlags(uint uBitsToSet) {
    // The one-argument and two-argument `setFlags` call different native overloads. Each returns
    // the native result without change.
    uint ret = CyneNix.Edge_AECSegmentNet2D_setFlags__SWIG_0(swigCPtr, uBitsToSet);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint setFlags(uint uMask, uint uValue) {
    uint ret = CyneNix.Edge_AECSegmentNet2D_setFlags__SWIG_1(swigCPtr, uMask, uValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
