/*
 * Wraps a native AEC vector that extends OdGeVector3d with a perpendicular vector, a projection
 * onto the XY plane and a projection onto another vector.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AecVector3d : Teigha.Core.OdGeVector3d {
  internal new HandleRef swigCPtr;
  readonly private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AecVector3d(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AecVector3d_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AecVector3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AecVector3d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native vector owned by this wrapper.
  /// </summary>
  public AecVector3d() : this(CyneNix.new_AecVector3d__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native AecVector3d from vector3d; the new wrapper owns it.
  /// </summary>
  public AecVector3d(Teigha.Core.OdGeVector3d vector3d) : this(CyneNix.new_AecVector3d__SWIG_1(Teigha.Core.OdGeVector3d.getCPtr(vector3d)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector3d perpVector() {
    // The result is wrapped with ownership, so disposing it frees the native vector.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AecVector3d_perpVector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AecVector3d projectOnXY() {
    // Unlike the other results, this wrapper does not own the native vector, so disposing it
    // leaves the native object alive.
    AecVector3d ret = new AecVector3d(CyneNix.AecVector3d_projectOnXY(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeVector3d projectToVector(Teigha.Core.OdGeVector3d v) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AecVector3d_projectToVector(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(v)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
