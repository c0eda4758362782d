/*
 * Wraps a native surface for managed code. Each method passes the stored HandleRef to a matching
 * CyneNix entry point, then rethrows any exception the native call left pending. Pointer results
 * from copy and next come back as non-owning Surface wrappers, or null for a zero pointer, so
 * disposing them never frees the native object. After Dispose zeroes the handle, the type, normal,
 * transform and compare calls pass a zero pointer.
 */
#pragma warning disable 1591

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class Surface : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the whole
  /// of each native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Guards the repeated ownership check in Dispose, so an explicit call and the finalizer cannot
  /// both act on the same owned pointer.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Surface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Surface obj) {
    // A null wrapper maps to a zero handle, so callers can pass null arguments straight into the
    // CyneNix calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Surface() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes any later Dispose, including the finalizer's, skip the whole
      // ownership block.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public enum Type {
    kUndefined = 0,
    kCylinder = 1,
    kCone = 2,
    kSphere = 3,
    kTorus = 4
  }

  public Surface() : this(CyneNix.new_Surface(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Surface copy(SWIGTYPE_p_FacetModeler__Body to) {
    IntPtr cPtr = CyneNix.Surface_copy(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(to));
    // The copy is wrapped with ownership false, so this wrapper never deletes it. A zero pointer
    // yields null.
    Surface ret = (cPtr == IntPtr.Zero) ? null : new Surface(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Surface.Type type() {
    int ret = CyneNix.Surface_type(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The cast does not validate its input: a native value of 7 becomes (Surface.Type)7 rather
    // than raising an exception.
    return (Surface.Type)ret;
  }

  public virtual Teigha.Core.OdGeVector3d normal(SWIGTYPE_p_Vertex atV, Face atF) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.Surface_normal(swigCPtr, SWIGTYPE_p_Vertex.getCPtr(atV), Face.getCPtr(atF)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void transform(Teigha.Core.OdGeMatrix3d x) {
    CyneNix.Surface_transform(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual int compare(Surface pOther, double eps) {
    int ret = CyneNix.Surface_compare(swigCPtr, Surface.getCPtr(pOther), eps);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Surface next() {
    IntPtr cPtr = CyneNix.Surface_next(swigCPtr);
    Surface ret = (cPtr == IntPtr.Zero) ? null : new Surface(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setNext(Surface s) {
    CyneNix.Surface_setNext(swigCPtr, Surface.getCPtr(s));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
