/*
 * Wraps a native interference object that applies boolean operations to a mesh or, at a cut plane,
 * to a 2D profile. The parameterless constructor creates and owns the native object; the IntPtr
 * constructor wraps an existing pointer with the given ownership. Every property reads or writes
 * the native field on each access, so the managed side keeps no copy of the transform, flags, cut
 * plane or body lists. Dispose deletes the native object at most once, and the finalizer does the
 * same when Dispose was never called.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawInterference : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawInterference(IntPtr cPtr, bool cMemoryOwn) {
    // Ownership comes from the caller; with false, Dispose only clears the handle and never
    // deletes.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawInterference obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawInterference() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero ) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock so two threads racing into Dispose delete the native object
          // only once.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawInterference(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // After this, getCPtr returns a zero handle and later calls pass a null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

	public AECDrawInterference() : this(CyneNix.new_AECDrawInterference(), true) {
    // The chained constructor has already stored the pointer, so if a native exception is pending
    // the wrapper still owns what was allocated.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public virtual void Cache2d( double dCutPlane ) {
    CyneNix.AECDrawInterference_Cache2d(swigCPtr, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public virtual void Cache3d() {
    CyneNix.AECDrawInterference_Cache3d(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public void Apply( BooleanOperation eOperation, SWIGTYPE_p_FacetModeler__Body rMesh ) {
    // The enum is passed to the native side as its int value.
    CyneNix.AECDrawInterference_Apply__SWIG_0(swigCPtr, (int)eOperation, SWIGTYPE_p_FacetModeler__Body.getCPtr(rMesh));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public void Apply( double dCutPlane, BooleanOperation eOperation, Profile2D rProfile ) {
    CyneNix.AECDrawInterference_Apply__SWIG_1(swigCPtr, dCutPlane, (int)eOperation, Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeMatrix3d mTransform {
    set {
      CyneNix.AECDrawInterference_mTransform_set(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    get {
      IntPtr cPtr = CyneNix.AECDrawInterference_mTransform_get(swigCPtr);
      // Wrapped with false and null on a zero pointer, so the matrix points into the native object
      // and must not outlive it.
      Teigha.Core.OdGeMatrix3d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGeMatrix3d(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public SWIGTYPE_p_AECSmartReference srefObject {
    set {
      CyneNix.AECDrawInterference_srefObject_set(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    get {
      // Unlike the other getters, each read builds a new wrapper made with true, and a zero
      // pointer is not mapped to null.
      SWIGTYPE_p_AECSmartReference ret = new SWIGTYPE_p_AECSmartReference(CyneNix.AECDrawInterference_srefObject_get(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool bCached2d {
    set {
      CyneNix.AECDrawInterference_bCached2d_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    get {
      bool ret = CyneNix.AECDrawInterference_bCached2d_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool bCached3d {
    set {
      CyneNix.AECDrawInterference_bCached3d_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    get {
      bool ret = CyneNix.AECDrawInterference_bCached3d_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public double dCachedCutPlane {
    set {
      CyneNix.AECDrawInterference_dCachedCutPlane_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    get {
      double ret = CyneNix.AECDrawInterference_dCachedCutPlane_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public SWIGTYPE_p_std__vectorT_FacetModeler__Profile2D_t a2dBody {
    set {
      CyneNix.AECDrawInterference_a2dBody_set(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Profile2D_t.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    get {
      IntPtr cPtr = CyneNix.AECDrawInterference_a2dBody_get(swigCPtr);
      // Like mTransform, this vector wrapper is made with false and becomes null when the native
      // pointer is zero.
      SWIGTYPE_p_std__vectorT_FacetModeler__Profile2D_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_FacetModeler__Profile2D_t(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public SWIGTYPE_p_std__vectorT_FacetModeler__Body_t a3dBody {
    set {
      CyneNix.AECDrawInterference_a3dBody_set(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    get {
      IntPtr cPtr = CyneNix.AECDrawInterference_a3dBody_get(swigCPtr);
      SWIGTYPE_p_std__vectorT_FacetModeler__Body_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_FacetModeler__Body_t(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}

}
