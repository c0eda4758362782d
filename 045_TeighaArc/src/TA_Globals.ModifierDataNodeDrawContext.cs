/*
 * Three classes wrap native objects: a set of modifier data, a node that edges can be attached to,
 * and a draw base context. Each managed object holds a native pointer and a flag saying whether it
 * owns that pointer. Every operation passes the pointer to a static CyneNix function. Right after
 * the call, it checks CyneNix.SWIGPendingException and rethrows any error the native side
 * recorded. Objects handed back by properties and methods are wrapped with ownership false, so
 * disposing them never deletes the native object they point to.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class ModifierData : IDisposable {
  /// <summary>
  /// The HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable while
  /// a native call that uses the pointer is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper must delete the native object. Dispose sets it to false once it has
  /// started deleting.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// This lock belongs to each instance and only guards the delete step in Dispose.
  /// </summary>
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public ModifierData(IntPtr cPtr, bool cMemoryOwn) {
    // With cMemoryOwn false, the wrapper only borrows the pointer, and disposing it just forgets
    // the pointer.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(ModifierData obj) {
    // A null wrapper becomes a zero handle, so native calls such as the aBodies setter receive a
    // null pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer covers wrappers that were never disposed explicitly. Once Dispose runs,
  /// GC.SuppressFinalize stops it from running a second time.
  /// </summary>
  ~ModifierData() {
    Dispose();
  }

  public virtual void Dispose() {
    // A zero handle means the object was already disposed, so the method skips straight to
    // suppressing finalization.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The handle and flag are checked again under the lock, so that two overlapping Dispose
          // calls delete the native object only once.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_ModifierData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Clearing the handle turns later calls to Dispose into no-ops. A borrowing wrapper reaches
      // this line without deleting anything.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public SWIGTYPE_p_std__vectorT_FacetModeler__Body_t aBodies {
    set {
      // The setter passes the wrapped vector's pointer to the native side, and the
      // pending-exception check turns any native failure into a managed exception.
      CyneNix.ModifierData_aBodies_set(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.ModifierData_aBodies_get(swigCPtr);
      // A zero pointer from the native getter becomes null. Any other pointer gets a borrowing
      // wrapper, so disposing it leaves the vector alive inside this object.
      SWIGTYPE_p_std__vectorT_FacetModeler__Body_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_FacetModeler__Body_t(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_std__vectorT_AECStairBodyModifier__Component_t aComps {
    set {
      CyneNix.ModifierData_aComps_set(swigCPtr, SWIGTYPE_p_std__vectorT_AECStairBodyModifier__Component_t.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.ModifierData_aComps_get(swigCPtr);
      SWIGTYPE_p_std__vectorT_AECStairBodyModifier__Component_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_AECStairBodyModifier__Component_t(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_std__vectorT_AECStairBodyModifier__Operation_t aOps {
    set {
      CyneNix.ModifierData_aOps_set(swigCPtr, SWIGTYPE_p_std__vectorT_AECStairBodyModifier__Operation_t.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.ModifierData_aOps_get(swigCPtr);
      SWIGTYPE_p_std__vectorT_AECStairBodyModifier__Operation_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_AECStairBodyModifier__Operation_t(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public void Apply(AECStairBodyModifier.Component eType, SWIGTYPE_p_FacetModeler__Body mComp) {
    // The enum is passed across as its int value, so its numbering must match the native enum.
    CyneNix.ModifierData_Apply(swigCPtr, (int)eType, SWIGTYPE_p_FacetModeler__Body.getCPtr(mComp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    CyneNix.ModifierData_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The default constructor creates a new native object, and this wrapper owns it and deletes it
  /// on Dispose.
  /// </summary>
  public ModifierData() : this(CyneNix.new_ModifierData(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

public class Node : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Node(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Node obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Node() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Node(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Node creates and owns its native object in the same way ModifierData does.
  /// </summary>
  public Node() : this(CyneNix.new_Node(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Node addEdge(Edge_AECSegmentNet2D pEdge, int iEnd) {
    // The returned Node only borrows its pointer. Unlike edge(), this method does not check for
    // zero, so a zero pointer produces a Node whose handle is zero instead of null.
    Node ret = new Node(CyneNix.Node_addEdge(swigCPtr, Edge_AECSegmentNet2D.getCPtr(pEdge), iEnd), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Node updateCenter() {
    // updateCenter, sortEdgesByAngle and updateEdgeIndices all return a new borrowing wrapper.
    // They are not guaranteed to return this same managed instance.
    Node ret = new Node(CyneNix.Node_updateCenter(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Node sortEdgesByAngle() {
    Node ret = new Node(CyneNix.Node_sortEdgesByAngle(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Node updateEdgeIndices() {
    Node ret = new Node(CyneNix.Node_updateEdgeIndices(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGePoint2d center() {
    // The point is wrapped with ownership false, so it stays tied to the native node and is not a
    // separate copy managed from here.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.Node_center(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint id() {
    uint ret = CyneNix.Node_id(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint setId(uint uID) {
    // Both the argument and the result pass through unchanged from the native setId.
    uint ret = CyneNix.Node_setId(swigCPtr, uID);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint numEdges() {
    uint ret = CyneNix.Node_numEdges(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Edge_AECSegmentNet2D edge(uint uIndex) {
    IntPtr cPtr = CyneNix.Node_edge(swigCPtr, uIndex);
    // A zero pointer becomes null, so callers must check the result, for example when uIndex is
    // not below numEdges().
    Edge_AECSegmentNet2D ret = (cPtr == IntPtr.Zero) ? null : new Edge_AECSegmentNet2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_std__pairT_int_AECSegmentNet2D__Edge_p_t edgeLink(uint uIndex) {
    // The pair is wrapped as a borrowing pointer and is never null-checked, so it is only usable
    // while this node is alive.
    SWIGTYPE_p_std__pairT_int_AECSegmentNet2D__Edge_p_t ret = new SWIGTYPE_p_std__pairT_int_AECSegmentNet2D__Edge_p_t(CyneNix.Node_edgeLink(swigCPtr, uIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getNumEdges(uint uMask, uint uValue) {
    // uMask and uValue are passed unchanged to the native call. findNextCCW and findNextCW take
    // the same pair, so one filter can drive counting and walking alike.
    uint ret = CyneNix.Node_getNumEdges(swigCPtr, uMask, uValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint findNextCCW(uint uEdge, uint uMask, uint uValue) {
    // uEdge is an edge index; the returned index is whatever the native search produces.
    uint ret = CyneNix.Node_findNextCCW(swigCPtr, uEdge, uMask, uValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint findNextCW(uint uEdge, uint uMask, uint uValue) {
    uint ret = CyneNix.Node_findNextCW(swigCPtr, uEdge, uMask, uValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// This class exposes only construction, getCPtr and Dispose, so here it serves just to hold and
/// release a native pointer.
/// </summary>
public class OdStaticRxAECDrawBaseContext : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdStaticRxAECDrawBaseContext(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdStaticRxAECDrawBaseContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdStaticRxAECDrawBaseContext() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            // The native object is deleted only by an owning wrapper, following the same
            // lock-and-recheck pattern as the other two classes.
            CyneNix.delete_OdStaticRxAECDrawBaseContext(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

}
}
