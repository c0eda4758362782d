/*
 * Exposes a native object that holds a transform to managed code through the handle in swigCPtr.
 * Constructors call a CyneNix factory and take ownership of the result. Every native call is
 * followed by a pending-exception check that rethrows any error raised on the native side. Methods
 * set or apply the transform, return the plane or matrices, and map points and vectors between 2D
 * and 3D into destination objects the caller supplies. Dispose, called directly or from the
 * finalizer, deletes the native object once if it is owned, then zeroes the handle.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;

/**
 * <group OdArc_Wrappers>
 */
public class Wrapper3D : IDisposable {
  /// <summary>
  /// Serialises the delete path in Dispose, so the recheck inside the lock lets only one caller
  /// reach the native delete.
  /// </summary>
  private object locker = new object();
  /// <summary>
  /// Native pointer for this wrapper; HandleRef keeps the wrapper from being collected during a
  /// native call, and a zero handle means released or null.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; it is cleared once the delete has run.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer; cMemoryOwn alone decides whether Dispose will delete the native
  /// object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Wrapper3D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
  /// managed code throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Wrapper3D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path, which releases the native object if Dispose was never called.
  /// </summary>
  ~Wrapper3D() {
    Dispose();
  }

  /// <summary>
  /// The first ownership test is repeated under the lock because another thread may release the
  /// object between the test and acquiring the lock. A wrapper built with cMemoryOwn false skips
  /// the delete and only drops its handle. SuppressFinalize stops the finalizer from running
  /// Dispose again.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Wrapper3D(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroed for owned and non-owned wrappers alike, so later calls pass a null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates a fresh native object and owns it; the pending check turns a native-side failure into
  /// a managed exception.
  /// </summary>
  public Wrapper3D() : this(CyneNix.new_Wrapper3D__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every constructor overload passes true, so the new wrapper deletes its native object on
  /// Dispose.
  /// </summary>
  public Wrapper3D(Teigha.Core.OdGeMatrix3d rMatrix) : this(CyneNix.new_Wrapper3D__SWIG_1(Teigha.Core.OdGeMatrix3d.getCPtr(rMatrix)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Wrapper3D(Teigha.Core.OdGeVector3d vXAxis, Teigha.Core.OdGeVector3d vYAxis, Teigha.Core.OdGePoint3d ptOrigin) : this(CyneNix.new_Wrapper3D__SWIG_2(Teigha.Core.OdGeVector3d.getCPtr(vXAxis), Teigha.Core.OdGeVector3d.getCPtr(vYAxis), Teigha.Core.OdGePoint3d.getCPtr(ptOrigin)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Wrapper3D(Teigha.Core.OdGeVector3d vXAxis, Teigha.Core.OdGeVector3d vYAxis) : this(CyneNix.new_Wrapper3D__SWIG_3(Teigha.Core.OdGeVector3d.getCPtr(vXAxis), Teigha.Core.OdGeVector3d.getCPtr(vYAxis)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Wrapper3D(Teigha.Core.OdGePlane rPlane) : this(CyneNix.new_Wrapper3D__SWIG_4(Teigha.Core.OdGePlane.getCPtr(rPlane)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned plane owns its native copy and frees it when disposed.
  /// </summary>
  public Teigha.Core.OdGePlane plane() {
    Teigha.Core.OdGePlane ret = new Teigha.Core.OdGePlane(CyneNix.Wrapper3D_plane(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the matrix pointer with ownership false, so disposing the returned matrix does not free
  /// the native one.
  /// </summary>
  public Teigha.Core.OdGeMatrix3d transform() {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.Wrapper3D_transform(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeMatrix3d inversedTransform() {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.Wrapper3D_inversedTransform(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status comes back as a native int cast straight to Result.
  /// </summary>
  public Result setTransform(Teigha.Core.OdGeMatrix3d mTransform) {
    int ret = CyneNix.Wrapper3D_setTransform__SWIG_0(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTransform));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result setTransform(Teigha.Core.OdGeVector3d vXAxis, Teigha.Core.OdGeVector3d vYAxis, Teigha.Core.OdGePoint3d ptOrigin) {
    int ret = CyneNix.Wrapper3D_setTransform__SWIG_1(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vXAxis), Teigha.Core.OdGeVector3d.getCPtr(vYAxis), Teigha.Core.OdGePoint3d.getCPtr(ptOrigin));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result setTransform(Teigha.Core.OdGeVector3d vXAxis, Teigha.Core.OdGeVector3d vYAxis) {
    int ret = CyneNix.Wrapper3D_setTransform__SWIG_2(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vXAxis), Teigha.Core.OdGeVector3d.getCPtr(vYAxis));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result transformBy(Teigha.Core.OdGeMatrix3d mMatrix) {
    int ret = CyneNix.Wrapper3D_transformBy(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mMatrix));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Writes into the native object behind rDest3D and returns nothing, so no status is reported.
  /// </summary>
  public void to3D(Teigha.Core.OdGePoint2d rSource2D, Teigha.Core.OdGePoint3d rDest3D) {
    CyneNix.Wrapper3D_to3D__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(rSource2D), Teigha.Core.OdGePoint3d.getCPtr(rDest3D));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void to3D(Teigha.Core.OdGeVector2d rSource2D, Teigha.Core.OdGeVector3d rDest3D) {
    // The 2D source vector is passed as a raw Handle rather than as a HandleRef.
    CyneNix.Wrapper3D_to3D__SWIG_1(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(rSource2D).Handle, Teigha.Core.OdGeVector3d.getCPtr(rDest3D));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike to3D, the 2D mapping reports a Result status for the conversion.
  /// </summary>
  public Result to2D(Teigha.Core.OdGePoint3d rSource3D, Teigha.Core.OdGePoint2d rDest2D) {
    int ret = CyneNix.Wrapper3D_to2D__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(rSource3D), Teigha.Core.OdGePoint2d.getCPtr(rDest2D));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result to2D(Teigha.Core.OdGeVector3d rSource3D, Teigha.Core.OdGeVector2d rDest2D) {
    int ret = CyneNix.Wrapper3D_to2D__SWIG_1(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(rSource3D), Teigha.Core.OdGeVector2d.getCPtr(rDest2D).Handle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Exchanges native contents with rAnother; a null rAnother reaches the native side as a zero
  /// pointer through getCPtr.
  /// </summary>
  public void swap(Wrapper3D rAnother) {
    CyneNix.Wrapper3D_swap(swigCPtr, Wrapper3D.getCPtr(rAnother));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
