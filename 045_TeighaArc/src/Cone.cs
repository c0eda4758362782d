/*
 * Gives managed callers access to a native cone object. Each method passes the stored native
 * pointer to a matching CyneNix entry point, then rethrows any exception the native side left
 * pending before returning. The pointer constructor hands an upcast pointer to the Revolution base
 * and keeps the original for this class's own calls. Dispose deletes the native cone only while
 * this wrapper owns it, then clears the handle and chains to the base Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;

/**
    <group Other_Classes>
*/
public class Cone : Revolution {
  /// <summary>
  /// Native pointer for this cone's own calls, separate from the upcast pointer held by the base;
  /// Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so the finalizer and an explicit Dispose cannot both delete the same native
  /// cone.
  /// </summary>
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Cone(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.Cone_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper reachable while a native call that receives the pointer is
    // still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Cone obj) {
    // A null wrapper yields a zero handle, so native calls get a null pointer instead of a
    // NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Cone() {
    // Reached only for wrappers that were never disposed, because Dispose suppresses finalization.
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock, and ownership is cleared before delete_Cone, so a
          // second concurrent Dispose finds nothing to free.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Cone(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Cleared even when the wrapper never owned the object, so later calls see a zero handle.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Passing true makes this wrapper the owner, so its Dispose deletes the native cone.
  /// </summary>
  public Cone(OdGeLine3d axis, OdGeVector3d startDir, double bottomRadius, double topRadius, uint approx) : this(CyneNix.new_Cone(OdGeLine3d.getCPtr(axis), OdGeVector3d.getCPtr(startDir), bottomRadius, topRadius, approx), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual SurfaceType type() {
    SurfaceType ret = (SurfaceType)CyneNix.Cone_type(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double radius() {
    double ret = CyneNix.Cone_radius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double topRadius() {
    double ret = CyneNix.Cone_topRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double tanAngle() {
    double ret = CyneNix.Cone_tanAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint approximation() {
    uint ret = CyneNix.Cone_approximation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdGeVector3d normal(SWIGTYPE_p_Vertex atV, Face atF) {
    // The returned vector is wrapped with ownership true, so disposing it frees the native vector.
    OdGeVector3d ret = new OdGeVector3d(CyneNix.Cone_normal(swigCPtr, SWIGTYPE_p_Vertex.getCPtr(atV), Face.getCPtr(atF)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void transform(OdGeMatrix3d x) {
    CyneNix.Cone_transform(swigCPtr,OdGeMatrix3d.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override int compare(Surface pOther, double e) {
    int ret = CyneNix.Cone_compare(swigCPtr, Surface.getCPtr(pOther), e);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Surface copy(SWIGTYPE_p_FacetModeler__Body to) {
    IntPtr cPtr = CyneNix.Cone_copy(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(to));
    // The copy is wrapped with ownership false, so disposing it never deletes the native surface;
    // a zero pointer becomes null.
    Surface ret = (cPtr == IntPtr.Zero) ? null : new Surface(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
