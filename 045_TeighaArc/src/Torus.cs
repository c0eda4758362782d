/*
 * Wraps a native torus built from an axis line, a start direction, major and minor radii and two
 * approximation counts. The constructor gives the base class the pointer from Torus_SWIGUpcast and
 * keeps the original pointer for Torus-specific calls, so both layers refer to the same native
 * object. Queries and geometry operations go to Torus_ entry points, and each call is followed by
 * a rethrow of any pending native exception.
 */
#pragma warning disable 1591

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class Torus : Revolution {
  /// <summary>
  /// This pointer is in the form the Torus_ entry points take. The base holds the upcast form of
  /// the same object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Torus(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.Torus_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Torus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Torus() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      // swigCMemOwn is inherited, so this check and the clearing below act on the same flag the
      // base class reads.
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Torus(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Called last, once the native torus has been deleted and the shared owning flag is false.
    base.Dispose();
  }

  /// <summary>
  /// The new native torus is owned by this wrapper (ownership true) and is deleted by Dispose
  /// through delete_Torus.
  /// </summary>
  public Torus(Teigha.Core.OdGeLine3d axis, Teigha.Core.OdGeVector3d startDir, double majorRadius, double minorRadius, uint majorApprox, uint minorApprox) : this(CyneNix.new_Torus(Teigha.Core.OdGeLine3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(startDir), majorRadius, minorRadius, majorApprox, minorApprox), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual SurfaceType type() {
    int ret = CyneNix.Torus_type(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SurfaceType)ret;
  }

  public double majorRadius() {
    double ret = CyneNix.Torus_majorRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double minorRadius() {
    double ret = CyneNix.Torus_minorRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint majorApproximation() {
    uint ret = CyneNix.Torus_majorApproximation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint minorApproximation() {
    uint ret = CyneNix.Torus_minorApproximation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGeVector3d normal(SWIGTYPE_p_Vertex atV, Face atF) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.Torus_normal(swigCPtr, SWIGTYPE_p_Vertex.getCPtr(atV), Face.getCPtr(atF)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void transform(Teigha.Core.OdGeMatrix3d x) {
    CyneNix.Torus_transform(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// e is passed unchanged to Torus_compare. A null pOther is passed as a zero handle.
  /// </summary>
  public override int compare(Surface pOther, double e) {
    int ret = CyneNix.Torus_compare(swigCPtr, Surface.getCPtr(pOther), e);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Surface copy(SWIGTYPE_p_FacetModeler__Body to) {
    IntPtr cPtr = CyneNix.Torus_copy(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(to));
    // The copy is wrapped as a plain non-owning Surface, not a Torus, so later calls on it go
    // through the Surface_ entry points.
    Surface ret = (cPtr == IntPtr.Zero) ? null : new Surface(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
