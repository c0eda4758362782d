/*
 * Wraps a native component record that holds a starting Node and a Contour2D bounds. node(),
 * somePoint() and bounds() call into native code, and the two m_ properties read and write the
 * fields directly. Disposal uses the same once-only, lock-guarded delete as the other wrappers,
 * and each native call is followed by a pending-exception check.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class BNComponent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Guards the owned delete in Dispose so the native object is freed at most once.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public BNComponent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(BNComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BNComponent() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Test again, just in case Dispose was called between first check and lock
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_BNComponent(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public BNComponent() : this(CyneNix.new_BNComponent(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Node node() {
    IntPtr cPtr = CyneNix.BNComponent_node(swigCPtr);
    // A zero native pointer becomes null; otherwise the Node wrapper borrows the pointer and never
    // deletes it.
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdGePoint2d somePoint() {
    // Unlike the other getters, this result is owned (true), so disposing or finalizing the point
    // frees the native object it wraps.
    OdGePoint2d ret = new OdGePoint2d(CyneNix.BNComponent_somePoint(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Contour2D bounds() {
    // Wrapped without a zero check and with ownership false, so callers always get a non-null
    // Contour2D that does not free native memory.
    Contour2D ret = new Contour2D(CyneNix.BNComponent_bounds(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Node m_pStartingNode {
    set {
      // A null value is sent as a zero pointer through Node.getCPtr; the ownership flag of the
      // value's wrapper is left as it is.
      CyneNix.BNComponent_m_pStartingNode_set(swigCPtr, Node.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      // Each get builds a new non-owning wrapper, so two reads return different objects for the
      // same native Node.
      IntPtr cPtr = CyneNix.BNComponent_m_pStartingNode_get(swigCPtr);
      Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Contour2D m_gBounds {
    set {
      CyneNix.BNComponent_m_gBounds_set(swigCPtr, Contour2D.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.BNComponent_m_gBounds_get(swigCPtr);
      Contour2D ret = (cPtr == IntPtr.Zero) ? null : new Contour2D(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
